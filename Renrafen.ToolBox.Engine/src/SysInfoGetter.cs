namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 平台名称
    /// </summary>
    public static class SysInfoGetter
    {
        public static string GetSysName(int sysId)
        {
            switch (sysId)
            {
                case 1: return "淘宝";
                case 2: return "拍拍";
                case 5: return "亚马逊";
                case 7: return "阿里巴巴";
                case 9: return "京东";
                case 10: return "一号店";
                case 12: return "苏宁";
                case 13: return "当当";
                case 18: return "微店";
                case 19: return "唯品会";
                case 20: return "蘑菇街";
                default: return sysId.ToString();
            }
        }
    }

    /// <summary>
    /// 内容类型名称
    /// </summary>
    public static class ContentTypeGetter
    {
        public static string GetContentNameByEnum(int contentType)
        {
            return "内容类型" + contentType;
        }
    }
}
