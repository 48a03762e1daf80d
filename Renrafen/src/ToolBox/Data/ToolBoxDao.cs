using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PDDZhuli.Common;
using Renrafen.DataUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IDao;
using Newtonsoft.Json;
using Renrafen.ToolBox.Common;
using Renrafen.ApiClient.Upgrade;
using Tool_SysInfo = Renrafen.ToolBox.DbEntity.Tool_SysInfo;
using Tool_productSort = Renrafen.ToolBox.DbEntity.Tool_productSort;
using Tool_productsInfo = Renrafen.ToolBox.DbEntity.Tool_productsInfo;
using Tool_rel = Renrafen.ToolBox.DbEntity.Tool_rel;
using Tool_sort = Renrafen.ToolBox.DbEntity.Tool_sort;
using Newtonsoft.Json.Bson;
using ErikEJ.SqlCe;
using ConfigAccess;
using App.UpdateTracking;

namespace ToolBox.Data
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    internal class ToolBoxDao : AppConfigBase, IUpdateTrackingDao, IDaoBase
    {
        private static Dictionary<string, IList<string>> _Tool_pubScopUsers = new Dictionary<string, IList<string>>();

        public static Dictionary<string, IList<string>> GetToolUserScopes()
        {
            return _Tool_pubScopUsers;
        }

        #region 基础方法

        public void InsertList<T>(IList<T> e) where T : BaseEntity
        {
            if (null == e)
            {
                return;
            }
            CreateSession().InsertList(e);
        }

        public void InsertListQuickly<T>(List<T> e, Type o, string t) where T : BaseEntity
        {
            if (AppConfig.DbType != DbTypeEnum.SqlServerCe)
            {
                InsertList(e);
                return;
            }
            SqlCeBulkCopyOptions _options = 0;
            _options = _options | SqlCeBulkCopyOptions.KeepNulls;
            _options = _options | SqlCeBulkCopyOptions.KeepIdentity;
            using (SqlCeBulkCopy bulkCopy=new SqlCeBulkCopy(AppConfig.SqlServerCe_Conn,_options))
            {
                bulkCopy.DestinationTableName = t;
                bulkCopy.WriteToServer(e, o);
            }
        }

        public void UpdateLastUpdateTime(SysBaseDataTypeEnum e, DateTime o)
        {
            UpdateLastUpdateTime(e.ToString(), o);
        }

        public int GetLastUpdateId(SysBaseDataTypeEnum e)
        {
            return GetLastUpdateId(e.ToString());
        }

        public void UpdateLastUpdateId(SysBaseDataTypeEnum e, int o)
        {
            UpdateLastUpdateId(e.ToString(), o);
        }

        public int GetLastUpdateId(string e)
        {
            string _result = GetUserConfig(BaseConfigEnum.SysConfig.ToString(), "LastUpdateId", e, CurrentLoginUser.UserName);
            return DataConvert.ToInt(_result);
        }

        public void UpdateLastUpdateId(string e, int o)
        {
            SetUserConfig(BaseConfigEnum.SysConfig.ToString(), "LastUpdateId", e, o.ToString());
        }

        public DateTime GetLastUpdateTime(SysBaseDataTypeEnum e)
        {
            return GetLastUpdateTime(e.ToString());
        }

        public DateTime GetLastUpdateTime(string e)
        {
            string _Const_StrWhere = "datatype=? AND tablename=?";
            object[] _Paramlist = new object[]
            {
                1,e
            };
            Sys_dataUpdateInfo _entity = CreateSession().GetFristEntityByWhere<Sys_dataUpdateInfo>(_Const_StrWhere, _Paramlist);
            DateTime _result = DateTime.Now;
            if (null == _entity)
            {
                _result = new DateTime(2000, 1, 1);
            }
            else
            {
                _result = _entity.Updatetime;
            }
            return _result;
        }

        public void UpdateLastUpdateTime(string e, DateTime o)
        {
            string _Const_StrWhere = "datatype=? AND tablename=?";
            object[] _Paramlist = new object[]
            {
                1,e
            };
            Sys_dataUpdateInfo _entity = CreateSession().GetFristEntityByWhere<Sys_dataUpdateInfo>(_Const_StrWhere, _Paramlist);
            if (null == _entity)
            {
                _entity = new Sys_dataUpdateInfo();
                _entity.Datatype = 1;
                _entity.Tablename = e;
                _entity.Updatetime = o;
                CreateSession().Insert(_entity);
            }
            else
            {
                _entity.Updatetime = o;
                CreateSession().UpdateByKey(_entity);
            }
        }

        public string GetLoginDomainName()
        {
            return GetApiContext();
        }

        public void InsertOrUpdateEntity<T>(T o) where T : BaseEntity
        {
            if (null == o)
            {
                return;
            }
            CreateSession().InsertOrUpdateByKey(o);
        }

       
        public void DeleteDataWhichHasDel(string e, string o)
        {
            if (string.IsNullOrEmpty(e) || string.IsNullOrEmpty(o))
            {
                return;
            }
            string _Const_StrWhere = "delete from " + e + " WHERE " + o + " IN (SELECT productid FROM Tool_products WHERE isdelete=1) OR productid NOT IN(SELECT productid FROM Tool_products)";
            CreateSession().ExecuteNonQuery(_Const_StrWhere);
        }

        public void DeleteDataWhichHasDel<T>(string e) where T : BaseEntity
        {
            if (string.IsNullOrEmpty(e))
            {
                return;
            }
            string _Const_StrWhere = e + " IN (SELECT productid FROM Tool_products WHERE isdelete=1) OR productid NOT IN(SELECT productid FROM Tool_products)";
            CreateSession().DeleteByWhere<T>(_Const_StrWhere, null);
        }

        #endregion

        public void UpdateUserShop(IList<Sys_shop> e)
        {
            Session _Session = CreateSession();
            try
            {
                //修改商铺列表
                _Session.BeginTransaction();
                string _Const_StrWhere = "1=1";
                IList<Sys_shop> _shoplist = _Session.GetEntityListByWhere<Sys_shop>(_Const_StrWhere, null);
                Sys_shop _shopEntity = null;
                if (null != e)
                {
                    for (int i = 0; i < e.Count; i++)
                    {
                        _shopEntity = GetSysShop(_shoplist, e[i]);
                        if (null == _shopEntity)
                        {
                            e[i].Isdelete = 0;
                            if (string.IsNullOrEmpty(e[i].Sszgusername))
                            {
                                e[i].Sszgusername = CurrentLoginUser.UserName;
                            }
                            e[i].Modifydate = DateTime.Now;
                            _Session.Insert(e[i]);
                        }
                        else
                        {
                            e[i].Id = _shopEntity.Id;
                            e[i].Isdelete = 0;
                            if (string.IsNullOrEmpty(e[i].Sszgusername))
                            {
                                if (string.IsNullOrEmpty(_shopEntity.Sszgusername))
                                {
                                    e[i].Sszgusername = CurrentLoginUser.UserName;
                                }
                                else
                                {
                                    e[i].Sszgusername = _shopEntity.Sszgusername;
                                }
                            }
                            e[i].Crtdate = _shopEntity.Crtdate;
                            e[i].Modifydate = DateTime.Now;
                            _Session.UpdateByKey(e[i]);
                            _shoplist.Remove(_shopEntity);
                        }
                    }
                }
                if (null != _shoplist && _shoplist.Count > 0)
                {
                    for (int i = 0; i < _shoplist.Count; i++)
                    {
                        if (!(_shoplist[i].Isdelete > 0))
                        {
                            _shoplist[i].Isdelete = 1;
                            _shoplist[i].Modifydate = DateTime.Now;
                            _Session.UpdateByKey(_shoplist[i]);
                        }
                    }
                }
                _Session.Commit();
            }
            catch (Exception ex)
            {
                _Session.Rollback();
                Log.WriteLog(TxtStringDefine.SystemExecption + "DaoBase.UpdateUserShop", ex);
                throw ex;
            }
        }

        public void UpdateUserPicDirectory(IList<Pic_directory> e)
        {
            Session _Session = CreateSession();
            try
            {
                //修改图片文件夹
                _Session.BeginTransaction();
                string _Const_StrWhere = "1=1";
                IList<Pic_directory> _hislist = _Session.GetEntityListByWhere<Pic_directory>(_Const_StrWhere, null);
                Pic_directory _entity = null;
                if (null != e)
                {
                    for (int i = 0; i < e.Count; i++)
                    {
                        _entity = GetPic_directory(_hislist, e[i]);
                        if (null == _entity)
                        {
                            e[i].Del = 0;
                            e[i].Sszgusername = CurrentLoginUser.UserName;
                            _Session.Insert(e[i]);
                        }
                        else
                        {
                            e[i].Id = _entity.Id;
                            e[i].Del = 0;
                            e[i].Sszgusername = CurrentLoginUser.UserName;
                            _Session.UpdateByKey(e[i]);
                            _hislist.Remove(_entity);
                        }
                    }
                }
                if (null != _hislist && _hislist.Count > 0)
                {
                    for (int i = 0; i < _hislist.Count; i++)
                    {
                        if (!(_hislist[i].Del > 0))
                        {
                            _hislist[i].Del = 1;
                            _Session.UpdateByKey(_hislist[i]);
                        }
                    }
                }
                _Session.Commit();
            }
            catch (Exception ex)
            {
                _Session.Rollback();
                Log.WriteLog(TxtStringDefine.SystemExecption + "DaoBase.UpdateUserPicDirectory", ex);
                throw ex;
            }
        }

        private Pic_directory GetPic_directory(IList<Pic_directory> e, Pic_directory o)
        {
            if (null == e || e.Count <= 0)
            {
                return null;
            }
            for (int i = 0; i < e.Count; i++)
            {
                if (e[i].Id == o.Id)
                {
                    return e[i];
                }
            }
            return null;
        }

        private Sys_shop GetSysShop(IList<Sys_shop> e, Sys_shop o)
        {
            if (null == e || e.Count <= 0 || null == o)
            {
                return null;
            }
            for (int i = 0; i < e.Count; i++)
            {
                if (string.Compare(e[i].Username, o.Username, true) == 0 && e[i].Sysid == o.Sysid)
                {
                    return e[i];
                }
            }
            return null;
        }

        private Tool_productSort GetTool_productSort(IList<Tool_productSort> e, Tool_productSort o)
        {
            if (null == e || e.Count <= 0 || null == o)
            {
                return null;
            }
            for (int i = 0; i < e.Count; i++)
            {
                if (e[i].Id == o.Id)
                {
                    return e[i];
                }
            }
            return null;
        }

        private Tool_rel GetTool_rel(IList<Tool_rel> e, Tool_rel o)
        {
            if (null == e || e.Count <= 0 || null == o)
            {
                return null;
            }
            for (int i = 0; i < e.Count; i++)
            {
                if (e[i].Id == o.Id)
                {
                    return e[i];
                }
            }
            return null;
        }

        private Tool_SysInfo GetTool_SysInfo(IList<Tool_SysInfo> e, Tool_SysInfo o)
        {
            if (null == e || e.Count <= 0 || null == o)
            {
                return null;
            }
            for (int i = 0; i < e.Count; i++)
            {
                if (e[i].Id == o.Id)
                {
                    return e[i];
                }
            }
            return null;
        }

        public void UpdateToolProductSort(IList<Tool_productSort> e, IList<string> o)
        {
            if (null == o || o.Count <= 0)
            {
                return;
            }
            string _Const_StrWhere = ValuesConnectUtil.ConnectValuesWithComma(o, WrapCharType.SingleQuotes, true);
            if (string.IsNullOrEmpty(_Const_StrWhere))
            {
                return;
            }
            Session _Session = CreateSession();
            try
            {
                //修改商品分类对应关系
                _Session.BeginTransaction();
                _Const_StrWhere = "productcode IN (" + _Const_StrWhere + ")";
                object[] _Paramlist = new object[] { };
                IList<Tool_productSort> _hislist = _Session.GetEntityListByWhere<Tool_productSort>(_Const_StrWhere, _Paramlist);
                Tool_productSort _entity = null;
                if (null != e)
                {
                    for (int i = 0; i < e.Count; i++)
                    {
                        _entity = GetTool_productSort(_hislist, e[i]);
                        if (null == _entity)
                        {
                            e[i].Del = 0;
                            e[i].Modifytime = DateTime.Now;
                            _Session.InsertOrUpdateByKey(e[i]);
                        }
                        else
                        {
                            e[i].Id = _entity.Id;
                            e[i].Del = 0;
                            e[i].Modifytime = DateTime.Now;
                            _Session.UpdateByKey(e[i]);
                            _hislist.Remove(_entity);
                        }
                    }
                }
                if (null != _hislist && _hislist.Count > 0)
                {
                    for (int i = 0; i < _hislist.Count; i++)
                    {
                        _Session.DeleteByKey(_hislist[i]);
                    }
                }
                _Session.Commit();
            }
            catch (Exception ex)
            {
                _Session.Rollback();
                Log.WriteLog(TxtStringDefine.SystemExecption + "DaoBase.UpdateToolProductSort", ex);
                throw ex;
            }
        }

        public void UpdateToolRel(IList<Tool_rel> e, IList<string> o)
        {
            if (null == o || o.Count <= 0)
            {
                return;
            }
            string _Const_StrWhere = ValuesConnectUtil.ConnectValuesWithComma(o, WrapCharType.SingleQuotes, true);
            if (string.IsNullOrEmpty(_Const_StrWhere))
            {
                return;
            }
            Session _Session = CreateSession();
            try
            {
                //修改映射表
                _Session.BeginTransaction();
                string _Const_StrValues = _Const_StrWhere;
                _Const_StrWhere = "toolcode IN (" + _Const_StrValues + ")";
                object[] _Paramlist = new object[] { _Const_StrValues };
                IList<Tool_rel> _hislist = _Session.GetEntityListByWhere<Tool_rel>(_Const_StrWhere, _Paramlist);
                Tool_rel _entity = null;
                if (null != e)
                {
                    for (int i = 0; i < e.Count; i++)
                    {
                        _entity = GetTool_rel(_hislist, e[i]);
                        if (null == _entity)
                        {
                            e[i].Modifytime = DateTime.Now;
                            _Session.InsertOrUpdateByKey(e[i]);
                        }
                        else
                        {
                            e[i].Id = _entity.Id;
                            e[i].Modifytime = DateTime.Now;
                            _Session.UpdateByKey(e[i]);
                            _hislist.Remove(_entity);
                        }
                    }
                }
                if (null != _hislist && _hislist.Count > 0)
                {
                    for (int i = 0; i < _hislist.Count; i++)
                    {
                        _Session.DeleteByKey(_hislist[i]);
                    }
                }
                _Session.Commit();
            }
            catch (Exception ex)
            {
                _Session.Rollback();
                Log.WriteLog(TxtStringDefine.SystemExecption + "DaoBase.UpdateToolRel", ex);
                throw ex;
            }
        }

        public void UpdateToolSys(IList<Tool_SysInfo> e, IList<string> o)
        {
            if (null == o || o.Count <= 0)
            {
                return;
            }
            string _Const_StrWhere = ValuesConnectUtil.ConnectValuesWithComma(o, WrapCharType.SingleQuotes, true);
            if (string.IsNullOrEmpty(_Const_StrWhere))
            {
                return;
            }
            Session _Session = CreateSession();
            try
            {
                //修改映射表
                _Session.BeginTransaction();
                string _Const_StrValues = _Const_StrWhere;
                _Const_StrWhere = "toolcode IN (" + _Const_StrValues + ")";
                object[] _Paramlist = new object[] { _Const_StrValues };
                IList<Tool_SysInfo> _hislist = _Session.GetEntityListByWhere<Tool_SysInfo>(_Const_StrWhere, _Paramlist);
                Tool_SysInfo _entity = null;
                if (null != e)
                {
                    for (int i = 0; i < e.Count; i++)
                    {
                        _entity = GetTool_SysInfo(_hislist, e[i]);
                        if (null == _entity)
                        {
                            e[i].Modifytime = DateTime.Now;
                            _Session.InsertOrUpdateByKey(e[i]);
                        }
                        else
                        {
                            e[i].Id = _entity.Id;
                            e[i].Modifytime = DateTime.Now;
                            _Session.UpdateByKey(e[i]);
                            _hislist.Remove(_entity);
                        }
                    }
                }
                if (null != _hislist && _hislist.Count > 0)
                {
                    for (int i = 0; i < _hislist.Count; i++)
                    {
                        _Session.DeleteByKey(_hislist[i]);
                    }
                }
                _Session.Commit();
            }
            catch (Exception ex)
            {
                _Session.Rollback();
                Log.WriteLog(TxtStringDefine.SystemExecption + "DaoBase.UpdateToolSys", ex);
                throw ex;
            }
        }

        public void DeleteToolProductWhichHasDel()
        {
            Session _Session = CreateSession();
            string _Const_StrWhere = "del=1";
            object[] _Paramlist = new object[] { };
            string[] _strarr_select = { "name", "code" };
            IList<Tool_productsInfo> _productlist = _Session.GetEntityListByWhere<Tool_productsInfo>(_Const_StrWhere, _Paramlist, _strarr_select);
            if (null == _productlist || _productlist.Count <= 0)
            {
                return;
            }
            string _Const_DelProduct = Tool_productsInfo.ConnectValuesWithChar(_productlist, "code", WrapCharType.SingleQuotes, true);
            if (string.IsNullOrEmpty(_Const_DelProduct))
            {
                return;
            }
            try
            {
                _Session.BeginTransaction();
                _Session.DeleteByWhere<Tool_productSort>("productcode IN (" + _Const_DelProduct + ")", null);
                _Session.DeleteByWhere<Tool_SysInfo>("toolcode IN (" + _Const_DelProduct + ")", null);
                _Session.DeleteByWhere<Tool_rel>("toolcode IN (" + _Const_DelProduct + ")", null);
                _Session.DeleteByWhere<Tool_rel>("reltoolcode IN (" + _Const_DelProduct + ")", null);
                _Session.DeleteByWhere<Tool_useHistory>("productid IN (" + _Const_DelProduct + ")", null);
                _Session.DeleteByWhere<Tool_version>("toolcode IN (" + _Const_DelProduct + ")", null);
                _Session.DeleteByWhere<Tool_files>("productid IN (" + _Const_DelProduct + ")", null);
                _Session.DeleteByWhere<Tool_latestUse>("toolcode IN (" + _Const_DelProduct + ")", null);
                _Session.DeleteByWhere<Tool_Often>("productid IN (" + _Const_DelProduct + ")", null);
                _Session.DeleteByWhere<Tool_productsInfo>(_Const_StrWhere, null);
                _Session.Commit();
            }
            catch (Exception ex)
            {
                _Session.Rollback();
                Log.WriteLog(TxtStringDefine.SystemExecption + "DaoBase.DeleteToolProductWhichHasDel", ex);
                throw ex;
            }
        }

        public void DeleteToolSortWhichHasDel()
        {
            Session _Session = CreateSession();
            string _Const_StrWhere = "del=1";
            object[] _Paramlist = new object[] { };
            string[] _strarr_select = { "name", "code" };
            IList<Tool_sort> _productlist = _Session.GetEntityListByWhere<Tool_sort>(_Const_StrWhere, _Paramlist, _strarr_select);
            if (null == _productlist || _productlist.Count <= 0)
            {
                return;
            }
            string _Const_DelProduct = Tool_sort.ConnectValuesWithChar(_productlist, "code", WrapCharType.SingleQuotes, true);
            if (string.IsNullOrEmpty(_Const_DelProduct))
            {
                return;
            }
            try
            {
                _Session.BeginTransaction();
                _Session.DeleteByWhere<Tool_productSort>("sortcode IN (" + _Const_DelProduct + ")", null);
                _Session.DeleteByWhere<Tool_sort>(_Const_StrWhere, null);
                _Session.Commit();
            }
            catch (Exception ex)
            {
                _Session.Rollback();
                Log.WriteLog(TxtStringDefine.SystemExecption + "DaoBase.DeleteToolSortWhichHasDel", ex);
                throw ex;
            }
        }

        public void SaveTool_pubScopUser(Renrafen.ApiClient.Upgrade.Tool_pubScopUser[] e)
        {
            _Tool_pubScopUsers = new Dictionary<string, IList<string>>();
            if (null == e || e.Length <= 0)
            {
                return;
            }
            string _Const_StrTool = string.Empty;
            string _Const_User = string.Empty;
            IList<string> _userlist = null;
            for (int i = 0; i < e.Length; i++)
            {
                _Const_StrTool = e[i].Toolcode;
                _userlist = null;
                if (_Tool_pubScopUsers.ContainsKey(_Const_StrTool))
                {
                    _userlist = _Tool_pubScopUsers[_Const_StrTool];
                }
                else
                {
                    _userlist = new List<string>();
                    _Tool_pubScopUsers[_Const_StrTool] = _userlist;
                }
                _userlist.Add(e[i].AllowUserName);
            }
        }
    }
}
