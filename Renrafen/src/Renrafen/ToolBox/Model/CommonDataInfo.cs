using System.Configuration;

namespace Renrafen.ToolBox.Model
{
    /// <summary>
    /// 公共数据：代码中加密保存的字符串由 p_CypherHelper 还原
    /// </summary>
    internal static class CommonDataInfo
    {
        public static readonly CypherHelper p_CypherHelper = new CypherHelper();
    }

    /// <summary>
    /// 加密字符串的还原：明文随程序放在配置文件 appSettings 中，键为密文
    /// </summary>
    internal class CypherHelper
    {
        public string Decrypt(string cipherText)
        {
            return ConfigurationManager.AppSettings[cipherText] ?? "";
        }
    }
}
