/*
 * Holds a session event's details; ToString writes only its ExternalID and a fixed type name as a
 * JSON member fragment for a save body.
 */
using Newtonsoft.Json;
using System;
using System.Text;

namespace AttendanceTest
{
    public class AttendableEvent
    {
        public Guid ExternalID;
        public string Name;
        public string Description;
        public Guid SessionType;
        public DateTime StartDateTime;
        public DateTime EndDateTime;
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  \"Event\": {");
            sb.AppendLine("    \"ExternalID\": \"" + ExternalID.ToString() + "\",");
            sb.AppendLine("    \"Type\": \"Attendance.AttendanceSession\"");
            // The trailing comma means another member must always follow this fragment.
            sb.AppendLine("  },");
            return sb.ToString();
        }
    }
}
