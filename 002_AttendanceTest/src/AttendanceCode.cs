/*
 * Adds nothing to AttendanceLookups and only gives that shape a second name.
 */
namespace AttendanceTest
{
    public class AttendanceCode:AttendanceLookups
    {
    }
}
