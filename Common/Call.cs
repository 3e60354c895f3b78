using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace PostitCommon
{
    /// <summary>
    /// One request to the API gateway. The response body comes back as text whatever the status
    /// code, so that an error body reaches ErrorCheck; a failed connection throws.
    /// </summary>
    public class Call
    {
        private string URL;

        public Call(string URL)
        {
            this.URL = URL;
        }

        public string Execute(string BearerToken, HttpClient httpClient, string SubscriptionKey)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, Gateway.Address(URL)), BearerToken, httpClient, SubscriptionKey);
        }

        public string Post(string BearerToken, HttpClient httpClient, string SubscriptionKey, string Body)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Gateway.Address(URL));
            request.Content = new StringContent(Body, Encoding.UTF8, "application/json");
            return Send(request, BearerToken, httpClient, SubscriptionKey);
        }

        private static string Send(HttpRequestMessage request, string BearerToken, HttpClient httpClient, string SubscriptionKey)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", BearerToken);
            request.Headers.Add("Ocp-Apim-Subscription-Key", SubscriptionKey);
            using (HttpResponseMessage response = httpClient.Send(request))
            {
                return response.Content.ReadAsStringAsync().Result;
            }
        }
    }
}
