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
        /// </summary>
        public static string[] ReadLastLine()
        {
            try
            {
                string line = File.ReadAllLines(Path).LastOrDefault(l => l.Trim().Length > 0);
                return line == null ? null : line.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
