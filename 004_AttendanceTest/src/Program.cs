/*
 * Runs an end-to-end check of the attendance API. Main sets up credentials and a bearer token, and
 * DoTest runs only when that token is non-empty. DoTest then chains calls, each feeding the next:
 * it finds a primary class by short name, takes its first learner, takes the first statutory
 * session in a fixed window and picks the present and absent codes. It saves the existing marks to
 * a file, then posts a present and an absent mark and reads each back to compare the code. The
 * static stopwatch, HttpClient and code dictionary are shared across these steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Linq;
using System.Diagnostics;

using Newtonsoft.Json;
using SIMS8Sample;

using PostitCommon;
using System.Threading;

namespace AttendanceTest
{
    class Program
    {
        /// <summary>
        /// Shared by AnnounceCallStart and AnnounceCallEnd, so only one call can be timed at a
        /// time; a second start restarts the count.
        /// </summary>
        static Stopwatch watch = new Stopwatch();
        /// <summary>
        /// Carries the auth request and token for one run; Folder and LogFile are static, so they
        /// are shared by every instance.
        /// </summary>
        public class CallInfo
        {
            public const string v3APIs = "https://sepr00apm01.azure-api.net/sspr01/";
            public AuthRequest arq = new AuthRequest();
            public BearerToken bearerToken = null;

            public static string Folder = @"c:\temp\SIMSTestv3";
            public static string LogFile = @"c:\temp\SIMS8Test.log";

            /// <summary>
            /// Must run before DoTest: it switches the output folder, rebuilds the auth request,
            /// and creates the token from it only after every field is set.
            /// </summary>
            public void SetCredentialsPostV2Upgrade()
            {

                Folder = @"c:\temp\SIMSTestPost";

                arq = new AuthRequest();
                bearerToken = null;
                arq.Scopes = "partnerserverapplication partner";
                arq.STS = "https://sts.sims.co.uk/connect/token";

                // Client, organisation and secret are assigned again below, and the later values
                // are the ones the token uses.
                arq.Client_ID = "YOUR_CLIENT_ID";
                arq.Organisation_ID = "YOUR_ORGANISATION_ID";
                arq.Secret = "YOUR_CLIENT_SECRET";
                arq.OCP_APIM_Key = "YOUR_APIM_SUBSCRIPTION_KEY";

                // new system DEV 
                arq.Client_ID = "YOUR_CLIENT_ID";
                arq.Organisation_ID = "YOUR_ORGANISATION_ID";
                arq.Secret = "YOUR_CLIENT_SECRET";


                // Builds the token with the shared HttpClient; Main checks its Token before any
                // test call.
                bearerToken = new BearerToken(arq, Program.httpClient);
            }

        }

        /// <summary>
        /// One HttpClient serves the token request and every call in the run.
        /// </summary>
        public static HttpClient httpClient = new HttpClient();
        static void Main(string[] args)
        {

            CallInfo callInfo = new CallInfo();

            callInfo.SetCredentialsPostV2Upgrade();

            // Skips the whole test when the token came back empty.
            if (callInfo.bearerToken.Token != "")
            {
                DoTest(callInfo);
            }
        }

        private static void DoTest(CallInfo callInfo)
        {
            // The log file is set first so that the header and every later line go to it.
            Log.LogFile = CallInfo.LogFile;
            Log.WriteShort("----------------------------------------");
            Log.WriteShort("Testing V2 Attendance APIs");
            Log.WriteShort("Test on: " + DateTime.Now.ToString());
            Log.WriteShort("");
            Log.WriteShort("----------------------------------------");
            Log.WriteShort("Org: " + callInfo.arq.Organisation_ID);
            Log.WriteShort("Client: " + callInfo.arq.Client_ID);
            Log.WriteShort("Output folder: " + CallInfo.Folder);

            Log.WriteShort("----------------------------------------");


            // Matched against the ShortName of groups whose GroupType is PrimaryClass; the first
            // match is used.
            string groupShortName = "ELM";

            Guid groupGuid = Guid.Empty;
            AnnounceCallStart("Get LearnerGroups", "https://sepr00apm01.azure-api.net/sspr01/Learner/V3/LearnerGroups");

            Call c = new Call("https://sepr00apm01.azure-api.net/sspr01/Learner/V3/LearnerGroups");
            string response = c.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);
            // Each step deserializes only when ErrorCheck.test accepts the response. Otherwise the
            // value it would set keeps its initial value, and for the group, learner, session and
            // codes a later check turns that into an exception.
            if (ErrorCheck.test(response))
            {
                ODataResponse<LearnerGroup> groups = JsonConvert.DeserializeObject<ODataResponse<LearnerGroup>>(response);
                AnnounceCallEnd("Get LearnerGroups", groups.Value.Count);
                foreach (LearnerGroup l in groups.Value)
                {
                    if (l.GroupType == "PrimaryClass" && l.ShortName == groupShortName)
                    {
                        groupGuid = l.ExternalID;
                        break;
                    }
                }
            }
            // Stops the run when the call failed or no class matched, since every later step
            // depends on it.
            if (groupGuid == Guid.Empty)
            {
                throw new Exception("Couldn't get a Primary Class");
            }

            AnnounceCallStart("Get Learners in " + groupShortName, "https://sepr00apm01.azure-api.net/sspr01/Learner/V3/LearnerGroups(ExternalID=" + groupGuid.ToString() + ",GroupType=SIMS.GroupTypeEnum'PrimaryClass')/LearnerIdentifiers");

            // Addresses the chosen group through an OData key made of its ExternalID and the
            // PrimaryClass group type, then lists its learners.
            c = new Call("https://sepr00apm01.azure-api.net/sspr01/Learner/V3/LearnerGroups(ExternalID=" + groupGuid.ToString() + ",GroupType=SIMS.GroupTypeEnum'PrimaryClass')/LearnerIdentifiers");

            LearnerIdentifier LearnerChosen = null;
            response = c.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);
            if (ErrorCheck.test(response))
            {
                ODataResponse<LearnerIdentifier> learners = JsonConvert.DeserializeObject<ODataResponse<LearnerIdentifier>>(response);
                AnnounceCallEnd("Get Learners in " + groupShortName, learners.Value.Count);

                if (learners.Value.Count > 0)
                {
                    // Only the first learner returned is marked.
                    LearnerChosen = learners.Value[0];
                }
            }

            if (LearnerChosen == null)
            {
                Log.WriteShort(" Learner: None returned");
                throw new Exception("No learners returned - not worth continuing");
            }

            Log.WriteShort(" Learner: " + LearnerChosen.ToString());

            // These bounds go into the $filter text as they stand; the session query uses
            // inclusive ge and le, while the mark query below uses exclusive gt and lt.
            string startDateTime = "2020-06-01T09:00:00Z";
            string endDateTime = "2020-06-05T13:00:00z";

            Log.WriteShort(" Start: " + startDateTime);
            Log.WriteShort(" End:   " + endDateTime);

            AttendanceStatutorySessions statEvent = null;
            Attendance_Code Present = null;
            Attendance_Code Absent = null;

            AnnounceCallStart("Get the Statutory Attendance Sessions", "https://sepr00apm01.azure-api.net/sspr01//Attendance/V3/StatutoryAttendanceSessions");

            c = new Call("https://sepr00apm01.azure-api.net/sspr01//Attendance/V3/StatutoryAttendanceSessions?$filter=StartDateTime ge " + startDateTime + " and StartDateTime le " + endDateTime);
            response = c.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);
            if (ErrorCheck.test(response))
            {
                ODataResponse<AttendanceStatutorySessions> sessions = JsonConvert.DeserializeObject<ODataResponse<AttendanceStatutorySessions>>(response);
                AnnounceCallEnd("Get the Statutory Attendance Sessions", sessions.Value.Count);

                // Saved only when the call succeeded; an earlier file of the same name is
                // replaced.
                Dump.File(response, Path.Combine(CallInfo.Folder, "AttendanceSessionsV3.json"), "Save attendance Sessions V3");

                // Keeps only the first session returned. If none came back, statEvent stays null
                // and the test stops before building the records below.
                foreach (AttendanceStatutorySessions stat in sessions.Value)
                {
                    statEvent = stat;
                    break;
                }

            }

            AnnounceCallStart("Get the Statutory Attendance Codes", "https://sepr00apm01.azure-api.net/sspr01//Attendance/V3/AttendanceLookups");
            c = new Call("https://sepr00apm01.azure-api.net/sspr01//Attendance/V3/AttendanceLookups");
            response = c.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);
            if (ErrorCheck.test(response))
            {
                ODataResponse<Attendance_Code> codes = JsonConvert.DeserializeObject<ODataResponse<Attendance_Code>>(response);
                AnnounceCallEnd("Get the Statutory Attendance Codes", codes.Value.Count);


                Dump.File(response, Path.Combine(CallInfo.Folder, "AttendanceCodesV3.json"), "Save attendance Codes");

                // Every SchoolAttendanceCode entry goes into AttCodeLookup, whose Add throws on a
                // repeated ExternalID. With no break, a later entry with the same code replaces an
                // earlier match.
                foreach (Attendance_Code ac in codes.Value)
                {
                    if (ac.LookupType == "SchoolAttendanceCode")
                    {
                        AttCodeLookup.Add(ac.ExternalID, ac.Code);
                        // "/" is used as the present code and "I" as the absent code. If either is
                        // missing, that variable stays null and the test stops before the posts.
                        if (ac.Code == "/")
                        {
                            Present = ac;
                        }
                        if (ac.Code == "I")
                        {
                            Absent = ac;
                        }
                    }
                }
            }
            AnnounceCallStart("Get the Statutory Attendance Session Marks", "https://sepr00apm01.azure-api.net/sspr01/Attendance/v3/AttendanceRecords?$filter=AttendableEventStart gt " + startDateTime + " and AttendableEventStart lt " + endDateTime);
            c = new Call("https://sepr00apm01.azure-api.net/sspr01/Attendance/v3/AttendanceRecords?$filter=AttendableEventStart gt " + startDateTime + " and AttendableEventStart lt " + endDateTime);
            response = c.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);

            // Existing marks are only counted and saved; nothing from them feeds the posts.
            if (ErrorCheck.test(response))
            {
                ODataResponse<AttendanceRecord> marks = JsonConvert.DeserializeObject<ODataResponse<AttendanceRecord>>(response);
                AnnounceCallEnd("Get the Statutory Attendance Session Marks", marks.Value.Count);

                Dump.File(response, Path.Combine(CallInfo.Folder, "AttendanceRecordsV3.json"), "Save attendance records");

            }

            // All three are required, because the records below dereference the session and both
            // codes.
            if (statEvent == null || Present == null || Absent == null)
            {
                throw new Exception("No session or attendance code to mark - not worth continuing");
            }

            // The two records differ only in the Present and Absent literals and the code.
            // RecordedBy is null, and the start comes from DateTime.ToString, so its format
            // follows the current culture.
            AttendanceRecord attPresent = new AttendanceRecord(Guid.Empty, "true", "false", null, "null", "Test", statEvent.StartDateTime.ToString(), LearnerChosen, statEvent, Present);
            AttendanceRecord attAbsent = new AttendanceRecord(Guid.Empty, "false", "true", null, "null", "Test", statEvent.StartDateTime.ToString(), LearnerChosen, statEvent, Absent);
            List<AttendanceRecord> attinsert = new List<AttendanceRecord>();
            attinsert.Add(attPresent);
            attinsert.Add(attAbsent);

            foreach (AttendanceRecord attToInsert in attinsert)
            {
                // Captured before the post so it can be compared with the code read back.
                string expectedCode = attToInsert.AttendanceCode.ExternalID.ToString();
                AnnounceCallStart("Post Attendance Record: Present is " + attToInsert.Present, "https://sepr00apm01.azure-api.net/sspr01//Attendance/v3/AttendanceRecords");
                Call tc = new Call("https://sepr00apm01.azure-api.net/sspr01//Attendance/V3/AttendanceRecords");
                // The body is the nested SingleSaveFormat object, not the flat batch shape.
                response = tc.Post(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key, attToInsert.SingleSaveFormat());
                // The post's reply is read as a record only to get the new ExternalID for the
                // read-back.
                AttendanceRecord attMark = ErrorCheck.test(response) ? JsonConvert.DeserializeObject<AttendanceRecord>(response) : null;
                if (attMark != null)
                {

                    // Fetches the saved mark by key to check what the service stored.
                    string idToGet = "https://sepr00apm01.azure-api.net/sspr01/Attendance/v3/AttendanceRecords(" + attMark.ExternalID.ToString() + ")";
                    Call tg = new Call(idToGet);
                    AnnounceCallStart("Get Attendance Record: Present is " + attToInsert.Present, idToGet);
                    response = tg.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);
                    AttendanceRecord newMark = ErrorCheck.test(response) ? JsonConvert.DeserializeObject<AttendanceRecord>(response) : null;
                    if (newMark != null)
                    {
                        string receivedCode = newMark.AttendanceCode.ExternalID.ToString();
                        // Equal values show the requested code was stored; the outcome is only
                        // logged, not asserted.
                        Log.WriteShort("Requested: " + expectedCode + " Got: " + receivedCode);
                    }
                }
                // When a read-back ran, its AnnounceCallStart restarted the stopwatch, so the time
                // logged covers the read-back rather than the post; the count is always 0.
                AnnounceCallEnd("Post Attendance Record", 0);
            }

            Log.WriteShort("Test Ends");
            Log.WriteShort("----------------------------------------");
        }

        /// <summary>
        /// Maps each school attendance code's ExternalID to its Code text and is filled during
        /// DoTest; being static, it keeps its entries for the life of the process.
        /// </summary>
        static public Dictionary<Guid, string> AttCodeLookup = new Dictionary<Guid, string>();

        /// <summary>
        /// Logs the step name and call, then resets and starts the shared stopwatch; pair each call
        /// with AnnounceCallEnd.
        /// </summary>
        static void AnnounceCallStart(string name, string call)
        {
            Log.WriteShort("");
            Log.WriteShort(name);
            Log.WriteShort(call);
            watch.Reset();
            watch.Start();
        }

        /// <summary>
        /// Stops the stopwatch and logs the time since the last AnnounceCallStart, together with
        /// the given item count.
        /// </summary>
        static public void AnnounceCallEnd(string name, int count)
        {
            watch.Stop();
            Log.WriteShort("Time Taken:     " + watch.ElapsedMilliseconds.ToString() + " ms");
            Log.WriteShort("Items returned: " + count.ToString());
            Log.WriteShort("End of:" + name);
            Log.WriteShort("");
        }

        public static void WaitOne()
        {

            Thread.Sleep(1000); // one second

        }
    }

}
