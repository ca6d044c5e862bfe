/*
 * Compares versions part by part after padding them to a fixed length.
 * IsCurrentVersionEqualOrHigher pads both inputs to four parts with PatternToMinVersion. It passes
 * them to IsVersionEqualOrHigher, which walks Major, Minor, Build and Revision and stops at the
 * first part that differs. Normalize pads or cuts a dotted string to three parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Configurer.CommonObjects.Firmware
{
    public static class VersionChecker
    {
        public static bool IsCurrentVersionEqualOrHigher(Version maxAvailableVersion, Version currentVersion)
        {
            var max = PatternToMinVersion(maxAvailableVersion.ToString());
            var current = PatternToMinVersion(currentVersion.ToString());

            return IsVersionEqualOrHigher(max, current);
        }

        private static Version PatternToMinVersion(string pattern)
        {
            IEnumerable<string> pieces = pattern.Split('.')
                .Concat(new List<string>{"0", "0", "0"})
                .Take(4);

            var builder = new StringBuilder();
            foreach(var piece in pieces)
            {
                builder.Append(piece);
                builder.Append('.');
            }

            Version result;
            if (!Version.TryParse(builder.ToString().TrimEnd('.'), out result))
            {
                throw new ArgumentException(nameof(pattern));
            }

            return result;
        }

        public static Version Normalize(string pattern)
        {
            IEnumerable<string> pieces = pattern.Split('.')
                .Concat(new List<string> { "0", "0" })
                .Take(3);

            var builder = new StringBuilder();
            foreach (var piece in pieces)
            {
                builder.Append(piece);
                builder.Append('.');
            }

            Version result;
            if (!Version.TryParse(builder.ToString().TrimEnd('.'), out result))
            {
                // A non-numeric part makes TryParse fail, and the thrown ArgumentException carries
                // the parameter name as its message.
                throw new ArgumentException(nameof(pattern));
            }

            return result;
        }

        private static bool IsVersionEqualOrHigher(Version maxAvailableVersion, Version currentVersion)
        {
            // Marks parts equal to 65535 or -1, and these flags feed only the final combined
            // check.
            Func<int, bool> IsAsteriskOrEmpty = (value) =>
            {
                return value == ushort.MaxValue || value == -1;
            };

            var isAnyMajor = IsAsteriskOrEmpty(currentVersion.Major);
            if (currentVersion.Major < maxAvailableVersion.Major)
            {
                return false;
            }
            
            var isMajorHigher = currentVersion.Major > maxAvailableVersion.Major;
            if (isMajorHigher)
            {
                return true;
            }

            var isMajorEqual = currentVersion.Major == maxAvailableVersion.Major;
                        
            var isAnyMinor = IsAsteriskOrEmpty(currentVersion.Minor);
            if (currentVersion.Minor < maxAvailableVersion.Minor)
            {
                return false;
            }

            var isMinorHigher = currentVersion.Minor > maxAvailableVersion.Minor;
            if (isMinorHigher)
            {
                return true;
            }

            var isMinorEqual = currentVersion.Minor == maxAvailableVersion.Minor;

            var isAnyBuild = IsAsteriskOrEmpty(currentVersion.Build);
            if (currentVersion.Build < maxAvailableVersion.Build)
            {
                return false;
            }

            var isBuildHigher = currentVersion.Build > maxAvailableVersion.Build;
            if (isBuildHigher)
            {
                return true;
            }

            var isBuildEqual = currentVersion.Build == maxAvailableVersion.Build;

            var isAnyRevision = IsAsteriskOrEmpty(currentVersion.Revision);
            if (currentVersion.Revision < maxAvailableVersion.Revision)
            {
                return false;
            }

            var isRevisionHigher = currentVersion.Revision > maxAvailableVersion.Revision;
            if (isRevisionHigher)
            {
                return true;
            }

            var isRevisionEqual = currentVersion.Revision == maxAvailableVersion.Revision;

            // Reached only when all four parts are equal, where every equality flag is true, so
            // equal versions give true.
            return
                (isAnyMajor || isMajorHigher || isMajorEqual) &&
                (isAnyMinor || isMinorHigher || isMinorEqual) &&
                (isAnyBuild || isBuildHigher || isBuildEqual) &&
                (isAnyRevision || isRevisionHigher || isRevisionEqual);

        }
    }
}
