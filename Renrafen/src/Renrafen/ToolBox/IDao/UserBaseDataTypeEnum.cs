namespace Renrafen.ToolBox.IDao
{
    public enum UserBaseDataTypeEnum
    {
        /// <summary>
        /// This value is explicitly numbered. Changing 2 changes what any stored or compared value
        /// means.
        /// </summary>
        ShopData = 2
    }
}
