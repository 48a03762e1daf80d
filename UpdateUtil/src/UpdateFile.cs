using System;

namespace UpdateUtil
{
    /// <summary>
    /// Plain data holder. Properties keep their defaults (0 or null) until assigned, and no value
    /// is validated here.
    /// </summary>
    public class UpdateFile
    {
        #region 属性

        /// <summary>
        /// 升级文件的ID
        /// </summary>
        private int iD;

        /// <summary>
        /// 升级文件的ID
        /// </summary>
        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        private string name;
        /// <summary>
        /// 升级文件的名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 上传升级文件的uuid名称
        /// </summary>
        private string uuidName;

        public string UuidName
        {
            get { return uuidName; }
            set { uuidName = value; }
        }

        /// <summary>
        /// 升级文件所在地址，在服务器端即为相对于服务器的文件路径
        /// </summary>
        private string path;
        /// <summary>
        /// The same property holds a server-relative path on the server side.
        /// </summary>
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        private string version;
        /// <summary>
        /// 升级文件的版本
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Size is an int, so it holds at most int.MaxValue bytes. Util.GetFileSize turns it into
        /// display text.
        /// </summary>
        private int size;

        /// <summary>
        /// 升级文件的大小，以字节为单位。
        /// </summary>
        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        private string md5;
        /// <summary>
        /// 升级文件的MD5校验码
        /// </summary>
        public string Md5
        {
            get { return md5; }
            set { md5 = value; }
        }

        /// <summary>
        /// Stored as an int, not a bool. This type gives no meaning to particular values.
        /// </summary>
        private int needReg;
        /// <summary>
        /// 指示该升级文件是否需要进行注册
        /// </summary>
        public int NeedReg
        {
            get { return needReg; }
            set { needReg = value; }
        }

        #endregion
    }
}
