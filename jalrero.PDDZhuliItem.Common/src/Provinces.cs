using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// Fixed lookup table of province names keyed by string codes; nothing here reads outside data.
    /// </summary>
    public static class Provinces
    {
        /// <summary>
        /// Builds a new list on every call, so callers may sort or edit it without affecting other
        /// callers. It holds 31 entries whose Value strings run from "2" to "32" without gaps, in
        /// list order; no entry has Value "1".
        /// </summary>
        public static IList<Bean> ProvinceList()
        {
            IList<Bean> lists = new List<Bean>();
            Bean bean = null;
            // Bean is a reference type here, since the variable starts as null. Each entry
            // therefore needs its own new Bean; setting fields on one reused instance would leave
            // every slot pointing at the same object holding the last values.
            bean=new Bean();
            // Values are strings, so lookups must compare text, not numbers.
            bean.Value="2";
            bean.Name="北京";
            lists.Add(bean);
            bean=new Bean();
            bean.Value="3";
            bean.Name="安徽";
            lists.Add(bean);
            bean=new Bean();
            bean.Value="4";
            bean.Name="福建";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="5";
            bean.Name="甘肃";
            lists.Add(bean);


            bean=new Bean();
            bean.Value="6";
            bean.Name="广东";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="7";
            bean.Name="广西";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="8";
            bean.Name="贵州";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="9";
            bean.Name="海南";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="10";
            bean.Name="河北";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="11";
            bean.Name="河南";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="12";
            bean.Name="黑龙江";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="13";
            bean.Name="湖北";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="14";
            bean.Name="湖南";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="15";
            bean.Name="吉林";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="16";
            bean.Name="江苏";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="17";
            bean.Name="江西";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="18";
            bean.Name="辽宁";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="19";
            bean.Name="内蒙古";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="20";
            bean.Name="宁夏";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="21";
            bean.Name="青海";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="22";
            bean.Name="山东";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="23";
            bean.Name="山西";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="24";
            bean.Name="陕西";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="25";
            bean.Name="上海";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="26";
            bean.Name="四川";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="27";
            bean.Name="天津";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="28";
            bean.Name="西藏";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="29";
            bean.Name="新疆";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="30";
            bean.Name="云南";
            lists.Add(bean);
            
            bean=new Bean();
            bean.Value="31";
            bean.Name="浙江";
            lists.Add(bean);

            bean=new Bean();
            bean.Value="32";
            bean.Name="重庆";
            lists.Add(bean);
            return lists;
        }
    }
}
