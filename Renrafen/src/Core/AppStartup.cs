namespace Core
{
    /// <summary>
    /// Stands in for the start hook that the shipped assembly's protector put in front of its classes (it set up the
    /// protector's string decoding). The strings now come from StringResources.StringTable, which loads itself on first
    /// use, so there is nothing left to set up.
    /// </summary>
    internal static class AppStartup
    {
        public static void Initialize()
        {
        }
    }
}
