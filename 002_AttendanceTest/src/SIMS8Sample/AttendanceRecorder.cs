/*
 * Identifier and type text held by AttendanceRecord's RecordedBy field.
 */
using System;

namespace SIMS8Sample
{
    public class AttendanceRecorder
    {
        public Guid ExternalID;
        public string Type;
    }
}
