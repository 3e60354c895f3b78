/*
 * Gets a bearer token through shared call settings and, only if one comes back, runs a fixed
 * series of authenticated GET requests against attendance and pastoral-group endpoints. Each
 * request goes through DoCall, and its JSON body is deserialized into an OData response wrapper. A
 * failed parse logs the raw body and the run moves on to the next request. The attendance lookups
 * are split by type and their raw body saved to a file. The first matching group definition's ID
 * is carried into the final membership query.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using SIMS8V3Models;
using Newtonsoft.Json;

namespace DemoCode
{
    class Program
    {
        /// <summary>
        /// Shared credential state: Main must call SetCredentialsPostV2Upgrade on it before DoTest
        /// reads bearerToken and arq.
        /// </summary>
        public static NorvotorCore.CallInfo callInfo = new NorvotorCore.CallInfo();
        /// <summary>
        /// One client is reused by every request in the run.
        /// </summary>
        public static HttpClient httpClient = new HttpClient();

        public static Dictionary<Guid, string> AttCodeLookup = new Dictionary<Guid, string>();

        static void Main(string[] args)
        {
            callInfo.SetCredentialsPostV2Upgrade(httpClient);
            // An empty token means no credentials were obtained, so no requests are made.
            if (callInfo.bearerToken.Token != "")
            {
                DoTest();
            }

        }

        public static string DoCall(string URL, String BearerToken, HttpClient _httpClient, String SubscriptionKey)
        {
            // Stays empty when the call throws, so every later deserialize step receives an empty
            // string and falls into its own catch; the exception itself is logged here.
            string result = "";
            try
            {
                PostitCommon.Call thisCall = new PostitCommon.Call(URL);
                result = thisCall.Execute(BearerToken, _httpClient, SubscriptionKey);
            }
            catch (Exception ex)
            {
                PostitCommon.Log.Write("Error: " + ex.Message);
            }
            return result;
        }


        public static void DoTest()
        {
            // Set before the first DoCall so that its error logging goes to the configured file.
            PostitCommon.Log.LogFile = NorvotorCore.CallInfo.LogFile;

            String URL = "https://apim.example/ssli01/Attendance/v3/AttendanceLookups";
            String Result = DoCall(URL, Program.callInfo.bearerToken.Token, httpClient, Program.callInfo.arq.OCP_APIM_Key);
            List<TAttendanceLookups> AttLookUps = new List<TAttendanceLookups>();
            List<TAttendanceLookups> StatutoryAttLookUps = new List<TAttendanceLookups>();
            try
            {
                var Response = JsonConvert.DeserializeObject<ODataResponse<TAttendanceLookups>>(Result);
                // Each lookup is checked against both types; one matching neither goes into no
                // list.
                foreach (var AttLookUp in Response.Value)
                {
                    if (AttLookUp.LookupType == "AttendanceCode")
                        AttLookUps.Add(AttLookUp);
                    if (AttLookUp.LookupType == "StatutoryAttendanceCode")
                        StatutoryAttLookUps.Add(AttLookUp);
                }
            }
            catch
            {
                PostitCommon.Log.Write("Error: " + Result);
            }

            // Runs whether or not the parse succeeded, so an empty or error body is saved as it
            // came.
            NorvotorCore.Dump.File(Result, Path.Combine(NorvotorCore.CallInfo.Folder, "AttLookups.json"), "Save attendance Lookups");

            // This time the server filters by lookup type instead of the client-side split above.
            URL = "https://apim.example/ssli01/Attendance/v3/AttendanceLookups?$filter=LookupType eq 'AttendanceCode'";
            Result = DoCall(URL, Program.callInfo.bearerToken.Token, httpClient, Program.callInfo.arq.OCP_APIM_Key);
            List<TAttendance_Code> AttCodes = new List<TAttendance_Code>();
            try
            {
                var Response = JsonConvert.DeserializeObject<ODataResponse<TAttendance_Code>>(Result);
                AttCodes = Response.Value;
            }
            catch
            {
                PostitCommon.Log.Write("Error: " + Result);
            }


            URL = "https://apim.example/ssli01//PastoralGroup/V3/PastoralGroupDefinitions?$filter=PastoralGroupType eq 'SchoolNCYear'";
            Result = DoCall(URL, Program.callInfo.bearerToken.Token, httpClient, Program.callInfo.arq.OCP_APIM_Key);
            // Stays Guid.Empty when no definitions come back or parsing fails, and is still placed
            // into the membership filter below.
            Guid PGID = Guid.Empty;
            try
            {
                var Response = JsonConvert.DeserializeObject<ODataResponse<TPastoralGroupDefinition>>(Result);
                // Only the first definition is used; if three come back, the first one's
                // ExternalID is taken.
                if (Response.Value.Count != 0)
                    PGID = Response.Value[0].ExternalID;
            }
            catch (Exception ex)
            {
                PostitCommon.Log.Write("Error: " + Result);
            }

            URL = "https://apim.example/ssli01/Attendance/V3/AttendanceRecords?$filter=AttendableEventStart eq 2014-02-13T13:00:00Z";
            Result = DoCall(URL, Program.callInfo.bearerToken.Token, httpClient, Program.callInfo.arq.OCP_APIM_Key);
            try
            {
                var Response = JsonConvert.DeserializeObject<ODataResponse<TAttendanceRecord>>(Result);

            }
            catch (Exception ex)
            {
                PostitCommon.Log.Write("Error: " + Result);
            }

            // The GUID is appended unquoted in its default hyphenated form.
            URL = "https://apim.example/ssli01//PastoralGroup/V3/PastoralGroupMemberships?$filter=PastoralGroup/ExternalID eq " + PGID.ToString();
            Result = DoCall(URL, Program.callInfo.bearerToken.Token, httpClient, Program.callInfo.arq.OCP_APIM_Key);
            try
            {
                var Response = JsonConvert.DeserializeObject<ODataResponse<TPastoralGroupMembers>>(Result);

            }
            catch (Exception ex)
            {
                PostitCommon.Log.Write("Error: " + Result);
            }

        }



    }
}
