/*
 * Lookup entry; DoTest keeps only entries whose LookupType is SchoolAttendanceCode.
 */
using System;

namespace AttendanceTest
{
    public class AttendanceLookups
    {
        public Guid ExternalID;
        public string Code;
        public string Description;
        public string LookupType;
    }
}
