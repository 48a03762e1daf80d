using System;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using jalrero.PDDZhuliDDJBItem.Common;

namespace jalrero.PDDZhuliDDJBItem.Dao
{
    public class CommonBaseDao
    {
        /// <summary>
        /// session
        /// </summary>
        protected Session Session
        {
            get
            {
                // Each access builds a new Session, and an empty ToolCode throws before any
                // connection is made.
                if (string.IsNullOrEmpty(CommonData.ToolCode))
                {
                    throw new Exception("ToolCode不可以为空");
                }
                return new Session(DbTypeEnum.MySql, CommonData.ConnString);
            }
        }
    }
}
