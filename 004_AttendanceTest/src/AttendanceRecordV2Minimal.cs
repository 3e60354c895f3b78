using System;
using Newtonsoft.Json;

namespace AttendanceTest
{
    /// <summary>
    /// A reduced record shape. Not used in these files.
    /// </summary>
    class AttendanceRecordV2Minimal
    {
        [JsonPropertyAttribute]
        public Guid ExternalID;

        [JsonPropertyAttribute]
        public string Present;

        [JsonPropertyAttribute]
        public string Absent;

        [JsonPropertyAttribute]
        public Guid Learner;

        [JsonPropertyAttribute]
        public AttendableEvent Event;

        [JsonPropertyAttribute]
        public Guid SchoolAttendanceCode;

        [JsonPropertyAttribute]
        public string Comment;

    }
}
