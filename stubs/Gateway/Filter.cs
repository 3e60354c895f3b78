// Stand-in for the API gateway and its token service: the OData $filter that it applies to lists.
// Comparisons eq, gt, ge, lt and le, joined by and, on a member or a path such as
// PastoralGroup/ExternalID, against a date-time (ending Z or z), a GUID or a 'quoted' string.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    static class Filter
    {
        public static IEnumerable<JObject> Apply(IEnumerable<JObject> items, string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
            {
                return items;
            }
            List<Func<JObject, bool>> tests = Regex.Split(filter.Trim(), @"\s+and\s+", RegexOptions.IgnoreCase).Select(Parse).ToList();
            return items.Where(item => tests.All(test => test(item))).ToList();
        }

        static Func<JObject, bool> Parse(string clause)
        {
            Match m = Regex.Match(clause, @"^\s*([\w/]+)\s+(eq|gt|ge|lt|le)\s+(.+?)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                throw new ArgumentException("Unsupported filter: " + clause);
            }
            string path = m.Groups[1].Value.Replace('/', '.');
            string op = m.Groups[2].Value.ToLowerInvariant();
            Func<JToken, int?> compare = Comparison(m.Groups[3].Value);
            return item =>
            {
                int? c = compare(item.SelectToken(path));
                return c != null && (op == "eq" ? c == 0 : op == "gt" ? c > 0 : op == "ge" ? c >= 0 : op == "lt" ? c < 0 : c <= 0);
            };
        }

        /// <summary>
        /// Compares a member's value with the literal: negative, zero or positive, or null when the
        /// member holds no value of the literal's kind.
        /// </summary>
        static Func<JToken, int?> Comparison(string literal)
        {
            if (literal.Length >= 2 && literal.StartsWith("'") && literal.EndsWith("'"))
            {
                string text = literal.Substring(1, literal.Length - 2).Replace("''", "'");
                return token => token?.Type == JTokenType.String ? string.CompareOrdinal((string)token, text) : null;
            }
            if (Guid.TryParse(literal, out Guid guid))
            {
                return token => token?.Type == JTokenType.String && Guid.TryParse((string)token, out Guid value) ? value.CompareTo(guid) : null;
            }
            if (Regex.IsMatch(literal, @"^\d{4}-\d\d-\d\dT\d\d:\d\d(:\d\d(\.\d+)?)?[Zz]$"))
            {
                DateTime date = DateTime.Parse(literal.ToUpperInvariant(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
                return token => token?.Type == JTokenType.Date ? ((DateTime)token).ToUniversalTime().CompareTo(date) : null;
            }
            throw new ArgumentException("Unsupported value in filter: " + literal);
        }
    }
}
