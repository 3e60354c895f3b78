/*
 * Inherits every AttendableEvent field unchanged and is used to parse the list of sessions.
 */
namespace AttendanceTest
{
    public class AttendanceStatutorySessions:AttendableEvent
    {
    }
}
