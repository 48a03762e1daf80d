namespace ShopItems
{
    /// <summary>
    /// 店铺商品列表：出售中、仓库中
    /// </summary>
    internal enum ItemListKind
    {
        None,
        OnSale,
        InWareHouse
    }
}
