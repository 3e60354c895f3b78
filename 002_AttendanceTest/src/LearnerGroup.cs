/*
 * Group entry; DoTest picks the one whose GroupType and ShortName both match.
 */
using System;

namespace AttendanceTest
{
    public class LearnerGroup
    {
        public Guid ExternalID;
        public string GroupType;
        public int DisplayOrder;
        public string ShortName;
        public string FullName;
    };
}
