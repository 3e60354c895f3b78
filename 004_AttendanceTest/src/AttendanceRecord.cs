/*
 * Models an attendance mark both as read back from the service and as posted to it. The
 * constructor sets the flags, the references and a default qualifier. SingleSaveFormat then joins
 * the fragments from the event, learner, code and qualifier into one nested object. BatchFormat
 * instead writes a flat object that refers to each of these by ExternalID. Both write field text
 * straight into the JSON, so the values must already be valid JSON.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Linq;
using SIMS8Sample;

namespace AttendanceTest
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AttendanceRecord
    {
        [JsonProperty]
        public Guid ExternalID;

        [JsonProperty]
        public string Present;

        [JsonProperty]
        public string Absent;

        [JsonProperty]
        public AttendanceRecorder RecordedBy;

        /// <summary>
        /// Without JsonProperty under opt-in serialization, RecordedOn is neither read from nor
        /// written to JSON.
        /// </summary>
        public string RecordedOn;

        [JsonProperty]
        public string ChangeProcessName;

        [JsonProperty]
        public string AttendableEventStart;

        [JsonProperty]
        public LearnerIdentifier Attendee;

        [JsonProperty]
        public AttendanceStatutorySessions Event;

        [JsonProperty]
        public Attendance_Code AttendanceCode;

        [JsonProperty]
        public AttendanceQualifier Qualifier;

        public static Guid PresentGuid = Guid.Empty;
        public static Guid AbsentGui = Guid.NewGuid();


        public string SingleSaveFormat()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");
            // Present and Absent go in unquoted, so they must hold JSON literals such as "true" or
            // "false".
            sb.AppendLine("  \"Present\":" + Present +",");
            sb.AppendLine("  \"Absent\":" + Absent + ",");
            // Order matters: the event, learner and code fragments each end with a comma and the
            // qualifier has none, so the qualifier must stay last.
            sb.Append(Event.ToString());
            sb.AppendLine(Attendee.ToAttendanceMarkInsert());
            sb.Append(AttendanceCode.ToAttendanceCodeInsert());
            sb.Append(Qualifier.ToString());
            sb.AppendLine("}");
            return sb.ToString();
        }
        public string BatchFormat()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");
            sb.AppendLine("\"@odata.type\":\"#AttendanceService.Models.OData.AttendanceRecord\",");
            sb.AppendLine("\"Present\":" + Present + ",");
            sb.AppendLine("\"Absent\":" + Absent + ",");
            // Related objects are sent only as their ExternalID strings, so a null Event,
            // AttendanceCode or Attendee throws NullReferenceException here.
            sb.AppendLine("\"AttendableEvent\":\"" + Event.ExternalID.ToString() + "\",");
            sb.AppendLine("\"SchoolAttendanceCode\":\"" + AttendanceCode.ExternalID.ToString() + "\",");
            sb.AppendLine("\"Learner\":\"" + Attendee.ExternalID.ToString() + "\",");
            sb.AppendLine("\"Comment\":\"Added for testing batch\",");
            sb.AppendLine("\"MinutesLate\":null");
            sb.AppendLine("}");

            return sb.ToString();
        }

        public AttendanceRecord(Guid ID, string _Present, string _Absent,
        AttendanceRecorder _RecordedBy, string _RecordedOn, string _ChangeProcessName, string _Start,
        LearnerIdentifier _Learner,
        AttendanceStatutorySessions _Event,
        Attendance_Code _AttCode)
        {
            Present = _Present;
            Absent = _Absent;

            RecordedBy = _RecordedBy;

            RecordedOn = _RecordedOn;

            ChangeProcessName = _ChangeProcessName;

            AttendableEventStart = _Start;

            Attendee = _Learner;
            Event = _Event;
            AttendanceCode = _AttCode;

            // Every record gets a qualifier whose MinutesLate text "null" becomes a JSON null in
            // SingleSaveFormat.
            Qualifier = new AttendanceQualifier();
            Qualifier.MinutesLate = "null";
            Qualifier.Comments = "Testing";
        }

    }
}
