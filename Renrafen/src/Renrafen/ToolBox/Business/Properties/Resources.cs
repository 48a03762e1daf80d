using System.Drawing;

namespace Renrafen.ToolBox.Business.Properties
{
    /// <summary>
    /// 程序的图片资源：原图片不在仓库中，都是空白占位图
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(32, 32);
        }

        public static Bitmap GetConditionIcon()
        {
            return Blank();
        }

        public static Bitmap GetDeleteImage()
        {
            return Blank();
        }

        public static Bitmap AlibabaIcon { get { return Blank(); } }
        public static Bitmap AlibabaLink { get { return Blank(); } }
        public static Bitmap Caramel_back { get { return Blank(); } }
        public static Bitmap ChooseFile { get { return Blank(); } }
        public static Bitmap Current { get { return Blank(); } }
        public static Bitmap DDGJ { get { return Blank(); } }
        public static Bitmap DDJBTool { get { return Blank(); } }
        public static Bitmap DefaultLogo { get { return Blank(); } }
        public static Bitmap EZG { get { return Blank(); } }
        public static Bitmap FourthGroupIcon { get { return Blank(); } }
        public static Bitmap FourthItem1Icon { get { return Blank(); } }
        public static Bitmap FourthItem2Icon { get { return Blank(); } }
        public static Bitmap FourthItem3Icon { get { return Blank(); } }
        public static Bitmap FourthItem4Icon { get { return Blank(); } }
        public static Bitmap FourthItem5Icon { get { return Blank(); } }
        public static Bitmap FourthItem6Icon { get { return Blank(); } }
        public static Bitmap HeaderBackground { get { return Blank(); } }
        public static Bitmap ImgDealTool { get { return Blank(); } }
        public static Bitmap ImgTool { get { return Blank(); } }
        public static Bitmap New { get { return Blank(); } }
        public static Bitmap Message { get { return Blank(); } }
        public static Bitmap NoticeTool { get { return Blank(); } }
        public static Bitmap PDDZhuli { get { return Blank(); } }
        public static Bitmap PinLink { get { return Blank(); } }
        public static Bitmap PlatformIcon { get { return Blank(); } }
        public static Bitmap PlatformItem10Icon { get { return Blank(); } }
        public static Bitmap PlatformItem11Icon { get { return Blank(); } }
        public static Bitmap PlatformItem12Icon { get { return Blank(); } }
        public static Bitmap PlatformItem13Icon { get { return Blank(); } }
        public static Bitmap PlatformItem14Icon { get { return Blank(); } }
        public static Bitmap PlatformItem15Icon { get { return Blank(); } }
        public static Bitmap PlatformItem3Icon { get { return Blank(); } }
        public static Bitmap PlatformItem4Icon { get { return Blank(); } }
        public static Bitmap PlatformItem5Icon { get { return Blank(); } }
        public static Bitmap PlatformItem6Icon { get { return Blank(); } }
        public static Bitmap PlatformItem7Icon { get { return Blank(); } }
        public static Bitmap PlatformItem8Icon { get { return Blank(); } }
        public static Bitmap PlatformItem9Icon { get { return Blank(); } }
        public static Bitmap ProductLink { get { return Blank(); } }
        public static Bitmap ProductTool { get { return Blank(); } }
        public static Bitmap SecondGroupIcon { get { return Blank(); } }
        public static Bitmap ServiceLink { get { return Blank(); } }
        public static Bitmap Settings { get { return Blank(); } }
        public static Bitmap SetupOnline { get { return Blank(); } }
        public static Bitmap ShopSet { get { return Blank(); } }
        public static Bitmap ShopTool { get { return Blank(); } }
        public static Bitmap TaobaoIcon { get { return Blank(); } }
        public static Bitmap ThirdGroupIcon { get { return Blank(); } }
        public static Bitmap TipIcon { get { return Blank(); } }
        public static Bitmap Upgrade { get { return Blank(); } }
        public static Bitmap YJXD { get { return Blank(); } }
        public static Bitmap button_help { get { return Blank(); } }
        public static Bitmap icon_question_36 { get { return Blank(); } }
        public static Bitmap down_up_16 { get { return Blank(); } }
        public static Bitmap iconWindowsQuestionLV { get { return Blank(); } }
        public static Bitmap letter16_16 { get { return Blank(); } }
        public static Bitmap main_course_icon1 { get { return Blank(); } }
        public static Bitmap main_course_icon2 { get { return Blank(); } }
        public static Bitmap main_course_icon3 { get { return Blank(); } }
        public static Bitmap ordergif { get { return Blank(); } }
        public static Bitmap run32_32 { get { return Blank(); } }
        public static Bitmap sale { get { return Blank(); } }
        public static Bitmap shopSet_16 { get { return Blank(); } }
        public static Bitmap tool_Default { get { return Blank(); } }
        public static Bitmap tool_default_img { get { return Blank(); } }
        public static Bitmap ztspNew { get { return Blank(); } }
        public static Bitmap 下载升级 { get { return Blank(); } }
        public static Bitmap 主菜单 { get { return Blank(); } }
        public static Bitmap 商品管理 { get { return Blank(); } }
        public static Bitmap 图片搬家 { get { return Blank(); } }
        public static Bitmap 日志 { get { return Blank(); } }
        public static Bitmap 订单管理 { get { return Blank(); } }
    }
}
