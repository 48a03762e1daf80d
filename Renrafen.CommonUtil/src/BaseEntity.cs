namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据实体的基类：实体的值都存放在 EntityCustom 中
    /// </summary>
    public abstract class BaseEntity
    {
        public abstract EntityCustom EntityCustom { get; }
    }
}
