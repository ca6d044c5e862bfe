/*
 * Loads semicolon-separated rows into name pairs and keeps the latest result in DevicesNames.
 */
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;

namespace Configurer.CommonObjects.DataParsers
{
    public static class DevicesMatchingParser
    {
        /// <summary>
        /// Static and shared by all callers, so it holds whatever the most recent call read.
        /// </summary>
        public static List<DeviceLocalizedName> DevicesNames { get; private set; }

        public static List<DeviceLocalizedName> GetDevicesDeviceLocalizedNames(string filePath)
        {
            // The list is replaced before the file is opened, so if opening or parsing throws,
            // DevicesNames keeps an empty or partial list.
            DevicesNames=new List<DeviceLocalizedName>();
            using (var csvReader = new TextFieldParser(filePath, System.Text.Encoding.GetEncoding(1251)))
            {
                csvReader.TextFieldType = FieldType.Delimited;
                csvReader.SetDelimiters(";");

                while (!csvReader.EndOfData)
                {
                    // The first field is the localized name and the second is the name. Every row,
                    // the first included, is data, and a row with one field throws
                    // IndexOutOfRangeException.
                    string[] fieldData = csvReader.ReadFields();
                    DevicesNames.Add(new DeviceLocalizedName()
                    {
                        LocalizedName = fieldData?[0], 
                        Name = fieldData?[1]
                    });
                }
            }
            return DevicesNames;
        }
    }
}
