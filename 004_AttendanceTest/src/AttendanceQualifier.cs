using System;
using System.Text;
using Newtonsoft.Json;

namespace AttendanceTest
{
    /// <summary>
    /// Extra detail on a mark. MinutesLate is a string so that "null" or a number goes into the
    /// JSON unquoted.
    /// </summary>
    public class AttendanceQualifier
    {
        public Guid ExternalID;

        public string MinutesLate;
        public string Comments;
        /// <summary>
        /// Comments is written as a JSON string, escaped. No trailing comma, so this is the last
        /// member.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  \"Qualifier\": {");
            sb.AppendLine("    \"Comment\":" + JsonConvert.ToString(Comments) + ",");
            sb.AppendLine("    \"MinutesLate\":" + MinutesLate);
            sb.AppendLine("  }");
            return sb.ToString();
        }
    }
}
