// Stand-in for the Windows 7 sensor API (Windows7.Sensors), which no package serves and whose
// devices these machines lack. Only the members that the two Main_Forms call are here.
using System;
using System.Collections.Generic;

namespace Windows7.Sensors
{
    public delegate void SensorDataUpdatedEventHandler(Sensor sender, SensorDataReport dataReport);

    /// <summary>
    /// A sensor of the platform; DataUpdated reports each new reading.
    /// </summary>
    public class Sensor
    {
        public event SensorDataUpdatedEventHandler DataUpdated;

        protected void OnDataUpdated(SensorDataReport dataReport)
        {
            SensorDataUpdatedEventHandler handler = DataUpdated;
            if (handler != null)
            {
                handler(this, dataReport);
            }
        }
    }

    /// <summary>
    /// One reading: each data field stands under its key from SensorPropertyKeys.
    /// </summary>
    public class SensorDataReport
    {
        private readonly Dictionary<string, object> fields;

        public SensorDataReport(Dictionary<string, object> fields)
        {
            this.fields = fields;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a field that the reading does not hold.
        /// </summary>
        public object GetDataField(string key)
        {
            return fields[key];
        }
    }

    public static class SensorPropertyKeys
    {
        public const string SENSOR_DATA_TYPE_ACCELERATION_X_G = "SENSOR_DATA_TYPE_ACCELERATION_X_G";
        public const string SENSOR_DATA_TYPE_ACCELERATION_Y_G = "SENSOR_DATA_TYPE_ACCELERATION_Y_G";
        public const string SENSOR_DATA_TYPE_ACCELERATION_Z_G = "SENSOR_DATA_TYPE_ACCELERATION_Z_G";
    }

    public static class SensorManager
    {
        /// <summary>
        /// With no ACC_SENSOR_FILE there is no sensor: an empty array. A variable that names a
        /// missing file stands for a sensor platform that fails: FileNotFoundException.
        /// </summary>
        public static T[] GetSensorsByType<T>() where T : Sensor, new()
        {
            string path = Sensors.SensorFile.Path;
            if (path == null)
            {
                return new T[0];
            }
            if (!System.IO.File.Exists(path))
            {
                throw new System.IO.FileNotFoundException("The sensor platform cannot be reached.", path);
            }
            return new T[] { new T() };
        }

        /// <summary>
        /// The stand-in's sensors need no consent, so every request is granted at once.
        /// </summary>
        public static void RequestPermission(IntPtr parentWindow, bool modal, Sensor[] sensors)
        {
        }
    }
}
