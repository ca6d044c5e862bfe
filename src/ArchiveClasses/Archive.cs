/*
 * Holds timestamped archive readings for a fixed parameter list and exports them as a UTF-8 CSV
 * byte array that starts with a byte-order mark. SerializeArchive builds the text in
 * CreateCsvFile. That text is a header with a value column and a quality column per parameter,
 * then one row per timestamp in ascending time order, with cells escaped through CsvCell. The
 * column separator is the current culture's list separator, read once per instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Jalmenex.Configurer.Localization.Properties;

namespace Configurer.CommonObjects.ArchiveClasses
{
    public class Archive
    {
        /// <summary>
        /// Written in the quality column when a timestamp has no entry for a parameter; the value
        /// cell is then left empty.
        /// </summary>
        private const string NoValue = "UNDEFINED";
        public const string GeneralGood = "GOOD";
        public const string GeneralBad = "BAD";

        /// <summary>
        /// Captured when the instance is created, so a later culture change does not affect its CSV
        /// output; every row, header included, ends with a trailing separator.
        /// </summary>
        private readonly string _csvDelimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

        public Archive(IReadOnlyList<string> allParameters, IDictionary<DateTime, ICollection<ArchiveValue>> values, string source)
        {
            AllParameters = allParameters;
            // The SortedDictionary copy makes Values.Keys run oldest first; the per-timestamp
            // collections themselves are still shared with the caller.
            Values = new SortedDictionary<DateTime, ICollection<ArchiveValue>>(values);
            Source = source;
        }

        public IReadOnlyList<string> AllParameters { get; }

        public IDictionary<DateTime, ICollection<ArchiveValue>> Values { get; }

        public string Source { get; }

        public byte[] SerializeArchive()
        {
            var serializedString = CreateCsvFile();
            var encodedData = Encoding.UTF8.GetBytes(serializedString);

            // GetPreamble supplies the UTF-8 byte-order mark, which is placed before the encoded
            // CSV text so readers can identify the encoding.
            return Encoding.UTF8.GetPreamble().Concat(encodedData).ToArray();
        }

        private string CreateCsvFile()
        {
            var result = new StringBuilder();
            StringBuilder row = new StringBuilder();

            row.Append(Resources.DateTime + _csvDelimiter);
            foreach (var parameterName in AllParameters)
                row.Append(parameterName + "." + Resources.Value + _csvDelimiter + parameterName + "." + Resources.ArchiveQuality + _csvDelimiter);

            result.AppendLine(row.ToString());

            foreach (var dateTime in Values.Keys)
            {
                StringBuilder dateTimeRow = new StringBuilder();
                dateTimeRow.Append($"{dateTime}{_csvDelimiter}");
                foreach (var parameter in AllParameters)
                {
                    var storedValue = Values[dateTime].FirstOrDefault(par => par.Name == parameter);
                    // With "," as separator, a missing value gives ',UNDEFINED,' and value 1,5
                    // with commentary GOOD gives '"1,5",GOOD,'; only the first entry with a
                    // matching name is used.
                    dateTimeRow.Append(storedValue == null
                        ? $"{_csvDelimiter}{NoValue}{_csvDelimiter}"
                        : $"{CsvCell(storedValue.Value)}{_csvDelimiter}{CsvCell(storedValue.Commentary)}{_csvDelimiter}");

                }

                result.AppendLine(dateTimeRow.ToString());
            }

            return result.ToString();
        }

        /// <summary>
        /// Quotes a cell holding the separator, a quote or a line break, doubling its quotes.
        /// </summary>
        private string CsvCell(string value)
        {
            var cell = $"{value}";
            // Interpolation turns a null value into an empty cell; with ";" as separator, a"b
            // becomes "a""b".
            return cell.Contains(_csvDelimiter) || cell.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0
                ? "\"" + cell.Replace("\"", "\"\"") + "\""
                : cell;
        }
    }
}
