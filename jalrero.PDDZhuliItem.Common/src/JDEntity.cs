namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// No access modifier, so both classes are internal to this assembly.
    /// </summary>
    class JDEntity
    {
        public string date { get; set; }
        public string content { get; set; }
    }
    class JdSellInfo
    {
        public long SkuId { get; set; }
        public string Color { get; set; }
        public string Size { get; set; }

        public string ImgStr { get; set; }
        /// <summary>
        /// Decimal keeps base-10 amounts exact, without binary floating-point rounding.
        /// </summary>
        public decimal Price { get; set; }
        public int Num { get; set; }
    }
}
