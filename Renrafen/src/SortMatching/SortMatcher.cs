using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox;

using System.Text.RegularExpressions;
using PropertySizeData;
using StringResources;
using SysSortLookup;
using TextSimilarity;

// 智能匹配类目
namespace SortMatching
{
    /// <summary>
    /// Maps a source category onto categories of a target system. Results are cached per instance
    /// for the life of the object.
    /// </summary>
    internal class SortMatcher
    {
        IPropertyDao _DbUtility;
        /// <summary>
        /// Keyed by source id and target system. A null value records a failed match so later calls
        /// return empty at once.
        /// </summary>
        Dictionary<string, Sys_sysSort> _CurrentMatchedSortDics;
        Dictionary<Sys_sysSort, string> _MatchedChainDic;

        /// <summary>
        /// 智能类目匹配处理类初始化
        /// </summary>
        /// <param name="db"></param>
        public SortMatcher(IPropertyDao db)
        {
            _DbUtility = null;
            _CurrentMatchedSortDics = null;
            _MatchedChainDic = null;
            _SortHandleManager = null;

            _DbUtility = db;
            _CurrentMatchedSortDics = new Dictionary<string, Sys_sysSort>();
            _MatchedChainDic = new Dictionary<Sys_sysSort, string>();
        }

        /// <summary>
        /// 判断字符串是否为全英文
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        bool _IsAllEN(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            // The pattern comes from the string table, and a new Regex is built on every call.
            string pattern = StringTable.s3p17td4mM(14238);
            Regex regMatcher = new Regex(pattern);

            bool isSatisfied = regMatcher.IsMatch(str);

            if (isSatisfied)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Created on first use by _GetSortHandleManager and kept for the life of the instance.
        /// </summary>
        SysSortCache _SortHandleManager;
        /// <summary>
        /// 类目处理管理器
        /// </summary>
        /// <returns></returns>
        SysSortCache _GetSortHandleManager()
        {
            if (_SortHandleManager != null)
            {
                return _SortHandleManager;
            }

            _SortHandleManager = new SysSortCache(_DbUtility);
            return _SortHandleManager;
        }


        /// <summary>
        /// 智能匹配类目,取ID集合
        /// </summary>
        /// <param name="sourceSortName"></param>
        /// <param name="sourceSortPath"></param>
        /// <param name="explicitSortName"></param>
        /// <param name="targetSysid"></param>
        /// <returns></returns>
        public IList<Sys_sysSort> FindSorts(string sourceSortName, string sourceSortPath, string explicitSortName, int targetSysid)
        {
            /*
             * 对之前有匹配过的情况优先使用
             */
            Sys_sysSort matchedSort = _GetMatchedChainFirstSort(sourceSortName, targetSysid);
            // A previously chosen sort is reused directly when no explicit name is given.
            // Otherwise it is reused only if a non-English node of its name, or of the source
            // name, appears in the explicit name. If neither does, the full search runs.
            if (matchedSort != null)
            {
                if (string.IsNullOrEmpty(explicitSortName))
                {
                    var sortList0 = new List<Sys_sysSort>();
                    sortList0.Add(matchedSort);
                    return sortList0;
                }

                // 如果原始类目名称或名称路径中包含有明确的类目名称，还是优先识别明确的类目名称
                char[] splitChars = { '>', '/', '\\' };
                string sortNameInSourcePath;
                // Cached sorts passed the empty-name filter before being stored, so Name is
                // non-null here.
                string[] sortNodeNames = matchedSort.Name.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
                if (sortNodeNames != null && sortNodeNames.Length > 0)
                {
                    foreach (string nodeName in sortNodeNames)
                    {
                        if (explicitSortName.IndexOf(nodeName) >= 0 && !_IsAllEN(nodeName))
                        {
                            var sortList1 = new List<Sys_sysSort>();
                            sortList1.Add(matchedSort);
                            return sortList1;
                        }
                    }
                }

                sortNameInSourcePath = sourceSortName;
                // sourceSortName is non-empty here, because the chain lookup returns null for an
                // empty name.
                sortNodeNames = sortNameInSourcePath.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
                if (sortNodeNames != null && sortNodeNames.Length > 0)
                {
                    foreach (string nodeName in sortNodeNames)
                    {
                        if (explicitSortName.IndexOf(nodeName) >= 0 && !_IsAllEN(nodeName))
                        {
                            var sortList1 = new List<Sys_sysSort>();
                            sortList1.Add(matchedSort);
                            return sortList1;
                        }
                    }
                }
            }

            IList<Sys_sysSort> sorts = _GetSortHandleManager().SearchSorts(sourceSortName, sourceSortPath, explicitSortName, targetSysid);

            if (sorts.Count <= 0)
            {
                return sorts;
            }

            Sys_sysSort tSort = null;
            Dictionary<int, int> hadIds = new Dictionary<int, int>();
            for (int i = 0; i < sorts.Count; i++)
            {
                tSort = sorts[i];

                // Drops sorts whose name or path contains the string-table marker and sorts with
                // an empty name. It also drops, per target system, those mentioning that system's
                // listed literals. Repeated ids are removed after this check, so the first
                // occurrence wins. The i-- keeps the index on the element that shifted into place.
                if (!string.IsNullOrEmpty(tSort.Path) && (tSort.Path.IndexOf(StringTable.s3p17td4mM(14258)) >= 0)
                    || (!string.IsNullOrEmpty(tSort.Name) && tSort.Name.IndexOf(StringTable.s3p17td4mM(14258)) >= 0)
                    || (targetSysid == 1 && !string.IsNullOrEmpty(tSort.Path)
                        && (tSort.Path.IndexOf("拍拍") >= 0 || tSort.Path.IndexOf("paipai", StringComparison.OrdinalIgnoreCase) >= 0))
                    || (targetSysid == 1 && !string.IsNullOrEmpty(tSort.Name)
                        && (tSort.Name.IndexOf("拍拍") >= 0 || tSort.Name.IndexOf("paipai", StringComparison.OrdinalIgnoreCase) >= 0))
                    || (targetSysid == 2 && !string.IsNullOrEmpty(tSort.Path)
                        && (tSort.Path.IndexOf("微店") >= 0))
                    || (targetSysid == 2 && !string.IsNullOrEmpty(tSort.Name)
                        && (tSort.Name.IndexOf("微店") >= 0))
                    || string.IsNullOrEmpty(tSort.Name))
                {
                    sorts.Remove(tSort);
                    i--;

                    continue;
                }

                if (hadIds.ContainsKey(tSort.Id))
                {
                    sorts.Remove(tSort);
                    i--;
                    continue;
                }
                else
                {
                    hadIds[tSort.Id] = tSort.Id;
                }
            }

            if (sorts.Count <= 0)
            {
                return sorts;
            }

            // Parent id 0 disables the upload-count tie-break. Strict mode is on, and an empty id
            // set means no conversion bonus.
            tSort = _HandleMatchedSortwithFilter(0, 0, sourceSortName, sourceSortPath, explicitSortName, targetSysid, true, sorts, new Dictionary<int, Sys_sysSort>());

            if (tSort != null)
            {
                // The list returned by SearchSorts is cleared and refilled in place, so the caller
                // receives that same instance.
                sorts.Clear();
                sorts.Add(tSort);

                if (!string.IsNullOrEmpty(sourceSortName))
                {
                    // Remembered only when a source name exists. It is keyed by the chosen sort,
                    // so choosing it again overwrites the stored name.
                    _MatchedChainDic[sorts[0]] = sourceSortName;
                }

                return sorts;
            }
            else
            {
                // With no single winner, every filtered candidate is returned.
                return sorts;
            }
        }

        /// <summary>
        /// 获取之前已经匹配过的类目链，取第一个类目
        /// </summary>
        /// <param name="name"></param>
        /// <param name="targetSysid"></param>
        /// <returns></returns>
        Sys_sysSort _GetMatchedChainFirstSort(string name, int targetSysid)
        {
            if (string.IsNullOrEmpty(name) || _MatchedChainDic.Count <= 0)
            {
                return null;
            }

            Sys_sysSort tSort = null;
            foreach (KeyValuePair<Sys_sysSort, string> cur in _MatchedChainDic)
            {
                tSort = cur.Key;
                // Matches on the stored sort's own Name and Sysid. With several hits, the first in
                // dictionary order is returned.
                if (tSort != null && tSort.Name == name && tSort.Sysid == targetSysid)
                {
                    return tSort;
                }
            }

            return null;
        }

        /// <summary>
        /// 匹配类目，匹配到ID列表
        /// </summary>
        /// <param name="sort_id"></param>
        /// <param name="sysid"></param>
        /// <param name="sourceSortName"></param>
        /// <param name="saleroomId"></param>
        /// <returns></returns>
        public IList<Sys_sysSort> ResolveSorts(int sort_id, int sysid, string sourceSortName, int saleroomId)
        {
            // Both ids must be positive, otherwise an empty list is returned.
            if (sort_id <= 0 || sysid <= 0)
            {
                return new List<Sys_sysSort>();
            }

            // 组合成系列的匹配
            IList<Sys_sysSort> sorts = new List<Sys_sysSort>();

            Sys_sysSort oriSort = _DbUtility.GetSortById(sort_id);
            if (oriSort == null)
            {
                return sorts;
            }

            // 同一个系列直接返回
            if (oriSort.Sysid == sysid)
            {
                sorts.Add(oriSort);
                return sorts;
            }

            Sys_sysSort tSort = null;
            // Key is the source id, a string-table separator, then the target system; for example
            // 123, the separator, then 9.
            string matchedSortCacheKey = sort_id + StringTable.s3p17td4mM(14302) + sysid;
            // A cached null means an earlier attempt found nothing, and it short-circuits to an
            // empty list. A cached sort is reused as-is without a source name. With a source name,
            // it is reused only if some piece of its name (split on '/' and space) occurs in that
            // name; otherwise the match is recomputed and overwrites the entry.
            if (_CurrentMatchedSortDics.ContainsKey(matchedSortCacheKey))
            {
                tSort = _CurrentMatchedSortDics[matchedSortCacheKey];
                if (tSort == null)
                {
                    return sorts;
                }

                if (string.IsNullOrEmpty(sourceSortName))
                {
                    sorts.Add(tSort);
                    return sorts;
                }

                string sname = tSort.Name;
                char[] splitVs = new char[] { '/', ' ' };
                string[] sn = sname.Split(splitVs, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < sn.Length; j++)
                {
                    if (sourceSortName.IndexOf(sn[j]) >= 0)
                    {
                        sorts.Add(tSort);

                        return sorts;
                    }
                }
            }

            Dictionary<int, Sys_sysSort> hadSortsDic = new Dictionary<int, Sys_sysSort>();
            // Ids from the direct conversion are recorded before any search results are added.
            // Only these earn the +0.2 bonus in scoring and the +0.5 bonus in the path check.
            sorts = _DbUtility.ConvertSortToOtherSys(sort_id, sysid);
            for (int i = 0; i < sorts.Count; i++)
            {
                hadSortsDic[sorts[i].Id] = sorts[i];
            }

            // The text search that adds candidates is skipped when the caller gives no name, or
            // when both systems are 1 or 2. Between those two, only the direct conversion is used.
            if (!string.IsNullOrEmpty(sourceSortName) && !((oriSort.Sysid == 1 || oriSort.Sysid == 2) && (sysid == 1 || sysid == 2)))
            {
                SysSortCache sm = _GetSortHandleManager();
                IList<Sys_sysSort> childSorts = sm.SearchSorts(oriSort.Name, oriSort.Path, sourceSortName, sysid);
                for (int i = 0; i < childSorts.Count; i++)
                {
                    sorts.Add(childSorts[i]);
                }
            }

            Dictionary<int, int> hadIds = new Dictionary<int, int>();
            // The loop bound is decremented with each removal so it tracks the shrinking list. The
            // i-- re-examines the element that moved into the freed slot.
            int sortNum = sorts.Count;
            for (int i = 0; i < sortNum; i++)
            {
                tSort = sorts[i];

                if (!string.IsNullOrEmpty(tSort.Path) && (tSort.Path.IndexOf(StringTable.s3p17td4mM(14258)) >= 0)
                    || (!string.IsNullOrEmpty(tSort.Name) && tSort.Name.IndexOf(StringTable.s3p17td4mM(14258)) >= 0)
                    || (sysid == 1 && !string.IsNullOrEmpty(tSort.Path)
                        && (tSort.Path.IndexOf("拍拍") >= 0 || tSort.Path.IndexOf("paipai", StringComparison.OrdinalIgnoreCase) >= 0))
                    || (sysid == 1 && !string.IsNullOrEmpty(tSort.Name)
                        && (tSort.Name.IndexOf("拍拍") >= 0 || tSort.Name.IndexOf("paipai", StringComparison.OrdinalIgnoreCase) >= 0))
                    || (sysid == 2 && !string.IsNullOrEmpty(tSort.Path)
                        && (tSort.Path.IndexOf("微店") >= 0))
                    || (sysid == 2 && !string.IsNullOrEmpty(tSort.Name)
                        && (tSort.Name.IndexOf("微店") >= 0))
                    || string.IsNullOrEmpty(tSort.Name))
                {
                    sorts.Remove(tSort);
                    i--;
                    sortNum--;

                    continue;
                }

                if (hadIds.ContainsKey(tSort.Id))
                {
                    sorts.Remove(tSort);
                    i--;
                    sortNum--;
                    continue;
                }
                else
                {
                    hadIds[tSort.Id] = tSort.Id;
                }
            }

            // For system 9 with a shop, only sorts the shop already uses are kept. A sort matches
            // when its Id is a key of the shop's sorts or its Keys is one of the values.
            if (saleroomId > 0 && sysid == 9)
            {
                Dictionary<int, string> hadSaleroomSortWithIds = _DbUtility.GetUserSortOfShop(saleroomId);
                for (int i = 0; i < sorts.Count; i++)
                {
                    if (!hadSaleroomSortWithIds.ContainsKey(sorts[i].Id) && !hadSaleroomSortWithIds.ContainsValue(sorts[i].Keys))
                    {
                        sorts.Remove(sorts[i]);
                        i--;
                        sortNum--;
                        continue;
                    }
                }
            }

            // An empty result is cached as null, so the same pair is not retried.
            if (sorts.Count <= 0)
            {
                _CurrentMatchedSortDics[matchedSortCacheKey] = null;
                return sorts;
            }
            else if (sorts.Count == 1
                && ((oriSort.Sysid == 1 || oriSort.Sysid == 2)
                    && (sysid == 1 || sysid == 2)))
            {
                tSort = sorts[0];
                _CurrentMatchedSortDics[matchedSortCacheKey] = tSort;
                return sorts;
            }

            tSort = _HandleMatchedSortwithFilter(oriSort, sourceSortName, sysid, sorts, hadSortsDic);
            if (tSort != null)
            {
                _CurrentMatchedSortDics[matchedSortCacheKey] = tSort;
                sorts.Clear();
                sorts.Add(tSort);
                return sorts;
            }
            else
            {
                // A failed rematch does not replace an existing entry, so an earlier cached sort
                // stays in place.
                if (!_CurrentMatchedSortDics.ContainsKey(matchedSortCacheKey))
                {
                    _CurrentMatchedSortDics[matchedSortCacheKey] = null;
                }

                sorts.Clear();
                return sorts;
            }
        }

        /// <summary>
        /// 对候选类目进行匹配分析，取匹配度达标的类目
        /// </summary>
        /// <param name="sourceSortPath"></param>
        /// <param name="sourceSortName"></param>
        /// <param name="explicitSortName"></param>
        /// <param name="sorts"></param>
        /// <param name="hadSortsDic"></param>
        /// <param name="defaultRate"></param>
        /// <param name="sortNameDic"></param>
        /// <param name="isStrict"></param>
        /// <returns></returns>
        Dictionary<Sys_sysSort, double> _MatchAnalysis(string sourceSortPath, string sourceSortName, string explicitSortName, IList<Sys_sysSort> sorts, Dictionary<int, Sys_sysSort> hadSortsDic, int defaultRate, Dictionary<string, int> sortNameDic, bool isStrict)
        {
            Dictionary<Sys_sysSort, double> matchedSorts = new Dictionary<Sys_sysSort, double>();
            // Both the source name and the explicit name are required; without either, nothing is
            // matched.
            if (sorts == null || sorts.Count <= 0 || string.IsNullOrEmpty(sourceSortName) || string.IsNullOrEmpty(explicitSortName))
            {
                return matchedSorts;
            }

            Dictionary<string, int> keyWordDic = new Dictionary<string, int>();
            if (!string.IsNullOrEmpty(explicitSortName))
            {
                SimilarityCalculator wordSplitter = new SimilarityCalculator();
                string[] keyWords = null;
                // Keywords from comparing the explicit and source names are counted by occurrence.
                // They feed the ends-with fallback in _CalculateSortMatchRate.
                wordSplitter.CalculateSimilarity(explicitSortName, sourceSortName, false, defaultRate, out keyWords);
                if (keyWords != null && keyWords.Length > 0)
                {
                    for (int i = 0; i < keyWords.Length; i++)
                    {
                        if (keyWords[i].Length > 0)
                        {
                            if (!keyWordDic.ContainsKey(keyWords[i]))
                            {
                                keyWordDic[keyWords[i]] = 1;
                            }
                            else
                            {
                                ++keyWordDic[keyWords[i]];
                            }
                        }
                    }
                }
            }

            Sys_sysSort tSort = null;
            double rate = 0;
            for (int i = 0; i < sorts.Count; i++)
            {
                tSort = sorts[i];
                rate = _CalculateSortMatchRate(sourceSortPath, sourceSortName, explicitSortName, tSort, defaultRate, keyWordDic);

                // 类目是已经处理过的类目，加分
                if (hadSortsDic.ContainsKey(tSort.Id))
                {
                    // Sorts from the direct conversion get a fixed bonus.
                    rate += 0.2;
                }

                // In strict mode the last character of the sort name (or the one before it, when
                // the last is the string-table character) is looked up in the search-term counts
                // of the combined source text. A count of 2 or more adds 0.1 per occurrence,
                // capped at 0.9; for example 0.65 with a count of 3 becomes 0.95 and is cut to
                // 0.9. A character that is not a term caps the rate at 0.7.
                if (isStrict)
                {
                    // Names containing this string-table fragment skip the last-character rule.
                    // They are capped at 0.7 unless the fragment is itself one of the search
                    // terms.
                    if (!string.IsNullOrEmpty(tSort.Name) && tSort.Name.IndexOf(StringTable.s3p17td4mM(14308)) < 0)
                    {
                        string lastWord = tSort.Name.Substring(tSort.Name.Length - 1);
                        if (lastWord == StringTable.s3p17td4mM(14316) && tSort.Name.Length >= 2)
                        {
                            lastWord = tSort.Name.Substring(tSort.Name.Length - 2, 1);
                        }

                        if (!string.IsNullOrEmpty(lastWord))
                        {
                            if (sortNameDic.ContainsKey(lastWord))
                            {
                                int wordTimes = sortNameDic[lastWord];
                                if (wordTimes >= 2)
                                {
                                    rate += 0.1 * wordTimes;
                                    if (rate > 0.9)
                                    {
                                        rate = 0.9;
                                    }
                                }
                            }
                            else if (rate > 0.7)
                            {
                                // A rate capped at 0.7 still passes the inclusive 0.7 threshold
                                // below, so the candidate survives but ranks below any uncapped
                                // one.
                                rate = 0.7;
                            }
                        }
                    }
                    else
                    {
                        if (!sortNameDic.ContainsKey(StringTable.s3p17td4mM(14308)) && rate > 0.7)
                        {
                            rate = 0.7;
                        }
                    }
                }

                // The threshold is inclusive, so the 0.7 caps and floors elsewhere still pass.
                if (rate >= 0.7)
                {
                    matchedSorts[tSort] = rate;
                }
            }

            return matchedSorts;
        }

        /// <summary>
        /// 源文本在目标文本路径上的匹配度
        /// </summary>
        /// <param name="sourceText"></param>
        /// <param name="targetText"></param>
        /// <param name="defaultRate"></param>
        /// <returns></returns>
        double _CheckPathFromSource(string sourceText, string targetText, int defaultRate)
        {
            // Returns a rate in [0, 1], with 0 for empty input on either side.
            if (string.IsNullOrEmpty(sourceText) || string.IsNullOrEmpty(targetText))
            {
                return 0;
            }

            Dictionary<string, int> keyWordDic = new Dictionary<string, int>();
            string[] keyWords = null;
            SimilarityCalculator wordSplitter = new SimilarityCalculator();
            wordSplitter.CalculateSimilarity(sourceText, targetText, false, defaultRate, out keyWords);

            if (keyWords != null && keyWords.Length > 0)
            {
                string word = string.Empty;
                foreach (string keyWord in keyWords)
                {
                    word = keyWord.Trim();
                    if (word.Length > 0)
                    {
                        if (keyWordDic.ContainsKey(word))
                        {
                            ++keyWordDic[word];
                        }
                        else
                        {
                            keyWordDic[word] = 1;
                        }
                    }
                }
            }

            int matchMaxLen = 0;
            foreach (KeyValuePair<string, int> kv in keyWordDic)
            {
                if (matchMaxLen == 0 || kv.Key.Length > matchMaxLen)
                {
                    matchMaxLen = kv.Key.Length;
                }
            }

            string[] pathWords = targetText.Split('/', '、');
            double rate = 0;
            double tRate = 0;
            bool isMatch = false;
            for (int i = 0; i < pathWords.Length; i++)
            {
                // One-character segments are ignored only when the text actually split. A single
                // short target still gets scored.
                if (pathWords.Length > 1 && pathWords[i].Length <= 1)
                {
                    continue;
                }
                isMatch = false;
                foreach (KeyValuePair<string, int> cur in keyWordDic)
                {
                    if (pathWords[i].IndexOf(cur.Key) >= 0)
                    {
                        isMatch = true;
                        break;
                    }
                }

                if (!isMatch)
                {
                    continue;
                }

                // The numerator is the longest keyword overall, not the keyword found in this
                // segment. For example, a longest keyword of 2 characters in a 4-character segment
                // gives 0.5, so the ratio can exceed 1 and is clamped below. The divisor is never
                // zero: with several segments, lengths of 1 or less are skipped, and a single
                // segment is the whole non-empty target text.
                tRate = matchMaxLen * 1.0 / pathWords[i].Length;
                if (tRate > rate)
                {
                    rate = tRate;
                }
            }

            if (rate > 1)
            {
                rate = 1;
            }

            return rate;
        }

        /// <summary>
        /// 计算类目与源类目信息的匹配度
        /// </summary>
        /// <param name="sourceSortPath"></param>
        /// <param name="sourceSortName"></param>
        /// <param name="explicitSortName"></param>
        /// <param name="sort"></param>
        /// <param name="defaultRate"></param>
        /// <param name="keyWordDic"></param>
        /// <returns></returns>
        double _CalculateSortMatchRate(string sourceSortPath, string sourceSortName, string explicitSortName, Sys_sysSort sort, int defaultRate, Dictionary<string, int> keyWordDic)
        {
            double rate = 0;
            if (string.IsNullOrEmpty(sourceSortName) && string.IsNullOrEmpty(explicitSortName) || sort == null)
            {
                return rate;
            }

            double explicitRate = 0;
            double nameRate = 0;
            double pathRate = 0;
            double tRate = 0;
            string sortName = sort.Name;
            // Scores are taken against both the full name and this reduced form, and the higher
            // one is kept. The reduced form has several string-table fragments and any trailing
            // '子' removed. The second pass is skipped when nothing was removed or the first pass
            // already reached 1.
            string shortName = sortName.Replace(StringTable.s3p17td4mM(14322), "")
                .Replace(StringTable.s3p17td4mM(14330), "")
                .Replace(StringTable.s3p17td4mM(14338), "")
                .Replace(StringTable.s3p17td4mM(14346), "")
                .Replace(StringTable.s3p17td4mM(14354), "")
                .Replace(StringTable.s3p17td4mM(14360), "")
                .Replace(StringTable.s3p17td4mM(14366), "");
            shortName = shortName.TrimEnd('子');
            bool isSameName = sortName == shortName;

            if (!string.IsNullOrEmpty(explicitSortName))
            {
                explicitRate = _CheckPathFromSource(explicitSortName, sortName, defaultRate);
                if (!isSameName && explicitRate < 1)
                {
                    tRate = _CheckPathFromSource(explicitSortName, shortName, defaultRate);
                    if (tRate > explicitRate)
                    {
                        explicitRate = tRate;
                    }
                }
            }

            // Two fragments are stripped from the source name before comparison. If nothing is
            // left, nameRate stays 0. Callers only reach here with a non-empty source name.
            sourceSortName = sourceSortName.Replace(StringTable.s3p17td4mM(8132), "").Replace(StringTable.s3p17td4mM(8140), "");
            if (sourceSortName.Length > 0)
            {
                nameRate = _CheckPathFromSource(sourceSortName, sortName, defaultRate);
                if (!isSameName && nameRate < 1)
                {
                    tRate = _CheckPathFromSource(sourceSortName, shortName, defaultRate);
                    if (tRate > nameRate)
                    {
                        nameRate = tRate;
                    }
                }
            }

            if (!string.IsNullOrEmpty(sourceSortPath))
            {
                pathRate = _CheckPathFromSource(sourceSortPath, sortName, defaultRate);
                if (!isSameName && pathRate < 1)
                {
                    tRate = _CheckPathFromSource(sourceSortPath, shortName, defaultRate);
                    if (tRate > pathRate)
                    {
                        pathRate = tRate;
                    }
                }
            }

            // When only the explicit name matches fully, trust is scaled by the sort name's
            // length. One character or less gives 0.7, two give 0.8, longer names give 0.9.
            if (nameRate < 0.01 && pathRate < 0.01 && explicitRate > 0.99)
            {
                if (sortName.Length <= 1)
                {
                    explicitRate = 0.7;
                }
                else if (sortName.Length == 2)
                {
                    explicitRate = 0.8;
                }
                else
                {
                    explicitRate = 0.9;
                }
            }

            rate = explicitRate;
            if (nameRate > rate)
            {
                rate = nameRate;
            }

            if (pathRate > rate)
            {
                rate = pathRate;
            }

            // Fallback for a name that ends with a shared keyword. It is raised to exactly 0.7,
            // which just reaches the acceptance threshold in _MatchAnalysis.
            if (rate < 0.7 && shortName.Length > 0 && keyWordDic != null && keyWordDic.Count > 0)
            {
                foreach (KeyValuePair<string, int> cur in keyWordDic)
                {
                    if (shortName.EndsWith(cur.Key) || sortName.EndsWith(cur.Key))
                    {
                        rate = 0.7;
                        break;
                    }
                }
            }

            return rate;
        }

        /// <summary>
        /// 类目路径包含发起匹配的名称
        /// </summary>
        /// <param name="defaultRate"></param>
        /// <param name="sourceSortPath"></param>
        /// <param name="srcMatchedSorts"></param>
        /// <param name="hadSortsDic"></param>
        /// <returns></returns>
        Dictionary<Sys_sysSort, double> _CheckSortPathAndNameFromSortList(int defaultRate, string sourceSortPath, Dictionary<Sys_sysSort, double> srcMatchedSorts, Dictionary<int, Sys_sysSort> hadSortsDic)
        {
            if (string.IsNullOrEmpty(sourceSortPath))
            {
                // With no source path the input dictionary itself is returned unchanged and no
                // bonus is added, so both calls in the caller yield the same candidates.
                return srcMatchedSorts;
            }

            string sortPath = null;
            char[] splitChars = { '>', '/'};
            string[] pathItems = null;
            double addRate = 0;
            double tMatchedRate = 0;
            var matchedSorts = new Dictionary<Sys_sysSort, double>();
            for (int i = 0, j = 0; i < srcMatchedSorts.Count; i++)
            {
                // 找到类目对应的路径
                sortPath = srcMatchedSorts.ElementAt(i).Key.Path;
                addRate = 0;
                if (string.IsNullOrEmpty(sortPath))
                {
                    // A candidate without a path counts as a full path match.
                    addRate = 1.0;
                }
                else
                {
                    pathItems = sortPath.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
                    for (j = 0; j < pathItems.Length; j++)
                    {
                        tMatchedRate = _CheckPathFromSource(sourceSortPath, pathItems[j], defaultRate);
                        if (tMatchedRate > addRate)
                        {
                            addRate = tMatchedRate;
                        }
                    }
                }

                // 类目是已经处理过的类目，加分
                if (hadSortsDic.ContainsKey(srcMatchedSorts.ElementAt(i).Key.Id))
                {
                    addRate += 0.5;
                }

                // Only candidates whose best path segment scores at least 0.5 survive. Their
                // weight grows by a third of that score; for example 0.8 + 0.6 / 3 = 1.0. A sort
                // from the direct conversion gets +0.5, so it always passes even with no path
                // match.
                if (addRate >= 0.5)
                {
                    matchedSorts[srcMatchedSorts.ElementAt(i).Key] = srcMatchedSorts.ElementAt(i).Value + addRate * 1.0 / 3.0;
                }
            }

            return matchedSorts;
        }


        /// <summary>
        /// 处理匹配到的类目
        /// 先获取匹配到的类目的主匹配词，筛选出类目
        /// 再对筛选出的类目继续匹配，取在类目路径上全匹配选项
        /// 再将剩下的进行全类目全文匹配，取进行了类目路径的匹配得分，再取最多商品分
        /// </summary>
        /// <param name="fromSysId"></param>
        /// <param name="fromParentId"></param>
        /// <param name="sourceSortName"></param>
        /// <param name="sourceSortPath"></param>
        /// <param name="explicitSortName"></param>
        /// <param name="targetSysid"></param>
        /// <param name="isStrict"></param>
        /// <param name="sorts"></param>
        /// <param name="hadSortsDic"></param>
        /// <returns></returns>
        Sys_sysSort _HandleMatchedSortwithFilter(int fromSysId, int fromParentId, string sourceSortName, string sourceSortPath, string explicitSortName, int targetSysid, bool isStrict, IList<Sys_sysSort> sorts, Dictionary<int, Sys_sysSort> hadSortsDic)
        {
            //匹配
            if (hadSortsDic == null)
            {
                hadSortsDic = new Dictionary<int, Sys_sysSort>();
            }

            if (explicitSortName == null)
            {
                explicitSortName = "";
            }

            if (sourceSortName == null)
            {
                sourceSortName = "";
            }

            // Drops, from the caller's own list, candidates whose group word conflicts with the
            // source's.
            int i = 0;
            for (; i < sorts.Count; ++i)
            {
                if (!_CanHandleMatchedSort(sourceSortName, sourceSortPath, explicitSortName, sorts[i].Name, sorts[i].Path))
                {
                    sorts.Remove(sorts[i]);
                    i--;
                    continue;
                }
            }

            // A null path adds nothing to the concatenation.
            string subjectPath = explicitSortName + sourceSortName + sourceSortPath;

            SysSortCache wordDal = _GetSortHandleManager();
            // Term counts from the combined source text drive the last-character rule and the
            // final tie-break.
            Dictionary<string, int> sortNameDic = wordDal.BuildSearchTerms(subjectPath, 1, 5);

            Dictionary<Sys_sysSort, double> candidateSortWithWeights = _MatchAnalysis(sourceSortPath, sourceSortName, explicitSortName, sorts, hadSortsDic, 1, sortNameDic, isStrict);
            if (candidateSortWithWeights.Count <= 0)
            {
                return null;
            }

            // 取匹配节点
            Dictionary<Sys_sysSort, double> statifyPathSorts = _CheckSortPathAndNameFromSortList(2, sourceSortPath, candidateSortWithWeights, hadSortsDic);
            // The first pass uses rate setting 2. Only when nothing survives is it repeated with
            // setting 1, and if that also fails the match is abandoned.
            if (statifyPathSorts.Count <= 0)
            {
                // 取次要节点
                statifyPathSorts = _CheckSortPathAndNameFromSortList(1, sourceSortPath, candidateSortWithWeights, hadSortsDic);
                if (statifyPathSorts.Count <= 0)
                {
                    return null;
                }
            }
            candidateSortWithWeights = statifyPathSorts;

            // 取最大因子
            IList<Sys_sysSort> selectResult = new List<Sys_sysSort>();
            double rate = 0;


            // Keeps the highest weight, plus any weight within 0.0001 of it. Illegal names never
            // set the running rate. Weights are at least 0.7 here, so the first legal candidate
            // always becomes the initial pick.
            foreach (KeyValuePair<Sys_sysSort, double> cur in candidateSortWithWeights)
            {
                if (cur.Value > rate)
                {
                    if (_IsIllegalSortName(cur.Key.Name, cur.Key.Path, explicitSortName, sourceSortName, sourceSortPath))
                    {
                        ;
                    }
                    else
                    {
                        rate = cur.Value;
                        selectResult.Clear();
                        selectResult.Add(cur.Key);
                    }
                }
                else if (Math.Abs(rate - cur.Value) < 0.0001)
                {
                    if (_IsIllegalSortName(cur.Key.Name, cur.Key.Path, explicitSortName, sourceSortName, sourceSortPath))
                    {
                        ;
                    }
                    else
                    {
                        rate = cur.Value;
                        selectResult.Add(cur.Key);
                    }
                }
            }

            if (selectResult.Count <= 0)
            {
                return null;
            }
            else if (selectResult.Count == 1)
            {
                return selectResult[0];
            }

            // 选择与商品关系密切的类目
            if (fromParentId > 0
                && !((fromSysId == 1 && targetSysid == 1 || fromSysId == 1 && targetSysid == 1 || fromSysId == 2 && targetSysid == 2 || fromSysId == 2 && targetSysid == 2) || (fromSysId == 1 && targetSysid == 2 || fromSysId == 2 && targetSysid == 1)))
            {
                IList<Sys_sysSort> canUploadSortList = new List<Sys_sysSort>();
                int tNum = 0;
                int minNum = 0;
                for (i = 0; i < selectResult.Count; i++)
                {
                    tNum = _DbUtility.GetMaxUploadNumFromUserSortRel(fromParentId, selectResult[i].Id);
                    if (tNum > minNum)
                    {
                        minNum = tNum;
                        canUploadSortList.Clear();
                        canUploadSortList.Add(selectResult[i]);
                    }
                    else if (tNum == minNum)
                    {
                        canUploadSortList.Add(selectResult[i]);
                    }
                }

                selectResult = canUploadSortList;
            }

            if (selectResult.Count <= 0)
            {
                return null;
            }
            else if (selectResult.Count == 1)
            {
                return selectResult[0];
            }


            // Final tie-break: each word shared between the combined source text and the
            // candidate's name+path adds its length times its search-term count, with a minimum
            // count of 1. For example, a 2-character word counted 3 times adds 6.
            string[] ordWordArr = null;
            int matchedTotalLen = 0;
            int wordMatchedLen = 0;
            int wordMatchedTimes = 1;
            SimilarityCalculator ws = new SimilarityCalculator();
            IList<Sys_sysSort> finalWordsSorts = new List<Sys_sysSort>();
            for (i = 0; i < selectResult.Count; i++)
            {
                ws.CalculateSimilarity(subjectPath, selectResult[i].Name + selectResult[i].Path, false, 1, out ordWordArr);

                if (ordWordArr == null || ordWordArr.Length <= 0)
                    continue;
                matchedTotalLen = 0;
                wordMatchedTimes = 1;
                for (var j = 0; j < ordWordArr.Length; j++)
                {
                    if (!string.IsNullOrEmpty(ordWordArr[j]))
                    {
                        if (sortNameDic.ContainsKey(ordWordArr[j]))
                        {
                            wordMatchedTimes = sortNameDic[ordWordArr[j]];
                        }

                        if (wordMatchedTimes <= 0)
                        {
                            wordMatchedTimes = 1;
                        }

                        matchedTotalLen += ordWordArr[j].Length * wordMatchedTimes;
                    }
                }

                // Ties keep every candidate, and the first in list order is returned. Candidates
                // yielding no words are skipped. If all are skipped, the first of selectResult is
                // returned instead.
                if (matchedTotalLen > wordMatchedLen)
                {
                    wordMatchedLen = matchedTotalLen;
                    finalWordsSorts.Clear();
                    finalWordsSorts.Add(selectResult[i]);
                }
                else
                if (matchedTotalLen == wordMatchedLen)
                {
                    finalWordsSorts.Add(selectResult[i]);
                }
            }

            if (finalWordsSorts.Count <= 0)
            {
                return selectResult[0];
            }

            return finalWordsSorts[0];
        }

        /// <summary>
        /// 以源类目为依据处理匹配到的类目
        /// </summary>
        /// <param name="oriSort"></param>
        /// <param name="sourceSortName"></param>
        /// <param name="targetSysid"></param>
        /// <param name="sorts"></param>
        /// <param name="hadSortsDic"></param>
        /// <returns></returns>
        Sys_sysSort _HandleMatchedSortwithFilter(Sys_sysSort oriSort, string sourceSortName, int targetSysid, IList<Sys_sysSort> sorts, Dictionary<int, Sys_sysSort> hadSortsDic)
        {
            if (oriSort == null || sorts == null || sorts.Count <= 0)
            {
                return null;
            }

            // Strictness is off only when both the original and the target system are 1 or 2.
            bool isStrict = !(oriSort.Sysid == 1 || oriSort.Sysid == 2) || (targetSysid != 1 && targetSysid != 2);
            // The original sort's name and path become the source name and path, and the caller's
            // name becomes the explicit name. With an empty caller name, _MatchAnalysis returns
            // nothing and the result is null.
            return _HandleMatchedSortwithFilter(oriSort.Sysid, oriSort.Id, oriSort.Name, oriSort.Path, sourceSortName, targetSysid, isStrict, sorts, hadSortsDic);
        }

        /// <summary>
        /// 判断源类目与目标类目的特征词是否一致
        /// </summary>
        /// <param name="sourceSortName"></param>
        /// <param name="sourceSortPath"></param>
        /// <param name="explicitSortName"></param>
        /// <param name="sortName"></param>
        /// <param name="sortPath"></param>
        /// <returns></returns>
        bool _CanHandleMatchedSort(string sourceSortName, string sourceSortPath, string explicitSortName, string sortName, string sortPath)
        {
            string sourceNameWord = _GetSortGroupWord(sourceSortName);
            string sourcePathWord = _GetSortGroupWord(sourceSortPath);
            string explicitWord = _GetSortGroupWord(explicitSortName);
            string sortNameWord = _GetSortGroupWord(sortName);
            string sortPathWord = _GetSortGroupWord(sortPath);
            string sourceWord = string.Empty;
            string targetWord = string.Empty;

            // The source word comes from the path, else the name, else the explicit name. The
            // target word comes from the path, else the name. They conflict only when both exist
            // and differ.
            if (!string.IsNullOrEmpty(sourcePathWord))
            {
                sourceWord = sourcePathWord;
            }
            else if (!string.IsNullOrEmpty(sourceNameWord))
            {
                sourceWord = sourceNameWord;
            }
            else if (!string.IsNullOrEmpty(explicitWord))
            {
                sourceWord = explicitWord;
            }

            if (!string.IsNullOrEmpty(sortPathWord))
            {
                targetWord = sortPathWord;
            }
            else if (!string.IsNullOrEmpty(sortNameWord))
            {
                targetWord = sortNameWord;
            }

            if (string.IsNullOrEmpty(sourceWord) || string.IsNullOrEmpty(targetWord) || sourceWord == targetWord)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取文本中包含的类目特征词
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        string _GetSortGroupWord(string text)
        {
            // The first fragment found in this fixed order wins, so the order matters for text
            // containing several.
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            else if (text.IndexOf(StringTable.s3p17td4mM(14366)) >= 0)
            {
                return StringTable.s3p17td4mM(14366);
            }
            else if (text.IndexOf(StringTable.s3p17td4mM(14360)) >= 0)
            {
                return StringTable.s3p17td4mM(14360);
            }
            else if (text.IndexOf(StringTable.s3p17td4mM(14354)) >= 0)
            {
                return StringTable.s3p17td4mM(14354);
            }
            else if (text.IndexOf(StringTable.s3p17td4mM(14372)) >= 0)
            {
                return StringTable.s3p17td4mM(14372);
            }
            else if (text.IndexOf(StringTable.s3p17td4mM(14346)) >= 0)
            {
                return StringTable.s3p17td4mM(14346);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 判断是否为非法的类目名称
        /// 发起匹配的类目名称特别长，中间包含的不是明确的类目名称
        /// </summary>
        /// <param name="name"></param>
        /// <param name="path"></param>
        /// <param name="explicitSortName"></param>
        /// <param name="sourceSortName"></param>
        /// <param name="sourceSortPath"></param>
        /// <returns></returns>
        bool _IsIllegalSortName(string name, string path, string explicitSortName, string sourceSortName, string sourceSortPath)
        {
            // A candidate mentioning 配件 is illegal unless the explicit name, source name or source
            // path also mentions it.
            if ((!string.IsNullOrEmpty(name) && (name.IndexOf("配件") >= 0)) || !string.IsNullOrEmpty(path) && (path.IndexOf("配件") >= 0))
            {
                if (string.IsNullOrEmpty(explicitSortName) || (explicitSortName.IndexOf("配件") < 0))
                {
                    if (string.IsNullOrEmpty(sourceSortName) || (sourceSortName.IndexOf("配件") < 0))
                    {
                        if (string.IsNullOrEmpty(sourceSortPath))
                        {
                            return true;
                        }
                        else if ((sourceSortPath.IndexOf("配件") >= 0))
                        {
                            return false;
                        }

                        return true;
                    }
                }
            }

            return false;
        }
    }
}
