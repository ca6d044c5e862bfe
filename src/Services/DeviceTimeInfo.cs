/*
 * Pairs a DateTime with a TimeZoneInfo. Both are stored independently, so the DateTime's Kind is
 * never reconciled with the zone.
 */
using System;

namespace Configurer.CommonObjects.Services
{
    public class DeviceTimeInfo
    {
        public DeviceTimeInfo(DateTime dateTime, TimeZoneInfo timeZone)
        {
            DateTime = dateTime;
             TimeZone = timeZone;
        }

        public DateTime DateTime { get; private set; }
        public TimeZoneInfo TimeZone { get; private set; }
    }
}
