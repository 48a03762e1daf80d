using System;
using StringTable = StringResources.StringTable;

namespace ShopSessions
{
    static class ShopSessionHelper
    {
        private static ShopStoreData.IShopStoreDao shopDao; 

        private static Renrafen.ToolBox.DbEntity.Sys_shop GetShop(int shopId)
        {
            if (shopDao == null)
            {
                shopDao = Renrafen.ToolBox.Common.ObjectGetter.GetDao<ShopStoreData.IShopStoreDao>();
            }
            return shopDao.GetShopById(shopId);
        }

        public static VdianClient.VdianApiClient GetAuthorizedShop(int shopId)
        {
            return BuildShopCredential(shopId,false);
        }

        public static VdianClient.VdianApiClient BuildShopCredential(int shopId,bool UpdatetopSessionkey)
        {
            VdianClient.VdianApiClient info = null;
            if (shopId > 0)
            {            
                Renrafen.ToolBox.DbEntity.Sys_shop shop = GetShop(shopId);
                if (shop != null && shop.Sysid == 18)
                {
                    string remark = BuildTimeRemark();
                    string accessToken = RefreshAccessToken(shop, UpdatetopSessionkey);
                    info = new VdianClient.VdianApiClient(StringTable.s3p17td4mM(2174), AppConfig.GlobalSettings.GetProductName(), AppConfig.GlobalSettings.GetVdianAppSecret(), remark, accessToken);
                }              
            }
            return info;
        }

        public static VdianClient.VdianApiClient BuildNamedShopCredential(int shopId, string accessToken)
        {
            VdianClient.VdianApiClient info = null;
            if (shopId > 0)
            {
                Renrafen.ToolBox.DbEntity.Sys_shop shop = GetShop(shopId);
                if (shop != null && shop.Sysid == 18)
                {
                    string remark = BuildTimeRemark();
                    string topSessionKey = GetAccessToken(shop);
                    info = new VdianClient.VdianApiClient(accessToken, AppConfig.GlobalSettings.GetProductName(), AppConfig.GlobalSettings.GetVdianAppSecret(), remark, topSessionKey);
                }
            }
            return info;
        }

        private static string GetAccessToken(Renrafen.ToolBox.DbEntity.Sys_shop shop)
        {
            return RefreshAccessToken(shop, false);
        }

        private static string RefreshAccessToken(Renrafen.ToolBox.DbEntity.Sys_shop pddShop, bool updateAccess)
        {
            string currentCookie = null;
            ShopEditPresenter.IShopEditPresenter ShopController;
            bool ret;            
            if (pddShop == null)
            {
                ShopController = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<ShopEditPresenter.IShopEditPresenter>();
                ret = ShopController.EditShop(pddShop);
                return currentCookie;
            }
            if (!(!string.IsNullOrEmpty(pddShop.Authcode) && pddShop.R2_expires_in != DateTime.MinValue && pddShop.R2_expires_in > DateTime.Now.AddHours(18) && !updateAccess))
            {
                try
                {
                    string appKey = AppConfig.GlobalSettings.GetProductName();
                    string appSecret = AppConfig.GlobalSettings.GetVdianAppSecret();
                    string apiUrl = StringTable.s3p17td4mM(52154);
                    apiUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(apiUrl, StringTable.s3p17td4mM(1592), appKey);
                    apiUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(apiUrl, StringTable.s3p17td4mM(2144), pddShop.Remark);
                    apiUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(apiUrl, StringTable.s3p17td4mM(1636), StringTable.s3p17td4mM(2144));
                    int tryCount = 0;
                    System.Net.HttpWebRequest httpWeb = null;
                    System.Net.WebResponse result = null;
                    System.IO.Stream stream = null;
                    System.IO.StreamReader streamReader = null;
                    do
                    {
                        httpWeb = null;
                        result = null;
                        stream = null;
                        streamReader = null;
                        try
                        {
                            string resultStr = string.Empty;
                            for (int i = 1; i <= 3; i++)
                            {
                                byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(apiUrl.Replace(StringTable.s3p17td4mM(52242), ""));
                                httpWeb = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(StringTable.s3p17td4mM(52332));
                                httpWeb.Method = StringTable.s3p17td4mM(1876);
                                httpWeb.ContentType = StringTable.s3p17td4mM(1888);
                                httpWeb.ContentLength = byteArray.Length;
                                using (System.IO.Stream sw = httpWeb.GetRequestStream())
                                {
                                    sw.Write(byteArray, 0, byteArray.Length);
                                }
                                using (System.Net.WebResponse wr = httpWeb.GetResponse())
                                {
                                    result = wr;
                                    streamReader = new System.IO.StreamReader(wr.GetResponseStream(), System.Text.Encoding.GetEncoding(StringTable.s3p17td4mM(1958)));
                                    resultStr = streamReader.ReadToEnd();
                                }
                                if (!string.IsNullOrEmpty(resultStr) && resultStr.IndexOf(StringTable.s3p17td4mM(1972)) < 0)
                                {
                                    break;
                                }
                                System.Threading.Thread.Sleep(1000);
                            }
                            if (!string.IsNullOrEmpty(resultStr))
                            {
                                bool ret1 = ParseTokenResult(resultStr, ref pddShop);
                                if (ret1)
                                {
                                    shopDao.InsertOrUpdateShop(pddShop);
                                }
                                else
                                {
                                    ShopController = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<ShopEditPresenter.IShopEditPresenter>();
                                    ret = ShopController.EditShop(pddShop);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Renrafen.CommonUtil.Log.WriteLog(ex);
                        }
                        finally
                        {
                            if (streamReader != null)
                            {
                                streamReader.Close();
                                streamReader.Dispose();
                            }
                            if (stream != null)
                            {
                                stream.Close();
                                stream.Dispose();
                            }
                            if (result != null)
                            {
                                result.Close();
                            }
                        }
                    } while (result == null && ++tryCount <= 3);
                }
                catch (Exception ex)
                {
                    ShopController = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<ShopEditPresenter.IShopEditPresenter>();
                    ret = ShopController.EditShop(pddShop);
                    Renrafen.CommonUtil.Log.WriteLog(StringTable.s3p17td4mM(52422));
                    Renrafen.CommonUtil.Log.WriteLog(ex);
                }
            }
            if (!string.IsNullOrEmpty(pddShop.Authcode))
            {
                return Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(pddShop.Authcode);
            }
            return currentCookie;
        }

        private static bool ParseTokenResult(string resultStr, ref Renrafen.ToolBox.DbEntity.Sys_shop pddShop)
        {
            bool ret = true;
            Newtonsoft.Json.Linq.JObject jo = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(resultStr);
            Newtonsoft.Json.Linq.JValue error_Code = (Newtonsoft.Json.Linq.JValue)jo[StringTable.s3p17td4mM(1990)][StringTable.s3p17td4mM(2006)];
            if (error_Code != null && Renrafen.CommonUtil.DataConvert.ToInt(error_Code.Value) > 0)
            {
                ret = false;
            }
            if (ret)
            {
                Newtonsoft.Json.Linq.JValue access_token = (Newtonsoft.Json.Linq.JValue)jo[StringTable.s3p17td4mM(2062)][StringTable.s3p17td4mM(2078)];
                if (access_token != null)
                {
                    pddShop.Authcode = Renrafen.CommonUtil.DataConvert.ToString(access_token.Value);
                    if (!string.IsNullOrEmpty(pddShop.Authcode))
                    {
                        pddShop.Authcode = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(pddShop.Authcode);
                    }
                }
                Newtonsoft.Json.Linq.JValue expire_time = (Newtonsoft.Json.Linq.JValue)jo[StringTable.s3p17td4mM(2062)][StringTable.s3p17td4mM(2122)];
                if (expire_time != null)
                {
                    pddShop.R2_expires_in = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.AddSeconds(Renrafen.CommonUtil.DataConvert.ToDouble(Renrafen.CommonUtil.DataConvert.ToInt(expire_time.Value)));
                }
                Newtonsoft.Json.Linq.JValue shop_remarks = (Newtonsoft.Json.Linq.JValue)jo[StringTable.s3p17td4mM(2062)][StringTable.s3p17td4mM(2144)];
                if (shop_remarks != null)
                {
                    pddShop.Remark = Renrafen.CommonUtil.DataConvert.ToString(shop_remarks.Value);
                }
            }
            return ret;
        }

        private static string BuildTimeRemark()
        {
            string random = StringTable.s3p17td4mM(2384);
            string para = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.ToString(StringTable.s3p17td4mM(2420)) + StringTable.s3p17td4mM(2444);
            DateTime publictime = DateTime.Parse(para);
            TimeSpan dtnow = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.Subtract(publictime);
            return random + dtnow.TotalMinutes;
        }
    }
}
