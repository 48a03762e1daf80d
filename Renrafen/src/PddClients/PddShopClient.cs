using TELBEVEL;
using TELBEVEL.Request;
using TELBEVEL.Response;

namespace PddClients
{
    internal partial class PddShopClient : PDDClient
    {
        private int m_ApiVersion = 0;
        private string m_AccessToken;

        public int ApiVersion
        {
            get { return m_ApiVersion; }
            set { m_ApiVersion = value; }
        }

        public string AccessToken
        {
            get { return m_AccessToken; }
            set { m_AccessToken = value; }
        }

        internal PddShopClient(string serverUrl, string appKey, string sessionKey, string appSecret) : base(serverUrl, appKey, sessionKey, appSecret)
        {
            // The field starts at 0 and nothing runs before this check, so a new client always
            // begins with ApiVersion 2.
            if (ApiVersion <= 0)
            {
                ApiVersion = 2;
            }
        }

        internal PddShopClient(string serverUrl, string appKey, string sessionKey, string appSecret, string signMethod) : base(serverUrl, appKey, sessionKey, appSecret, signMethod)
        {
            // Same default of 2 as the other constructor, so both signing variants start on one
            // version.
            if (ApiVersion <= 0)
            {
                ApiVersion = 2;
            }
        }

        /// <summary>
        /// Every request goes through ExecuteInternal with a fixed second argument of 0.
        /// </summary>
        public T Execute<T>(IPDDRequest<T> request) where T : PDDResponse
        {
            return this.ExecuteInternal<T>(request, 0);
        }

    }
}
