using System;
namespace Renrafen.DataUtil
{
    /// <summary>
    /// 会话信息记录类
    /// </summary>
    public partial class Session : IDisposable
    {
        #region 成员变量
        /// <summary>
        /// 会话事务处理锁
        /// </summary>
        private static object _lockObj = new object();
        #endregion
        #region Dispose资源释放
        public void Dispose()
        {
            // Transaction state is closed before the helper is released, repeating until _inTrans
            // reads false.
            while (_inTrans)
            {
                CloseTransactionState();
            }
            if (_dbHelper != null)
            {
                _dbHelper.Dispose();
                // Nulling the field makes a second Dispose call skip the helper.
                _dbHelper = null;
            }
        }
        #endregion
    }
}
