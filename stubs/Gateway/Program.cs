// Stand-in for the API gateway and its token service, so the programs run on this machine.
// Usage: Gateway <port> <data file>. Listens on 127.0.0.1 and prints one line per request.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    class Program
    {
        static Store store;

        /// <summary>
        /// Each issued access token, with the client it was issued to.
        /// </summary>
        static Dictionary<string, string> tokens = new Dictionary<string, string>();

        /// <summary>
        /// The recorder id that each client's marks carry.
        /// </summary>
        static Dictionary<string, Guid> recorders = new Dictionary<string, Guid>();

        static void Main(string[] args)
        {
            store = new Store(args[1]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                Answer(listener.GetContext());
            }
        }

        static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            string body = new StreamReader(request.InputStream).ReadToEnd();
            int status;
            JToken reply;
            try
            {
                (status, reply) = Route(request.HttpMethod, path, request.QueryString["$filter"], request.Headers, body);
            }
            catch (Exception ex)
            {
                (status, reply) = Error(400, "BadRequest", ex.Message);
            }
            int items = status >= 400 ? 0 : reply["value"] is JArray list ? list.Count : 1;
            Console.WriteLine(request.HttpMethod + " " + Uri.UnescapeDataString(request.Url.PathAndQuery) + " " + status + " " + items);

            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static (int, JToken) Route(string method, string path, string filter, NameValueCollection headers, string body)
        {
            string[] segments = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (method == "POST" && string.Join("/", segments).Equals("connect/token", StringComparison.OrdinalIgnoreCase))
            {
                return Token(HttpUtility.ParseQueryString(body));
            }
            string client = Client(headers);
            if (client == null)
            {
                return (401, new JObject { ["statusCode"] = 401, ["message"] = "Access denied due to missing or invalid bearer token or subscription key." });
            }

            // The first segment is the gateway's prefix for an API, such as sspr01.
            string route = string.Join("/", segments.Skip(1));
            Match records = Regex.Match(route, @"^(Attendance/V3|V2/Attendance)/AttendanceRecords(\(([0-9a-f-]{36})\))?$", RegexOptions.IgnoreCase);
            bool v2 = records.Groups[1].Value.StartsWith("V2", StringComparison.OrdinalIgnoreCase);
            if (method == "POST" && records.Success && !records.Groups[2].Success)
            {
                return (201, store.Post(v2, JObject.Parse(body), Recorder(client)));
            }
            if (method != "GET")
            {
                return Error(405, "MethodNotAllowed", method + " is not allowed on " + path);
            }
            if (records.Success && !records.Groups[2].Success)
            {
                return List(store.Marks(v2), filter);
            }
            if (records.Success)
            {
                JObject mark = store.Mark(v2, Guid.Parse(records.Groups[3].Value));
                return mark != null ? (200, mark) : Error(404, "NotFound", "No attendance record " + records.Groups[3].Value);
            }
            Match learners = Regex.Match(route, @"^Learner/V3/LearnerGroups\(ExternalID=([0-9a-f-]{36}),GroupType=[\w.]*'(\w+)'\)/LearnerIdentifiers$", RegexOptions.IgnoreCase);
            if (learners.Success)
            {
                return List(store.LearnersIn(Guid.Parse(learners.Groups[1].Value), learners.Groups[2].Value), filter);
            }
            switch (route.ToLowerInvariant())
            {
                case "learner/v3/learnergroups":
                    return List(store.Items("LearnerGroups"), filter);
                case "attendance/v3/statutoryattendancesessions":
                case "v2/attendance/statutoryattendancesessionattendancesessions":
                    return List(store.Items("Sessions"), filter);
                case "attendance/v3/attendancelookups":
                    return List(store.Items("Lookups"), filter);
                case "pastoralgroup/v3/pastoralgroupdefinitions":
                    return List(store.Items("PastoralGroupDefinitions"), filter);
                case "pastoralgroup/v3/pastoralgroupmemberships":
                    return List(store.Items("PastoralGroupMemberships"), filter);
            }
            return Error(404, "NotFound", "No resource at " + path);
        }

        /// <summary>
        /// OAuth2 client credentials: any non-empty client id and secret get a new random token.
        /// </summary>
        static (int, JToken) Token(NameValueCollection form)
        {
            if (form["grant_type"] != "client_credentials")
            {
                return (400, new JObject { ["error"] = "unsupported_grant_type" });
            }
            if (string.IsNullOrEmpty(form["client_id"]) || string.IsNullOrEmpty(form["client_secret"]))
            {
                return (400, new JObject { ["error"] = "invalid_client" });
            }
            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
            tokens[token] = form["client_id"];
            // The stub reports expires_in 3600, but it keeps each token in tokens for the life of
            // the process and never checks its age. A token here therefore never lapses, whereas
            // the real token service's tokens stop working after the reported lifetime.
            return (200, new JObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = 3600 });
        }

        /// <summary>
        /// The client whose token the request carries, or null when the token or subscription key
        /// is missing or the token was not issued here.
        /// </summary>
        static string Client(NameValueCollection headers)
        {
            string authorization = headers["Authorization"] ?? "";
            // Any non-empty subscription key passes, because only its presence is checked; the
            // real gateway rejects a key it did not issue.
            if (string.IsNullOrEmpty(headers["Ocp-Apim-Subscription-Key"]) || !authorization.StartsWith("Bearer "))
            {
                return null;
            }
            tokens.TryGetValue(authorization.Substring("Bearer ".Length), out string client);
            return client;
        }

        static Guid Recorder(string client)
        {
            if (!recorders.ContainsKey(client))
            {
                recorders[client] = Guid.NewGuid();
            }
            return recorders[client];
        }

        static (int, JToken) List(IEnumerable<JObject> items, string filter)
        {
            return (200, new JObject { ["value"] = new JArray(Filter.Apply(items, filter)) });
        }

        static (int, JToken) Error(int status, string code, string message)
        {
            return (status, new JObject { ["error"] = new JObject { ["code"] = code, ["message"] = message } });
        }
    }
}
