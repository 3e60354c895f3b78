/*
 * Formats dates as text for JSON. ToJSONDateTimeFromString parses a string and passes the DateTime
 * to ToJSONDateTime, which builds the text by hand and returns the literal null when no value is
 * given.
 */
using System;
using System.Text;

namespace SIMS8V3Models.Models {
    public class Utilities {
        /// <summary>
        /// DateTime.Parse uses the current culture and throws on null or unparsable input.
        /// </summary>
        public static string ToJSONDateTimeFromString (string sd) {
            return (Utilities.ToJSONDateTime (System.DateTime.Parse (sd)));
        }
        public static string ToJSONDateTime (DateTime? sdn) {
            // Returns the word null unquoted, so it can be written into JSON as a literal.
            if(sdn == null)
            {
                return "null";
            }
            System.DateTime sd = (System.DateTime) sdn;
            StringBuilder sb = new StringBuilder();
            // The year is not padded. Example: 7 March 2024 09:05:03 gives 2024-03-07T09:05:03Z.
            sb.Append(sd.Year);
            sb.Append("-");
            if(sd.Month < 10)
            {
                sb.Append("0" + sd.Month.ToString());
            }
            else
            {
                sb.Append(sd.Month);
            }
            sb.Append("-");
            if (sd.Day < 10)
            {
                sb.Append("0" + sd.Day.ToString());
            }
            else
            {
                sb.Append(sd.Day);
            }
            sb.Append("T");
            if (sd.Hour < 10)
            {
                sb.Append("0" + sd.Hour.ToString());
            }
            else
            {
                sb.Append(sd.Hour);
            }
            sb.Append(":");
            if (sd.Minute < 10)
            {
                sb.Append("0" + sd.Minute.ToString());
            }
            else
            {
                sb.Append(sd.Minute);
            }
            sb.Append(":");
            if (sd.Second < 10)
            {
                sb.Append("0" + sd.Second.ToString());
            }
            else
            {
                sb.Append(sd.Second);
            }
            // Z is added whatever the DateTime's Kind, with no conversion to UTC, and milliseconds
            // are dropped.
            sb.Append("Z");
            return sb.ToString();
        }
    }
}
