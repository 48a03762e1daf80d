using System;
using System.Collections.Generic;
using jalrero.PDDZhuliItem.IService;
using jalrero.PDDZhuliItem.IDao;
using System.Reflection;
using System.Threading;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliItem.Service
{
    public class ToolService : IToolService, IServiceBase
    {
        private IToolDao _dao;
        public ToolService(IToolDao dao) { _dao = dao; }

        #region IToolService Member


        /// <summary>
        /// Returns at once. The work runs on a background thread, and the process does not wait for
        /// that thread when it exits.
        /// </summary>
        public void StartUpdateBaseData()
        {
            Thread thread = new Thread(new ThreadStart(UpdateBaseData));
            thread.IsBackground = true;
            thread.Start();
        }

        private void UpdateBaseData()
        {
            try
            {
                // Waits 200 ms and then starts ClearUploadInfo on its own background thread, so
                // this thread does not wait for the cleanup.
                Thread.Sleep(200);
                Thread thread2 = new Thread(new ThreadStart(ClearUploadInfo));
                thread2.IsBackground = true;
                thread2.Start();
            }
            catch (Exception exception)
            {
                Renrafen.CommonUtil.Log.WriteLog("更新快递单模版信息时出现异常", exception);
            }
            finally
            {
                Thread.CurrentThread.Abort();
            }
        }

        public void AddTemplateIdString()
        {
            _dao.AddTemplateIdString();
        }
        private void ClearUploadInfo()
        {
            int UploadInfoCount = _dao.GetUploadInfoCount();
            // Keeps the upload-info count at 50000 at most. For example, 50120 rows leads to
            // deleteUploadInfo(120). The DAO decides which rows are removed.
            if (UploadInfoCount > 50000)
            {
                _dao.deleteUploadInfo(UploadInfoCount - 50000);
            }
        }

        /// <summary>
        /// Keys are lower-cased property names, so names that differ only by case collapse into one
        /// entry and the last one wins. A null type gives an empty dictionary.
        /// </summary>
        private Dictionary<string, PropertyInfo> GetPropertyInfoDic(Type type)
        {
            Dictionary<string, PropertyInfo> dic = new Dictionary<string, PropertyInfo>();
            if (type!=null)
            {
                PropertyInfo[] pros=type.GetProperties();
                if (pros!=null)
                {
                    for (int i = 0; i < pros.Length;i++ )
                    {
                        dic[pros[i].Name.ToLower()] = pros[i];
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// Copies values between properties whose names match ignoring case. If a conversion fails,
        /// the error is logged and null is written. For a value-type property, reflection stores
        /// the default value instead of null. Any null argument makes this a no-op.
        /// </summary>
        private void CopyProperties(object source, PropertyInfo[] sourcePropertys,object des,Dictionary<string,PropertyInfo> desProDic)
        {
            if (source==null||des==null||sourcePropertys==null||desProDic==null)
            {
                return;
            }
            object tempValue = null;
            object newVlaue = null;
            string proName = null;
            for (int i = 0; i < sourcePropertys.Length;i++ )
            {
                proName = sourcePropertys[i].Name.ToLower();
                if (desProDic.ContainsKey(proName))
                {
                    tempValue = sourcePropertys[i].GetValue(source, null);
                    try
                    {
                        newVlaue = System.Convert.ChangeType(tempValue, desProDic[proName].PropertyType);
                    }
                    catch (Exception ex)
                    {
                        newVlaue = null;
                        Renrafen.CommonUtil.Log.WriteLog("转换数据失败，" + ex.Message);
                    }
                    desProDic[proName].SetValue(des, newVlaue, null);
                }
            }
        }

        public void AddEdition()
        {
            _dao.AddEdition();
        }

        #endregion

        #region IToolService 成员


        public void AddDeliveryType()
        {
            _dao.AddDeliveryType();
        }

        #endregion

        #region IToolService 成员


        public void CreateSpProps()
        {
            _dao.CreateSpProps();
        }

        #endregion


        public void AddBadFruitClaim()
        {
            _dao.AddBadFruitClaim();
        }
    }
}
