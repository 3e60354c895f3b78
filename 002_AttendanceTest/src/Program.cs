/*
 * Runs one console pass against the attendance APIs: it gets a token, reads reference data in
 * order, and then changes a single mark twice. Main builds CallInfo, whose bearer token and keys
 * feed every Call. DoTest chains the reads so that each result feeds the next: class, first
 * learner, first session, then the "/" and "I" codes. Its raw responses are saved under Folder. It
 * then posts one mark with each code, counting matching records before and after each post. The
 * static HttpClient, the one Stopwatch used by AnnounceCallStart/End and AttCodeLookup, which
 * DoTest fills and SaveTest reads, are shared across all these methods.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net.Http;
using System.Linq;
using System.IO;
using PostitCommon;
using System.Diagnostics;

namespace AttendanceTest
{
    class Program
    {
        /// <summary>
        /// One timer shared by every call, so timings cannot overlap. Each AnnounceCallStart
        /// restarts it from zero.
        /// </summary>
        static Stopwatch watch = new Stopwatch();

        /// <summary>
        /// A single client instance serves the token request and every Call.
        /// </summary>
        public static HttpClient httpClient = new HttpClient();

        // Required:-
        // Client ID #
        // ClientSecret #
        // Scopes #
        // Scope partnerserverapplication
        // OCP_APIM_Key #
        // The part of the URLs due to interact with SIMS will start:
        //   Pre-Live:         https://pmapis.azure-api.net/pmapis-v2p/sp-api-pre-prod/ (USES NEW KEY)
        //   Live  :           https://pmapis.azure-api.net/pmapis-v2p/sp-api/ (```)
        //   Partner Sandbox:  https://sepr00apm01.azure-api.net/sspr01/ (Uses OLD KEY)
        //   Partner Dev    :  https://sepd00apm01.azure-api.net/spdd01/
        public class CallInfo
        {
            /// <summary>
            /// Dump writes into this folder through Path.Combine; each run overwrites the same file
            /// names.
            /// </summary>
            public const string Folder = @"c:\temp\SIMSTest"; // Used for files for marks
            public const string LogFile = @"c:\temp\SIMS8Test.log"; // Used for LOG 
            /// <summary>
            /// The calls below spell out their full URLs instead of using these constants, so
            /// editing a constant alone does not move any call.
            /// </summary>
            public const string v2StandardAPIs = "https://pmapis.azure-api.net/sp-api-pre-prod/";
            public const string v3APIs = "https://sepr00apm01.azure-api.net/sspr01/";
            public const string v2EnhancedAPIs = "https://pmapis.azure-api.net/sp-api-write-back-pre-prod/";

            /// <summary>
            /// Replaces arq with a fresh AuthRequest, fills in the scopes, token endpoint,
            /// identifiers and both API keys, and only then builds the BearerToken with the shared
            /// client. It must run before anything reads bearerToken.Token.
            /// </summary>
            public void SetCredentials()
            {
                arq = new AuthRequest();
                bearerToken = null;

                // Auth request defaults
                arq.Scopes = "partnerserverapplication partner";
                arq.STS = "https://sts.sims.co.uk/connect/token";

                // From Postman
                arq.Client_ID = "<CLIENT_ID>";
                arq.Organisation_ID = "<ORGANISATION_ID>";
                arq.Secret = "<CLIENT_SECRET>";

                arq.OCP_APIM_KeyV2 = "<OCP_APIM_KEY_V2>";
                arq.OCP_APIM_Key = "<OCP_APIM_KEY>";

                arq.Client_ID = "<CLIENT_ID>";
                arq.Organisation_ID = "<ORGANISATION_ID>";
                arq.Secret = "<CLIENT_SECRET>";

                // Things on the Postman where you want to Start:-
                // https://docs.microsoft.com/en-gb/odata/iot/postman
                // https://github.com/odata/iot/blob/master/converted-files/get-odata-converted-assets.md#odata-postman-preview-support-files-and-examples

                bearerToken = new BearerToken(arq, httpClient);

            }
            public AuthRequest arq = new AuthRequest(); //Can't start as a Bearer token does not exist
            /// <summary>
            /// Stays null until SetCredentials runs; Main reads Token right after that call, so the
            /// order matters.
            /// </summary>
            public BearerToken bearerToken = null;

        };

        //https://pmapis.azure-api.net/sp-api-pre-prod/V2/Attendance/StatutoryAttendanceSessionAttendanceSessions

        static void Main(string[] args)
        {
            // SetCredentials must come first, because the token check below dereferences
            // bearerToken.
            CallInfo callInfo = new CallInfo();
            callInfo.SetCredentials();

            // An empty token skips the whole test, and the program ends without logging anything.
            if (callInfo.bearerToken.Token != "")
            {
                DoTest(callInfo);

            }
        }

        /// <summary>
        /// Runs the reads in a fixed order: first the class, then the pupil, sessions and codes,
        /// then the marks. The posts further down need oneOfLearners, sess, Present and Invalid
        /// from the earlier steps, and the test stops if any of them is missing.
        /// </summary>
        static void DoTest(CallInfo callInfo)
        {
            // The log file is set before the first write so that all later lines, including those
            // from Dump, go to it.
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

            // Matched exactly and with case, against ShortName only.
            string LookingForThisPrimaryClass = "ELM";

            // The URL is passed only for the log; the timer starts here, so the measured time
            // includes the request and the parse.
            AnnounceCallStart("Get LearnerGroups", "https://sepr00apm01.azure-api.net/sspr01/Learner/V3/LearnerGroups");
            Call LearnerGroupsCall = new Call("https://sepr00apm01.azure-api.net/sspr01/Learner/V3/LearnerGroups");
            // Reads on the V3 base use OCP_APIM_Key, while reads and posts on both V2 bases use
            // OCP_APIM_KeyV2; a new call has to follow the same pairing.
            string response = LearnerGroupsCall.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);

            Guid PrimaryClassToUse = Guid.Empty;

            // The response is parsed only when ErrorCheck.test accepts it; otherwise
            // PrimaryClassToUse stays empty and the check below throws.
            if (ErrorCheck.test(response))
            {
                ODataResponse<LearnerGroup> learnerGroups = JsonConvert.DeserializeObject<ODataResponse<LearnerGroup>>(response);
                AnnounceCallEnd("Get LearnerGroups", learnerGroups.Value.Count);
                foreach (LearnerGroup lg in learnerGroups.Value)
                {
                    // Both GroupType and ShortName must match; the first such group wins and the
                    // loop stops.
                    if (lg.GroupType == "PrimaryClass" && lg.ShortName == LookingForThisPrimaryClass)
                    {
                        PrimaryClassToUse = lg.ExternalID;
                        break;
                    }
                }
            }
            // Reached as Guid.Empty either when the call was rejected or when no group matched,
            // and the test ends here.
            if (PrimaryClassToUse == Guid.Empty)
            {
                throw new Exception("Couldn't get a Primary Class");
            }

            // LearnerIdentifiers(ExternalID=65a671cf-952f-491f-b8b4-56b1a094c2e2,GroupType=SIMS.GroupTypeEnum'PrimaryClass')

            AnnounceCallStart("Get Learners in " + LookingForThisPrimaryClass, @"https://sepr00apm01.azure-api.net/sspr01/Learner/V3/LearnerGroups(ExternalID=" + PrimaryClassToUse.ToString() + ",GroupType=SIMS.GroupTypeEnum'PrimaryClass')/LearnerIdentifiers");
            // Addresses the group by a composite key of its ExternalID and its typed GroupType
            // value.
            Call LearnersInPrimaryCall = new Call(@"https://sepr00apm01.azure-api.net/sspr01/Learner/V3/LearnerGroups(ExternalID=" + PrimaryClassToUse.ToString() + ",GroupType=SIMS.GroupTypeEnum'PrimaryClass')/LearnerIdentifiers");
            LearnerIdentifier oneOfLearners = null;
            response = LearnersInPrimaryCall.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);
            if (ErrorCheck.test(response))
            {
                ODataResponse<LearnerIdentifier> learners = JsonConvert.DeserializeObject<ODataResponse<LearnerIdentifier>>(response);
                AnnounceCallEnd("Get Learners in " + LookingForThisPrimaryClass, learners.Value.Count);
                // An empty list leaves oneOfLearners null, which stops the test just below.
                if (learners.Value.Count > 0)
                {
                    // Only the first learner, in the order the service returned them, is marked
                    // later.
                    oneOfLearners = learners.Value[0];
                }
            }
            if (oneOfLearners == null)
            {
                Log.WriteShort(" Learner: None returned");
                throw new Exception("No learners returned - not worth continuing");
            }
            Log.WriteShort(" Learner: " + oneOfLearners.ToString());

            //we currently need to include an Attendable_Event_Start
            //parameter in the query in order to get the qualifier details.

            string start = "2020-06-01T09:00:00Z";
            // The start and end text go into the filters unencoded, and the same pair bounds every
            // read and check below.
            string end = "2020-06-05T13:00:00z";

            // Now these are used below as:-
            // https://pmapis.azure-api.net/sp-api-pre-prod/V2/Attendance/AttendanceRecords?$filter=AttendableEventStart gt 2020-06-01T09:00:00Z and AttendableEventStart lt 2020-06-05T13:00:00z
            Log.WriteShort(" Start: " + start);
            Log.WriteShort(" End:   " + end);
            // Stays null unless the session read succeeds and returns at least one item; the guard
            // further down checks it.
            AttendanceStatutorySessions sess = null;


            // This will get you sessions - your Statutory Sessions - or - Attended Places - could you get nothing at all
            AnnounceCallStart("Get the Statutory Attendance Session", @"https://pmapis.azure-api.net/sp-api-pre-prod/V2/Attendance/StatutoryAttendanceSessionAttendanceSessions?$filter=StartDateTime ge " + start + " and StartDateTime le " + end);

            // This filter uses ge/le, so sessions starting exactly on either bound are included.
            Call GetAttendanceSessionsCall = new Call(@"https://pmapis.azure-api.net/sp-api-pre-prod/V2/Attendance/StatutoryAttendanceSessionAttendanceSessions?$filter=StartDateTime ge " + start + " and StartDateTime le " + end);
            response = GetAttendanceSessionsCall.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_KeyV2);
            if (ErrorCheck.test(response))
            {
                ODataResponse<AttendanceStatutorySessions> sessions = JsonConvert.DeserializeObject<ODataResponse<AttendanceStatutorySessions>>(response);
                AnnounceCallEnd("Get the Statutory Attendance Session", sessions.Value.Count);
                // The raw text is saved, not the parsed list, so the file shows every field the
                // service returned.
                Dump.File(response, System.IO.Path.Combine(CallInfo.Folder, "AttendanceSessionsv2.json"), "Write Sessions out to: ");
                foreach (AttendanceStatutorySessions ss in sessions.Value)
                {
                    // The first session is taken and the loop stops; it becomes the event of the
                    // posted mark.
                    sess = ss;
                    break;
                }
            }
            // This gets the codes but not the guids
            AttendanceLookups Present = null;
            AttendanceLookups Invalid = null;

            AnnounceCallStart("Get the Statutory Attendance Sessions", @"https://sepr00apm01.azure-api.net/sspr01//Attendance/V3/StatutoryAttendanceSessions");
            // The sessions are parsed as AttendanceLookups here, so the parsed list gives only the
            // count that is logged.
            Call GetSessions = new Call(@"https://sepr00apm01.azure-api.net/sspr01//Attendance/V3/StatutoryAttendanceSessions?$filter=StartDateTime ge " + start + " and StartDateTime le " + end);
            response = GetSessions.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);

            if (ErrorCheck.test(response))
            {
                ODataResponse<AttendanceLookups> attendances = JsonConvert.DeserializeObject<ODataResponse<AttendanceLookups>>(response);
                AnnounceCallEnd("Get the Statutory Attendance Sessions", attendances.Value.Count);
                Dump.File(response, System.IO.Path.Combine(CallInfo.Folder, "AttendanceSessionsV3.json"), "Save attendance Sessions V3");
            }
            // USE FOR AttendanceLookups (aka sessions?)
            AnnounceCallStart("Get the Statutory Attendance Codes", @"https://sepr00apm01.azure-api.net/sspr01//Attendance/V3/AttendanceLookups");
            Call GetCodes = new Call(@"https://sepr00apm01.azure-api.net/sspr01//Attendance/V3/AttendanceLookups");
            response = GetCodes.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);

            if (ErrorCheck.test(response))
            {
                ODataResponse<AttendanceLookups> attLookups = JsonConvert.DeserializeObject<ODataResponse<AttendanceLookups>>(response);
                AnnounceCallEnd("Get the Statutory Attendance Codes", attLookups.Value.Count);
                Dump.File(response, System.IO.Path.Combine(CallInfo.Folder, "AttendanceCodesV3.json"), "Save attendance Codes");
                // Only entries whose LookupType is SchoolAttendanceCode reach the lookup table or
                // the code matching.
                foreach (AttendanceLookups codes in attLookups.Value)
                {
                    if (codes.LookupType == "SchoolAttendanceCode")
                    {
                        // Dictionary.Add throws on a repeated ExternalID, so the service must list
                        // each code once. The table is filled only here, and SaveTest reads it
                        // later.
                        AttCodeLookup.Add(codes.ExternalID, codes.Code);
                        // "/" and "I" are the code values this test matches; if either is missing,
                        // Present or Invalid stays null and the test stops before the mark steps.
                        if (codes.Code == "/")
                        {
                            Present = codes;
                        }
                        if (codes.Code == "I")
                        {
                            Invalid = codes;
                        }

                    }
                }
            }
            // In SIMS this would be your Agreed Sessions 

            AnnounceCallStart("Get the Statutory Attendance Session Marks", @"https://pmapis.azure-api.net/sp-api-write-back-pre-prod/V2/Attendance/AttendanceRecords?$filter=AttendableEventStart gt " + start + " and AttendableEventStart lt " + end);
            // These record filters use gt/lt, so a record starting exactly on either bound is left
            // out.
            Call v2AttendanceRecords = new Call(@"https://pmapis.azure-api.net/sp-api-write-back-pre-prod/V2/Attendance/AttendanceRecords?$filter=AttendableEventStart gt " + start + " and AttendableEventStart lt " + end);
            response = v2AttendanceRecords.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_KeyV2);

            if (ErrorCheck.test(response))
            {
                // Parsed as the flat V2 shape; only the count and the saved file are used.
                ODataResponse<AttendanceRecordV2> v2Marks = JsonConvert.DeserializeObject<ODataResponse<AttendanceRecordV2>>(response);

                AnnounceCallEnd("Get the Statutory Attendance Session Marks", v2Marks.Value.Count);
                Dump.File(response, System.IO.Path.Combine(CallInfo.Folder, "AttendanceRecordsV2.json"), "Save attendance records");
            }

            // Here use the same date range: Start*, End*
            // https://sepr00apm01.azure-api.net/sspr01/Attendance/v3/AttendanceRecords?$filter=AttendableEventStart gt 2020-06-01T12:00:00Z and AttendableEventStart lt 2020-06-03T12:00:00Z
            AnnounceCallStart("Get the Statutory Attendance Session Marks", @"https://sepr00apm01.azure-api.net/sspr01/Attendance/v3/AttendanceRecords?$filter=AttendableEventStart gt " + start + " and AttendableEventStart lt " + end);
            Call v3AttendanceRecords = new Call(@"https://sepr00apm01.azure-api.net/sspr01/Attendance/v3/AttendanceRecords?$filter=AttendableEventStart gt " + start + " and AttendableEventStart lt " + end);
            response = v3AttendanceRecords.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_Key);
            if (ErrorCheck.test(response))
            {
                // Parsed as the V3 shape, with the learner, event and code as nested objects.
                ODataResponse<AttendanceRecord> v3Marks = JsonConvert.DeserializeObject<ODataResponse<AttendanceRecord>>(response);
                AnnounceCallEnd("Get the Statutory Attendance Session Marks", v3Marks.Value.Count);
                Dump.File(response, System.IO.Path.Combine(CallInfo.Folder, "AttendanceRecordsV3.json"), "Save attendance records");
            }
            // The guard comes after all the reads, so both record reads still run and are logged
            // even when there is nothing to mark.
            if (sess == null || Present == null || Invalid == null)
            {
                throw new Exception("No session or attendance code to mark - not worth continuing");
            }
            // A list of one record, so SinglePostTest can loop over it like a batch.
            List<AttendanceRecordV2> SingleMark = new List<AttendanceRecordV2>();

            // Present "false" and Absent "true" are JSON literals that SingleSaveFormat inserts
            // unquoted. RecordedBy is the text "null", and the start text is parsed as the event
            // start. The Invalid code set here is overwritten by each SinglePostTest call below.
            AttendanceRecordV2 ar = new AttendanceRecordV2(Guid.NewGuid(), "false", "true", "null", DateTime.Now.ToString(), "Test App", DateTime.Parse(start), oneOfLearners.ExternalID, sess, Invalid.ExternalID);
            SingleMark.Add(ar);

            // Each post sits between two counts of records carrying the same code, so a successful
            // save should change that count.
            CheckMarks(callInfo, "Present Code before ", Present.ExternalID.ToString(), start, end);
            // SinglePostTest changes the record in place, so the second post reuses the same
            // learner and session and changes only the code.
            SinglePostTest(callInfo, SingleMark, "false", "true", Present, "Update to Code Present");

            CheckMarks(callInfo, " Present Code after",  Present.ExternalID.ToString(), start, end);
            CheckMarks(callInfo, " I Code before ", Invalid.ExternalID.ToString(), start, end);
            // Both posts send Present "false" and Absent "true"; only SchoolAttendanceCode and
            // Comment differ.
            SinglePostTest(callInfo, SingleMark, "false", "true", Invalid, "Update to Code I");
            CheckMarks(callInfo, " I Code after", Invalid.ExternalID.ToString(), start, end);


            Log.WriteShort("Test Ends");
            Log.WriteShort("----------------------------------------");
        }

        /// <summary>
        /// Logs the name and the URL, then zeroes and starts the shared timer. If a previous timing
        /// was never ended, Reset drops it.
        /// </summary>
        static private void AnnounceCallStart(string name, string call)
        {
            Log.WriteShort("");
            Log.WriteShort(name);
            Log.WriteShort(call);
            watch.Reset();
            watch.Start();
        }
        /// <summary>
        /// Stops the shared timer and logs its time and the given count. The count is whatever the
        /// caller passes, such as a list length or a fixed 1.
        /// </summary>
        static public void AnnounceCallEnd(string name, int count)
        {
            watch.Stop();
            Log.WriteShort("Time Taken:     " + watch.ElapsedMilliseconds.ToString() + " ms");
            Log.WriteShort("Items returned: " + count.ToString());
            Log.WriteShort("End of:" + name);
            Log.WriteShort("");
        }
        /// <summary>
        /// Blocks the calling thread for one second.
        /// </summary>
        public static void WaitOne()
        {
            System.Threading.Thread.Sleep(1000); // Wait one second to cut down on load
        }

        /// <summary>
        /// Maps a code's ExternalID to its code text, for example the "I" entry's Guid to "I". It
        /// is static, so its entries last for the life of the process.
        /// </summary>
        public static Dictionary<Guid, string> AttCodeLookup = new Dictionary<Guid, string>();
        
        // Simple check that something gets saved and it comes back changed
        // to a different code
        static void SinglePostTest(CallInfo callInfo, List<AttendanceRecordV2> Marks, string present, string absent, AttendanceLookups code, string comment)
        {
            // Changes the records the caller passed in, so the caller's list keeps the new code
            // and flags after the call returns.
            foreach (var mark in Marks)
            {
                mark.Absent = absent;
                mark.Present = present;
                mark.SchoolAttendanceCode = code.ExternalID;
                mark.Comment = comment;
            }

            AnnounceCallStart("Post Attendance Record", @"https://pmapis.azure-api.net/sp-api-write-back-pre-prod/V2/Attendance/AttendanceRecords");



            // Each record gets its own POST with the single-save body; Post's return value is not
            // checked here.
            foreach (var mark in Marks)
            {
                Call SaveTest = new Call(@"https://pmapis.azure-api.net/sp-api-write-back-pre-prod/V2/Attendance/AttendanceRecords");
                SaveTest.Post(callInfo.bearerToken.Token, httpClient,
                    callInfo.arq.OCP_APIM_KeyV2,
                    mark.SingleSaveFormat()
                );
            }
            // The count logged is the number of records sent, not a confirmed number of saves.
            AnnounceCallEnd("Post Attendance Record", Marks.Count);

        }

        /// <summary>
        /// Counts the V2 records in the range that carry the given code. A failed call is logged
        /// and not counted.
        /// </summary>
        static void CheckMarks(CallInfo callInfo, string Name, string code, string start, string end)
        {
            // The code Guid goes into the filter unquoted, and it is combined with the exclusive
            // gt/lt range on AttendableEventStart.
            AnnounceCallStart(Name, @"https://pmapis.azure-api.net/sp-api-write-back-pre-prod/V2/Attendance/AttendanceRecords?$filter=AttendableEventStart gt " + start + " and AttendableEventStart lt " + end + " and SchoolAttendanceCode eq " + code);

            Log.WriteShort(" Start: " + start);
            Log.WriteShort(" End:   " + end);

            Call Check = new Call(@"https://pmapis.azure-api.net/sp-api-write-back-pre-prod/V2/Attendance/AttendanceRecords?$filter=AttendableEventStart gt " + start + " and AttendableEventStart lt " + end + " and SchoolAttendanceCode eq " + code);

            // If ErrorCheck.test rejects the response, no count or elapsed time is logged for this
            // check.
            string response = Check.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_KeyV2);
            if (ErrorCheck.test(response))
            {
                ODataResponse<AttendanceRecordV2> attendances = JsonConvert.DeserializeObject<ODataResponse<AttendanceRecordV2>>(response);

                AnnounceCallEnd(Name, attendances.Value.Count);
            }

        }
        /// <summary>
        /// Changes v2's code and flags, posts it, and then reads the saved record back by the
        /// ExternalID the POST returned. When the stored record carries ChangeTo's code, it returns
        /// that code's text from AttCodeLookup, such as "I". It returns "Error" when the record
        /// does not come back or holds another code, and it logs which case happened.
        /// </summary>
        public static string SaveTest(CallInfo callInfo, AttendanceRecordV2 v2, AttendanceLookups ChangeTo, string present, string absent, string comment)
        {
            string ret = "Error";

            // Changes the caller's object in place before the post, just as SinglePostTest does.
            v2.SchoolAttendanceCode = ChangeTo.ExternalID;
            v2.Present = present;
            v2.Absent = absent;

            // then save it
            AnnounceCallStart("SaveTest", @"https://pmapis.azure-api.net/sp-api-write-back-pre-prod/V2/Attendance/AttendanceRecords");

            Call SaveTest = new Call(@"https://pmapis.azure-api.net/sp-api-write-back-pre-prod/V2/Attendance/AttendanceRecords");
            string response = SaveTest.Post(callInfo.bearerToken.Token, httpClient,
                callInfo.arq.OCP_APIM_KeyV2,
                v2.SingleSaveFormat()
            );
            // An empty response makes minimal null, so reading ExternalID on the next lines would
            // throw.
            AttendanceRecordV2Minimal minimal = JsonConvert.DeserializeObject<AttendanceRecordV2Minimal>(response);
            AnnounceCallEnd("SaveTest", 1);
            string ID = minimal.ExternalID.ToString();
            // Builds the key address as AttendanceRecords(<guid>) on the same write-back base that
            // the post used.
            AnnounceCallStart("SaveCheck", @"https://pmapis.azure-api.net/sp-api-write-back-pre-prod/" + string.Format("V2/Attendance/AttendanceRecords({0})", ID));
            Call SaveCheck = new Call(@"https://pmapis.azure-api.net/sp-api-write-back-pre-prod/" + string.Format("V2/Attendance/AttendanceRecords({0})", ID));
            response = SaveCheck.Execute(callInfo.bearerToken.Token, httpClient, callInfo.arq.OCP_APIM_KeyV2);
            AttendanceRecordV2 n = JsonConvert.DeserializeObject<AttendanceRecordV2>(response);
            AnnounceCallEnd("SaveCheck", 1);
            // A null parse skips the comparison, and ret stays "Error".
            if (n != null)
            {
                string OriginalCode = "";
                string NewCode = "";
                AttCodeLookup.TryGetValue(n.SchoolAttendanceCode, out OriginalCode);
                AttCodeLookup.TryGetValue(ChangeTo.ExternalID, out NewCode);


                string FoundCode = "";
                // Counts as a success only when the stored code's Guid equals the requested one;
                // the read-back Present and Absent are not compared.
                if (n.SchoolAttendanceCode == ChangeTo.ExternalID)
                {
                    AttCodeLookup.TryGetValue(n.SchoolAttendanceCode, out FoundCode);
                    ret = FoundCode;
                }

            }
            if (ret == "Error")
            {
                Log.WriteShort("Save Mark Failed");
            }
            else
            {
                Log.WriteShort("Save Mark Successful");
            }
            return ret;
        }
    }
}
