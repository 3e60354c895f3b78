/*
 * Holds lateness and comments as text for an AttendanceRecord's Qualifier.
 */
using System;

namespace AttendanceTest
{
    public class AttendanceQualifier
    {
        public Guid ExternalID;
        public string MinutesLate;
        public string Comments;
    }
}
