/*
 * Gives statutory sessions their own type, with all members inherited from AttendableEvent.
 */
namespace AttendanceTest
{
    public class AttendanceStatutorySessions : AttendableEvent
    {

    }
}
