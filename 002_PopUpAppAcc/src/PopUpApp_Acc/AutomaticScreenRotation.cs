/*
 * Turns accelerometer readings into one of four screen orientations (0, 90, 180 or 270 degrees)
 * and rotates the display through native driver calls. Check_ScreenRotation is the gated path. It
 * runs only while a registry value reads Enable, and it rotates only after several samples in a
 * row disagree with the orientation EnumDisplaySettings reports. Check_Screen_Orientation rotates
 * at once on any change. Both paths write the shared angle fields and New_Orientation.
 * Come_Back_Rotation links Check_ScreenRotation and Check_Back_Rotation, so a return to 0 happens
 * once until the sensor call reports true again.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Security.Principal;
using System.Resources;


namespace PopUpApp_Acc
{
    public class AutomaticScreenRotation
    {
        /// <summary>
        /// Last orientation derived from the sensor. Get_Acc_Orientation leaves it unchanged when
        /// no tilt passes the threshold, so it also acts as the fallback; it starts at 0.
        /// </summary>
        private int New_Orientation;

        /// <summary>
        /// Orientation applied by the previous Check_Screen_Orientation call, passed to
        /// Get_New_Orientation as the value to keep when the device is nearly flat.
        /// </summary>
        private int Old_Orientation;

        /// <summary>
        /// Tilt angles in whole degrees, truncated to short and overwritten by every angle
        /// computation.
        /// </summary>
        private short AngX;
        private short AngY;
        private short AngZ;
        /// <summary>
        /// Count of consecutive samples in Check_ScreenRotation where sensor and screen orientation
        /// differ.
        /// </summary>
        private int Sample_To_Wait;
        /// <summary>
        /// Counts calls to Check_Back_Rotation while the screen is not at 0; it is reset only when
        /// that method rotates back.
        /// </summary>
        private int Sample_To_Wait_Back;

        private int Sample = 3;
        private int Sample_Back = 3;

        private int Acc_Or;
        private int Scr_Or;

        /// <summary>
        /// Used to read the Display_Enable switch on every sample.
        /// </summary>
        Uts_Registry Registro = new Uts_Registry();

        /// <summary>
        /// True while the sensor call reports true. It is cleared after one rotation back to 0, so
        /// later samples do not keep forcing 0.
        /// </summary>
        private bool Come_Back_Rotation = true;


        /// <summary>
        /// Its result decides whether Check_ScreenRotation follows the accelerometer (true) or
        /// returns the screen to 0 (false).
        /// </summary>
        [DllImport("AccRotation_Driver.dll")]

        private static extern bool Sensor_WaitForTabletModeStateChange();

        [DllImport("AccRotation_Driver.dll")]
        private static extern void Screen_Rotation_0();

        [DllImport("AccRotation_Driver.dll")]
        private static extern void Screen_Rotation_90();

        [DllImport("AccRotation_Driver.dll")]
        private static extern void Screen_Rotation_180();

        [DllImport("AccRotation_Driver.dll")]
        private static extern void Screen_Rotation_270();


        [DllImport("user32.dll")]
        public static extern bool EnumDisplaySettings(
        string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);

        /// <summary>
        /// Sequential ANSI layout of the display form of the Win32 DEVMODE. The position,
        /// orientation and fixed-output fields sit where the printer fields would be, and dmSize
        /// must be filled in before the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct DEVMODE
        {
            private const int CCHDEVICENAME = 32;
            private const int CCHFORMNAME = 32;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHDEVICENAME)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;

            public int dmPositionX;
            public int dmPositionY;
            public ScreenOrientation dmDisplayOrientation;
            public int dmDisplayFixedOutput;

            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHFORMNAME)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;

            public int dmDisplayFlags;
            public int dmDisplayFrequency;

            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;

            public int dmPanningWidth;
            public int dmPanningHeight;
        };


        /// <summary>
        /// The subkey and value must exist: OpenSubKey returns null for a missing key, and the
        /// result is dereferenced without a check. The comparison with "Enable" is exact and
        /// case-sensitive.
        /// </summary>
        public bool Check_ScreenRotation_In_Registry()
        {
            RegistryKey KeyS = Registry.CurrentUser.OpenSubKey("Software\\DalbeRio\\Magneto");
            object Abilitazione = KeyS.GetValue("Display_Enable");
            KeyS.Close();
            string Enable = Abilitazione.ToString();

            if (Enable == "Enable") return true;
            else return false;
        }

        /// <summary>
        /// Meant to be called once per sensor sample. Nothing happens unless the registry switch
        /// reads Enable.
        /// </summary>
        public void Check_ScreenRotation(float AccX, float AccY, float AccZ)
        {
            if (Registro.Registry_Check(Registry.CurrentUser, "Software\\DalbeRio\\Magneto", "Display_Enable", "Enable"))
            {
                Acc_Or = Get_Acc_Orientation(AccX, AccY, AccZ);
                Scr_Or = Get_Scr_Orientation();
                // When this returns false, the sample counter is left as it is, and the screen is
                // sent to 0 once.
                if (Sensor_WaitForTabletModeStateChange())
                {
                    Come_Back_Rotation = true;
                    if (Acc_Or != Scr_Or)
                    {
                        // The counter advances only on samples where the orientations differ; with
                        // Sample = 3 the fourth differing sample in a row rotates the screen and
                        // resets the counter.
                        if (Sample_To_Wait == Sample)
                        {
                            Change_Orientation(Acc_Or);
                            Sample_To_Wait = 0;
                        }
                        else
                        {
                            Sample_To_Wait++;
                        }
                    }
                    else
                    {
                        Sample_To_Wait = 0;
                    }
                }

                else
                {
                    // Scr_Or is -1 for an unrecognised display orientation, which also counts as
                    // not 0 here.
                    if (Scr_Or != 0 && Come_Back_Rotation)
                    {
                        Screen_Rotation_0();
                        Come_Back_Rotation = false;
                    }
                }
            }
        }

        /// <summary>
        /// With Sample_Back = 3, the fourth call that finds the screen away from 0 rotates it back,
        /// but only if Come_Back_Rotation is set. Otherwise the counter stays at 3 and later calls
        /// do nothing.
        /// </summary>
        public void Check_Back_Rotation()
        {
            Scr_Or = Get_Scr_Orientation();
            if (Scr_Or != 0)
            {
                if (Sample_To_Wait_Back == Sample_Back)
                {
                    if (Come_Back_Rotation)
                    {
                        Screen_Rotation_0();
                        Sample_To_Wait_Back = 0;
                        Come_Back_Rotation = false;
                    }
                }
                else
                {
                    Sample_To_Wait_Back++;
                }
            }
        }

        /// <summary>
        /// Same angle math as Get_Acc_Orientation, but it rotates on the first changed sample with
        /// no counting.
        /// </summary>
        public void Check_Screen_Orientation(float AccX, float AccY, float AccZ)
        {

            int THS = 30;

            // Scaling all three values by one factor leaves every ratio, and so every angle,
            // unchanged.
            AccX = AccX * 1000;
            AccY = AccY * 1000;
            AccZ = AccZ * 1000;

            // Tilt of X against the YZ plane. The factor 180/3.14 turns radians into degrees.
            // Example: (0.5, 0, 0.866) gives atan(0.577) = 0.5236 rad, then 30.01, truncated to
            // 30, which does not exceed THS.
            AngX = (short)(Math.Atan(AccX / Math.Sqrt(AccY * AccY + AccZ * AccZ)) * 180 / 3.14);
            if (Math.Abs(AngX) > 45)
            {
                // Past 45 degrees the angle is recomputed against Z alone. Example: (0.9, 0.3,
                // 0.3) gives 64 first, then atan(0.949 / 0.3) = 72. A zero Z divides to infinity,
                // and atan of that gives 90.
                AngX = (short)(Math.Atan((AccX >= 0 ? 1 : -1) * Math.Sqrt(AccY * AccY + AccX * AccX) / Math.Abs(AccZ)) * 180 / 3.14);
            }
            AngY = (short)(Math.Atan(AccY / Math.Sqrt(AccX * AccX + AccZ * AccZ)) * 180 / 3.14);
            if (Math.Abs(AngY) > 45)
            {
                AngY = (short)(Math.Atan((AccY >= 0 ? 1 : -1) * Math.Sqrt(AccY * AccY + AccX * AccX) / Math.Abs(AccZ)) * 180 / 3.14);
            }
            AngZ = (short)(Math.Atan(AccZ / Math.Sqrt(AccX * AccX + AccY * AccY)) * 180 / 3.14);
            if (Math.Abs(AngZ) > 45)
            {
                AngZ = (short)(Math.Atan((AccZ >= 0 ? 1 : -1) * Math.Sqrt(AccY * AccY + AccZ * AccZ) / Math.Abs(AccX)) * 180 / 3.14);
            }

            // With neither tilt beyond ±30, Old_Orientation is returned, so a nearly flat device
            // keeps its current rotation.
            New_Orientation = Get_New_Orientation(AngX, AngY, AngZ, THS, Old_Orientation);

            if (New_Orientation != Old_Orientation)
            {
                Change_Orientation(New_Orientation);
            }
            // Stored even when unchanged, so the next call compares against the latest result.
            Old_Orientation = New_Orientation;
        }


        /// <summary>
        /// Only 0, 90, 180 and 270 map to a driver call. Any other value, including -1, does
        /// nothing.
        /// </summary>
        public void Change_Orientation(int Orientation)
        {
            switch (Orientation)
            {
                case 0:
                    Screen_Rotation_0();
                    break;

                case 90:
                    Screen_Rotation_90();
                    break;

                case 180:
                    Screen_Rotation_180();
                    break;

                case 270:
                    Screen_Rotation_270();
                    break;
            }
        }

        /// <summary>
        /// X is tested before Y, and the bounds are strict. Example: AngX = 40 and AngY = 50 gives
        /// 270. AngX = 30 and AngY = -31 gives 180. AngX = 10 and AngY = 10 returns Old.
        /// </summary>
        public int Get_New_Orientation(short AngX, short AngY, short AngZ, int THS, int Old)
        {
            int New_Or;
            if (AngX > THS)
            {
                New_Or = 270;
            }
            else if (AngX < (-THS))
            {
                New_Or = 90;
            }
            else if (AngY > THS)
            {
                New_Or = 0;
            }
            else if (AngY < (-THS))
            {
                New_Or = 180;
            }
            else
            {
                New_Or = Old;
            }
            return New_Or;
        }

        public void Set_Default_Orientation()
        {
            Screen_Rotation_0();
        }

        /// <summary>
        /// Without an else branch, a flat reading returns the previous New_Orientation field. That
        /// field is shared with Check_Screen_Orientation, so either method's last result becomes
        /// the fallback. Example: AngX = -35 gives 90.
        /// </summary>
        public int Get_Acc_Orientation(float AccX, float AccY, float AccZ)
        {
            int THS = 30;

            AccX = AccX * 1000;
            AccY = AccY * 1000;
            AccZ = AccZ * 1000;

            AngX = (short)(Math.Atan(AccX / Math.Sqrt(AccY * AccY + AccZ * AccZ)) * 180 / 3.14);
            if (Math.Abs(AngX) > 45)
            {
                AngX = (short)(Math.Atan((AccX >= 0 ? 1 : -1) * Math.Sqrt(AccY * AccY + AccX * AccX) / Math.Abs(AccZ)) * 180 / 3.14);
            }
            AngY = (short)(Math.Atan(AccY / Math.Sqrt(AccX * AccX + AccZ * AccZ)) * 180 / 3.14);
            if (Math.Abs(AngY) > 45)
            {
                AngY = (short)(Math.Atan((AccY >= 0 ? 1 : -1) * Math.Sqrt(AccY * AccY + AccX * AccX) / Math.Abs(AccZ)) * 180 / 3.14);
            }
            AngZ = (short)(Math.Atan(AccZ / Math.Sqrt(AccX * AccX + AccY * AccY)) * 180 / 3.14);
            if (Math.Abs(AngZ) > 45)
            {
                AngZ = (short)(Math.Atan((AccZ >= 0 ? 1 : -1) * Math.Sqrt(AccY * AccY + AccZ * AccZ) / Math.Abs(AccX)) * 180 / 3.14);
            }

            if (AngX > THS)
            {
                New_Orientation = 270;
            }
            else if (AngX < (-THS))
            {
                New_Orientation = 90;
            }
            else if (AngY > THS)
            {
                New_Orientation = 0;
            }
            else if (AngY < (-THS))
            {
                New_Orientation = 180;
            }

            return New_Orientation;
        }

        public int Get_Scr_Orientation()
        {
            const int ENUM_CURRENT_SETTINGS = -1;

            DEVMODE devMode = default(DEVMODE);
            // dmSize tells the API which DEVMODE layout the caller passes.
            devMode.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
            // The current settings are asked for; the return value is ignored, so a failed call
            // leaves the default orientation, which reads as 0.
            EnumDisplaySettings(null, ENUM_CURRENT_SETTINGS, ref devMode);

            // A value not listed gives -1, which never equals an accelerometer orientation.
            switch (devMode.dmDisplayOrientation)
            {
                case ScreenOrientation.Angle0:
                    return 0;
                case ScreenOrientation.Angle270:
                    return 270;
                case ScreenOrientation.Angle180:
                    return 180;
                case ScreenOrientation.Angle90:
                    return 90;
                default:
                    return -1;
            }
        }
    }
}
