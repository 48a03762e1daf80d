using Renrafen.CommonUtil;
using System;

namespace TextMatching
{
    /// <summary>
    /// 最大编辑匹配值算法实现
    /// </summary>
    internal class LcsSimilarityMatcher
    {
        private char[] m_firstStringArray;
        private char[] m_secondStringArray;

        public LcsSimilarityMatcher()
        {
            m_firstStringArray = null;
            m_secondStringArray = null;
        }

        /// <summary>
        /// Slot 0 holds a placeholder, so the characters sit at 1-based positions. Row and column 0
        /// of the table then stand for an empty prefix.
        /// </summary>
        private void MarkStrings(string first, string second)
        {
            if (string.IsNullOrEmpty(first))
            {
                first = string.Empty;
            }
            if (string.IsNullOrEmpty(second))
            {
                second = string.Empty;
            }
            m_firstStringArray = new char[first.Length + 1];
            m_firstStringArray[0] = ' ';
            for (int i = 0; i < first.Length; i++)
            {
                m_firstStringArray[i + 1] = first[i];
            }
            m_secondStringArray = new char[second.Length + 1];
            m_secondStringArray[0] = ' ';
            for (int i = 0; i < second.Length; i++)
            {
                m_secondStringArray[i + 1] = second[i];
            }
        }

        public string ComputeSimilarity(string first, string second,out double d,bool bCaseSensitive)
        {
            d = 0;
            // Two empty inputs count as identical and score 1. Only one empty input scores 0.
            if (string.IsNullOrEmpty(first) && string.IsNullOrEmpty(second))
            {
                d = 1;
                return string.Empty;
            }
            if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(second))
            {
                d = 0;
                return string.Empty;
            }
            // Inputs over 100 characters score 0. This caps the table at about 102 by 102 cells.
            if (first.Length > 100 || second.Length > 100)
            {
                d = 0;
                return string.Empty;
            }
            string A1, B1;
            if (bCaseSensitive)
            {
                A1 = first;
                B1 = second;
            }
            else
            {
                // ToLower uses the current culture, so results for some letters can vary by
                // locale.
                A1 = first.ToLower();
                B1 = second.ToLower();
            }
            MarkStrings(A1, B1);
            int[,] copyArray = new int[m_firstStringArray.Length + 1, m_secondStringArray.Length + 1];
            for (int i = 1; i < m_firstStringArray.Length; ++i)
            {
                for (int j = 1; j < m_secondStringArray.Length; j++)
                {
                    if (m_firstStringArray[i] == m_secondStringArray[j])
                    {
                        copyArray[i, j] = copyArray[i - 1, j - 1] + 1;
                    }
                    else
                    {
                        copyArray[i, j] = Max(copyArray[i - 1, j], copyArray[i, j - 1]);
                    }
                }
            }
            string s = "";
            int ss = m_firstStringArray.Length - 1;
            int ee = m_secondStringArray.Length - 1;
            while (ss >= 1 && ee >= 1)
            {
                if (m_firstStringArray[ss] == m_secondStringArray[ee])
                {
                    s = m_firstStringArray[ss].ToString() + s;
                    ss--;
                    ee--;
                }
                else
                {
                    // On a tie the walk moves left in the second string. This picks which of
                    // several equal-length common subsequences is returned.
                    if (copyArray[ss - 1, ee] <= copyArray[ss, ee - 1])
                        ee--;
                    else
                        ss--;
                }
            }

            // Twice the common length over the summed lengths gives a score from 0 to 1. For
            // example, "abcd" and "abd" share "abd", which gives 6/7, about 0.857.
            d = 2d * s.Length / (A1.Length + B1.Length);
            return s;
        }

        private int Max(int a, int b)
        {
            return a > b ? a : b;
        }
    }
}
