/*
 * Defines the attendance record shapes that the test reads from the service and sends back to it.
 * AttendanceRecord parses the V3 record list, with its learner, event and code as nested objects.
 * AttendanceRecordV2 carries flat Guid references and is used both to parse V2 lists and to build
 * posted marks. AttendanceRecordV2Minimal only reads back the ExternalID of a saved mark. The JSON
 * writers build text by hand: they insert Present and Absent raw and always write the same Comment
 * and MinutesLate.
 */
using Newtonsoft.Json;
using System;
using System.Text;

namespace AttendanceTest
{
    /// <summary>
    /// With OptIn, Json.NET reads and writes only the members marked [JsonProperty], so RecordedOn
    /// and the static fields are skipped.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AttendanceRecord
    {
        public static Guid PresentGuid = Guid.Empty; // Just put in an empty Guid
        public static Guid AbsentGui = Guid.NewGuid();
        [JsonProperty]
        public Guid ExternalID;
        [JsonProperty]
        public string Present;
        [JsonProperty] // cheat and hardcode - must be bool
        public string Absent;
        [JsonProperty]
        public SIMS8Sample.AttendanceRecorder RecordedBy; // Was string
        public string RecordedOn;
        [JsonProperty]
        public string ChangeProcessName;
        [JsonProperty]
        public DateTime AttendableEventStart;
        [JsonProperty]
        public LearnerIdentifier Attendee;
        [JsonProperty]
        public AttendanceStatutorySessions Event;
        [JsonProperty]
        public AttendanceLookups _AttendanceCode;
        [JsonProperty]
        public AttendanceQualifier Qualifier;
        /// <summary>
        /// Builds one batch entity as multi-line JSON text. Present and Absent are pasted in
        /// unquoted, so they must already be JSON literals: Present "true" gives the line
        /// "Present":true, with its comma. Event, _AttendanceCode and Attendee must be non-null
        /// because each one's ExternalID is read. Unlike the V2 version, this text has no
        /// ExternalID.
        /// </summary>
        public string BatchFormat()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("{");

            // The type annotation tells the receiving OData service which entity type each batch
            // item is.
            sb.AppendLine("\"@odata.type\":\"#AttendanceService.Models.OData.AttendanceRecord\",");
            sb.AppendLine("\"Present\":" + Present + ",");
            sb.AppendLine("\"Absent\":" + Absent + ",");
            sb.AppendLine("\"AttendableEvent\":\"" + Event.ExternalID.ToString() + "\",");
            sb.AppendLine("\"SchoolAttendanceCode\":\"" + _AttendanceCode.ExternalID.ToString() + "\",");
            sb.AppendLine("\"Learner\":\"" + Attendee.ExternalID.ToString() + "\",");

            // The comment text and the null MinutesLate are fixed, whatever the record holds.
            sb.AppendLine("\"Comment\":\"Added for testing batch\",");
            sb.AppendLine("\"MinutesLate\":null");

            sb.AppendLine("}");

            return sb.ToString();
        }
        /// <summary>
        /// Copies each argument into the field of the same meaning; Qualifier is not set and stays
        /// null.
        /// </summary>
        public AttendanceRecord(Guid ID, string _Present, string _Absent, SIMS8Sample.AttendanceRecorder _RecordedBy, string _RecordedOn, string _ChangeProcessName, DateTime _Start, LearnerIdentifier _Learner,

             AttendanceStatutorySessions _Event, AttendanceLookups _AttCode)
        {
            ExternalID = ID;
            Present = _Present;
            Absent = _Absent;
            RecordedBy = _RecordedBy;
            RecordedOn = _RecordedOn;
            ChangeProcessName = _ChangeProcessName;
            AttendableEventStart = _Start;
            Attendee = _Learner;
            Event = _Event;
            _AttendanceCode = _AttCode;
        }
    }
    /// <summary>
    /// SaveTest parses the POST response into this class only to read ExternalID. Without an OptIn
    /// attribute, Json.NET binds every public field regardless of [JsonProperty].
    /// </summary>
    class AttendanceRecordV2Minimal
    {
        [JsonProperty]
        public Guid ExternalID;
        [JsonProperty]
        public string Present;
        [JsonProperty] // cheat and hardcode - must be bool
        public string Absent;
        [JsonProperty]
        public Guid Learner;
        [JsonProperty]
        public AttendableEvent Event;
        [JsonProperty]
        public Guid SchoolAttendanceCode;
        [JsonProperty]
        public string Comment;
    }
    /// <summary>
    /// Flat V2 record in which the learner and the attendance code are bare Guids. The class uses
    /// Json.NET's default member handling, so RecordedOn is also read and written even though it
    /// has no [JsonProperty].
    /// </summary>
    public class AttendanceRecordV2
    {

        [JsonProperty]
        public Guid ExternalID;
        [JsonProperty]
        public string Present;
        [JsonProperty] // cheat and hardcode - must be bool
        public string Absent;
        [JsonProperty]
        public string RecordedBy;
        public string RecordedOn;
        [JsonProperty]
        public string ChangeProcessName;
        [JsonProperty]
        public DateTime AttendableEventStart;
        [JsonProperty]
        public Guid Learner;
        [JsonProperty]
        public AttendableEvent Event;
        [JsonProperty]
        public Guid SchoolAttendanceCode;
        [JsonProperty]
        public string Comment;

        /// <summary>
        /// Builds the single-line JSON body for one POST, with no ExternalID and no type
        /// annotation. With Present "false" and Absent "true" it starts {"Learner":
        /// "&lt;guid&gt;","Present": false,"Absent": true, and so on. The Comment field is not
        /// read; the text sent is fixed.
        /// </summary>
        public string SingleSaveFormat()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("{");

            sb.Append("\"Learner\": \"" + Learner.ToString() + "\",");
            sb.Append("\"Present\": " + Present + ",");
            sb.Append("\"Absent\": " + Absent + ",");

            // Event must be set; only its ExternalID is sent.
            sb.Append("\"AttendableEvent\": \"" + Event.ExternalID.ToString() + "\",");
            sb.Append("\"SchoolAttendanceCode\": \"" + SchoolAttendanceCode.ToString() + "\",");

            sb.Append("\"MinutesLate\": null,");
            sb.Append("\"Comment\": \"Added for Single Save Testing\"");

            sb.Append("}");

            return sb.ToString();
        }
        /// <summary>
        /// Same layout as AttendanceRecord.BatchFormat, except that it also writes ExternalID and
        /// takes the learner and code Guids directly.
        /// </summary>
        public string BatchFormat()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("{");

            sb.AppendLine("\"@odata.type\":\"#AttendanceService.Models.OData.AttendanceRecord\",");
            sb.AppendLine("\"ExternalID\":\"" + ExternalID.ToString() + "\",");
            sb.AppendLine("\"Present\":" + Present + ",");
            sb.AppendLine("\"Absent\":" + Absent + ",");
            sb.AppendLine("\"AttendableEvent\":\"" + Event.ExternalID.ToString() + "\",");
            sb.AppendLine("\"SchoolAttendanceCode\":\"" + SchoolAttendanceCode.ToString() + "\",");
            sb.AppendLine("\"Learner\":\"" + Learner.ToString() + "\",");

            sb.AppendLine("\"Comment\":\"Added for testing batch\",");
            sb.AppendLine("\"MinutesLate\":null");

            sb.AppendLine("}");

            return sb.ToString();
        }
        /// <summary>
        /// Lets Json.NET create instances when it parses V2 responses; every field stays at its
        /// default until set.
        /// </summary>
        public AttendanceRecordV2()
        {

        }
        /// <summary>
        /// Copies each argument into its field; Comment is left null until a caller sets it.
        /// </summary>
        public AttendanceRecordV2(Guid ID, string _Present, string _Absent, string _RecordedBy, string _RecordedOn, string _ChangeProcessName, DateTime _Start, Guid _Learner,

            AttendableEvent _Event, Guid _AttCode)
        {
            ExternalID = ID;
            Present = _Present;
            Absent = _Absent;
            RecordedBy = _RecordedBy;
            RecordedOn = _RecordedOn;
            ChangeProcessName = _ChangeProcessName;
            AttendableEventStart = _Start;
            Learner = _Learner;
            Event = _Event;
            SchoolAttendanceCode = _AttCode;
        }
    }
}
