/*
 * Wraps the value array of a JSON list response; Json.NET matches member names without regard to
 * case.
 */
using System.Collections.Generic;

namespace AttendanceTest
{
    public class ODataResponse<T>
    {
        public List<T> Value { get; set; }
    }
}
