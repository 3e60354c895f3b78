/*
 * Wraps an OData collection reply whose items arrive in the Value list.
 */
using System.Collections.Generic;

namespace AttendanceTest
{
    public class ODataResponse<T>
    {
        public List<T> Value { get; set; }
    }
}
