namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 排序信息：字段名与排序方向
    /// </summary>
    public struct ReverserInfo
    {
        public enum Direction
        {
            Asc = 0,
            Desc
        }

        public string name;

        public Direction direction;
    }
}
