namespace ShopAuthorization
{
    internal static class ShopAuthorizer
    {
        private static ShopDao shopDao = null;
        private static ShopHelper shopHelper = null;
        private static object shopLock = new object();
        private static object counterLock = new object();
        private static bool refreshing = false;
        private static int pendingCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Renrafen.ToolBox.DbEntity.Sys_shop LoadShop(int e)
        {
            if (shopDao == null)
            {
                shopDao = Renrafen.ToolBox.Common.ObjectGetter.GetDao<ShopDao>();
            }
            Renrafen.ToolBox.DbEntity.Sys_shop o = shopDao.GetShopById(e);
            if ((object)o == null)
            {
                EditShop(o);
            }
            else if (o.OrderDeadLine <= System.DateTime.Now)
            {
                OnOrderDeadlinePassed(o);
            }
            return o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static AppCredential GetAuthInfo(int e)
        {
            AppCredential o = null;
            if (e > 0)
            {
                Renrafen.ToolBox.DbEntity.Sys_shop ae = null;
                object af;
                System.Threading.Monitor.Enter(af = shopLock);
                try
                {
                    ae = LoadShop(e);
                }
                finally
                {
                    System.Threading.Monitor.Exit(af);
                }
                if ((object)ae != null && ae.Sysid == 26)
                {
                    string ai = GetAccessToken(ae);
                    o = new AppCredential(Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.ServerUrl, TextDecoder.StringResolver.Resolve(2524), Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.GetAppSecret(), ai);
                }
            }
            return o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static AppCredential CreateAuthInfo(string e)
        {
            AppCredential og = new AppCredential(Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.ServerUrl, TextDecoder.StringResolver.Resolve(2524), Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.GetAppSecret(), e);
            return og;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static AppCredential GetFreshAuthInfo(int e, bool o)
        {
            AppCredential ae = null;
            if (e > 0)
            {
                Renrafen.ToolBox.DbEntity.Sys_shop af = LoadShop(e);
                if ((object)af != null && af.Sysid == 26)
                {
                    string ag = GetAccessToken(af, o);
                    ae = new AppCredential(Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.ServerUrl, TextDecoder.StringResolver.Resolve(2524), Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.GetAppSecret(), ag);
                }
            }
            return ae;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static AppCredential RefreshAuthInfo(int e)
        {
            Renrafen.ToolBox.DbEntity.Sys_shop o = null;
            object ae;
            System.Threading.Monitor.Enter(ae = shopLock);
            try
            {
                o = LoadShop(e);
                if ((object)o != null && o.Sysid == 26)
                {
                    string af = Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.ServiceHost + TextDecoder.StringResolver.Resolve(5408) + Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.GetSszgpassword() + TextDecoder.StringResolver.Resolve(5440) + o.Username;
                    string ag = HttpGet(af);
                    if (ag.StartsWith(TextDecoder.StringResolver.Resolve(5484)))
                    {
                        string ah = ag.Trim().Replace(TextDecoder.StringResolver.Resolve(5484), "");
                        Newtonsoft.Json.Linq.JObject ai = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(ah);
                        if ((object)ai != null && (object)ai[TextDecoder.StringResolver.Resolve(5506)] != null && (object)ai[TextDecoder.StringResolver.Resolve(5534)] != null && (object)ai[TextDecoder.StringResolver.Resolve(5558)] != null)
                        {
                            if (o.Appkey == Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(Renrafen.CommonUtil.DataConvert.ToString(ai[TextDecoder.StringResolver.Resolve(5506)])))
                            {
                                return GetFreshAuthInfo(e, true);
                            }
                            o.Appkey = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(Renrafen.CommonUtil.DataConvert.ToString(ai[TextDecoder.StringResolver.Resolve(5506)]));
                            o.Appsecret = Renrafen.CommonUtil.DataConvert.ToString(ai[TextDecoder.StringResolver.Resolve(5558)]);
                            o.R2_expires_in = Renrafen.CommonUtil.DataConvert.ToDateTime(Renrafen.CommonUtil.DataConvert.ToString(ai[TextDecoder.StringResolver.Resolve(5534)]));
                            shopDao.InsertOrUpdateShop(o);
                            return GetAuthInfo(e);
                        }
                    }
                }
                return null;
            }
            finally
            {
                System.Threading.Monitor.Exit(ae);
            }
        }

        private static string ConfiguredSetting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Renrafen.CommonUtil.AppConfig.GetConfig(TextDecoder.StringResolver.Resolve(2094), TextDecoder.StringResolver.Resolve(2116), TextDecoder.StringResolver.Resolve(2132));
            }
        }

        private static string DefaultSetting
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return TextDecoder.StringResolver.Resolve(5588);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetAccessToken(Renrafen.ToolBox.DbEntity.Sys_shop e)
        {
            return GetAccessToken(e, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetAccessToken(Renrafen.ToolBox.DbEntity.Sys_shop e, bool o)
        {
            string ae = null;
            ShopEditPresenter presenter;
            if ((object)e == null)
            {
                presenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<ShopEditPresenter>();
                if (((IShopEditor)presenter).EditShop(e))
                {
                    return e.Appkey;
                }
                return ae;
            }

            bool tokenValid = !string.IsNullOrEmpty(e.Appkey)
                && e.R2_expires_in != System.DateTime.MinValue
                && e.R2_expires_in > System.DateTime.Now.AddHours(1d)
                && !o;

            if (!tokenValid)
            {
                object locker;
                System.Threading.Monitor.Enter(locker = counterLock);
                try
                {
                    pendingCount++;
                }
                finally
                {
                    System.Threading.Monitor.Exit(locker);
                }

                System.Threading.Monitor.Enter(locker = shopLock);
                try
                {
                    if (!refreshing)
                    {
                        try
                        {
                            refreshing = true;
                            string clientId = TextDecoder.StringResolver.Resolve(2524);
                            string query = TextDecoder.StringResolver.Resolve(5610) + clientId
                                + TextDecoder.StringResolver.Resolve(5634) + Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(e.Appsecret)
                                + TextDecoder.StringResolver.Resolve(5704) + Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.GetSszgpassword();
                            string url = Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.TokenUrl + TextDecoder.StringResolver.Resolve(5786) + query;

                            int attempt = 0;
                            bool retry;
                            do
                            {
                                System.Net.WebResponse response = null;
                                System.IO.StreamReader reader = null;
                                try
                                {
                                    try
                                    {
                                        string body = string.Empty;
                                        for (int tries = 1; tries <= 3; tries++)
                                        {
                                            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                                            request.Method = TextDecoder.StringResolver.Resolve(5792);
                                            request.ContentType = TextDecoder.StringResolver.Resolve(5802);
                                            using (System.Net.WebResponse current = request.GetResponse())
                                            {
                                                response = current;
                                                reader = new System.IO.StreamReader(current.GetResponseStream(), System.Text.Encoding.GetEncoding(TextDecoder.StringResolver.Resolve(5838)));
                                                body = reader.ReadToEnd();
                                                body = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(body);
                                            }

                                            if (!string.IsNullOrEmpty(body) && body.IndexOf(TextDecoder.StringResolver.Resolve(5852)) < 0)
                                            {
                                                break;
                                            }
                                            System.Threading.Thread.Sleep(1000);
                                        }

                                        if (!string.IsNullOrEmpty(body))
                                        {
                                            if (ParseTokenResponse(body, ref e))
                                            {
                                                shopDao.InsertOrUpdateShop(e);
                                            }
                                            else
                                            {
                                                presenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<ShopEditPresenter>();
                                                ((IShopEditor)presenter).EditShop(e);
                                            }
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        Renrafen.CommonUtil.Log.WriteLog(ex);
                                    }
                                }
                                finally
                                {
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader.Dispose();
                                    }

                                    if (response != null)
                                    {
                                        response.Close();
                                    }
                                }

                                retry = response == null && ++attempt <= 3;
                            }
                            while (retry);
                        }
                        catch (System.Exception ex)
                        {
                            presenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<ShopEditPresenter>();
                            ((IShopEditor)presenter).EditShop(e);
                            Renrafen.CommonUtil.Log.WriteLog(TextDecoder.StringResolver.Resolve(5870));
                            Renrafen.CommonUtil.Log.WriteLog(ex);
                        }
                    }
                    else
                    {
                        e = shopDao.GetShopById(e.Id);
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(locker);
                }

                System.Threading.Monitor.Enter(locker = counterLock);
                try
                {
                    pendingCount--;
                }
                finally
                {
                    System.Threading.Monitor.Exit(locker);
                }
            }

            if (pendingCount == 0)
            {
                refreshing = false;
            }

            if (!string.IsNullOrEmpty(e.Appkey))
            {
                return e.Appkey;
            }

            return ae;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ParseTokenResponse(string e, ref Renrafen.ToolBox.DbEntity.Sys_shop ok)
        {
            bool af = true;
            Newtonsoft.Json.Linq.JObject ag = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(e);
            Newtonsoft.Json.Linq.JToken ah = ag[TextDecoder.StringResolver.Resolve(5894)];
            if ((object)ah != null)
            {
                Newtonsoft.Json.Linq.JValue ai = (Newtonsoft.Json.Linq.JValue)ag[TextDecoder.StringResolver.Resolve(5894)][TextDecoder.StringResolver.Resolve(5926)];
                if ((object)ai != null)
                {
                    Renrafen.CommonUtil.Log.WriteLog(Renrafen.CommonUtil.DataConvert.ToString(ai.Value));
                    af = false;
                }

            }

            if (af)
            {
                Newtonsoft.Json.Linq.JValue ai = (Newtonsoft.Json.Linq.JValue)ag[TextDecoder.StringResolver.Resolve(5948)];
                if ((object)ai != null)
                {
                    ok.Appkey = Renrafen.CommonUtil.DataConvert.ToString(ai.Value);
                }

                Newtonsoft.Json.Linq.JValue aj = (Newtonsoft.Json.Linq.JValue)ag[TextDecoder.StringResolver.Resolve(5976)];
                if ((object)aj != null)
                {
                    ok.R2_expires_in = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.AddSeconds(Renrafen.CommonUtil.DataConvert.ToDouble(Renrafen.CommonUtil.DataConvert.ToInt(aj.Value)));
                }

                Newtonsoft.Json.Linq.JValue ak = (Newtonsoft.Json.Linq.JValue)ag[TextDecoder.StringResolver.Resolve(6000)];
                if ((object)ak != null)
                {
                    ok.Appsecret = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(Renrafen.CommonUtil.DataConvert.ToString(ak.Value));
                }

                string al = Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.ServiceHost + TextDecoder.StringResolver.Resolve(5408) + Renrafen.ToolBox.Business.Service.Cache.PddAppInfo.GetSszgpassword() + TextDecoder.StringResolver.Resolve(6030) + ok.Username + TextDecoder.StringResolver.Resolve(6074) + ok.R2_expires_in + TextDecoder.StringResolver.Resolve(6102) + ok.Appsecret + TextDecoder.StringResolver.Resolve(6136) + Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(ok.Appkey) + TextDecoder.StringResolver.Resolve(6168) + ok.UserId;
                string am = HttpGet(al);
                if (am != TextDecoder.StringResolver.Resolve(3496))
                {
                    Renrafen.CommonUtil.Log.WriteLog(TextDecoder.StringResolver.Resolve(6186));
                }

            }
            return af;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OnOrderDeadlinePassed(Renrafen.ToolBox.DbEntity.Sys_shop e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool EditShop(Renrafen.ToolBox.DbEntity.Sys_shop e)
        {
            ShopEditPresenter o = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<ShopEditPresenter>();
            return ((IShopEditor)o).EditShop(e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string HttpGet(string e)
        {
            try
            {
                System.Net.HttpWebRequest o = CreateRequest(e, TextDecoder.StringResolver.Resolve(5792));
                o.ContentType = TextDecoder.StringResolver.Resolve(6200);
                o.Timeout = 15000;
                System.Net.HttpWebResponse ae = (System.Net.HttpWebResponse)o.GetResponse();
                string af = ae.CharacterSet;
                if (string.IsNullOrEmpty(af))
                {
                    af = TextDecoder.StringResolver.Resolve(6298);
                }

                System.Text.Encoding ag = System.Text.Encoding.GetEncoding(af);
                return ReadResponse(ae, ag);
            }
            catch (System.Exception ah)
            {
                Renrafen.CommonUtil.Log.WriteLog(ah);
                return "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.Net.HttpWebRequest CreateRequest(string e, string o)
        {
            System.Net.HttpWebRequest ae = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(e);
            ae.Method = o;
            ae.KeepAlive = true;
            ae.UserAgent = TextDecoder.StringResolver.Resolve(6312);
            ae.Timeout = 3000000;
            return ae;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string ReadResponse(System.Net.HttpWebResponse e, System.Text.Encoding o)
        {
            System.IO.Stream ae = null;
            System.IO.StreamReader af = null;
            try
            {
                ae = e.GetResponseStream();
                af = new System.IO.StreamReader(ae, o);
                return af.ReadToEnd();
            }
            finally
            {
                if (af != null)
                {
                    af.Close();
                    af.Dispose();
                }

                if (ae != null)
                {
                    ae.Close();
                    ae.Dispose();
                }

                if ((object)e != null)
                    e.Close();
            }
        }
    }
}
