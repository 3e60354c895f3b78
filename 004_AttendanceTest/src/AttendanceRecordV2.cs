/*
 * Models the flatter attendance record shape, in which the learner, code and event are plain Guid
 * references. SingleSaveFormat writes a compact one-line object for a single post. BatchFormat
 * writes a multi-line object tagged with an OData type and the record's own ExternalID for batch
 * use. Both insert Present and Absent unquoted, so those strings must be JSON literals.
 */
using Newtonsoft.Json;
using System;
using System.Text;

namespace AttendanceTest
{
    public class AttendanceRecordV2
    {

        [JsonProperty]
        public Guid ExternalID;

        [JsonProperty]
        public string Present;

        [JsonProperty]
        public string Absent;

        [JsonProperty]
        public string RecordedBy;

        /// <summary>
        /// With no JsonObject attribute, Json.NET serializes every public field by default, so
        /// RecordedOn is still written and read even without JsonProperty.
        /// </summary>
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
        /// Only Event's ExternalID is used, so Event must be non-null; MinutesLate and Comment are
        /// fixed text rather than taken from the Comment field.
        /// </summary>
        public string SingleSaveFormat()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("\"Learner\": \"" + Learner.ToString() + "\",");
            sb.Append("\"Present\": " + Present + ",");
            sb.Append("\"Absent\": " + Absent + ",");
            sb.Append("\"AttendableEvent\": \"" + Event.ExternalID.ToString() + "\",");
            sb.Append("\"SchoolAttendanceCode\": \"" + SchoolAttendanceCode.ToString() + "\",");
            sb.Append("\"MinutesLate\": null,");
            sb.Append("\"Comment\": \"Added for Single Save Testing\"");
            sb.Append("}");
            return sb.ToString();
        }
        public string BatchFormat()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");
            sb.AppendLine("\"@odata.type\":\"#AttendanceService.Models.OData.AttendanceRecord\",");
            // Unlike SingleSaveFormat, this includes the record's own ExternalID, which is
            // Guid.Empty when the parameterless constructor was used.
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
        /// Lets Json.NET and callers build an empty record and fill its fields afterwards.
        /// </summary>
        public AttendanceRecordV2()
        {

        }

        public AttendanceRecordV2(Guid ID, string _Present, string _Absent,
        string _RecordedBy, string _RecordedOn, string _ChangeProcessName, DateTime _Start,
        Guid _Learner,
        AttendableEvent _Event,
        Guid _AttCode
        )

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
