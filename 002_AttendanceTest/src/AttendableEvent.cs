/*
 * Plain data shape for an attendable event; posted marks send only its ExternalID to name the
 * event.
 */
using System;

namespace AttendanceTest
{
    public class AttendableEvent
    {
        public Guid ExternalID;
        public string Name;
        public string Description;
        public Guid SessionType;
        public DateTime StartDateTime;
        public DateTime EndDateTime;
    }
}
