namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// Gives the logistics type text.
    /// </summary>
    public class LogisticsTypeGetter
    {
        public static string GetLogisticsType(int type)
        {
            switch (type)
            {
                case 0:
                    return "快递";
                case 1:
                    return "到店自提";
                default:
                    // Any unknown type is shown as express, the same as 0.
                    return "快递";
            }
        }
    }
}
