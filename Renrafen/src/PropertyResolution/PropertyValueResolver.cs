using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Business.Service.ToolServer;
using System.Data;
using Renrafen.DataUtil;
using PropertyService;
using PropertySizeData;
using TextMatching;
using DataConvert = Renrafen.CommonUtil.DataConvert;
using StringSimilar = Renrafen.CommonUtil.StringSimilar;

namespace PropertyResolution
{
    /// <summary>
    /// 类目属性值匹配工具
    /// </summary>
    class PropertyValueResolver
    {
        #region members and construction

        /// <summary>
        /// 同义词组
        /// </summary>
        private DataTable mStrSynonymTable;

        /// <summary>
        /// 类目对应属性表
        /// </summary>
        private DataTable mCatTable;

        /// <summary>
        /// 属性值表
        /// </summary>
        private DataTable mPropValuesTable;

        /// <summary>
        /// 产品类目表
        /// </summary>
        private DataTable mProductCatTable;

        /// <summary>
        /// 属性别名
        /// </summary>
        private Dictionary<string, IList<string>> mPropAliasDic;

        /// <summary>
        /// 属性值默认值下载
        /// </summary>
        private PropertyService.IPropertyService mPropertyDefaultValueHelper;

        /// <summary>
        /// 属性值默认值写入器
        /// </summary>
        private PropertySizeData.IPropertyDao mPropertyDefaultValueWriter;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="catPropValueTable">类目值表</param>
        /// <param name="proValuesTable">属性值表</param>
        /// <param name="productCatTable">产品类目</param>
        /// <param name="propAlias">属性别名</param>
        public PropertyValueResolver(DataTable catPropValueTable, DataTable proValuesTable,
            DataTable productCatTable, DataTable propAlias, Dictionary<string, IList<string>> propAliasDic,
            IPropertyService propertyDefaultValueHelper, IPropertyDao propertyDefaultValueWriter)
        {
            mStrSynonymTable = null;
            mCatTable = null;
            mPropValuesTable = null;
            mProductCatTable = null;
            mPropAliasDic = null;
            mPropertyDefaultValueHelper = null;
            mPropertyDefaultValueWriter = null;

            mCatTable = catPropValueTable;
            mPropValuesTable = proValuesTable;
            mProductCatTable = productCatTable;
            mStrSynonymTable = propAlias;
            mPropAliasDic = propAliasDic;

            mPropertyDefaultValueHelper = propertyDefaultValueHelper;
            mPropertyDefaultValueWriter = propertyDefaultValueWriter;
        }

        #endregion

        #region public method

        /// <summary>
        /// 获取产品值映射后的名称和id
        /// </summary>
        /// <param name="checkValue">匹配值</param>
        /// <param name="mInterfacePropInfo">属性结构</param>
        /// <param name="productCatTable">对应的类目ID表</param>
        /// <param name="catTable">类目属性值表</param>
        /// <param name="sysProductDefaultValue">属性默认值</param>
        /// <returns>属性值结构</returns>
        public IList<Sys_sysPropertyValue> ResolvePropertyValues(string checkValue, Sys_sysProperty mInterfacePropInfo, DataTable productCatTable, DataTable catTable, out Sys_productDefaultValue sysProductDefaultValue)
        {
            sysProductDefaultValue = null;
            if (mInterfacePropInfo == null)
            {
                return new List<Sys_sysPropertyValue>();
            }

            int proId = mInterfacePropInfo.Id;
            // varchar数值，直接返回
            if (mInterfacePropInfo.Valuetype <= 1)
            {
                if (catTable == null || catTable.Rows.Count <= 0)
                {
                    return new List<Sys_sysPropertyValue>();
                }

                bool isSellpro = false;
                DataTable table = catTable;
                DataRow[] rows = table.Select("[Propertyid]=" + proId + " and [del]=0", "Id asc");
                bool isExplicitSellpro = !mInterfacePropInfo.Issellpro;
                DataRow oneRow = FindMatchingRow(rows, "Name", checkValue, false, isExplicitSellpro, out isSellpro);
                if (oneRow != null)
                {
                    if (DataConvert.ToInt(oneRow["DefaultValueType"]) == 1)
                    {
                        sysProductDefaultValue = GetProductDefaultValue(mInterfacePropInfo.Sortid, proId, DataConvert.ToString(oneRow["Value"]));
                    }
                    IList<Sys_sysPropertyValue> propsCol = Sys_sysPropertyValue.TransDataRowToEntityList(table, oneRow);
                    if (isSellpro && propsCol.Count > 0)
                    {
                        Sys_sysPropertyValue insertSysPropertyValue = GetSellproPropertyValue(checkValue, propsCol[0], productCatTable);
                        if (insertSysPropertyValue != null)
                        {
                            propsCol.Add(insertSysPropertyValue);
                        }
                    }
                    return propsCol;
                }

                rows = SyncCatPropValue(rows, mInterfacePropInfo.Name, checkValue);
                if (rows != null && rows.Length > 0)
                {
                    return Sys_sysPropertyValue.TransDataRowsToEntityList(table, rows);
                }
                return new List<Sys_sysPropertyValue>();
            }
            // char数值，原文返回
            else
            {
                IList<Sys_sysPropertyValue> propsCol = new List<Sys_sysPropertyValue>();
                Sys_sysPropertyValue item = new Sys_sysPropertyValue();
                item.Name = checkValue;
                item.Value = checkValue;
                if (mInterfacePropInfo.Sysid == 1 && !string.IsNullOrEmpty(checkValue) && checkValue.IndexOf("X") >= 0)
                {
                    item.Name = item.Name.Replace("X", "×");
                    item.Value = item.Value.Replace("X", "×");
                }
                item.Propertyid = mInterfacePropInfo.Id;
                item.Sysid = mInterfacePropInfo.Sysid;
                item.Sortid = mInterfacePropInfo.Sortid;
                propsCol.Add(item);
                return propsCol;
            }
        }

        /// <summary>
        /// 获取接口属性值在对应类目属性表中的属性信息
        /// </summary>
        /// <param name="apiPropInfo">属性值</param>
        /// <param name="words">属性别名</param>
        /// <param name="cateId">对应的产品类目ID</param>
        /// <param name="catId">类目ID</param>
        /// <param name="sysId">同步工具系统id</param>
        /// <param name="cateTable">类目对应属性结构</param>
        /// <param name="productCatTable">产品对应类目表</param>
        /// <returns></returns>
        public IList<Sys_sysProperty> GetPropertyResult(Sys_sysProperty apiPropInfo, IList<string> words, int cateId, int catId, string sysId, DataTable cateTable, DataTable productCatTable)
        {
            if (apiPropInfo == null)
            {
                return new List<Sys_sysProperty>();
            }

            IList<Sys_sysProperty> results = null;
            DataRow[] catRows = null;

            // 当类目属性树
            if (apiPropInfo.Levels <= 1)
            {
                int mSysId = 0;
                if (cateTable.Rows.Count > 0)
                {
                    mSysId = DataConvert.ToInt(cateTable.Rows[0]["Sysid"]);
                }
                bool flag = false;
                if (apiPropInfo.Sysid == (int)SYS_ID.PddSys ||
                    apiPropInfo.Sysid == (int)SYS_ID.TB ||
                    apiPropInfo.Sysid == (int)SYS_ID.Vdian ||
                    apiPropInfo.Sysid == (int)SYS_ID.MGJ)
                {
                    switch (mSysId)
                    {
                        case (int)SYS_ID.PddSys:
                        case (int)SYS_ID.TB:
                        case (int)SYS_ID.Vdian:
                        case (int)SYS_ID.MGJ:
                            flag = false;
                            break;

                        default:
                            flag = true;
                            break;
                    }
                }
                else
                {
                    flag = true;
                }

                if (!flag)
                {
                    int chooseorderid = apiPropInfo.Issellpro ? 1 : 0; // 当为【购买方式选项时 】 需要根据购买方式匹配出是 单选/多选
                    catRows = cateTable.Select("Orderid=" + chooseorderid);
                }
                else
                {
                    catRows = cateTable.Select("Value_Orderid=1");
                }

                if (catRows.Length > 0)
                {
                    results = SearchPropertyResult(apiPropInfo, apiPropInfo.Name, words, cateId, catId, sysId, cateTable, productCatTable, catRows, true);
                    if (results != null && results.Count > 0)
                    {
                        return results;
                    }
                }
            }
            else
            {
                if (catId > 0)
                {
                    catRows = cateTable.Select("Value_Topcid=" + catId + " and cid=" + sysId + " and del=0");
                }
                else
                {
                    catRows = cateTable.Select("Value_Topcid=" + catId);
                }

                if (catRows.Length > 0)
                {
                    results = SearchPropertyResult(apiPropInfo, apiPropInfo.Name, words, cateId, catId, sysId, cateTable, productCatTable, catRows, true);
                    if (results != null && results.Count > 0)
                    {
                        return results;
                    }
                }
                DataRow[] byValueCidCatRows = cateTable.Select("Value_Orderid=1");
                if (byValueCidCatRows.Length > 0)
                {
                    results = SearchPropertyResult(apiPropInfo, apiPropInfo.Name, words, cateId, catId, sysId, cateTable, productCatTable, byValueCidCatRows, true);
                    if (results != null && results.Count > 0)
                    {
                        return results;
                    }
                }
                if (catRows.Length > 0)
                {
                    results = SearchPropertyResult(apiPropInfo, apiPropInfo.Name, words, cateId, catId, sysId, cateTable, productCatTable, catRows, false);
                    if (results != null && results.Count > 0)
                    {
                        return results;
                    }
                }
            }
            return new List<Sys_sysProperty>();
        }

        /// <summary>
        /// 按属性名获取对应类目属性表中的属性信息
        /// </summary>
        /// <param name="aliasName">属性名</param>
        /// <param name="words">属性别名</param>
        /// <param name="cateId">对应的产品类目ID</param>
        /// <param name="catId">类目ID</param>
        /// <param name="sysId">同步工具系统id</param>
        /// <param name="cateTable">类目对应属性结构</param>
        /// <param name="productCatTable">产品对应类目表</param>
        /// <returns></returns>
        public IList<Sys_sysProperty> FindPropertiesByName(string aliasName, IList<string> words, int cateId, int catId, string sysId, DataTable cateTable, DataTable productCatTable)
        {
            if (string.IsNullOrEmpty(aliasName) || cateId <= 0 || cateTable == null || cateTable.Rows.Count <= 0)
            {
                return new List<Sys_sysProperty>();
            }

            IList<Sys_sysProperty> results = null;
            DataRow[] catRows = null;

            if (catId <= 0)
            {
                catRows = cateTable.Select("Value_Orderid=1");
                if (catRows.Length > 0)
                {
                    results = SearchPropertyResult(null, aliasName, words, cateId, catId, sysId, cateTable, productCatTable, catRows, true);
                    if (results != null && results.Count > 0)
                    {
                        return results;
                    }
                }
            }
            else // 当 catId > 0 时候
            {
                catRows = cateTable.Select("Value_Topcid=" + catId + " and cid=" + sysId + " and del=0");
                if (catRows.Length > 0)
                {
                    results = SearchPropertyResult(null, aliasName, words, cateId, catId, sysId, cateTable, productCatTable, catRows, false);
                    if (results != null && results.Count > 0)
                    {
                        return results;
                    }
                }

                catRows = cateTable.Select("Value_Orderid=1");
                if (catRows.Length > 0)
                {
                    results = SearchPropertyResult(null, aliasName, words, cateId, catId, sysId, cateTable, productCatTable, catRows, true);
                    if (results != null && results.Count > 0)
                    {
                        return results;
                    }
                }
            }

            return new List<Sys_sysProperty>();
        }

        #endregion

        #region 同义词匹配

        /// <summary>
        /// 在候选属性行中查找对应的属性
        /// </summary>
        /// <param name="apiPropInfo">接口属性</param>
        /// <param name="aliasName">属性名</param>
        /// <param name="words">属性值</param>
        /// <param name="cateId">对应的产品类目ID</param>
        /// <param name="catId">类目ID</param>
        /// <param name="sysId">同步工具系统id</param>
        /// <param name="cateTable">类目对应属性结构</param>
        /// <param name="productCatTable">产品对应类目表</param>
        /// <param name="catRows">候选属性行</param>
        /// <param name="finishMatch">是否全匹配</param>
        /// <returns></returns>
        private IList<Sys_sysProperty> SearchPropertyResult(Sys_sysProperty apiPropInfo, string aliasName, IList<string> words, int cateId, int catId, string sysId, DataTable cateTable, DataTable productCatTable, DataRow[] catRows, bool finishMatch)
        {
            Dictionary<int, Sys_sysProperty> nonEqual = new Dictionary<int, Sys_sysProperty>();
            Dictionary<int, Sys_sysProperty> noEqName = new Dictionary<int, Sys_sysProperty>();
            IList<Sys_sysProperty> tempResults = null;
            bool isSellpro = false;
            DataRow row = FindMatchingRow(catRows, "Name", aliasName, finishMatch, true, out isSellpro);

            if (row != null)
            {
                tempResults = FilterResult(Sys_sysProperty.TransDataRowToEntityList(cateTable, row), productCatTable, words, noEqName);
                if (tempResults.Count > 0)
                {
                    int tempId = 0;
                    for (int i = 0; i < tempResults.Count; ++i)
                    {
                        tempId = tempResults[i].Id;
                        if (nonEqual.ContainsKey(tempId) == false)
                        {
                            nonEqual[tempId] = tempResults[i];
                            if (noEqName.ContainsKey(tempId))
                            {
                                noEqName.Remove(tempId);
                            }
                        }
                    }
                }
            }
            DataRow[] apiPropRows = FindRowsByAlias(catRows, aliasName);
            if (apiPropRows != null && apiPropRows.Length > 0)
            {
                tempResults = FilterResult(Sys_sysProperty.TransDataRowsToEntityList(cateTable, apiPropRows), productCatTable, words, noEqName);
                if (tempResults.Count > 0)
                {
                    int tempId = 0;
                    for (int i = 0; i < tempResults.Count; ++i)
                    {
                        tempId = tempResults[i].Id;
                        if (nonEqual.ContainsKey(tempId) == false)
                        {
                            nonEqual[tempId] = tempResults[i];
                            if (noEqName.ContainsKey(tempId))
                            {
                                noEqName.Remove(tempId);
                            }
                        }
                    }
                }
            }
            apiPropRows = FindRowsByUnitAlias(catRows, aliasName);
            if (apiPropRows != null && apiPropRows.Length > 0)
            {
                tempResults = FilterResult(Sys_sysProperty.TransDataRowsToEntityList(cateTable, apiPropRows), productCatTable, words, noEqName);
                if (tempResults.Count > 0)
                {
                    int tempId = 0;
                    for (int i = 0; i < tempResults.Count; ++i)
                    {
                        tempId = tempResults[i].Id;
                        if (nonEqual.ContainsKey(tempId) == false)
                        {
                            nonEqual[tempId] = tempResults[i];
                            if (noEqName.ContainsKey(tempId))
                            {
                                noEqName.Remove(tempId);
                            }
                        }
                    }
                }
            }
            tempResults = FindPropertiesByValueWords(cateId, cateTable, catRows, productCatTable, words);
            if (tempResults.Count > 0)
            {
                int tempId = 0;
                for (int i = 0; i < tempResults.Count; ++i)
                {
                    tempId = tempResults[i].Id;
                    if (nonEqual.ContainsKey(tempId) == false)
                    {
                        nonEqual[tempId] = tempResults[i];
                        if (noEqName.ContainsKey(tempId))
                        {
                            noEqName.Remove(tempId);
                        }
                    }
                }
            }

            IList<Sys_sysProperty> results = new List<Sys_sysProperty>();
            if (words != null)
            {
                if (apiPropInfo != null && apiPropInfo.Issellpro)
                {
                    foreach (KeyValuePair<int, Sys_sysProperty> kv in nonEqual)
                    {
                        if (kv.Value != null && kv.Value.Issellpro)
                        {
                            if (results.Contains(kv.Value) == false)
                            {
                                results.Add(kv.Value);
                            }
                        }
                    }
                    foreach (KeyValuePair<int, Sys_sysProperty> kv in noEqName)
                    {
                        if (kv.Value != null && kv.Value.Issellpro)
                        {
                            if (results.Contains(kv.Value) == false)
                            {
                                results.Add(kv.Value);
                            }
                        }
                    }
                }

                if (words.Count == 1)
                {
                    foreach (KeyValuePair<int, Sys_sysProperty> kv in nonEqual)
                    {
                        if (kv.Value != null && kv.Value.Valuetype == 0)
                        {
                            if (results.Contains(kv.Value) == false)
                            {
                                results.Add(kv.Value);
                            }
                        }
                    }
                    foreach (KeyValuePair<int, Sys_sysProperty> kv in noEqName)
                    {
                        if (kv.Value != null && kv.Value.Valuetype == 0)
                        {
                            if (results.Contains(kv.Value) == false)
                            {
                                results.Add(kv.Value);
                            }
                        }
                    }
                }
                else if (words.Count > 1)
                {
                    foreach (KeyValuePair<int, Sys_sysProperty> kv in nonEqual)
                    {
                        if (kv.Value != null && kv.Value.Valuetype == 1)
                        {
                            if (results.Contains(kv.Value) == false)
                            {
                                results.Add(kv.Value);
                            }
                        }
                    }
                    foreach (KeyValuePair<int, Sys_sysProperty> kv in noEqName)
                    {
                        if (kv.Value != null && kv.Value.Valuetype == 1)
                        {
                            if (results.Contains(kv.Value) == false)
                            {
                                results.Add(kv.Value);
                            }
                        }
                    }
                }
            }

            if (nonEqual.Count > 0)
            {
                foreach (KeyValuePair<int, Sys_sysProperty> kv in nonEqual)
                {
                    if (results.Contains(kv.Value) == false)
                    {
                        results.Add(kv.Value);
                    }
                }
            }
            if (noEqName.Count > 0)
            {
                foreach (KeyValuePair<int, Sys_sysProperty> kv in noEqName)
                {
                    if (results.Contains(kv.Value) == false)
                    {
                        results.Add(kv.Value);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// 相似度计算器
        /// </summary>
        /// <param name="str1">原文</param>
        /// <param name="str2">比较文</param>
        /// <param name="isCutWords">是否需要分词</param>
        /// <returns>相似度</returns>
        private double GetStrsSimilar(string str1, string str2, bool isCutWords)
        {
            double sameWords = 0;
            LcsSimilarityMatcher sim = new LcsSimilarityMatcher();
            sim.ComputeSimilarity(str1, str2, out sameWords, isCutWords);

            double similar = 0;
            StringSimilar.DamerauLevenshteinDistance(str1, str2, out similar, isCutWords);

            return (sameWords + similar) * 0.5;
        }

        /// <summary>
        /// 按正则清除字符后再去掉单位
        /// </summary>
        /// <param name="value">属性值</param>
        /// <returns>处理后的值</returns>
        private string TakeOutChinese(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            return GetClearChars(value).Replace("a", "").Replace("g", "").Replace("ug", "").Replace("l", "").Replace("ml", "").Replace("kg", "").Replace("μg", "");
        }

        /// <summary>
        /// 按正则清除字符
        /// </summary>
        /// <param name="value">属性值</param>
        /// <returns>清除后的值</returns>
        private string GetClearChars(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            Regex rgx = new Regex("[^\u4e00-\u9fa5]");
            return rgx.Replace(value, "");
        }

        /// <summary>
        /// 提取匹配正则的字符
        /// </summary>
        /// <param name="value">属性值</param>
        /// <returns>匹配的字符</returns>
        private string GetPoss(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            Regex exp = new Regex("[^\u4e00-\u9fa5]");
            MatchCollection matches = exp.Matches(value, 0);

            if (matches.Count <= 0)
            {
                return string.Empty;
            }
            string results = string.Empty;

            for (int i = 0; i < matches.Count; ++i)
            {
                results += matches[i].Value;
            }

            return results;
        }

        /// <summary>
        /// 判断是否包含特殊标记词
        /// </summary>
        /// <param name="value">检查的值</param>
        /// <returns></returns>
        private bool Test(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            if (value.IndexOf("韩版") >= 0 || value.IndexOf("笛音内磁") >= 0 || value.IndexOf("响笛") >= 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 属性值同义词匹配

        /// <summary>
        /// 使用属性值同义词查找对应的属性值行
        /// </summary>
        /// <param name="rows">属性值行</param>
        /// <param name="propName">属性名</param>
        /// <param name="checkValue">匹配值</param>
        /// <returns></returns>
        private DataRow[] SyncCatPropValue(DataRow[] rows, string propName, string checkValue)
        {
            if (rows == null || rows.Length <= 0 || string.IsNullOrEmpty(propName) || string.IsNullOrEmpty(checkValue))
            {
                return null;
            }

            IList<string> names = GetPropertyValueNames(propName);
            if (names.Count <= 0)
            {
                return null;
            }

            Dictionary<string, DataRow> rowsDic = new Dictionary<string, DataRow>();
            string key = string.Empty;
            foreach (DataRow row in rows)
            {
                key = DataConvert.ToString(row["Name"]).Trim();
                rowsDic[key] = row;
            }

            IList<DataRow> temp = new List<DataRow>();
            IList<DataRow> tempResults = null;
            int i = 0, j = 0;
            for (i = 0; i < names.Count; ++i)
            {
                tempResults = GetRowsBySynonym(rowsDic, names[i], checkValue);
                for (j = 0; j < tempResults.Count; ++j)
                {
                    if (temp.Contains(tempResults[j]) == false)
                    {
                        temp.Add(tempResults[j]);
                    }
                }
            }

            if (temp.Count > 0)
            {
                DataRow[] backResult = new DataRow[temp.Count];
                temp.CopyTo(backResult, 0);
                return backResult;
            }
            return null;
        }

        /// <summary>
        /// 取得同义词对应的属性值行
        /// </summary>
        /// <param name="rows">属性值行</param>
        /// <param name="name">属性名</param>
        /// <param name="value">匹配值</param>
        /// <returns></returns>
        private IList<DataRow> GetRowsBySynonym(Dictionary<string, DataRow> rows, string name, string value)
        {
            IList<DataRow> results = new List<DataRow>();
            if (rows == null || rows.Count <= 0 || string.IsNullOrEmpty(name))
            {
                return results;
            }

            IList<string> synonyms = GetValueSynonyms(name, value);
            if (synonyms != null && synonyms.Count > 0)
            {
                for (int i = 0; i < synonyms.Count; ++i)
                {
                    if (rows.ContainsKey(synonyms[i]))
                    {
                        results.Add(rows[synonyms[i]]);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// 获取属性值的同义词
        /// </summary>
        /// <param name="name">属性名</param>
        /// <param name="value">匹配值</param>
        /// <returns>同义词</returns>
        private IList<string> GetValueSynonyms(string name, string value)
        {
            IList<string> results = new List<string>();
            if (string.IsNullOrEmpty(name))
            {
                return results;
            }

            int valueId = 0;
            string valueName = string.Empty;
            DataTable synonymTable = GetStrSynonymTable();
            DataRow[] synonymRows = null;
            DataTable productCatTable = GetProductCatTable();
            DataRow[] rows = productCatTable.Select("[Name]=" + DbUtil.OerateSpecialChar(name) + " and [Value]=" + DbUtil.OerateSpecialChar(value) + " and del=0");
            if (rows.Length > 0)
            {
                valueId = DataConvert.ToInt(rows[0]["Id"]);
                valueName = DataConvert.ToString(rows[0]["Valuename"]).Trim();
            }
            else
            {
                synonymRows = synonymTable.Select("[Alias]=" + DbUtil.OerateSpecialChar(value) + " and del=0");
                for (int i = 0; i < synonymRows.Length; ++i)
                {
                    rows = productCatTable.Select("Id=" + DataConvert.ToInt(synonymRows[i]["Valueid"]));
                    if (rows.Length > 0 && DataConvert.ToString(rows[0]["Name"]) == name)
                    {
                        valueId = DataConvert.ToInt(rows[0]["Id"]);
                        valueName = DataConvert.ToString(rows[0]["Valuename"]).Trim();
                        break;
                    }
                }
            }

            if (!string.IsNullOrEmpty(valueName))
            {
                results.Add(valueName);
            }
            if (valueId > 0)
            {
                string alias = string.Empty;
                synonymRows = synonymTable.Select("Valueid=" + valueId);
                for (int i = 0; i < synonymRows.Length; ++i)
                {
                    alias = DataConvert.ToString(synonymRows[i]["Aliasname"]).Trim();
                    if (results.Contains(alias) == false)
                    {
                        results.Add(alias);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// 按属性值查找对应的属性
        /// </summary>
        /// <param name="cateId">对应的产品类目ID</param>
        /// <param name="cateTable">类目对应属性结构</param>
        /// <param name="catRows">候选属性行</param>
        /// <param name="productCatTable">产品对应类目表</param>
        /// <param name="words">属性值</param>
        /// <returns></returns>
        private IList<Sys_sysProperty> FindPropertiesByValueWords(int cateId, DataTable cateTable, DataRow[] catRows, DataTable productCatTable, IList<string> words)
        {
            IList<Sys_sysProperty> results = new List<Sys_sysProperty>();
            if (cateId <= 0 || catRows == null || catRows.Length <= 0 || words == null || words.Count <= 0 || productCatTable == null || productCatTable.Rows.Count <= 0)
            {
                return results;
            }

            DataRow[] valueRows = null;
            int propertyId = 0;
            for (int i = 0; i < catRows.Length; ++i)
            {
                propertyId = DataConvert.ToInt(catRows[i]["Id"]);
                valueRows = productCatTable.Select("Propertyid=" + propertyId);
                if (valueRows.Length > 0)
                {
                    string text = string.Empty;
                    string chars = string.Empty;
                    for (int j = 0; j < valueRows.Length; ++j)
                    {
                        text = DataConvert.ToString(valueRows[j]["Name"]).Trim().ToLower();
                        chars = TakeOutChinese(text);
                        if (Test(text))
                        {
                            continue;
                        }

                        string word = string.Empty;
                        for (int k = 0; k < words.Count; ++k)
                        {
                            word = words[k].Trim().ToLower();
                            if (word == text)
                            {
                                return Sys_sysProperty.TransDataRowToEntityList(cateTable, catRows[i]);
                            }
                            if (chars.Length <= 0 && text.Length > 1 && word.Length > 1)
                            {
                                if (word.IndexOf(text) >= 0 || text.IndexOf(word) >= 0)
                                {
                                    return Sys_sysProperty.TransDataRowToEntityList(cateTable, catRows[i]);
                                }
                            }
                        }
                    }
                }
            }
            return results;
        }

        #endregion

        #region 属性别名匹配

        /// <summary>
        /// 使用属性别名查找属性行
        /// </summary>
        /// <param name="rows">候选属性行</param>
        /// <param name="propValue">属性名</param>
        /// <returns>匹配的属性行</returns>
        private DataRow[] FindRowsByAlias(DataRow[] rows, string propValue)
        {
            if (rows == null || rows.Length <= 0 || string.IsNullOrEmpty(propValue))
            {
                return null;
            }
            var aliasDic = GetPropAliasDic();
            if (aliasDic != null && aliasDic.ContainsKey(propValue))
            {
                IList<string> alias = aliasDic[propValue];
                IList<DataRow> results = new List<DataRow>();
                string text = string.Empty;
                foreach (var row in rows)
                {
                    text = DataConvert.ToString(row["Name"]);
                    if (text == propValue || alias.Contains(text))
                    {
                        results.Add(row);
                    }
                }
                if (results.Count > 0)
                {
                    DataRow[] backResult = new DataRow[results.Count];
                    results.CopyTo(backResult, 0);
                    return backResult;
                }
            }
            return null;
        }

        /// <summary>
        /// 取得属性别名
        /// </summary>
        /// <returns>属性别名</returns>
        private Dictionary<string, IList<string>> GetPropAliasDic()
        {
            return mPropAliasDic;
        }
        #endregion

        #region 属性值别名

        /// <summary>
        /// 获取属性值的别名
        /// </summary>
        /// <param name="checkPropValue">属性值</param>
        private IList<string> GetValueAliases(string checkPropValue)
        {
            IList<string> results = new List<string>();
            if (string.IsNullOrEmpty(checkPropValue))
            {
                return results;
            }

            DataTable mTable = GetPropValuesTable();
            DataRow[] rows = mTable.Select("[Name]=" + DbUtil.OerateSpecialChar(checkPropValue) + " and del=0");
            if (rows.Length <= 0)
            {
                return results;
            }
            for (int i = 0; i < rows.Length; ++i)
            {
                results.Add(DataConvert.ToString(rows[i]["Alias"]));
            }
            return results;
        }

        #endregion

        #region 外表

        /// <summary>
        /// 获取同义词词组表
        /// </summary>
        /// <returns>同义词词组表</returns>
        private DataTable GetStrSynonymTable()
        {
            return mStrSynonymTable;
        }

        private DataTable GetProductCatTable()
        {
            return mProductCatTable;
        }

        private DataTable GetCatTable()
        {
            return mCatTable;
        }

        private DataTable GetPropValuesTable()
        {
            return mPropValuesTable;
        }
        #endregion

        #region 带单位属性分组处理

        /// <summary>
        /// 获取属性名
        /// </summary>
        /// <param name="checkPropValue">检查的属性值</param>
        /// <returns></returns>
        private IList<string> GetPropertyValueNames(string checkPropValue)
        {
            IList<string> results = new List<string>();
            if (string.IsNullOrEmpty(checkPropValue))
            {
                return results;
            }

            DataTable alias = GetPropValuesTable();
            DataRow[] rows = alias.Select("Name=" + DbUtil.OerateSpecialChar(checkPropValue) + " and del=0");

            if (rows.Length == 1)
            {
                results.Add(DataConvert.ToString(rows[0]["Value"]).Trim());
                return results;
            }
            else if (rows.Length > 1)
            {
                string text = string.Empty;
                IList<string> backResults = new List<string>();
                for (int i = 0; i < rows.Length; ++i)
                {
                    text = DataConvert.ToString(rows[i]["Value"]).Trim();
                    if (checkPropValue.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        results.Add(text);
                        continue;
                    }
                    backResults.Add(text);
                }

                for (int i = 0; i < backResults.Count; ++i)
                {
                    results.Add(backResults[i]);
                }
                return results;
            }
            else
            {
                string text = string.Empty;
                DataTable propertyTable = GetCatTable();
                for (int i = 0; i < propertyTable.Rows.Count; ++i)
                {
                    text = DataConvert.ToString(propertyTable.Rows[i]["SimpleValue"]).Trim();
                    if (checkPropValue.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        results.Add(text);
                    }
                }
                return results;
            }
        }

        /// <summary>
        /// 过滤别名属性条目
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="alias"></param>
        private IList<DataRow> FilterRowsByAlias(Dictionary<string, DataRow> rows, string alias)
        {
            IList<DataRow> results = new List<DataRow>();
            if (rows == null || rows.Count <= 0 || string.IsNullOrEmpty(alias))
            {
                return results;
            }

            IList<string> valuesAlias = GetValueAliases(alias);
            if (valuesAlias != null && valuesAlias.Count > 0)
            {
                for (int i = 0; i < valuesAlias.Count; ++i)
                {
                    if (rows.ContainsKey(valuesAlias[i]))
                    {
                        results.Add(rows[valuesAlias[i]]);
                    }
                }
            }

            if (results.Count <= 0)
            {
                string[] keys = new string[rows.Keys.Count];
                rows.Keys.CopyTo(keys, 0);

                foreach (string key in keys)
                {
                    if (key.IndexOf(alias, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        results.Add(rows[key]);
                        break;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// 获取单位属性表行(比如重量类型的)
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="alias"></param>
        private DataRow[] FindRowsByUnitAlias(DataRow[] rows, string alias)
        {
            if (rows == null || rows.Length <= 0 || string.IsNullOrEmpty(alias))
            {
                return null;
            }

            IList<string> valuesAlias = GetPropertyValueNames(alias);
            if (valuesAlias.Count <= 0)
            {
                return null;
            }

            Dictionary<string, DataRow> rowsDic = new Dictionary<string, DataRow>();
            string key = string.Empty;
            foreach (DataRow row in rows)
            {
                key = DataConvert.ToString(row["Name"]).Trim();
                rowsDic[key] = row;
            }

            IList<DataRow> temp = new List<DataRow>();
            IList<DataRow> tempResults = null;
            int i = 0, j = 0;
            for (i = 0; i < valuesAlias.Count; ++i)
            {
                tempResults = FilterRowsByAlias(rowsDic, valuesAlias[i]);
                if (tempResults != null && tempResults.Count > 0)
                {
                    for (j = 0; j < tempResults.Count; ++j)
                    {
                        if (temp.Contains(tempResults[j]) == false)
                        {
                            temp.Add(tempResults[j]);
                        }
                    }
                }
            }

            if (temp.Count <= 0)
            {
                return null;
            }

            rows = new DataRow[temp.Count];
            temp.CopyTo(rows, 0);
            return rows;
        }
        #endregion

        #region SellPro处理

        /// <summary>
        /// 判断属性是否与属性值匹配
        /// </summary>
        /// <param name="apiPropInfo">属性</param>
        /// <param name="apiAttr">属性值表</param>
        /// <param name="words">属性值</param>
        /// <param name="finishMatch">是否全匹配</param>
        /// <returns>是否匹配</returns>
        private bool IsPropertyMatched(Sys_sysProperty apiPropInfo, DataTable apiAttr, IList<string> words, bool finishMatch)
        {
            if (apiPropInfo == null)
            {
                return false;
            }
            if (apiPropInfo.Valuetype > 1 || words == null || words.Count <= 0 || apiAttr == null || apiAttr.Rows.Count <= 0)
            {
                return true;
            }

            if (apiPropInfo.Sysid == (int)SYS_ID.MGJ && apiPropInfo.Issellpro)
            {
                return true;
            }

            DataRow[] rows = apiAttr.Select("Propertyid=" + apiPropInfo.Id);
            if (rows.Length <= 0)
            {
                return false;
            }

            string key = string.Empty;
            for (int i = 0; i < rows.Length; ++i)
            {
                key = DataConvert.ToString(rows[i]["Name"]).Trim();
                int j = 0;
                if (finishMatch)
                {
                    for (j = 0; j < words.Count; ++j)
                    {
                        if (words[j].Trim() == key)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    for (j = 0; j < words.Count; ++j)
                    {
                        if ((words[j].Trim().IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0) ||
                            (key.IndexOf(words[j].Trim(), StringComparison.OrdinalIgnoreCase) >= 0))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 匹配相应的属性条目
        /// </summary>
        /// <param name="rows">属性列表</param>
        /// <param name="productCatTable"></param>
        /// <param name="words">最终匹配字符</param>
        /// <param name="exceptionResults">匹配失败的属性</param>
        private IList<Sys_sysProperty> FilterResult(IList<Sys_sysProperty> rows, DataTable productCatTable, IList<string> words, Dictionary<int, Sys_sysProperty> exceptionResults)
        {
            IList<Sys_sysProperty> results = new List<Sys_sysProperty>();
            if (rows == null || rows.Count <= 0)
            {
                return results;
            }

            Sys_sysProperty row = null;
            int i = 0;
            for (; i < rows.Count; ++i)
            {
                row = rows[i];
                if (IsPropertyMatched(row, productCatTable, words, true))
                {
                    results.Add(row);
                }
            }
            if (results.Count > 0)
            {
                return results;
            }

            for (i = 0; i < rows.Count; ++i)
            {
                row = rows[i];
                if (IsPropertyMatched(row, productCatTable, words, false))
                {
                    results.Add(row);
                }
                else
                {
                    exceptionResults[row.Id] = row;
                }
            }
            return results;
        }

        /// <summary>
        /// 生成购买方式的属性值
        /// </summary>
        /// <param name="checkValue">匹配值</param>
        /// <param name="propertyValue">已匹配的属性值</param>
        /// <param name="productCatTable">产品对应类目表</param>
        /// <returns></returns>
        private Sys_sysPropertyValue GetSellproPropertyValue(string checkValue, Sys_sysPropertyValue propertyValue, DataTable productCatTable)
        {
            if (productCatTable == null || productCatTable.Rows.Count <= 0)
            {
                return null;
            }

            DataRow[] rows = productCatTable.Select("Parentid=" + propertyValue.Id + " and Issellpro=1");
            if (rows.Length > 0)
            {
                Sys_sysPropertyValue item = new Sys_sysPropertyValue();
                item.Propertyid = DataConvert.ToInt(rows[0]["Id"]);
                item.Sortid = propertyValue.Sortid;
                item.Name = checkValue;
                item.Value = checkValue;
                item.Sysid = propertyValue.Sysid;
                item.Del = 0;
                return item;
            }
            return null;
        }

        /// <summary>
        /// 获取属性默认值
        /// </summary>
        /// <param name="sortId">类目id</param>
        /// <param name="propertyId">属性id</param>
        /// <param name="value">属性值</param>
        /// <returns></returns>
        private Sys_productDefaultValue GetProductDefaultValue(int sortId, int propertyId, string value)
        {
            Sys_productDefaultValue result = null;
            if (propertyId > 0 && !string.IsNullOrEmpty(value))
            {
                mPropertyDefaultValueHelper.DownloadOrUpdatePropertyDefaultValue(sortId);
                result = mPropertyDefaultValueWriter.GetProductDefaultValue(propertyId, value);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 在属性行中查找与属性值匹配的行
        /// </summary>
        /// <param name="rows">属性表</param>
        /// <param name="proName">查找的列名</param>
        /// <param name="proValue">匹配值</param>
        /// <param name="finishMatch">是否已经进行了全匹配</param>
        /// <param name="isSortAlg">是否需要进行相似度计算</param>
        /// <param name="isSellpro">是否是购买方式</param>
        /// <returns>属性行</returns>
        private DataRow FindMatchingRow(DataRow[] rows, string proName, string proValue, bool finishMatch, bool isSortAlg, out bool isSellpro)
        {
            isSellpro = false;
            if (string.IsNullOrEmpty(proValue))
            {
                return null;
            }
            if (rows == null || rows.Length <= 0)
            {
                return null;
            }

            DataRow matchedRow = null;
            string text = string.Empty;
            int i = 0;

            // 第一次遍历：寻找含特殊标记词的行
            for (; i < rows.Length; ++i)
            {
                DataRow dr = rows[i];
                text = DataConvert.ToString(dr[proName]).Trim();
                if (Test(text))
                {
                    matchedRow = dr;
                    break;
                }
            }

            proValue = proValue.Trim().Replace("无品牌", "").ToLower();
            Dictionary<string, DataRow> propDic = new Dictionary<string, DataRow>();
            DataRow thirdMatchRow = null;
            double thirdMatchMaxSimilar = 0;
            double tempSimilar = 0;
            for (i = 0; i < rows.Length; ++i)
            {
                text = DataConvert.ToString(rows[i][proName]).Trim().Replace("无品牌", "").ToLower();
                if (string.IsNullOrEmpty(text))
                {
                    continue;
                }
                if (text == proValue)
                {
                    return rows[i]; // 全匹配
                }
                propDic[text] = rows[i];
                tempSimilar = GetStrsSimilar(text, proValue, false);
                if (tempSimilar > thirdMatchMaxSimilar)
                {
                    thirdMatchMaxSimilar = tempSimilar;
                    thirdMatchRow = rows[i];
                }
            }

            IList<DataRow> firstKeyRows = new List<DataRow>();
            string key = string.Empty;
            foreach (KeyValuePair<string, DataRow> kv in propDic)
            {
                key = kv.Key;
                if ((proValue.IndexOf(key) >= 0) || key.IndexOf(proValue) >= 0)
                {
                    firstKeyRows.Add(kv.Value);
                }
            }
            if (firstKeyRows.Count == 1 && matchedRow == null)
            {
                return firstKeyRows[0];
            }

            string firstValue = proValue.Replace("°", "").Replace("\"", "").Replace("cd", "").Replace("寸", "");
            firstValue = firstValue.Replace("pack", "").Replace("Pack", "").Replace("PACK", "");
            firstValue = firstValue.Replace("无品牌", "").Replace("持续性", "").Replace("持久性", "").Replace("ml", "").Replace("kg", "").Replace("cm", "").Replace("mm", "");

            string second = string.Empty;
            Dictionary<string, DataRow> secondDic = new Dictionary<string, DataRow>();
            foreach (KeyValuePair<string, DataRow> kv in propDic)
            {
                key = kv.Key;
                second = key.Replace("°", "").Replace("\"", "").Replace("cd", "").Replace("寸", "").Replace("pack", "").Replace("Pack", "").Replace("PACK", "");
                second = second.Replace("无品牌", "").Replace("持续性", "").Replace("持久性", "").Replace("ml", "").Replace("kg", "").Replace("cm", "").Replace("mm", "");
                if (string.IsNullOrEmpty(second))
                {
                    continue;
                }
                if (firstValue == second)
                {
                    return kv.Value;
                }
                secondDic[second] = kv.Value;
            }

            IList<DataRow> secondKeyRows = new List<DataRow>();
            key = string.Empty;
            foreach (KeyValuePair<string, DataRow> kv in secondDic)
            {
                key = kv.Key;
                if (firstValue.IndexOf(key) >= 0 || key.IndexOf(firstValue) >= 0)
                {
                    secondKeyRows.Add(kv.Value);
                }
            }
            if (secondKeyRows.Count == 1 && matchedRow == null)
            {
                return secondKeyRows[0];
            }

            string firstTempValue = GetPoss(firstValue);
            string firstChars = TakeOutChinese(firstValue);
            string updateFirstValue = firstChars + firstTempValue;

            string secondChars = string.Empty;

            Dictionary<string, DataRow> thrid = new Dictionary<string, DataRow>();
            foreach (KeyValuePair<string, DataRow> kv in secondDic)
            {
                secondChars = TakeOutChinese(kv.Key) + GetPoss(kv.Key);
                if (string.IsNullOrEmpty(secondChars))
                {
                    continue;
                }
                if (updateFirstValue == secondChars)
                {
                    return kv.Value;
                }
                thrid[secondChars] = kv.Value;
            }

            IList<DataRow> thridRows = new List<DataRow>();
            foreach (KeyValuePair<string, DataRow> kv in thrid)
            {
                secondChars = kv.Key;
                if (updateFirstValue.IndexOf(secondChars) >= 0 || secondChars.IndexOf(updateFirstValue) >= 0)
                {
                    thridRows.Add(kv.Value);
                }
            }
            if (thridRows.Count == 1 && matchedRow == null)
            {
                return thridRows[0];
            }
            thridRows.Clear();

            foreach (KeyValuePair<string, DataRow> kv in thrid)
            {
                secondChars = GetPoss(kv.Key);
                if (string.IsNullOrEmpty(secondChars))
                {
                    continue;
                }
                if (firstTempValue == secondChars)
                {
                    return kv.Value;
                }
            }
            if (thridRows.Count == 1)
            {
                return thridRows[0];
            }

            // 全匹配，判断值是不是完全相同
            if (finishMatch)
            {
                // 当相似度大于0.9的时候,就返回
                if (thirdMatchMaxSimilar > 0.9)
                {
                    return thirdMatchRow;
                }
                return null;
            }
            else
            {
                if (matchedRow != null)
                {
                    isSellpro = true;
                    return matchedRow;
                }

                // 进行空格分词
                string[] firstProperties = proValue.Split(new char[] { ' ', '/', '\\', ':', '(', ')', '-', '（', '）', '：', '、', '【', '】', '[', ']' }, StringSplitOptions.RemoveEmptyEntries);
                if (firstProperties != null && firstProperties.Length > 1)
                {
                    for (i = 0; i < firstProperties.Length; ++i)
                    {
                        foreach (KeyValuePair<string, DataRow> kv in secondDic)
                        {
                            key = kv.Key;
                            if (key.IndexOf(firstProperties[i], StringComparison.OrdinalIgnoreCase) >= 0 ||
                                firstProperties[i].IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                return kv.Value;
                            }
                        }
                    }
                }

                if (thridRows != null && thridRows.Count >= 1)
                {
                    return thridRows[0];
                }

                if (thirdMatchMaxSimilar > 0.6)
                {
                    return thirdMatchRow;
                }

                return null;// 不存在匹配
            }
        }
    }
}
