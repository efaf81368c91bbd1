/*
 * Holds the program's shared state and fixed settings as static members: the device handles,
 * positioner type and limits set by Connect.Establish, fixed numeric values, the TCP port, the
 * error-log path, and the name fragments that Establish matches controller names against. Most
 * settings are getters that return fixed values; Version_No is read from the assembly's file
 * version.
 */
using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;

namespace _800RnB_Application._800RnB
{
    class Definitions
    {

        // Definitions for the positioner
        public enum PositionerType : int
        {
            PTTR,
            P3DR,
            P3DB,
            /// <summary>
            /// Undefined is the starting value, and Establish also sets it when the controllers
            /// carry the generic Axis 1/Axis 2 names.
            /// </summary>
            Undefined
        }

        /// <summary>
        /// Handles opened by Connect.Establish; they are set when it returns "done".
        /// </summary>
        public static int azimuth_device_id;
        public static int elevation_device_id;

        /// <summary>
        /// Set together with Positioner by Establish: PttrLimits for PTTR and for the generic Axis
        /// names, P3drLimits for P3DR and P3dbLimits for P3DB.
        /// </summary>
        public static Limits PositionerLimits;

        public static PositionerType Positioner = PositionerType.Undefined;


        public static int LowEnd
        {
            get
            {
                return 1000;
            }
        }

        public static int Center
        {
            get
            {
                return 5000;
            }
        }

        public static int HighEnd
        {
            get
            {
                return 9000;
            }
        }

        public static int DeadZone
        {
            get
            {
                return 100;
            }
        }

        public static int ExpFactor
        {
            get
            {
                return 100;
            }
        }

        public static bool ReversedDirection
        {
            get
            {
                return false;
            }
        }


        // Definition of the Port number for the TCP/IP communication
        public static int port_number
        {
            get
            {
                return 200;
            }
        }

        // Path of the file used to log errors
        public static string file_path
        {
            get
            {
                // A relative path, so the file lands in the process's current working directory;
                // the error handlers in Connect and TcpipListener all append to it.
                return "Errorlog.txt";
            }
        }

        public static string Version_No
        {
            get
            {
                // GetVersionInfo sits outside the try, so only the parsing below falls back to the
                // default value.
                System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                try
                {
                    string[] versionsNo = versionInfo.FileVersion.Split('.');
                    return Convert.ToInt32(versionsNo[0]).ToString("D2") + "." + Convert.ToInt32(versionsNo[1]).ToString("D2");
                }
                catch (Exception)
                {
                    // Used when FileVersion is null, has fewer than two parts, or is not numeric.
                    return "02.00";
                }

            }
        }

        /// <summary>
        /// Establish joins these names with the axis abbreviations below using "-", as in
        /// "P3DR-EL", and looks for the result inside controller names.
        /// </summary>
        public static string P3drPositionerName
        {
            get
            {
                return "P3DR";
            }
        }

        public static string P3dbPositionerName
        {
            get
            {
                return "P3DB";
            }
        }

        public static string PttrPositionerName
        {
            get
            {
                return "PTTR";
            }
        }




        public static string AzimuthInnerAxisAbbr
        {
            get
            {
                return "AZ";
            }
        }

        public static string ElevationOuterAxisAbbr
        {
            get
            {
                return "EL";
            }
        }


        public static string MaterialNumberPttr
        {
            get
            {
                return "1545.4970.02";
            }
        }

        public static string MaterialNumberP3dr
        {
            get
            {
                return "1534.2820.03";
            }
        }

        public static string MaterialNumberP3db
        {
            get
            {
                return "____.____.__";
            }
        }
        public static float azimuth_last_offset = 0;
        public static float elevation_last_offset = 0;


    }
}
