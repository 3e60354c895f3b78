/*
 * Learner data parsed from a class membership response. DoTest puts the first learner's ExternalID
 * into the posted mark.
 */
using System;

namespace AttendanceTest
{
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
        /// Used for the log line; AgeMonths 130 gives "&lt;Forename&gt; &lt;Surname&gt; Age: 130
        /// months".
        /// </summary>
        public override string ToString()
        {
            return Forename + " " + Surname + " Age: " + AgeMonths.ToString() + " months";
        }
    }
}
