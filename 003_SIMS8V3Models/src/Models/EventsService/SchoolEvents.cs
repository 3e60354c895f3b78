/*
 * Declares SchoolEvents, an internal class with only an empty constructor.
 */
namespace SIMS8V3Models.Models.EventsService
{
    class SchoolEvents
    {
        public SchoolEvents()
        {
        }
    }
}
