/*
 * Declares a reduced, internal record shape holding only the identifier, flags, learner, event,
 * code and comment fields; it has no methods and no constructor of its own.
 */
using System;
using Newtonsoft.Json;

namespace AttendanceTest
{
    class AttendanceRecordV2Minimal
    {
        [JsonProperty]
        public Guid ExternalID;

        [JsonProperty]
        public string Present;

        [JsonProperty]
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
}
