namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// Fun工具条类型
    /// </summary>
    public enum FunToolEnum
    {
        ORDERPRINT = 0,
        ALIBABAORDER = 1,
        PDDZHULIITEM = 2,
        PDDZSSP = 3,
        DDJB = 4,
        DDZTSP=5,
        PDDKSSH= 6,
        ProductManageForm = 7,
        ImgDealer = 8,
        ShopToolForm = 9,
        ImgToolForm = 10,
        Plat_TaoBao = 11,
        Plat_1688 = 12
    }
}
