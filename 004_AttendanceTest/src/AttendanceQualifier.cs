using System;
using System.Text;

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
        /// Comments is inserted unescaped, so a quote or backslash in it yields invalid JSON. No
        /// trailing comma, so this is the last member.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  \"Qualifier\": {");
            sb.AppendLine("    \"Comment\":\"" + Comments + "\",");
            sb.AppendLine("    \"MinutesLate\":" + MinutesLate);
            sb.AppendLine("  }");
            return sb.ToString();
        }
    }
}
