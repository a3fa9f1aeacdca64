/*
 * Runs as a hidden form that reacts to tablet mode and accelerometer readings for screen rotation.
 * The constructor loads the translated messages, starts a 330 ms timer, makes sure a registry key
 * exists and sets the default orientation when the driver call returns false. On each tick, the
 * timer calls the driver again. The first time the driver returns true, the code finds the 3D
 * accelerometers and subscribes to the first one. On later true results it passes the latest
 * readings to the rotation helper. The sensor callback writes the acceleration fields and the
 * timer thread reads them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Timers;
using Microsoft.Win32;
using System.IO;
using Windows7.Sensors;
using Windows7.Sensors.Sensors.Motion;

namespace PopUpApp_Acc
{
    public partial class Main_Form : System.Windows.Forms.Form
    {
        //####################################################################################################
        // Structs
        //####################################################################################################
        [StructLayout(LayoutKind.Sequential)]
        public struct RawThreeDVector
        {
            public double X;
            public double Y;
            public double Z;
        };

        //####################################################################################################
        // Private Variables
        //####################################################################################################
        private string[] Messaggi = new string[30] ;
        private Languages Lang_Sel = new Languages();
        private AutomaticScreenRotation Schermo = new AutomaticScreenRotation();
        private Uts_Registry Registro = new Uts_Registry();
        /// <summary>
        /// Keeps the failure message box to a single showing, even when setup fails again on later
        /// ticks.
        /// </summary>
        private bool First_Advise = true;
        /// <summary>
        /// Permission is requested only on the first setup attempt, including when that attempt
        /// later fails.
        /// </summary>
        private bool First_Advise_API = true;
        /// <summary>
        /// Becomes true once the sensor lookup does not throw, even if no accelerometer is found,
        /// which switches CheckTablet from setup to forwarding readings.
        /// </summary>
        private bool Registration = false;

        /// <summary>
        /// The latest readings in g, sign-flipped by OnDataUpdated. They stay 0 until the first
        /// report arrives.
        /// </summary>
        private float fXAccel;
        private float fYAccel;
        private float fZAccel;

        private System.Timers.Timer aTimer = new System.Timers.Timer();

        /// <summary>
        /// SAL DLL Import
        /// </summary>
        
        [DllImport("AccRotation_Driver.dll")]
        static extern bool Sensor_WaitForTabletModeStateChange();        

        private Sensor[] sensorCollection;
        private Sensor Accel;

        public Main_Form()
        {
            InitializeComponent();
            // Messages are loaded before the timer starts, so Messaggi[27] is filled before any
            // tick can show it.
            Manage_Languages();
            Manage_Timers();

            // The key is opened only to test whether it exists. If it is missing, the
            // Display_Enable value is written under that path through Registro.
            RegistryKey UTS_AcceProps = Registry.CurrentUser.OpenSubKey("Software\\DalbeRio\\Magneto");
            
            if (UTS_AcceProps != null)
            {
                UTS_AcceProps.Close();
            }
            else
            {
                Registro.Registry_Set(Registry.CurrentUser, "Software\\DalbeRio\\Magneto", "Display_Enable", "Enable");
            }

            // When the driver call returns false at startup, the screen is put back in its default
            // orientation.
            if (Sensor_WaitForTabletModeStateChange() == false)
            {
                Schermo.Set_Default_Orientation();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Hidden once the show that loads the form is done; a Hide() here is undone by it.
            this.BeginInvoke(new MethodInvoker(this.Hide));
            this.ShowInTaskbar = false;
        }
        //---------------------------------------------------------------------------------
        //  Loads the translated messages for the selected language
        //---------------------------------------------------------------------------------
        private void Manage_Languages()
        {

            int i = 0;
            Stream myStream;
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();

            try
            {
                // The resource name is the assembly name, then ".Languages.", then the selected
                // language, then ".txt".
                myStream = myAssembly.GetManifestResourceStream(myAssembly.GetName().Name + ".Languages." + Lang_Sel.Get_Language_Selected() + ".txt");

                StreamReader sr = new StreamReader(myStream, System.Text.Encoding.UTF8);

                while (sr.Peek() >= 0)
                {
                    // Each line fills the next slot in order. CheckTablet uses slot 27, so the
                    // file needs at least 28 lines, and the array holds at most 30.
                    Messaggi[i++] = sr.ReadLine();

                }

                sr.Close();
            }

            catch (IOException e)
            {

                // Only IOException is caught here, so other exceptions pass to the constructor.
                Console.WriteLine(e.Message);
            }
        }

        private void Manage_Timers()
        {
            this.aTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
            // A timer tick happens about three times a second.
            aTimer.Interval = 330;
            aTimer.Enabled = true;
            GC.KeepAlive(aTimer);
        }

        public void OnDataUpdated(Windows7.Sensors.Sensor sensor, Windows7.Sensors.SensorDataReport newData)
        {
            try
            {
                Object _nXAccel = newData.GetDataField(Windows7.Sensors.SensorPropertyKeys.SENSOR_DATA_TYPE_ACCELERATION_X_G);
                Object _nYAccel = newData.GetDataField(Windows7.Sensors.SensorPropertyKeys.SENSOR_DATA_TYPE_ACCELERATION_Y_G);
                Object _nZAccel = newData.GetDataField(Windows7.Sensors.SensorPropertyKeys.SENSOR_DATA_TYPE_ACCELERATION_Z_G);


                String _sAcc_x = _nXAccel.ToString();
                String _sAcc_y = _nYAccel.ToString();
                String _sAcc_z = _nZAccel.ToString();

                // Each value is turned into a string, then a double, then negated. For example, a
                // reported X of 0.5 is stored as -0.5. If an exception is thrown, any field not
                // yet assigned keeps its previous value.
                fXAccel = (float)Convert.ToDouble(_sAcc_x) * -1;
                fYAccel = (float)Convert.ToDouble(_sAcc_y) * -1;
                fZAccel = (float)Convert.ToDouble(_sAcc_z) * -1;

            }
            catch (Exception)
            {
            }

        }

        //---------------------------------------------------------------------------------
        //  OnTimedEvent:  standard routines
        //---------------------------------------------------------------------------------
        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            Update_Sensor_Tab();
        }

        public void Update_Sensor_Tab()
        {

            // Disable the timer
            aTimer.Enabled = false;

            CheckTablet();

            // Re-enable the timer
            aTimer.Enabled = true;
        }

        private void CheckTablet()
        {
            // Check to see if mode change
            if (Sensor_WaitForTabletModeStateChange())
            {
                if (Registration == false)
                {
                    try
                    {
                        // This setup branch runs on every true result until a lookup succeeds.
                        sensorCollection = SensorManager.GetSensorsByType<Accelerometer3D>();

                        if (First_Advise_API)
                        {
                            First_Advise_API = false;
                            SensorManager.RequestPermission(IntPtr.Zero, true, sensorCollection);
                        }

                        Registration = true;

                        // Only the first accelerometer is subscribed. If none is found, the
                        // readings stay at zero.
                        if (sensorCollection.Length > 0)
                        {
                            sensorCollection[0].DataUpdated += new SensorDataUpdatedEventHandler(OnDataUpdated);
                            Accel = sensorCollection[0];
                        }
                        
                    }
                    catch
                    {
                        // Clearing the flag makes the next true result retry the setup.
                        Registration = false;
                        if (First_Advise)
                        {
                            First_Advise = false;
                            MessageBox.Show(Messaggi[27], "Advise", MessageBoxButtons.OK);
                        }
                    }



                }
                else
                {
                    // These values can be up to one sensor report old, because they come from the
                    // last callback.
                    Schermo.Check_ScreenRotation(fXAccel, fYAccel, fZAccel);

                }
            }
        }


    }
}
