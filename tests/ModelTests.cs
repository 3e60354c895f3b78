/*
 * Pins the JSON that the attendance models write and read, using random ids so that each assertion
 * ties one body member to one model member. The single-save body nests the Event, Attendee and
 * AttendanceCode ids and a Qualifier. The batch bodies of TAttendanceRecord and the V3 test
 * records carry flat AttendableEvent, SchoolAttendanceCode and Learner ids instead. Json.NET reads
 * the dates in TLearnerEnrolment and TLearnerBehaviourEvent, and Utilities.ToJSONDateTime writes a
 * DateTime as fixed-width text ending in Z.
 */
extern alias V3;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SIMS8V3Models;
using SIMS8V3Models.Models;
using Xunit;

namespace Tests
{
    public class ModelTests
    {
        static TAttendanceRecord NewMark()
        {
            TLearnerIdentifier learner = new TLearnerIdentifier { ExternalID = Guid.NewGuid() };
            TAttendanceStatutorySessions session = new TAttendanceStatutorySessions { ExternalID = Guid.NewGuid() };
            TAttendance_Code code = new TAttendance_Code { ExternalID = Guid.NewGuid(), Code = "/" };
            // Builds a mark with its own id Guid.Empty, present true and absent false, new random
            // ids for learner, session and code, and MinutesLate left unset.
            return new TAttendanceRecord(Guid.Empty, true, false, null, null, "Test", null, learner, session, code);
        }

        [Fact]
        public void SingleSaveFormatIsJsonWithEachMemberAndMinutesLateOnlyWhenNonzero()
        {
            TAttendanceRecord mark = NewMark();
            JObject body = JObject.Parse(mark.SingleSaveFormat());
            Assert.Equal(mark.Event.ExternalID, (Guid)body["Event"]["ExternalID"]);
            Assert.Equal(mark.Attendee.ExternalID, (Guid)body["Attendee"]["ExternalID"]);
            Assert.Equal(mark.AttendanceCode.ExternalID, (Guid)body["AttendanceCode"]["ExternalID"]);
            Assert.Equal("Testing", (string)body["Qualifier"]["Comment"]);
            // A Qualifier member written as JSON null would come back as a JValue, not C# null, so
            // this passes only when MinutesLate is left out of the body altogether.
            Assert.Null(body["Qualifier"]["MinutesLate"]);

            // Zero counts as no lateness, so the member must still be absent.
            mark.Qualifier.MinutesLate = 0;
            Assert.Null(JObject.Parse(mark.SingleSaveFormat())["Qualifier"]["MinutesLate"]);

            mark.Qualifier.MinutesLate = 5;
            // A nonzero value is written as a JSON number; 5 reads back as 5.
            Assert.Equal(5, (int)JObject.Parse(mark.SingleSaveFormat())["Qualifier"]["MinutesLate"]);
        }

        [Fact]
        public void BatchFormatIsJsonWithTheThreeIds()
        {
            TAttendanceRecord mark = NewMark();
            JObject body = JObject.Parse(mark.BatchFormat());
            // Unlike the single-save body, each id here is a bare GUID rather than an object with
            // an ExternalID.
            Assert.Equal(mark.Event.ExternalID, (Guid)body["AttendableEvent"]);
            Assert.Equal(mark.AttendanceCode.ExternalID, (Guid)body["SchoolAttendanceCode"]);
            Assert.Equal(mark.Attendee.ExternalID, (Guid)body["Learner"]);
        }

        [Fact]
        public void V3TestBatchFormatsAreJsonWithTheIds()
        {
            V3::AttendanceTest.AttendanceStatutorySessions session = new V3::AttendanceTest.AttendanceStatutorySessions { ExternalID = Guid.NewGuid() };
            V3::AttendanceTest.Attendance_Code code = new V3::AttendanceTest.Attendance_Code { ExternalID = Guid.NewGuid() };
            V3::AttendanceTest.LearnerIdentifier learner = new V3::AttendanceTest.LearnerIdentifier { ExternalID = Guid.NewGuid() };

            // The V3 test record takes Present and Absent as the strings "true" and "false", not
            // as booleans.
            JObject body = JObject.Parse(new V3::AttendanceTest.AttendanceRecord(Guid.Empty, "true", "false", null, null, "Test", null, learner, session, code).BatchFormat());
            Assert.Equal(session.ExternalID, (Guid)body["AttendableEvent"]);
            Assert.Equal(code.ExternalID, (Guid)body["SchoolAttendanceCode"]);

            Guid id = Guid.NewGuid();
            // AttendanceRecordV2 takes the learner and code as bare GUIDs, and its batch body also
            // carries the record's own id as ExternalID.
            body = JObject.Parse(new V3::AttendanceTest.AttendanceRecordV2(id, "true", "false", null, null, "Test", DateTime.Now, learner.ExternalID, session, code.ExternalID).BatchFormat());
            Assert.Equal(id, (Guid)body["ExternalID"]);
            Assert.Equal(session.ExternalID, (Guid)body["AttendableEvent"]);
        }

        [Fact]
        public void ModelsReadTheLeavingDateAndEachFollowUp()
        {
            // The text has no offset, and DateTime equality compares ticks only, so whatever Kind
            // Json.NET gives the value does not matter.
            TLearnerEnrolment enrolment = JsonConvert.DeserializeObject<TLearnerEnrolment>("{\"DateOfLeaving\":\"2020-07-22T00:00:00\"}");
            Assert.Equal(new DateTime(2020, 7, 22), enrolment.DateOfLeaving);

            TLearnerBehaviourEvent behaviour = JsonConvert.DeserializeObject<TLearnerBehaviourEvent>("{\"BehaviourEventFollowUp\":[{\"DueDate\":\"2020-06-03T00:00:00\",\"Notes\":\"Call home\"}]}");
            // BehaviourEventFollowUp must read as an indexable list; the first entry keeps both
            // its due date and its notes.
            Assert.Equal(new DateTime(2020, 6, 3), behaviour.BehaviourEventFollowUp[0].DueDate);
            Assert.Equal("Call home", behaviour.BehaviourEventFollowUp[0].Notes);
        }

        [Fact]
        public void ToJSONDateTimePadsEachPartAndWritesNullForNull()
        {
            // Single-digit month, day, hour, minute and second are each padded to two digits:
            // 9:05:04 on 7 March gives 2021-03-07T09:05:04Z.
            Assert.Equal("2021-03-07T09:05:04Z", Utilities.ToJSONDateTime(new DateTime(2021, 3, 7, 9, 5, 4)));
            Assert.Equal("2021-12-25T13:45:59Z", Utilities.ToJSONDateTime(new DateTime(2021, 12, 25, 13, 45, 59)));
            // A null date gives the four-letter text null, not a C# null or an empty string.
            Assert.Equal("null", Utilities.ToJSONDateTime(null));
        }
    }
}
