using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// Row of table sp_Props. Each property reads and writes entityCus under a fixed column key, so
    /// a key string must match its column name exactly.
    /// </summary>
    public class Sp_Props : BaseEntity
    {
        private EntityCustom entityCus= null;

        #region 构造函数
        public Sp_Props()
        {
            // Each instance gets its own EntityCustom, bound to the table name given here.
            entityCus = new EntityCustom("sp_Props");
        }
        #endregion

        #region 公共方法
        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }
        #endregion

        #region 公共属性
        public int Id
		{
			// Getters always pass through DataConvert, so callers get a converted value rather
			// than the raw stored object.
			get { return DataConvert.ToInt(entityCus["id"]); }
			set { entityCus["id"] = value; }
		}
        public int ItemId
		{
			get { return DataConvert.ToInt(entityCus["item_id"]); }
			set { entityCus["item_id"] = value; }
		}
        public string Vid
		{
			get { return DataConvert.ToString(entityCus["vid"]); }
			set { entityCus["vid"] = value; }
		}
        public string Pid
		{
			get { return DataConvert.ToString(entityCus["pid"]); }
			set { entityCus["pid"] = value; }
		}
        public string PropName
		{
			get { return DataConvert.ToString(entityCus["prop_name"]); }
			set { entityCus["prop_name"] = value; }
		}
        public string PropVaule
		{
			get { return DataConvert.ToString(entityCus["prop_value"]); }
			set { entityCus["prop_value"] = value; }
		}
        #endregion

        #region 扩展方法
        public string GroupName
        {
            get { return DataConvert.ToString(entityCus["group_name"]); }
            set { entityCus["group_name"] = value; }
        }
        public string SkuImg
        {
            get { return DataConvert.ToString(entityCus["sku_img"]); }
            set { entityCus["sku_img"] = value; }
        }
        public string GroupId
        {
            get { return DataConvert.ToString(entityCus["group_id"]); }
            set { entityCus["group_id"] = value; }
        }
        public string SpecId
        {
            get { return DataConvert.ToString(entityCus["spec_id"]); }
            set { entityCus["spec_id"] = value; }
        }
        public string TemplatePid
        {
            get { return DataConvert.ToString(entityCus["template_pid"]); }
            set { entityCus["template_pid"] = value; }
        }
        #endregion
    }
}
