using System.Data.Common;
using Renrafen.CommonUtil;

namespace Renrafen.DataUtil
{
    public partial class Session
    {

        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Session()
        {
            // _dbType is not assigned here, so it keeps its initializer DbTypeEnum.Sql; the other
            // assignments repeat the field initializers.
            _connString = string.Empty;
            _inTrans = false;
            _transNum = 0;
            _dbHelper = null;
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dbType">数据库类型</param>
        /// <param name="connString">数据库连接字符串</param>
        public Session(DbTypeEnum dbType, string connString)
        {
            // The session starts outside any transaction with a zero count, and neither
            // constructor creates an IDbHelper.
            _dbType = dbType;
            _connString = connString;
            _inTrans = false;
            _transNum = 0;
            _dbHelper = null;
        }

        #endregion
        #region 成员变量
        /// <summary>
        /// 数据库类型
        /// </summary>
        DbTypeEnum _dbType = DbTypeEnum.Sql;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        string _connString = string.Empty;
        /// <summary>
        /// 数据库会话对象
        /// </summary>
        IDbHelper _dbHelper;
        /// <summary>
        /// 标示是否已开启事务
        /// </summary>
        bool _inTrans = false;
        /// <summary>
        /// 标示事务自动计数
        /// </summary>
        int _transNum = 0;
        #endregion
    }
}
