using System.Windows.Forms;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 程序内嵌的浏览器
    /// </summary>
    public class MyWebBrowser : csExWB.cEXWB
    {
    }
}
