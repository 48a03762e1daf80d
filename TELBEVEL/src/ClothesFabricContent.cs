using Newtonsoft.Json;





 

namespace TELBEVEL

{
    /// <summary>
    /// One "data" array element; the attribute strings, not property names, must match the JSON
    /// keys.
    /// </summary>
    public class ClothesFabricContent

    {

        private string codeValue;

        private string descValue;

 

        [JsonProperty("code")]

        public string code

        {

            get { return codeValue; }

            set { codeValue = value; }

        }

        [JsonProperty("desc")]

        public string desc

        {

            get { return descValue; }

            set { descValue = value; }

        }

    }

}
