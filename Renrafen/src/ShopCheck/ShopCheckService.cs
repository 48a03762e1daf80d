using System;
using System.Text;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox;
using Renrafen.CommonUtil;
using StringResources;
using ShopSaving;
using ShopViewServices;
using ShopStoreData;
using TaobaoAppSettings;

namespace ShopCheck
{
    class ShopCheckService : ShopSaverBase, ShopCheckables.IShopCheckable, IShopViewService, IServiceBase
    {
        public ShopCheckService(IShopStoreDao dao) : base(dao) { }

        /// <summary>
        /// 检查并修正淘宝账号信息
        /// </summary>
        public string CheckShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity shop)
        {
            string errMsg = ValidateShop(shop);
            if (false == string.IsNullOrEmpty(errMsg))
            {
                return errMsg;
            }
            return CheckShopInfo(shop);
        }

        /// <summary>
        /// 检查并修正淘宝账号信息
        /// </summary>
        private string CheckShopInfo(Renrafen.ToolBox.ViewEntity.ShopViewEntity shop)
        {
            string errMsg = string.Empty;

            //检查是否是单独子账号
            if(shop.Acount.IndexOf(StringTable.s3p17td4mM(8048))>=0)
            {
                errMsg = StringTable.s3p17td4mM(42992);
                shop.SetErrInfo(errMsg, StringTable.s3p17td4mM(836));
                return errMsg;
            }

            //先简单检查
            if (string.IsNullOrEmpty(shop.AuthCode))
            {
                errMsg = StringTable.s3p17td4mM(14586);
                shop.SetErrInfo(errMsg, StringTable.s3p17td4mM(3844));
                return errMsg;
            }

            //从淘宝同步检查并获取真实的账户名与判断账户类型
            errMsg = CheckSession(shop);

            object errObj = null;
            if (false == string.IsNullOrEmpty(errMsg) && string.IsNullOrEmpty(shop.GetError(ref errObj)))
            {
                //修正错误信息
                shop.SetErrInfo(errMsg, null);
            }
            return errMsg;
        }

        /// <summary>
        /// 良好检查shop授权信息的Session的合法性
        /// </summary>
        private string CheckSession(Renrafen.ToolBox.ViewEntity.ShopViewEntity shop)
        {
            string appKey = RuntimeSettings.PrimaryValue();
            string parmStr = StringTable.s3p17td4mM(17668);
            if (false == string.IsNullOrEmpty(shop.AppKey))
            {
                appKey = shop.AppKey;
            }
            if (appKey == RuntimeSettings.PrimaryValue())
            {
                parmStr = RuntimeSettings.SecondaryValue();
            }

            string historyKey = GetHistoryKey();
            string session = shop.AuthCode + historyKey;
            session = Renrafen.CommonUtil.Base16.Byte2HEX(Encoding.UTF8.GetBytes(session));

            var client = new TopApi.TopApiClient(StringTable.s3p17td4mM(17826), appKey, parmStr, historyKey, session);
            var request = new Top.Api.Request.UserSellerGetRequest();
                request.Fields = StringTable.s3p17td4mM(43044);
            Top.Api.Response.UserSellerGetResponse response = null;
            try
            {
                response = client.Execute(request, session);
            }
            catch (Exception err)
            {
                Renrafen.CommonUtil.Log.WriteLog(err);
                return err.Message;
            }
            
            if (null == response)
            {
                return StringTable.s3p17td4mM(43082);
            }
            else
            {
                string errMsg = null;

                string errCode = string.Empty;
                //解析错误信息
                if (response.IsError)
                {
                    errCode = response.ErrCode;
                    //检查是否为AuthCode不合法相关的错误
                    if (errCode == StringTable.s3p17td4mM(43102)
                        || errCode == StringTable.s3p17td4mM(43110)
                        || errCode == StringTable.s3p17td4mM(43118)
                        || errCode == StringTable.s3p17td4mM(43126))
                    {
                        errMsg = StringTable.s3p17td4mM(43136);
                        shop.SetErrInfo(errMsg, StringTable.s3p17td4mM(3844));
                    }
                    else
                    {
                        if (false == string.IsNullOrEmpty(response.SubErrMsg))
                        {
                            errMsg = response.SubErrMsg;
                        }
                        else
                        {
                            errMsg = response.ErrMsg;
                        }
                        shop.SetErrInfo(errMsg, StringTable.s3p17td4mM(3844));
                    }
                    
                }
                else
                {
                    //判断是否返回信息

                    if (null == response.User)
                    {
                        errMsg = StringTable.s3p17td4mM(43158);
                        shop.SetErrInfo(errMsg, StringTable.s3p17td4mM(836));
                    }
                    else
                    {
                        //检查昵称是否一致
                        if (shop.Acount != response.User.Nick
                             && shop.Acount.IndexOf(response.User.Nick + StringTable.s3p17td4mM(8048)) != 0)
                        {
                            errMsg = StringTable.s3p17td4mM(43204) + System.Environment.NewLine + StringTable.s3p17td4mM(43232);
                            shop.SetErrInfo(errMsg, StringTable.s3p17td4mM(3844));
                        }
                        else
                        {
                            //判断是否天猫
                            if (response.User.Type == StringTable.s3p17td4mM(15040))
                            {
                                //是天猫账户
                                shop.IsMall = true;
                            }
                            else
                            {
                                //是淘宝账户
                                shop.IsMall = false;
                            }
                        }

                    }
                }
                return errMsg;
            }
        }

        /// <summary>
        /// 良好检查shop授权信息的Session的合法性的历史记录Key
        /// </summary>
        private static string GetHistoryKey()
        {
            string prime = StringTable.s3p17td4mM(2384);
            string time = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.ToString(StringTable.s3p17td4mM(2420)) + StringTable.s3p17td4mM(2444);
            DateTime date = DateTime.Parse(time);
            TimeSpan span = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.Subtract(date);
            return prime + span.TotalMinutes;
        }
    }
}
