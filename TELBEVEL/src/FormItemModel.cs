using System.IO;

namespace TELBEVEL
{
    public class FormItemModel
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public bool IsFile
        {
            get
            {
                // A null or zero-length stream counts as not a file; Length requires a seekable
                // stream.
                if (FileContent == null || FileContent.Length == 0)
                {
                    return false;
                }
                return true;
            }
        }

        public string FileName { get; set; }

        public Stream FileContent { get; set; }
    }
}
