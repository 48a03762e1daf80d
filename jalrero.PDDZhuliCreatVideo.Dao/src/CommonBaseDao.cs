using jalrero.PDDZhuliCreatVideo.Common;
using Renrafen.DataUtil;
using System;

namespace jalrero.PDDZhuliCreatVideo.Dao
{
    public class CommonBaseDao
    {
        protected Session Session
        {
            get
            {
                string toolCode = CommonData.ToolCode;
                if (string.IsNullOrEmpty(toolCode))
                {
                    throw new Exception("ToolCode不可以为空");
                }

                return new Session(Renrafen.CommonUtil.AppConfig.DbType, Common.CommonData.ConnString);
            }
        }
    }
}
