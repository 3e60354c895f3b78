/*
 * Posts a form-encoded client-credentials request to the STS address on the caller's HttpClient
 * and keeps access_token from the reply. The address first passes through Gateway.Address, so
 * API_GATEWAY can redirect it. Nothing escapes the constructor, so callers must test Token before
 * they use it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace PostitCommon
{
    /// <summary>
    /// Signs in at the token service with an OAuth2 client-credentials request. Token holds the
    /// access token, or "" when sign-in failed for any reason; the reason goes to the console.
    /// </summary>
    public class BearerToken
    {
        public string Token = "";

        public BearerToken(AuthRequest arq, HttpClient httpClient)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Gateway.Address(arq.STS));
                request.Content = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "grant_type", "client_credentials" },
                    { "client_id", arq.Client_ID },
                    { "client_secret", arq.Secret },
                    { "scope", arq.Scopes },
                    { "organisation_id", arq.Organisation_ID }
                });
                // Send blocks until the reply arrives, and the using block disposes the response
                // once its body has been read.
                using (HttpResponseMessage response = httpClient.Send(request))
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    // The body is parsed only on a success status, so an HTML error page is
                    // printed rather than parsed. A JSON reply without access_token gives null
                    // here.
                    string token = response.IsSuccessStatusCode ? (string)JObject.Parse(body)["access_token"] : null;
                    if (string.IsNullOrEmpty(token))
                    {
                        Console.WriteLine("Sign-in failed: " + (int)response.StatusCode + " " + body);
                        return;
                    }
                    Token = token;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Sign-in failed: " + ex.Message);
            }
        }
    }
}
