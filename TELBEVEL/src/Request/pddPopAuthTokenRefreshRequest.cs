using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 刷新access_token（pdd.pop.auth.token.refresh）
    /// </summary>
    public class pddPopAuthTokenRefreshRequest : PDDRequest<pddPopAuthTokenRefreshResponse>
    {
        public string refresh_token { get; set; }

        public override string GetApiName()
        {
            return "pdd.pop.auth.token.refresh";
        }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("refresh_token", refresh_token);
        }
    }
}
