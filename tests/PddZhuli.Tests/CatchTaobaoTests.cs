using CatchTaobaoSDK;
using CatchTaobaoSDK.Api60;
using Newtonsoft.Json;
using Xunit;

namespace PddZhuli.Tests
{
    public class CatchTaobaoTests
    {
        // the detail 6.0 reply as SSItemUtil hands it on: each sku's PropertiesName joins its propPath with the names of skuBase.props
        [Fact]
        public void SkuListNamesEachSkuFromTheSkuBaseProps()
        {
            string json = "{\"data\":{\"item\":{\"title\":\"T恤\",\"categoryId\":\"50000671\",\"taobaoPcDescUrl\":\"//market.m.taobao.com/app/detail-project/desc/index.html?id=1&sellerType=B\"},"
                + "\"skuBase\":{\"props\":[{\"pid\":\"1627207\",\"name\":\"颜色\",\"values\":[{\"vid\":\"28341\",\"name\":\"黑色\"},{\"vid\":\"28320\",\"name\":\"白色\"}]},"
                + "{\"pid\":\"20509\",\"name\":\"尺码\",\"values\":[{\"vid\":\"28314\",\"name\":\"S\"}]}],"
                + "\"skus\":[{\"skuId\":\"4001\",\"propPath\":\"1627207:28341;20509:28314\"},{\"skuId\":\"4002\",\"propPath\":\"1627207:28320;20509:28314\"}]}}}";
            ItemJsonEntity60 item = JsonConvert.DeserializeObject<ItemJsonEntity60>(json);
            string price = null;
            long num = -1;

            var skus = new Catch().GetMobilePromoPriceSkuList(json, false, item, ref price, ref num);

            Assert.Equal(2, skus.Count);
            Assert.Equal(4001, skus[0].SkuId);
            Assert.Equal("1627207:28341;20509:28314", skus[0].Properties);
            Assert.Equal("1627207:28341:颜色:黑色;20509:28314:尺码:S", skus[0].PropertiesName);
            Assert.Equal("1627207:28320:颜色:白色;20509:28314:尺码:S", skus[1].PropertiesName);
            Assert.Equal(0, num);
        }
    }
}
