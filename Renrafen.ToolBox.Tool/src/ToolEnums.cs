namespace Renrafen.ToolBox.Tool
{
    public enum ToolBaseDataTypeEnum
    {
        None = 0,
        PrdSort = 1,
        AmazonBrowseNode = 2,
        ShipInfo = 3,
        BaseParams = 4,
        BrowseNode = 5,
        ShipCompanyAndRel = 6,
        UserSortMapping = 7,
        WaybillInfos = 8
    }

    //0基础属性 1销售属性
    public enum PropertyTypeEnum
    {
        BaseProperty = 0, 
        SellProperty = 1
    }

}
