using System.Collections.Generic;

namespace TextSimilarity
{
    /// <summary>
    /// 相似度计算（取两段文字共有的词）
    /// </summary>
    internal class SimilarityCalculator
    {
        /// <summary>
        /// 计算两段文字的相似度，并取出两者共有的片段（由长到短，每段不短于 minLength）
        /// </summary>
        /// <param name="first">原文</param>
        /// <param name="second">比较文</param>
        /// <param name="caseSensitive">是否区分大小写</param>
        /// <param name="minLength">片段最短长度</param>
        /// <param name="words">共有的片段</param>
        /// <returns>相似度（0～1）</returns>
        public double CalculateSimilarity(string first, string second, bool caseSensitive, int minLength, out string[] words)
        {
            words = new string[0];
            if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(second))
            {
                return 0;
            }
            if (!caseSensitive)
            {
                first = first.ToLower();
                second = second.ToLower();
            }
            if (minLength < 1)
            {
                minLength = 1;
            }
            char[] a = first.ToCharArray();
            char[] b = second.ToCharArray();
            List<string> found = new List<string>();
            int matched = 0;
            while (true)
            {
                int bestLen = 0, bestA = 0, bestB = 0;
                int[,] len = new int[a.Length + 1, b.Length + 1];
                for (int i = 1; i <= a.Length; i++)
                {
                    for (int j = 1; j <= b.Length; j++)
                    {
                        if (a[i - 1] != '\0' && a[i - 1] == b[j - 1])
                        {
                            len[i, j] = len[i - 1, j - 1] + 1;
                            if (len[i, j] > bestLen)
                            {
                                bestLen = len[i, j];
                                bestA = i - bestLen;
                                bestB = j - bestLen;
                            }
                        }
                    }
                }
                if (bestLen < minLength)
                {
                    break;
                }
                found.Add(new string(a, bestA, bestLen));
                matched += bestLen;
                for (int k = 0; k < bestLen; k++)
                {
                    a[bestA + k] = '\0';
                    b[bestB + k] = '\u0001';
                }
            }
            words = found.ToArray();
            return 2d * matched / (first.Length + second.Length);
        }
    }
}
