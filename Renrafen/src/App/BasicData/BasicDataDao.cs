/*
 * Looks up shared reference data for numbered systems identified by sys_id: enum items, districts,
 * addresses, shipping companies and per-table sync times. Address and enum item rows are loaded
 * once per instance into DataTables, limited to the IDs from the Verify=0 Sys_sysInfo query, and
 * later filtered in memory with DataTable.Select. Every other lookup opens a session through
 * CreateSession and queries the database on each call. The first read of either cached table runs
 * the Sys_sysInfo query before the table query, and the shown code never reloads a cached table,
 * so later database changes stay unseen by the same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using ConfigAccess;
using App.SysDataAccess;

namespace App.BasicData
{
    /// <summary>
    /// Its only state is the three lazily filled fields below; all other methods get their data
    /// from database calls or the cached tables.
    /// </summary>
    internal class BasicDataDao : AppConfigBase, ISysBaseDataDao, IDaoBase
    {
        /// <summary>
        /// An empty string means "not loaded yet"; if the joined IDs come back empty, the getter
        /// repeats the Sys_sysInfo query on every access.
        /// </summary>
        private string _sys_IdSection = string.Empty;
        /// <summary>
        /// 已互认的sysid
        /// </summary>
        private string Sys_IdSection
        {
            get
            {
                if (string.IsNullOrEmpty(_sys_IdSection))
                {
                    // The single parameter 0 binds to Verify=?, so only rows with Verify equal to
                    // 0 are taken, ordered by ID.
                    object[] parameter = { 0 };
                    IList<Sys_sysInfo> list = this.CreateSession().GetEntityListByWhere<Sys_sysInfo>("Verify=?", parameter, "ID");
                    // The IDs are joined with WrapCharType.None, so no quotes are added, and the
                    // result is pasted directly inside the numeric IN (...) lists of the two
                    // cached tables.
                    _sys_IdSection = Sys_sysInfo.ConnectValuesWithChar(list, "ID", WrapCharType.None, false);
                }
                return _sys_IdSection;
            }
        }
        private DataTable _sysAddress;
        /// <summary>
        /// 址信息
        /// </summary>
        private DataTable SysAddress
        {
            get
            {
                // Null means not loaded; once filled, the table is kept for the life of this
                // instance and shared by every address method that reads SysAddress.
                if (_sysAddress == null)
                {
                    string sql = "SELECT * FROM Sys_sysAddress ";
                    // With no verified IDs the WHERE clause is left off and the whole
                    // Sys_sysAddress table is cached.
                    if (!string.IsNullOrEmpty(Sys_IdSection))
                    {
                        sql += " WHERE Sys_id IN (" + Sys_IdSection + ") ";
                    }
                    _sysAddress = this.CreateSession().GetDataTable(sql, null);
                }
                return _sysAddress;
            }
        }

        /// <summary>
        /// Enum item cache; filled like _sysAddress and read by GetEnumItemByCode and
        /// GetEnumItemName.
        /// </summary>
        private DataTable _sysEnumItem;
        /// <summary>
        /// 枚举字典表
        /// </summary>
        private DataTable SysEnumItem
        {
            get
            {
                if (_sysEnumItem == null)
                {
                    // The same Sys_IdSection filter as the address table, so a sys_id outside the
                    // verified set finds no rows in memory.
                    string sql = "SELECT * FROM Sys_sysEnumItem ";
                    if (!string.IsNullOrEmpty(Sys_IdSection))
                    {
                        sql += " WHERE Sys_id IN (" + Sys_IdSection + ") ";
                    }
                    _sysEnumItem = this.CreateSession().GetDataTable(sql, null);
                }
                return _sysEnumItem;
            }
        }

        #region 字典表获取方法

        /// <summary>
        /// 按枚举代码获取枚举字典列表
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public IList<Sys_sysEnumItem> GetEnumItemByCode(int sys_id, string key)
        {
            DataTable dt = SysEnumItem;
            // Filters the cached rows in memory, e.g. sys_id 3 and key "pay" give the expression
            // "Sys_id=3 and code='pay' and Isvalid=1 ", with the key passed through
            // DbUtil.OerateSpecialChar first.
            DataRow[] row = dt.Select("Sys_id=" + sys_id + " and code='" + DbUtil.OerateSpecialChar(key) + "' and Isvalid=1 ");
            // The selected rows go into a table built from dt, so TransDataTableToEntityList maps
            // only the matches; no match gives an empty list.
            DataTable rdt = CloneTableWithRows(dt, row);
            return Sys_sysEnumItem.TransDataTableToEntityList(rdt);
        }
        /// <summary>
        /// 转换枚举值到其它系统
        /// </summary>
        /// <param name="code"></param>
        /// <param name="value"></param>
        /// <param name="attachCode"></param>
        /// <param name="targetSys_id"></param>
        /// <returns></returns>
        public IList<Sys_sysEnumItem> ConvertEnumItemToOtherSys(string code, int value, string attachCode, int targetSys_id)
        {
            // Queries the database directly instead of the cache, so it is not limited to verified
            // systems and does not check Isvalid.
            string sql = "select * from Sys_sysEnumItem where Sys_id=? and Code=? AND attachCode = ? AND Value = ?";
            // Values bind by position: Sys_id, Code, attachCode, Value, matching the order of the
            // placeholders.
            object[] parameter = { targetSys_id, code, attachCode, value };
            DataTable dt = this.CreateSession().GetDataTable(sql, parameter);
            return Sys_sysEnumItem.TransDataTableToEntityList(dt);
        }

        #endregion


        #region 区域获取方法

        /// <summary>
        /// 获取指定系统的区域单条信息（根据编码查询，供颜值专供系列使用）
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public Sys_sysDistrict GetDistrictByCode(int sys_id, string code)
        {
            string sql = string.Empty;
            object[] parameter = null;
            // Matches one district by its code within the given system; the first row found is
            // returned.
            sql = "District_code=? AND Sys_id = ?";
            object[] objs = { code, sys_id };
            parameter = objs;
            return this.CreateSession().GetFristEntityByWhere<Sys_sysDistrict>(sql, parameter);
        }
        /// <summary>
        /// 根据父级地区名称查询下级地区
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public IList<Sys_sysDistrict> GetDistrictByParentName(int sys_id, string name)
        {
            string sql = string.Empty;
            object[] parameter = null;
            // A null or empty name returns the top-level districts (Parentid=0) of the system.
            if (string.IsNullOrEmpty(name))
            {
                sql = "Parentid=0 AND Sys_id = ?";
                object[] objs = { sys_id };
                parameter = objs;
            }
            else
            {
                // The subquery takes the Id of the first top-level district whose name starts with
                // name, e.g. "Gu" matches "Guangdong"; the subquery itself has no Sys_id
                // condition, while the outer rows are limited to sys_id.
                sql = "Parentid=(SELECT Id FROM Sys_sysDistrict WHERE District_Name LIKE '" + DbUtil.OerateSpecialChar(name) + "%' and Parentid=0 LIMIT 1 ) AND Sys_id = ?";
                object[] objs = { sys_id };
                parameter = objs;
            }
            return this.CreateSession().GetEntityListByWhere<Sys_sysDistrict>(sql, parameter);
        }
        /// <summary>
        /// 根据父级地区名称查询下级地区(通过颜值专供编码)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IList<Sys_district> GetDistrictByParentEzgName(string name)
        {
            string sql = string.Empty;
            object[] parameter = null;
            // Same two cases as GetDistrictByParentName, but on Sys_district with no system filter
            // and no bound parameters.
            if (string.IsNullOrEmpty(name))
            {
                sql = "Parentid=0";
                parameter = null;
            }
            else
            {
                // The parent Id comes from table district, by a prefix match on District_Name
                // among top-level rows, LIMIT 1.
                sql = "Parentid=(SELECT Id FROM district WHERE District_Name LIKE '" + DbUtil.OerateSpecialChar(name) + "%' and Parentid=0 LIMIT 1 )";
                parameter = null;
            }
            return this.CreateSession().GetEntityListByWhere<Sys_district>(sql, parameter);
        }
        

        /// <summary>
        /// 根据名称查找地区
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public Sys_sysDistrict GetDistrictByName(int sys_id, string name)
        {
            string sql = string.Empty;
            object[] parameter = null;
            // Prefix match on the name within the system; only the first matching row is returned,
            // while GetDistrictListByName returns every match.
            sql = "District_Name LIKE '" + DbUtil.OerateSpecialChar(name) + "%' AND Sys_id = ?";
            object[] objs = { sys_id };
            parameter = objs;
            return this.CreateSession().GetFristEntityByWhere<Sys_sysDistrict>(sql, parameter);
        }
        /// <summary>
        /// 根据名称查找地区
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public IList<Sys_sysDistrict> GetDistrictListByName(int sys_id, string name)
        {
            string sql = string.Empty;
            object[] parameter = null;
            // Same prefix condition as GetDistrictByName, but all matching rows are returned.
            sql = "District_Name LIKE '" + DbUtil.OerateSpecialChar(name) + "%' AND Sys_id = ?";
            object[] objs = { sys_id };
            parameter = objs;
            return this.CreateSession().GetEntityListByWhere<Sys_sysDistrict>(sql, parameter);
        }


        /// <summary>
        /// 根据父级编码查询指定系统的区域列表（供颜值专供系列使用）
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public IList<Sys_sysDistrict> GetDistrictByParentId(int sys_id, int parentId)
        {
            string sql = string.Empty;
            object[] parameter = null;
            // Parentid 0 gives the same top-level rows as the empty-name case of
            // GetDistrictByParentName.
            sql = "Sys_id = ? AND Parentid = ?";
            object[] objs = { sys_id, parentId };
            parameter = objs;
            return this.CreateSession().GetEntityListByWhere<Sys_sysDistrict>(sql, parameter);
        }

        /// <summary>
        /// 根据Id查询指定系统的区域（供颜值专供系列使用）
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Sys_sysDistrict GetDistrictById(int id)
        {
            string sql = string.Empty;
            object[] parameter = null;
            // Looks up by Id only; the row may belong to any system.
            sql = "Id = ?";
            object[] objs = { id };
            parameter = objs;
            return this.CreateSession().GetFristEntityByWhere<Sys_sysDistrict>(sql, parameter);
        }
        /// <summary>
        /// 根据编码查询颜值专供(供颜值专供系列使用）
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public Sys_district GetDistrictByEzgCode(string code)
        {
            string sql = string.Empty;
            object[] parameter = null;
            // Matches Sys_district rows by code alone and returns the first.
            sql = "District_code=?";
            object[] objs = { code };
            parameter = objs;
            return this.CreateSession().GetFristEntityByWhere<Sys_district>(sql, parameter);
        }
        /// <summary>
        /// 将地区的颜值专供编码转换到指定系统的编码
        /// </summary>
        /// <param name="code"></param>
        /// <param name="sys_id"></param>
        /// <returns></returns>
        public IList<Sys_sysDistrict> ConvertDistrictToSysId(string code, int sys_id)
        {
            // Only Level = 1 rows of the target system are returned, as a list that may hold
            // several rows or none.
            string sql = "SELECT * FROM Sys_sysDistrict WHERE District_code=? AND Sys_id=? AND Level = 1";
            object[] parameter = { code, sys_id };
            DataTable dt = this.CreateSession().GetDataTable(sql, parameter);
            return Sys_sysDistrict.TransDataTableToEntityList(dt);
        }

        #endregion

        #region 快递公司获取方法

        /// <summary>
        /// 获取指定系统的快递公司信息（供颜值专供系列使用）
        /// </summary>
        /// <param name="sys_id"></param>
        /// <returns></returns>
        public IList<Sys_sysShipCompany> GetSysShipCompanyInfo(int sys_id)
        {
            // The where text carries its own ORDER BY, so only State=1 rows of the system come
            // back, sorted by Sort ascending and then by Id descending.
            string sql = "sys_id = ? and State=1 order by Sort, Id desc ";
            object[] parameter = { sys_id };
            return this.CreateSession().GetEntityListByWhere<Sys_sysShipCompany>(sql, parameter);
        }
       


        #endregion

        #region 地址获取方法

        /// <summary>
        /// 通过地址编码获取指定系统的地址信息(包含父级编码)
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public Sys_sysAddress GetAddressBySysIdAndCode(int sys_id, string code)
        {
            // Reads the database rather than the SysAddress cache, so addresses of unverified
            // systems are found too.
            string sql = "sys_id=? AND Code=? ";
            object[] parameter = { sys_id, code };
            return this.CreateSession().GetFristEntityByWhere<Sys_sysAddress>(sql, parameter);
        }
      
        /// <summary>
        /// 获取ID指定系统的地址信息(包含父级编码) from datatable
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public Sys_sysAddress GetAddressBySysIdAndName(int sys_id, string name)
        {
            // A null or empty name returns null before the address cache is touched.
            if (string.IsNullOrEmpty(name)) return null;
            DataTable dt = SysAddress;
            // Exact (not prefix) match on Name among cached rows of the system.
            DataRow[] row = dt.Select("sys_id=" + sys_id + " and Name='" + DbUtil.OerateSpecialChar(name) + "' ");

            if (row.Length > 0)
            {
                // Only the first matching row is copied and mapped, so duplicates of the same name
                // are ignored.
                DataTable rdt = CloneTableWithRow(dt, row[0]);
                IList<Sys_sysAddress> addresslist = Sys_sysAddress.TransDataTableToEntityList(rdt);
                if (addresslist.Count > 0)
                {
                    return addresslist[0];
                }
            }
            return null;
        }
        /// <summary>
        /// 通过指定系统的父级地址编码查询下级地址信息
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="parentCode"></param>
        /// <returns></returns>
        public IList<Sys_sysAddress> GetAddressBySysIdAndParentCode(int sys_id, string parentCode)
        {
            // Stays 0 when parentCode is null or empty or matches no cached row, which makes the
            // call below return top-level addresses.
            int parentId = 0;
            if (!string.IsNullOrEmpty(parentCode))
            {
                DataTable dt = SysAddress;
                DataRow[] row = dt.Select("sys_id=" + sys_id + " and Code='" + DbUtil.OerateSpecialChar(parentCode) + "' ");
                if (row.Length > 0)
                {
                    // The parent's Id column is converted to int and used as the Parentid filter.
                    parentId = DataConvert.ToInt(row[0]["Id"]);
                }
            }

            return GetAddressBySysIdAndParentId(sys_id, parentId);
        }
        /// <summary>
        /// 获取指定系统的地址信息(通过父级编码)
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public IList<Sys_sysAddress> GetAddressBySysIdAndParentId(int sys_id, int parentId)
        {
            DataTable dt = SysAddress;
            // In-memory filter, e.g. sys_id 2 and parentId 15 give "sys_id=2 and Parentid=15"; no
            // match gives an empty list.
            DataRow[] row = dt.Select("sys_id=" + sys_id + " and Parentid=" + parentId);
            DataTable rdt = CloneTableWithRows(dt, row);
            return Sys_sysAddress.TransDataTableToEntityList(rdt);
        }
        /// <summary>
        /// 获取指定枚举值名称
        /// </summary>
        /// <param name="sys_id"></param>
        /// <param name="code"></param>
        /// <param name="attachCode"></param>
        /// <returns></returns>
        public string GetEnumItemName(int sys_id, string code, string attachCode)
        {
            DataTable dt = SysEnumItem;
            // The code and attachCode are escaped and compared with the code and value columns of
            // valid rows; the Name of the first match is returned, or an empty string if nothing
            // matches.
            DataRow[] row = dt.Select("Sys_id=" + sys_id + " and code='" + DbUtil.OerateSpecialChar(code) + "' and Isvalid=1 and value='" + DbUtil.OerateSpecialChar(attachCode) + "'");
            if (row.Length > 0)
            {
                return DataConvert.ToString(row[0]["Name"]);
            }
            return string.Empty;
        }
        /// <summary>
        /// 转换到其他系统
        /// </summary>
        /// <param name="sys_id">表示要获取地址的系统ID</param>
        /// <param name="code">地址的编码</param>
        /// <param name="isparent">是否父级地址编码</param>
        /// <param name="VBaseSys_id">表示获取的编码所在的系统ID</param>
        /// <returns></returns>
        public Sys_sysAddress ConvertAddressToOtherSys(int sys_id, string code, bool isparent, int VBaseSys_id)
        {
            // isparent picks which of the two constants, 3 or 4, is bound into the query below.
            int getCode = 4;//取子级地址编码
            if (isparent)
            {
                getCode = 3;//取父级地址编码
            }
            // Placeholders bind in order: Id=sys_id, Code=code, inner Sys_id=VBaseSys_id, inner Id
            // and Code both getCode; the outer Sys_id is fixed at 1, and in the subquery AND binds
            // before or, so it reads (Sys_id=? AND Id=?) or Code=?.
            string sql = "SELECT *,if(isnull(Parentid),0,Parentid) as ParentId FROM Sys_sysAddress WHERE (Id=? or Code=?) AND Parentid in  ( SELECT Id AS value FROM Sys_sysAddress WHERE Sys_id=? AND Id=? or Code =?) AND Sys_id = 1";
            object[] parameter = { sys_id, code, VBaseSys_id, getCode, getCode };
            DataTable dt = this.CreateSession().GetDataTable(sql, parameter);
            IList<Sys_sysAddress> list = Sys_sysAddress.TransDataTableToEntityList(dt);
            // Only the first row is returned; an empty result gives null.
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        #endregion

        #region 申通快递

        /// <summary>
        /// 获取申通官方地区表中全部信息
        /// </summary>
        /// <returns></returns>
        public IList<Sys_shipCompany> GetShipCompanyList()
        {
            // Loads every row of Sys_shipCompany, with no filter, straight from the database.
            string sql = "SELECT * FROM Sys_shipCompany";
            return Sys_shipCompany.TransDataTableToEntityList(this.CreateSession().GetDataTable(sql, null));
        }

        /// <summary>
        /// 获取申通官方地区表中指定id的名称
        /// </summary>
        /// <returns></returns>
        public Sys_shipCompany GetShipCompanyById(int Id)
        {
            // Primary-key lookup on Sys_shipCompany.
            return this.CreateSession().GetEntityByKey<Sys_shipCompany>(Id);
        }
       
        /// <summary>
        /// 将第三方快递公司名称转换成申通快递地区的表示信息
        /// </summary>
        /// <returns></returns>
        public Sys_shipCompany ConvertShipCompanyBySysIdAndName(int sys_id, string name)
        {
            // First pass: a prefix match on name, LIMIT 1, among rows whose VBaseSys_id is 1 or
            // equals sys_id; the subquery returns sys_id itself only when an active State=1 row
            // exists for it.
            string sql = "SELECT * FROM Sys_shipCompany WHERE (VBaseSys_id = 1 or VBaseSys_id IN (SELECT sys_id FROM Sys_sysShipCompany WHERE sys_id = ? AND State = 1)) AND  name like '" + DbUtil.OerateSpecialChar(name) + "%' LIMIT 1";
            object[] parameter = { sys_id };
            DataTable dt = this.CreateSession().GetDataTable(sql, parameter);
            
            IList<Sys_shipCompany> list = Sys_shipCompany.TransDataTableToEntityList(dt);
            
            // When the prefix pass finds nothing, the same filter is retried with a contains match
            // and no LIMIT; the first row wins, or null if there is still none.
            if (list.Count <= 0)
            {
                sql = "SELECT * FROM Sys_shipCompany WHERE (VBaseSys_id = 1 or VBaseSys_id IN (SELECT sys_id FROM Sys_sysShipCompany WHERE sys_id = ? AND State = 1)) AND  name like '%" + DbUtil.OerateSpecialChar(name) + "%'";
                dt = this.CreateSession().GetDataTable(sql, parameter);
                list = Sys_shipCompany.TransDataTableToEntityList(dt);

                if (list.Count <= 0)
                {
                    return null;
                }
                return list[0];
            }

            // When several rows come back, the first whose Name contains name, ignoring case, is
            // preferred.
            if(list.Count > 1){
                for (int i = 0; i < list.Count; i++)
                {
                    if (!string.IsNullOrEmpty(list[i].Name) && list[i].Name.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return list[i];
                    }
                }
            }

            // Otherwise the first row of the prefix pass is returned.
            return list[0];
        }

        /// <summary>
        /// Returns the first Sys_sysShipCompany row with Sys_id equal to sysType and vbase_sys_id
        /// equal to Vbase_syssys_id, or null when there is none.
        /// </summary>
        public Sys_sysShipCompany ConvertShipCompanyBySysId(int sysType, int Vbase_syssys_id)
        {
            string sql = @"
                        SELECT * FROM Sys_sysShipCompany WHERE Sys_id=? and vbase_sys_id = ?";
            object[] parameter = { sysType, Vbase_syssys_id };
            DataTable dt = this.CreateSession().GetDataTable(sql, parameter);
            IList<Sys_sysShipCompany> list = Sys_sysShipCompany.TransDataTableToEntityList(dt);
            if (list.Count <= 0)
            {
                return null;
            }
            return list[0];
        }
        #endregion

        #region 系统公共统计


        /// <summary>
        /// 读取指定数据表的最后同步时间
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public DateTime GetLastUpdateTime(string tablename)
        {
            // Sync times are stored as Sys_dataUpdateInfo rows with Datatype 1, keyed by table
            // name; UpdateLastUpdateTime uses the same condition.
            string where = "Datatype=?  AND Tablename = ?";
            object[] parameter = { 1, tablename };
            Sys_dataUpdateInfo dataInfo = this.CreateSession().GetFristEntityByWhere<Sys_dataUpdateInfo>(where, parameter);
            // The DateTime.Now start value is always replaced by one of the two branches below.
            DateTime lastupdatetime = DateTime.Now;
            if (dataInfo == null)
            {
                // With no stored row, a fixed early default is returned, so the caller treats
                // every record as changed since the last sync.
                lastupdatetime = new DateTime(2000,1,1);
            }
            else
            {
                lastupdatetime = dataInfo.Updatetime;
            }
            return lastupdatetime;
        }
        /// <summary>
        /// 更新还最后同步时间
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="updatetime"></param>
        public void UpdateLastUpdateTime(string tablename, DateTime updatetime)
        {
            string where = "Datatype=?  AND Tablename = ?";
            object[] parameter = { 1, tablename };
            // Looks up the row by the same condition as GetLastUpdateTime, then either inserts or
            // updates it, each through its own session.
            Sys_dataUpdateInfo dataInfo = this.CreateSession().GetFristEntityByWhere<Sys_dataUpdateInfo>(where, parameter);

            if (dataInfo == null)
            {
                // The new row is given Datatype 1 so that GetLastUpdateTime finds it later.
                dataInfo = new Sys_dataUpdateInfo();
                dataInfo.Datatype = 1;
                dataInfo.Tablename = tablename;
                dataInfo.Updatetime = updatetime;
                this.CreateSession().Insert(dataInfo);
            }
            else
            {
                dataInfo.Updatetime = updatetime;
                // The fetched entity keeps its key, so UpdateByKey writes the new time to that
                // same row.
                this.CreateSession().UpdateByKey(dataInfo);
            }

        }

       

        #endregion

        #region 六通一达快递共用方法

        /// <summary>
        /// 将第三方快递公司名字转换成顺丰快递地区的表示信息
        /// </summary>
        /// <returns></returns>
        public Sys_shipCompany ConvertShipCompanyBySysIdAndValue(int sys_id, string value)
        {
            // Unlike the name lookups, no % is added around the escaped value, so code must match
            // it as a whole pattern; the filter uses VBaseSys_syssys_id and v_sys_shipcompany as
            // written, and LIMIT 1 keeps one row at most.
            string sql = "SELECT * FROM Sys_shipCompany WHERE  (VBaseSys_id = 1 or VBaseSys_syssys_id in (select vbase_sys_id from v_sys_shipcompany where sys_id = ? and state = 1)) AND  code like '" + DbUtil.OerateSpecialChar(value) + "' LIMIT 1 ";
            object[] parameter = { sys_id };
            DataTable dt = this.CreateSession().GetDataTable(sql, parameter);

            IList<Sys_shipCompany> list = Sys_shipCompany.TransDataTableToEntityList(dt);
            
            // No match gives null; otherwise the single row found is returned.
            if (list.Count <= 0)
            {
                return null;
            }
                        
            return list[0];
        }
        #endregion
    }
}
