/*
 * Holds a recorder's ExternalID and type as referenced by an attendance record.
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
