using Newtonsoft.Json;
 
namespace TELBEVEL
{
    public class UploadSpecResponse
    {
        #region Properties
		
		/// <summary>
		/// The JSON key here is "success", not "result".
		/// </summary>
		private string sresult; 
		[JsonProperty("success")]		
		public string result
		{
			get{return sresult;} 
			set{sresult = value;}
		}
		/// <summary>
		/// The JSON key "result" fills spec_id; the attribute sets the key, so renaming the
		/// property does not change it.
		/// </summary>
		private string sspec_id; 
		[JsonProperty("result")]		
		public string spec_id
		{
			get{return sspec_id;} 
			set{sspec_id = value;}
		}
		private string serror_code; 
		[JsonProperty("error_code")]		
		public string error_code
		{
			get{return serror_code;} 
			set{serror_code = value;}
		}
		private string serror_msg; 
		[JsonProperty("error_msg")]		
		public string error_msg
		{
			get{return serror_msg;} 
			set{serror_msg = value;}
		}
		private string body;
        public string Body
        {
            get { return body; }
            set { body = value; }
        }
        #endregion
    }
}
