/*
 * Read-only holder for two lists of string triples: a main list, and an additional list with its
 * own title. The constructor keeps the list references it is given, without checks.
 */
using System;
using System.Collections.Generic;

namespace Configurer.CommonObjects.Services
{
    public class DeviceInfo
    {
        public DeviceInfo(IReadOnlyList<Tuple<string, string, string>> mainInfo, IReadOnlyList<Tuple<string, string, string>> additionalInfo, string additionalInfoTitle)
        {
            MainInfo = mainInfo;
            AdditionalInfo = additionalInfo;
            AdditionalInfoTitle = additionalInfoTitle;
        }

        /// <summary>
        /// Each Tuple carries three strings whose roles this class does not define, so producers
        /// and readers must agree on their order.
        /// </summary>
        public IReadOnlyList<Tuple<string, string, string>> MainInfo { get;  }
        
        public IReadOnlyList<Tuple<string, string, string>> AdditionalInfo { get; }

        public string AdditionalInfoTitle { get; }
        
    }
}
