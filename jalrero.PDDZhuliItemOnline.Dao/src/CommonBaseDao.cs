using System;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using jalrero.PDDZhuliItemOnline.Common;


namespace jalrero.PDDZhuliItemOnline.Dao
{
    public class CommonBaseDao
    {
        /// <summary>
        /// database session
        /// </summary>
        protected Session Session
        {
            // Every access builds a new MySql Session, so each use of Session below gets its own.
            // A null or empty CommonData.ToolCode throws here before any connection is made.
            get
            {
                string toolcode = CommonData.ToolCode;
                if (string.IsNullOrEmpty(toolcode))
                {
                    throw new Exception("ToolCode不可以为空");
                }
                return new Session(DbTypeEnum.MySql, CommonData.ConnString);
            }
        }
    }
}
