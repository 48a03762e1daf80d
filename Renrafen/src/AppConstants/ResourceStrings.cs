using StringTable = StringResources.StringTable;

namespace AppConstants
{
    class ResourceStrings
    {
        /// <summary>
        /// Resolved from the string table once, when the class is first used.
        /// </summary>
        public static string ResourceText = StringTable.s3p17td4mM(50540);
    }
}
