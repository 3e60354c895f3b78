using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PostitCommon
{
    public class ErrorCheck
    {
        /// <summary>
        /// True when the response holds data. An empty response, text that is not JSON, an OData
        /// "error" object or the gateway's statusCode/message object gives false, and the error
        /// goes to the log.
        /// </summary>
        public static bool test(string response)
        {
            if (string.IsNullOrWhiteSpace(response))
            {
                Log.WriteShort("Error: empty response");
                return false;
            }
            JToken json = null;
            try
            {
                json = JToken.Parse(response);
            }
            catch (JsonReaderException)
            {
            }
            if (json == null || json is JObject body && (body["error"] != null || body["statusCode"] != null))
            {
                Log.WriteShort("Error: " + response);
                return false;
            }
            return true;
        }
    }
}
