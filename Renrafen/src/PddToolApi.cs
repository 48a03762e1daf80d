using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Tool.SysAPI;

/// <summary>
/// Bundles the item and SSFX APIs; either can be swapped after construction through its property.
/// </summary>
internal class PddToolApi : IAPIPDD
{
    IAPIPDDItem item;
    IAPISSFX ssfx;

    public PddToolApi(IAPIPDDItem item, IAPISSFX ssfx)
    {
        this.item = item;
        this.ssfx = ssfx;
    }


    public IAPIPDDItem Item
    {
        get
        {
            return item;
        }
        set
        {
            item = value;
        }
    }

    public IAPISSFX SSFX
    {
        get
        {
            return ssfx;
        }
        set
        {
            ssfx = value;
        }
    }
}
