namespace TELBEVEL
{
    using System.Runtime.CompilerServices;
    using Newtonsoft.Json;

    /// <summary>
    /// Keys missing from the JSON leave the defaults: success false, error_code 0, and errorMsg and
    /// result null.
    /// </summary>
    public class GetShopGoodsResponse
    {
        private string _body;
        private bool _success;
        private int _error_code;
        private string _errorMsg;
        private Result_GetShopGoods _result;

        /// <summary>
        /// Has no JsonProperty, so Json.NET still reads and writes it under its own name, and
        /// renaming the property changes that key.
        /// </summary>
        public string Body
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._body; }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._body = value; }
        }

        [JsonProperty("success")]
        public bool success
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._success; }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._success = value; }
        }

        [JsonProperty("error_code")]
        public int error_code 
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._error_code; }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._error_code = value; }
        }

        /// <summary>
        /// The key styles differ ("errorMsg" against "error_code"). Each attribute string must keep
        /// the payload's spelling, but the C# names can change freely.
        /// </summary>
        [JsonProperty("errorMsg")]
        public string errorMsg 
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._errorMsg; }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._errorMsg = value; }
        }

        [JsonProperty("result")]
        public Result_GetShopGoods result 
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._result; }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._result = value; }
        }
    }
}
