/*
 * Holds one attendance lookup entry; ToAttendanceCodeInsert writes it as a JSON member fragment
 * naming only its ExternalID and a fixed lookup type.
 */
using SIMS8Sample;
using System;
using System.Text;

namespace AttendanceTest
{
    public class Attendance_Code
    {
        public Guid ExternalID;
        public string Code;
        public string Description;
        public string LookupType;

        public string ToAttendanceCodeInsert()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  \"AttendanceCode\": {");
            sb.AppendLine("    \"ExternalID\": \"" + ExternalID.ToString() + "\",");
            sb.AppendLine("    \"Type\": \"Attendance.Lookup\"");
            // The trailing comma requires another member after it.
            sb.AppendLine("  },");
            return sb.ToString();
        }
    }
}
