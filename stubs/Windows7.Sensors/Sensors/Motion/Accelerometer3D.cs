// Stand-in for the Windows 7 sensor API: the three-axis accelerometer.
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Windows7.Sensors.Sensors.Motion
{
    /// <summary>
    /// Reads X, Y and Z in g from the last line of the sensor file about every 100 ms and reports
    /// each reading through DataUpdated, so rewriting the file tilts the device.
    /// </summary>
    public class Accelerometer3D : Sensor
    {
        private readonly Timer poll;

        public Accelerometer3D()
        {
            poll = new Timer(Read, null, 0, 100);
        }

        private void Read(object state)
        {
            string[] axes = SensorFile.ReadLastLine();
            double x, y, z;
            if (axes == null || axes.Length < 3
                || !double.TryParse(axes[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                || !double.TryParse(axes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                || !double.TryParse(axes[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z))
            {
                return;
            }
            OnDataUpdated(new SensorDataReport(new Dictionary<string, object>
            {
                { SensorPropertyKeys.SENSOR_DATA_TYPE_ACCELERATION_X_G, x },
                { SensorPropertyKeys.SENSOR_DATA_TYPE_ACCELERATION_Y_G, y },
                { SensorPropertyKeys.SENSOR_DATA_TYPE_ACCELERATION_Z_G, z },
            }));
        }
    }
}
