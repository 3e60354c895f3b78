/*
 * Holds the learner and group shapes read from the learner endpoints. A learner carries three
 * group references, logs itself through ToString, and writes an attendee fragment for the
 * attendance save body.
 */
using System;
using System.Text;

namespace AttendanceTest
{
    public class LearnerGroup
    {
        public Guid ExternalID;
        public string GroupType;
        public int DisplayOrder;
        public string ShortName;
        public string FullName;
    }

    public class LearnerIdentifier
    {
        public Guid ExternalID;
        public string Forename;
        public string Surname;
        public string GenderCategory;
        public int AgeMonths;
        public bool DoNotCommunicate;
        public LearnerGroup CurrentYearGroup;
        public LearnerGroup CurrentPrimaryClass;
        public LearnerGroup CurrentHouse;
        public string OnRollState;
        /// <summary>
        /// For example, Forename A and Surname B with AgeMonths 130 give "A B Age: 130 months".
        /// </summary>
        public override string ToString()
        {
            return this.Forename + " " + this.Surname + " Age: " + this.AgeMonths.ToString() + " months";
        }

        public string ToAttendanceMarkInsert()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  \"Attendee\": {");
            sb.AppendLine("    \"ExternalID\": \"" + ExternalID.ToString() + "\",");
            sb.AppendLine("    \"Type\": \"Learner\"");
            // Trailing comma: another member must follow this fragment.
            sb.AppendLine("  },");
            return sb.ToString();
        }
    }
}
