using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SysSortLookup
{
    /// <summary>
    /// 系统分类搜索匹配
    /// </summary>
    internal class SysSortCache
    {
        #region 类变量

        private PropertySizeData.IPropertyDao m_sysDataManager; //数据访问
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort>>> m_sysArrDictDict;//系统ID：分类名称片段与分类列表
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort>> m_platformSysSortListDict;//系统ID:平台系统分类列表
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort>> m_allSystemSysSortListDict;//系统ID:系统分类列表

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sysDataManager"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysSortCache(PropertySizeData.IPropertyDao sysDataManager)
        {
            //初始化成员变量
            this.m_sysDataManager = null;
            this.m_sysArrDictDict = null;
            this.m_platformSysSortListDict = null;
            this.m_allSystemSysSortListDict = null;

            //给成员变量赋值
            this.m_sysDataManager = sysDataManager;
            this.m_sysArrDictDict = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort>>>();
            this.m_platformSysSortListDict = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort>>();
            this.m_allSystemSysSortListDict = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort>>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetPlatformSysSortListBySysId(int sysId)
        {
            //如果已经存在于字典,则直接返回
            if (this.m_platformSysSortListDict.ContainsKey(sysId))
            {
                return this.m_platformSysSortListDict[sysId];
            }
            else
            {
                System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> allSortList = null;//平台分类列表
                System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> platformSortList = this.m_sysDataManager.GetSysSortListBySysId(sysId, out allSortList);

                if (platformSortList == null)
                {
                    platformSortList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
                }

                if (allSortList == null)
                {
                    allSortList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
                }

                this.m_allSystemSysSortListDict[sysId] = platformSortList;
                this.m_platformSysSortListDict[sysId] = allSortList;

                return allSortList;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetAllSysSortListBySysId(int sysId)
        {
            //如果已经存在于字典,则直接返回
            if (this.m_allSystemSysSortListDict.ContainsKey(sysId))
            {
                return this.m_allSystemSysSortListDict[sysId];
            }
            else
            {
                System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> platformSortList = null;//平台分类列表
                System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> allSortList = this.m_sysDataManager.GetSysSortListBySysId(sysId, out platformSortList);

                if (allSortList == null)
                {
                    allSortList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
                }

                if (platformSortList == null)
                {
                    platformSortList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
                }

                this.m_allSystemSysSortListDict[sysId] = allSortList;
                this.m_platformSysSortListDict[sysId] = platformSortList;

                return allSortList;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsNum(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            var reg = new System.Text.RegularExpressions.Regex(@"^(([1-9][0-9]*)|(([0].\d{1,4}|[1-9][3-9].\d{3,4})))$");

            var result = reg.IsMatch(str);

            if (result)
            {
                return true;
            }
            else
            {
                //防止是K-SWISS这样的品牌
                if (str.IndexOf(".") >= 0 || str.IndexOf("-") >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort>> GetSysArrDict(int sysId)
        {
            //如果已经存在于字典,则直接返回
            if (this.m_sysArrDictDict.ContainsKey(sysId))
            {
                return this.m_sysArrDictDict[sysId];
            }
            else
            {
                var sysArrDict = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort>>();

                this.m_sysArrDictDict[sysId] = sysArrDict;

                //获取系统分类
                var sysSortList = this.GetAllSysSortListBySysId(sysId);

                //将分类名称进行分解
                var tmpStr = string.Empty;
                var checkArr = new char[] { '>', '/', '\\' };
                for (var i = 0; i < sysSortList.Count; i++)
                {
                    tmpStr = sysSortList[i].Name;

                    var tmpStrArr = tmpStr.Split(checkArr, StringSplitOptions.RemoveEmptyEntries);
                    if (tmpStrArr != null && tmpStrArr.Length > 0)
                    {
                        foreach (var item in tmpStrArr)
                        {
                            if (IsNum(item))
                            {
                                continue;
                            }

                            System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> tmpSysSortList = null;
                            if (sysArrDict.ContainsKey(item))
                            {
                                tmpSysSortList = sysArrDict[item];
                            }
                            else
                            {
                                tmpSysSortList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
                                sysArrDict[item] = tmpSysSortList;
                            }
                            tmpSysSortList.Add(sysSortList[i]);
                        }
                    }
                }

                return sysArrDict;
            }
        }

        /// <summary>
        /// 分类匹配搜索
        /// </summary>
        /// <param name="platformName">平台分类名称</param>
        /// <param name="allPath">分类全路径</param>
        /// <param name="title">标题</param>
        /// <param name="sysId">系统ID</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> SearchSorts(string platformName, string allPath, string title, int sysId)
        {
            var checkArr = new char[] { '>' };

            //找出系统分类
            Renrafen.ToolBox.DbEntity.Sys_sysSort platformSysSort = null;

            if (!string.IsNullOrEmpty(allPath))
            {
                var arr = allPath.Split(checkArr, StringSplitOptions.RemoveEmptyEntries);
                platformSysSort = GetPlatformSysInfo(arr, sysId);//获取到的系统的最底层分类,我们认为这是最准确的
            }

            if (platformSysSort != null)
            {
                var childList = GetPlatformSysSortListByPlatformSysSort(platformSysSort, sysId);

                if (childList.Count > 0)
                {
                    //只返回那些分类名称中含有平台名称的分类
                    var resultNewList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
                    var tmpName = string.Empty;
                    for (int i = 0; i < childList.Count; i++)
                    {
                        tmpName = childList[i].Name.Replace("根分类", "").Replace("服装", "")
                                .Replace("服饰", "").Replace("女装配饰", "").Replace("男装配饰", "")
                                .Replace("站外", "").Replace("其它", "");

                        tmpName = tmpName.TrimEnd('子');
                        if (platformName != null && (tmpName.IndexOf(platformName, StringComparison.OrdinalIgnoreCase) >= 0 || platformName.IndexOf(tmpName) >= 0))
                        {
                            resultNewList.Add(childList[i]);
                        }
                    }

                    //如果是能找到含有平台名称的分类，就正常返回
                    if (resultNewList.Count > 0)
                    {
                        return resultNewList;
                    }
                }
            }

            //根据平台名称查找
            System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> platformTextList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
            if (!string.IsNullOrEmpty(platformName))
            {
                platformTextList = GetPlatformSysSortListByText(sysId, platformName);
            }

            //根据标题查找
            System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> textList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
            if (!string.IsNullOrEmpty(title))
            {
                textList = GetPlatformSysSortListByText(sysId, title);
            }

            //从平台名称与标题的相似部分中查找
            System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> keywordList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
            if (!string.IsNullOrEmpty(platformName) && !string.IsNullOrEmpty(title))
            {
                var similarityCalculator = new TextSimilarity.SimilarityCalculator();
                string[] keyCutArr = null;
                similarityCalculator.CalculateSimilarity(platformName, title, false, 1, out keyCutArr);
                if (keyCutArr != null && keyCutArr.Length > 0)
                {
                    var keywordDict = new System.Collections.Generic.Dictionary<string, int>();
                    for (int i = 0; i < keyCutArr.Length; i++)
                    {
                        if (keyCutArr[i].Length <= 0)
                        {
                            continue;
                        }

                        keywordDict[keyCutArr[i]] = 1;
                    }

                    if (keywordDict.Count > 0)
                    {
                        keywordList = GetPlatformSysSortListByShortText(sysId, keywordDict, 1, 4);
                    }
                }
            }

            //将上面查找出的结果合并
            var resultDict = new System.Collections.Generic.Dictionary<int, Renrafen.ToolBox.DbEntity.Sys_sysSort>();

            for (int i = 0; i < platformTextList.Count; i++)
            {
                resultDict[platformTextList[i].Id] = platformTextList[i];
            }

            for (int i = 0; i < textList.Count; i++)
            {
                if (!resultDict.ContainsKey(textList[i].Id))
                {
                    resultDict[textList[i].Id] = textList[i];
                }
            }

            for (int i = 0; i < keywordList.Count; i++)
            {
                if (!resultDict.ContainsKey(keywordList[i].Id))
                {
                    resultDict[keywordList[i].Id] = keywordList[i];
                }
            }
            var resultList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
            foreach (var item in resultDict)
            {
                resultList.Add(item.Value);
            }
            return resultList;
        }

        /// <summary>
        /// 根据系统分类查找其子分类,并排除平台分类
        /// </summary>
        /// <param name="sysSort"></param>
        /// <param name="sysId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetPlatformSysSortListByPlatformSysSort(Renrafen.ToolBox.DbEntity.Sys_sysSort sysSort, int sysId)
        {
            var path = sysSort.Path;//路径

            //获取到所有的子类
            if (!string.IsNullOrEmpty(path))
            {
                path = path + "\\" + sysSort.Name;
            }
            else
            {
                path = sysSort.Name;//路径
            }

            var childSysSortList = this.m_sysDataManager.GetChildSysSortListByParentPath(sysId, path);
            var platformSortList = this.GetPlatformSysSortListBySysId(sysId);

            //key = SortId
            var tmpPlatformSortDict = new System.Collections.Generic.Dictionary<int, string>();
            for (var i = 0; i < platformSortList.Count; i++)
            {
                tmpPlatformSortDict[platformSortList[i].Id] = platformSortList[i].Name;
            }

            for (var i = 0; i < childSysSortList.Count; i++)
            {
                if (tmpPlatformSortDict.ContainsKey(childSysSortList[i].Id))
                {
                    childSysSortList.RemoveAt(i);
                    i--;
                }
            }

            return childSysSortList;
        }

        /// <summary>
        /// 拆分成子数组
        /// </summary>
        /// <param name="platformSortList"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetPlatformSysSortListByParentId(System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> platformSortList, int parentId)
        {
            var tmpList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
            for (var i = 0; i < platformSortList.Count; i++)
            {
                if (platformSortList[i].Parentid == parentId)
                {
                    tmpList.Add(platformSortList[i]);
                }
            }
            return tmpList;
        }

        /// <summary>
        /// 获取系统和分类
        /// </summary>
        /// <param name="nameArr"></param>
        /// <param name="sysId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Renrafen.ToolBox.DbEntity.Sys_sysSort GetPlatformSysInfo(string[] nameArr, int sysId)
        {
            Renrafen.ToolBox.DbEntity.Sys_sysSort resultSysSort = null;

            if (nameArr == null || nameArr.Length <= 0)
            {
                return resultSysSort;
            }

            var tmpArr = new char[] { '/', '\\', '(', ')' };//对平台分类进行分割

            var platformSortList = this.GetPlatformSysSortListBySysId(sysId);
            var tmpStr = string.Empty;
            for (int i = 0; i < nameArr.Length; i++)
            {
                tmpStr = nameArr[i];//当前项

                if (resultSysSort != null)
                {
                    //如果有父类的话,则直接匹配子类
                    var childSortList = GetPlatformSysSortListByParentId(platformSortList, resultSysSort.Id);
                    var parentSysSort = resultSysSort;
                    if (childSortList == null || childSortList.Count <= 0)
                    {
                        return resultSysSort;
                    }

                    //先进行整个匹配,然后再进行分割匹配
                    for (var j = 0; j < childSortList.Count; j++)
                    {
                        var exit = false;
                        if (childSortList[j].Name == tmpStr)
                        {
                            if (IsNum(childSortList[j].Name) || IsNum(childSortList[j].Path))//对于是数字，我们另行处理
                            {
                                continue;
                            }

                            resultSysSort = childSortList[j];
                            exit = true;
                            break;
                        }

                        if (exit)
                        {
                            break;
                        }
                    }

                    if (resultSysSort == parentSysSort)
                    {
                        //进行split分割匹配
                        for (var j = 0; j < childSortList.Count; j++)
                        {
                            var tmpInnerNameArr = childSortList[j].Name.Split(tmpArr, StringSplitOptions.RemoveEmptyEntries);
                            var exit = false;
                            for (var k = 0; k < tmpInnerNameArr.Length; k++)
                            {
                                if (tmpInnerNameArr[k] == tmpStr)
                                {
                                    if (IsNum(tmpInnerNameArr[k]) || IsNum(childSortList[j].Path))//对于是数字，我们另行处理
                                    {
                                        continue;
                                    }

                                    resultSysSort = childSortList[j];
                                    exit = true;
                                    break;
                                }
                            }

                            if (exit)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    //先进行整个匹配,然后再进行分割匹配
                    for (var j = 0; j < platformSortList.Count; j++)
                    {
                        if (platformSortList[j].Name == tmpStr)
                        {
                            if (IsNum(tmpStr) || IsNum(platformSortList[j].Path))//对于是数字，我们另行处理
                            {
                                continue;
                            }

                            resultSysSort = platformSortList[j];
                            break;
                        }
                    }

                    if (resultSysSort == null)
                    {
                        //进行split分割匹配
                        for (var j = 0; j < platformSortList.Count; j++)
                        {
                            var tmpInnerNameArr = platformSortList[j].Name.Split(tmpArr, StringSplitOptions.RemoveEmptyEntries);
                            var exit = false;
                            for (var k = 0; k < tmpInnerNameArr.Length; k++)
                            {
                                if (tmpInnerNameArr[k] == tmpStr)
                                {
                                    if (IsNum(tmpInnerNameArr[k]) || IsNum(platformSortList[j].Path))//对于是数字，我们另行处理
                                    {
                                        continue;
                                    }

                                    resultSysSort = platformSortList[j];
                                    exit = true;
                                    break;
                                }
                            }

                            if (exit)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return resultSysSort;
        }

        /// <summary>
        /// 生成搜索词及其词频
        /// </summary>
        /// <param name="text"></param>
        /// <param name="minLength">最小长度</param>
        /// <param name="maxLength">最大长度</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.Dictionary<string, int> BuildSearchTerms(string text, int minLength, int maxLength)
        {

            //存储结果
            var result = new System.Collections.Generic.Dictionary<string, int>();

            if (string.IsNullOrEmpty(text) || text.Length > 100)
            {
                return result;
            }

            var textArr = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var isColorDict = new System.Collections.Generic.Dictionary<string, string>();
            //空格分开的每一部分，词频为3
            if (textArr != null && textArr.Length > 1)
            {
                for (int i = 0; i < textArr.Length; i++)
                {
                    if (IsNum(textArr[i]))
                    {
                        continue;
                    }
                    isColorDict[textArr[i]] = textArr[i];
                    if (textArr[i].Length >= minLength && textArr[i].Length <= maxLength)
                    {
                        result[textArr[i]] = 3;
                    }
                }
            }

            text = GetNumber(text);

            AddSubstringFrequency(text, result, minLength, maxLength);

            return result;
        }

        /// <summary>
        /// 将文本拆成所有长度符合要求的子串,并累计词频
        /// </summary>
        /// <param name="text"></param>
        /// <param name="result"></param>
        /// <param name="minLength"></param>
        /// <param name="maxLength"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddSubstringFrequency(string text, System.Collections.Generic.Dictionary<string, int> result, int minLength, int maxLength)
        {
            if (string.IsNullOrEmpty(text) || result == null)
            {
                return;
            }

            var tmpStr = string.Empty;
            var tmpLen = 0;

            for (int i = 1; i <= text.Length; i++)
            {
                tmpStr = text.Substring(0, i);
                tmpLen = tmpStr.Length;

                if (tmpLen < minLength || tmpLen > maxLength)
                {
                    continue;
                }

                var freq = 1;
                if (result.ContainsKey(tmpStr))
                {
                    freq = result[tmpStr];
                    freq++;
                }

                result[tmpStr] = freq;
            }

            if (text.Length > 1)//递归查找出从每一个字符开始的所有词汇
            {
                var newText = text.Substring(1);
                AddSubstringFrequency(newText, result, minLength, maxLength);
            }
        }

        /// <summary>
        /// 获取匹配部分并拼接
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetNumber(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            var colorRegex = new System.Text.RegularExpressions.Regex((@"[A-Za-z]+"));
            var colorMatchCollection = colorRegex.Matches(text, 0);

            if (colorMatchCollection.Count <= 0)
            {
                return string.Empty;
            }

            var resultNumber = string.Empty;
            for (int i = 0; i < colorMatchCollection.Count; i++)
            {
                resultNumber = resultNumber + colorMatchCollection[i].Value;
            }

            return resultNumber;
        }

        /// <summary>
        /// 根据文本查找分类
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetPlatformSysSortListByText(int sysId, string text)
        {
            var keywordDict = this.BuildSearchTerms(text, 2, 4);
            return this.GetPlatformSysSortListByShortText(sysId, keywordDict, 2, 4);
        }

        /// <summary>
        /// 根据关键词字典查找分类
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="shortTextDict"></param>
        /// <param name="minWords">筛选的最小词语长度</param>
        /// <param name="maxWords">筛选的最大词语长度</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetPlatformSysSortListByShortText(int sysId, System.Collections.Generic.Dictionary<string, int> shortTextDict, int minWords = 1, int maxWords = 4)
        {
            if (shortTextDict == null || shortTextDict.Count <= 0)
            {
                return new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
            }

            var sysSortList = this.GetAllSysSortListBySysId(sysId);
            if (sysSortList.Count <= 0)
            {
                return sysSortList;
            }

            var tmpCount = 0;
            var tmpKeyword = string.Empty;

            var resultDict = new System.Collections.Generic.Dictionary<int, Renrafen.ToolBox.DbEntity.Sys_sysSort>();

            foreach (var item in shortTextDict)
            {
                tmpKeyword = item.Key;
                tmpCount = tmpKeyword.Length;

                if (tmpCount < minWords || tmpCount > maxWords)
                {
                    continue;
                }
                var combindSortList = GetPlatformSysSortListByTitleKeyword(sysSortList, tmpKeyword);
                if (combindSortList.Count > 0)
                {
                    for (int i = 0; i < combindSortList.Count; i++)
                    {
                        resultDict[combindSortList[i].Id] = combindSortList[i];
                    }
                }
            }

            var resultList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
            foreach (var item in resultDict)
            {
                resultList.Add(item.Value);
            }
            return resultList;
        }

        /// <summary>
        /// 通过分类名与关键词互相包含进行匹配
        /// </summary>
        /// <param name="sysSortList"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> GetPlatformSysSortListByTitleKeyword(System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysSort> sysSortList, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
            }
            var checkArr = new char[] { '>', '/', '\\' };
            var resultDict = new System.Collections.Generic.Dictionary<Renrafen.ToolBox.DbEntity.Sys_sysSort, int>();

            //拆开分类名
            for (int i = 0; i < sysSortList.Count; i++)
            {
                var arr = sysSortList[i].Name.Split(checkArr, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < arr.Length; j++)
                {
                    if (arr[j] == text || arr[j].IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || text.IndexOf(arr[j], StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        var count = 1;
                        if (resultDict.ContainsKey(sysSortList[i]))
                        {
                            count = resultDict[sysSortList[i]];
                            count++;
                        }
                        resultDict[sysSortList[i]] = count;
                    }
                }
            }

            var tmpList = new System.Collections.Generic.List<Renrafen.ToolBox.DbEntity.Sys_sysSort>();
            foreach (var item in resultDict)
            {
                tmpList.Add(item.Key);
            }

            return tmpList;
        }
    }
}
namespace SysSortTool
{
    internal class SysSortToolHost : ToolOpenPresenter.IToolOpenPresenter, Renrafen.ToolBox.Common.IPresenterBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnInitialTool(out System.Collections.Generic.IList<Renrafen.ToolBox.Tool.ToolBaseDataTypeEnum> datatype)
        {
            datatype = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnOpenTool(Renrafen.ToolBox.Tool.ToolViewBase view)
        {
            var initPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<App.ToolSearch.IToolSearchPresenter>();
            if (view.Args != null && view.Args.Length > 0)
            {
                initPresenter.Start(view.Args[0]);
            }
            view.DisplayView(initPresenter.View);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnCloseTool(out bool bClose)
        {
            bClose = false;
        }
    }
}
