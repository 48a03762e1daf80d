using System;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// A start time plus a length. The unit of the length isn't set here.
    /// </summary>
    public class PDDOrderEntity
    {
        public DateTime StartTime { get; set; }

        public long TimeLength { get; set; }
    }
}
