namespace Renrafen.ToolBox.Tool
{
    public enum ToolBaseDataTypeEnum
    {
        None = 0,
        PrdSort = 1,
        AmazonBrowseNode = 2,
        ShipInfo = 3
    }

    //0基础属性 1销售属性
    public enum PropertyTypeEnum
    {
        BaseProperty = 0, 
        SellProperty = 1
    }

}
