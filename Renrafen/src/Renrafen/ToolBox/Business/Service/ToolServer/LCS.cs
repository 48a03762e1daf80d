using System;
using System.Linq;

namespace Renrafen.ToolBox.Business.Service.ToolServer
{
    class LCS
    {
        #region 成员变量块
        private char[] _charArrayX = null;
        private char[] _charArrayY = null;
        #endregion

        #region 构造函数
        public LCS()
        { }
        #endregion

        #region 成员方法块
        private void Initial(string sa, string sb)
        {
            if (sa == null)
            {
                sa = string.Empty;
            }

            if (sb == null)
            {
                sb = string.Empty;
            }

            // Slot 0 is a padding character, so string position i sits at index i and lines up
            // with row or column i of the table. The loops start at 1, so the padding is never
            // compared.
            this._charArrayX = new char[sa.Length + 1];
            this._charArrayX[0] = ' ';
            for (int i = 0; i < sa.Length; i++)
            {
                this._charArrayX[i + 1] = sa[i];
            }

            this._charArrayY = new char[sb.Length + 1];
            this._charArrayY[0] = ' ';
            for (int j = 0; j < sb.Length; j++)
            {
                this._charArrayY[j + 1] = sb[j];
            }
        }

        public string GetLCS(string sa, string sb, out double similar, bool isCaseSensitive)
        {
            similar = 0.0d;
            // Both empty counts as identical (similarity 1.0). Only one empty gives 0.0 and an
            // empty result.
            if (string.IsNullOrEmpty(sa) && string.IsNullOrEmpty(sb))
            {
                similar = 1.0d;
                return string.Empty;
            }

            if (string.IsNullOrEmpty(sa) || string.IsNullOrEmpty(sb))
            {
                similar = 0.0d;
                return string.Empty;
            }

            // Strings over 100 characters are not compared and report 0.0. This caps the table at
            // 102 x 102.
            if (sa.Length > 100 || sb.Length > 100)
            {
                similar = 0.0d;
                return string.Empty;
            }

            string sa0 = string.Empty;
            string sb0 = string.Empty;

            if (isCaseSensitive)
            {
                sa0 = sa;
                sb0 = sb;
            }
            else
            {
                sa0 = sa.ToLower();
                sb0 = sb.ToLower();
            }

            this.Initial(sa0, sb0);

            // Row 0 and column 0 are left at zero and serve as the base case. The table is one
            // larger than needed in each dimension.
            int[,] c = new int[this._charArrayX.Length + 1, this._charArrayY.Length + 1];

            for (int i = 1; i < this._charArrayX.Length; i++)
            {
                for (int j = 1; j < this._charArrayY.Length; j++)
                {
                    if (this._charArrayX[i] == this._charArrayY[j])
                    {
                        c[i, j] = c[i - 1, j - 1] + 1;
                    }
                    else
                    {
                        c[i, j] = this.Max(c[i - 1, j], c[i, j - 1]);
                    }
                }
            }

            string s = "";
            int m = this._charArrayX.Length - 1;
            int n = this._charArrayY.Length - 1;
            while ((m >= 1) && (n >= 1))
            {
                if (this._charArrayX[m] == this._charArrayY[n])
                {
                    s = this._charArrayX[m] + s;
                    m--;
                    n--;
                }
                else
                {
                    // On a tie it steps back in Y, which decides which of several equally long
                    // subsequences is returned.
                    if (c[m - 1, n] <= c[m, n - 1])
                        n--;
                    else
                        m--;
                }
            }

            // Uses the lower-cased lengths. Example: "abc" and "abd" give "ab" and 2 * 2 / (3 + 3)
            // = 0.667. Identical strings give 1.0.
            similar = 2.0d * s.Length / (sa0.Length + sb0.Length);
            return s;
        }

        private int Max(int m, int n)
        {
            return m > n ? m : n;
        }
        #endregion
    }
}
