using System;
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
            Assert.Null(body["Qualifier"]["MinutesLate"]);

            mark.Qualifier.MinutesLate = 0;
            Assert.Null(JObject.Parse(mark.SingleSaveFormat())["Qualifier"]["MinutesLate"]);

            mark.Qualifier.MinutesLate = 5;
            Assert.Equal(5, (int)JObject.Parse(mark.SingleSaveFormat())["Qualifier"]["MinutesLate"]);
        }

        [Fact]
        public void BatchFormatIsJsonWithTheThreeIds()
        {
            TAttendanceRecord mark = NewMark();
            JObject body = JObject.Parse(mark.BatchFormat());
            Assert.Equal(mark.Event.ExternalID, (Guid)body["AttendableEvent"]);
            Assert.Equal(mark.AttendanceCode.ExternalID, (Guid)body["SchoolAttendanceCode"]);
            Assert.Equal(mark.Attendee.ExternalID, (Guid)body["Learner"]);
        }

        [Fact]
        public void ToJSONDateTimePadsEachPartAndWritesNullForNull()
        {
            Assert.Equal("2021-03-07T09:05:04Z", Utilities.ToJSONDateTime(new DateTime(2021, 3, 7, 9, 5, 4)));
            Assert.Equal("2021-12-25T13:45:59Z", Utilities.ToJSONDateTime(new DateTime(2021, 12, 25, 13, 45, 59)));
            Assert.Equal("null", Utilities.ToJSONDateTime(null));
        }
    }
}
