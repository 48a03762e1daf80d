namespace TextDecoder
{
    /// <summary>
    /// Another name of the host's string table.
    /// </summary>
    public static class StringResolver
    {
        public static string Resolve(int id)
        {
            return StringResources.StringTable.s3p17td4mM(id);
        }
    }
}
