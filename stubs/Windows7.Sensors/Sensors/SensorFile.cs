// Stand-in for the Windows 7 sensor API: the text file that plays the sensor device.
using System.IO;
using System.Linq;

namespace Windows7.Sensors.Sensors
{
    /// <summary>
    /// The file named by ACC_SENSOR_FILE; its last line holds the current reading.
    /// </summary>
    public static class SensorFile
    {
        public static string Path
        {
            get { return System.Environment.GetEnvironmentVariable("ACC_SENSOR_FILE"); }
        }

        /// <summary>
        /// The last non-empty line split on white space, or null while the file cannot be read.
        /// The file is shared for reading, writing and deleting, as a device's file is, so that a
        /// writer that shares it too is never refused while it is read.
        /// </summary>
        public static string[] ReadLastLine()
        {
            try
            {
                using (StreamReader reader = new StreamReader(new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                {
                    string line = reader.ReadToEnd().Split('\r', '\n').LastOrDefault(l => l.Trim().Length > 0);
                    return line == null ? null : line.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
                }
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
