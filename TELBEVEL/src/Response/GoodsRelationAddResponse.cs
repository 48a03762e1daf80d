using Newtonsoft.Json;

namespace TELBEVEL.Response
{
	public class GoodsRelationAddResponse : PDDResponse
	{
		private goods_relation_add_response _goodsRelationAddResponse;

		/// <summary>
		/// Read from the goods_relation_set_response key, not one matching the property name.
		/// </summary>
		[JsonProperty("goods_relation_set_response")]
		public goods_relation_add_response goods_relation_add_response
		{
			get
			{
				return this._goodsRelationAddResponse;
			}
			set
			{
				this._goodsRelationAddResponse = value;
			}
		}
	}
}
