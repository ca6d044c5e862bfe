/*
 * Tests the two file formats: the archive's CSV bytes, and the semicolon-separated
 * devices-matching file in code page 1251. The archive test switches to the invariant culture and
 * restores the previous one in finally, because its expected rows format the timestamps with the
 * current culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Configurer.CommonObjects.ArchiveClasses;
using Configurer.CommonObjects.DataParsers;
using Xunit;

namespace Configurer.CommonObjects.Tests
{
    public class DataFileTests
    {
        [Fact]
        public void ArchiveIsWrittenAsUtf8CsvWithRowsInTimeOrder()
        {
            var culture = CultureInfo.CurrentCulture;
            // The expected rows are built with early + ",", which uses the current culture's
            // DateTime format, so the culture has to be fixed for the test.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var early = new DateTime(2026, 1, 1, 8, 0, 0);
                var late = early.AddHours(1);
                // The later row is added first, so the test shows that rows are sorted by time.
                var values = new Dictionary<DateTime, ICollection<ArchiveValue>>
                {
                    { late, new[] { new ArchiveValue("T", "22", Archive.GeneralGood), new ArchiveValue("P", "5", Archive.GeneralBad), new ArchiveValue("H", "40", Archive.GeneralGood) } },
                    { early, new[] { new ArchiveValue("T", "21", Archive.GeneralGood), new ArchiveValue("P", "4", Archive.GeneralGood) } }
                };

                var bytes = new Archive(new[] { "T", "P", "H" }, values, "Boiler").SerializeArchive();

                // The output starts with the three-byte UTF-8 byte order mark.
                Assert.Equal(Encoding.UTF8.GetPreamble(), bytes.Take(3));
                var lines = Encoding.UTF8.GetString(bytes, 3, bytes.Length - 3).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                // Each column gives a Value and Quality pair in the order the columns were given,
                // and every line ends with a comma; H is missing from the early row, so that row
                // gets an empty value with UNDEFINED, and the final empty string comes from the
                // closing newline.
                Assert.Equal(new[]
                {
                    "Date and time,T.Value,T.Quality,P.Value,P.Quality,H.Value,H.Quality,",
                    early + ",21,GOOD,4,GOOD,,UNDEFINED,",
                    late + ",22,GOOD,,BAD,40,GOOD,",
                    ""
                }, lines);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DevicesMatchingFileIsReadAsCp1251Pairs()
        {
            var path = Path.GetTempFileName();
            try
            {
                // Each line holds the localized name, then a semicolon, then the device name.
                File.WriteAllText(path, "Котёл;Boiler\r\nНасос;Pump\r\n", Encoding.GetEncoding(1251));

                var names = DevicesMatchingParser.GetDevicesDeviceLocalizedNames(path);

                Assert.Equal(new[] { "Котёл=Boiler", "Насос=Pump" }, names.Select(name => name.LocalizedName + "=" + name.Name));
                // The parser also keeps the returned list in the static DevicesNames.
                Assert.Same(names, DevicesMatchingParser.DevicesNames);

                File.WriteAllText(path, "Котёл\r\n", Encoding.GetEncoding(1251));
                // A line without a semicolon makes the parser throw IndexOutOfRangeException.
                Assert.Throws<IndexOutOfRangeException>(() => DevicesMatchingParser.GetDevicesDeviceLocalizedNames(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
