using System;
using System.Collections.Generic;

namespace UpdateUtil
{
    public class UpdateLog : Renrafen.CommonUtil.Log
    {
        public UpdateLog()
        {
        }

        private static IList<Type> GetChildTypes(string baseTypeName)
        {
            return GetChildTypes(baseTypeName, null);
        }

        private static IList<Type> GetChildTypes(string baseTypeName, System.Reflection.Assembly assembly)
        {
            IList<Type> lstTpe = new List<Type>();

            if (assembly == null)
            {
                assembly = System.Type.GetType(baseTypeName).Assembly;
            }

            Type[] tp = assembly.GetTypes();
            for (int i = 0; i < tp.Length; i++)
            {
                if (tp[i].BaseType.FullName.IndexOf(baseTypeName) >= 0)
                {
                    lstTpe.Add(tp[i]);
                }
            }

            return lstTpe;
        }

        public static string ErrorHandler(string errorHead, System.Exception ex)
        {
            return ErrorHandler(errorHead, ex, true);
        }

        public static string ErrorHandler(string errorHead, System.Exception ex, bool isWrite)
        {
            System.Reflection.Assembly assm = System.Type.GetType("UpdateUtil.UpdateLog").Assembly;
            IList<Type> lstTpe = GetChildTypes("Exception", assm);
            bool isFind = false;
            string type = ex.GetType().FullName;
            for (int i = 0; i < lstTpe.Count; i++)
            {
                if (type == lstTpe[i].FullName)
                {
                    isFind = true;
                    break;
                }
            }

            string errorMsg = "";
            if (errorHead != null)
            {
                errorMsg = errorHead.Trim() + ",";
            }
            if (isWrite)
            {
                WriteLog(errorMsg + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
            }
            if (isFind)
            {
                errorMsg += ex.Message;
            }
            else
            {
                errorMsg += "错误原因请查看系统日志文件";
            }

            return errorMsg;
        }
    }
}
