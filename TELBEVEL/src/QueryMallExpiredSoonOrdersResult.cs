using Newtonsoft.Json;





 

namespace TELBEVEL

{
    public class QueryMallExpiredSoonOrdersResult

    {

        private string groupNumber;

 

        /// <summary>
        /// Read from the inner "result" object nested in the outer one.
        /// </summary>
        [JsonProperty("group_number")]

        public string group_number

        {

            get { return this.groupNumber; }

            set { this.groupNumber = value; }

        }

    }

}
