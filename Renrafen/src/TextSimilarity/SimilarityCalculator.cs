using System.Collections.Generic;

namespace TextSimilarity
{
    /// <summary>
    /// 文本相似度：两段文本的公共片段（分词）与相似比例
    /// </summary>
    internal class SimilarityCalculator
    {
        /// <summary>
        /// 反复取两段文本最长的公共片段，直到片段短于 minLength
        /// </summary>
        /// <returns>公共片段总长占两段文本平均长度的比例</returns>
        public double CalculateSimilarity(string first, string second, bool caseSensitive, int minLength, out string[] commonWords)
        {
            List<string> words = new List<string>();
            commonWords = words.ToArray();
            if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(second))
            {
                return 0;
            }

            char[] a = (caseSensitive ? first : first.ToLower()).ToCharArray();
            char[] b = (caseSensitive ? second : second.ToLower()).ToCharArray();
            int total = 0;
            while (true)
            {
                int len = 0, endA = 0, endB = 0;
                int[,] run = new int[a.Length + 1, b.Length + 1];
                for (int i = 1; i <= a.Length; i++)
                {
                    for (int j = 1; j <= b.Length; j++)
                    {
                        if (a[i - 1] != '\0' && a[i - 1] == b[j - 1])
                        {
                            run[i, j] = run[i - 1, j - 1] + 1;
                            if (run[i, j] > len) { len = run[i, j]; endA = i; endB = j; }
                        }
                    }
                }

                if (len <= 0 || len < minLength)
                {
                    break;
                }

                words.Add(new string(a, endA - len, len));
                total += len;
                for (int k = 0; k < len; k++)
                {
                    a[endA - len + k] = '\0';
                    b[endB - len + k] = '\u0001';
                }
            }

            commonWords = words.ToArray();
            return 2d * total / (first.Length + second.Length);
        }
    }
}
