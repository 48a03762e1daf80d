using Newtonsoft.Json;using System;
namespace TELBEVEL.Response
{
   /// <summary>
   /// 获取显示值列表（分页）
   /// </summary> 
   public class mall_template_get_show_values_pageable
    {
       /// <summary>
       /// Paging values are held as strings, as in every response class here, so callers must parse
       /// them before doing arithmetic.
       /// </summary>
       [JsonProperty("page_number")]
       public string page_number { get; set; } 
      [JsonProperty("page_size")]
      public string page_size { get; set; } 
      [JsonProperty("offset")]
      public string offset { get; set; } 
    }
   /// <summary>
   /// 获取显示值历史及草稿（无需分页）
   /// </summary>
   public class mall_template_get_show_values
    {
   }
   /// <summary>
   /// 获取商品属性列表信息
   /// </summary>
   public class mall_template_get_goods_properties
    {
   }
}
