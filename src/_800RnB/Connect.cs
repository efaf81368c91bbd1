/*
 * Opens the two motor controllers found by the ximc library and works out which one drives azimuth
 * and which drives elevation, which positioner type they form and which limits object applies,
 * storing all of it in the static fields of Definitions. Establish enumerates the devices,
 * requires exactly two, opens both and reads their controller names. The names decide the axis
 * mapping and the positioner, and for named positioners the digits in both names must match. Any
 * mismatch closes both devices again. Errors are appended to the error log and returned as a
 * string rather than thrown, and Establish uses Disconnect for its own cleanup.
 */
using System;
using System.Linq;
using ximc;

namespace _800RnB_Application._800RnB
{
    public class Connect
    {
        /// <summary>
        /// Latest ximc result code, shared by Establish and Disconnect, so a Disconnect call
        /// overwrites the value Establish has just checked.
        /// </summary>
        static Result res;
        /// <summary>
        /// This is to establish communication between PC and Controller
        /// </summary>
        /// <returns>Sucess or Failure notification code</returns>
        public static string Establish()
        {
            // Declared outside the try so that the finally block can free it on every path.
            IntPtr device_enumeration = IntPtr.Zero;
            try
            {
                // Enumerates with the flag value 1 and a fixed probe list; the returned handle
                // must be released with free_enumerate_devices, which the finally block does.
                device_enumeration = ximc.API.enumerate_devices(1, "addr=192.168.1.1,172.16.2.3");
                int count = ximc.API.get_device_count(device_enumeration);

                // Exactly two controllers are required. A count of 0, 1 or 3 or more throws before
                // any device is opened; the catch logs it and returns, for example, "ErrorOnly one
                // motor is detected".
                if (count == 0) { throw new Exception("Controller not connected"); }
                if (count == 1) { throw new Exception("Only one motor is detected"); }
                if (count > 2) { throw new Exception("More than two motors detected"); }

                // The three arrays are index-aligned: entry i holds the name, the open handle and
                // the controller name of enumerated device i.
                string[] device_names = new string[count];  // Duplicate device name storage
                int[] selected_device_ID = new int[count];    // Variables holding device ID
                controller_name_t[] controller_name = new controller_name_t[count];    // Declaring the response from the get_controller_name_t function

                for (int i = 0; i < count; ++i)
                {
                    device_names[i] = ximc.API.get_device_name(device_enumeration, i);

                    // The handle returned here is the value that ends up in
                    // Definitions.azimuth_device_id or elevation_device_id.
                    selected_device_ID[i] = ximc.API.open_device(device_names[i]);

                    res = ximc.API.get_controller_name(selected_device_ID[i], out (controller_name[i]));
                    // The cleanup loop runs up to and including index i, so the device whose name
                    // read just failed is closed too.
                    if (res != Result.ok)
                    {
                        // The devices opened so far are closed again before giving up.
                        for (int j = 0; j <= i; ++j)
                            Disconnect(selected_device_ID[j]);
                        throw new Exception("Error in obtaining Controller name");
                    }
                }

                // The branches are tried in order, and each one tests which axis name sits on
                // device 0 and which on device 1. The generic "Axis 1"/"Axis 2" names map Axis 1
                // to elevation and Axis 2 to azimuth, leave the positioner Undefined and still use
                // PttrLimits, and they get no serial check.
                if (controller_name[0].ControllerName.Contains("Axis 1") && controller_name[1].ControllerName.Contains("Axis 2"))
                {
                    Definitions.elevation_device_id = selected_device_ID[0];
                    Definitions.azimuth_device_id = selected_device_ID[1];
                    Definitions.Positioner = Definitions.PositionerType.Undefined;
                    Definitions.PositionerLimits = new PttrLimits();
                    return "done";
                }
                else if (controller_name[0].ControllerName.Contains("Axis 2") && controller_name[1].ControllerName.Contains("Axis 1"))
                {
                    Definitions.azimuth_device_id = selected_device_ID[0];
                    Definitions.elevation_device_id = selected_device_ID[1];
                    Definitions.Positioner = Definitions.PositionerType.Undefined;
                    Definitions.PositionerLimits = new PttrLimits();
                    return "done";
                }
                else if (controller_name[0].ControllerName.Contains(Definitions.PttrPositionerName + "-" + Definitions.ElevationOuterAxisAbbr) && controller_name[1].ControllerName.Contains(Definitions.PttrPositionerName + "-" + Definitions.AzimuthInnerAxisAbbr))
                {
                    // Named positioners need, for example, "PTTR-EL" in one name and "PTTR-AZ" in
                    // the other, and both names must then carry the same digits, so two axes from
                    // different units are rejected.
                    string serial_no_0 = GetSerialNumberFromString(controller_name[0].ControllerName);
                    string serial_no_1 = GetSerialNumberFromString(controller_name[1].ControllerName);
                    // If the digits differ, the else-if chain has already been decided, so control
                    // skips every later branch and falls through to the disconnect below. For
                    // example, names ending in 0012 and 0013 give "0012" != "0013" and produce the
                    // invalid-name message.
                    if (serial_no_0 == serial_no_1)
                    {
                        Definitions.elevation_device_id = selected_device_ID[0];
                        Definitions.azimuth_device_id = selected_device_ID[1];
                        Definitions.Positioner = Definitions.PositionerType.PTTR;
                        Definitions.PositionerLimits = new PttrLimits();
                        return "done";
                    }
                }
                else if (controller_name[0].ControllerName.Contains(Definitions.PttrPositionerName + "-" + Definitions.AzimuthInnerAxisAbbr) && controller_name[1].ControllerName.Contains(Definitions.PttrPositionerName + "-" + Definitions.ElevationOuterAxisAbbr))
                {
                    string serial_no_0 = GetSerialNumberFromString(controller_name[0].ControllerName);
                    string serial_no_1 = GetSerialNumberFromString(controller_name[1].ControllerName);
                    if (serial_no_0 == serial_no_1)
                    {
                        Definitions.azimuth_device_id = selected_device_ID[0];
                        Definitions.elevation_device_id = selected_device_ID[1];
                        Definitions.Positioner = Definitions.PositionerType.PTTR;
                        Definitions.PositionerLimits = new PttrLimits();
                        return "done";
                    }
                }

                else if (controller_name[0].ControllerName.Contains(Definitions.P3drPositionerName + "-" + Definitions.ElevationOuterAxisAbbr) && controller_name[1].ControllerName.Contains(Definitions.P3drPositionerName + "-" + Definitions.AzimuthInnerAxisAbbr))
                {
                    // Same check as the PTTR branches, but with the P3DR name, the P3DR type and
                    // P3drLimits.
                    string serial_no_0 = GetSerialNumberFromString(controller_name[0].ControllerName);
                    string serial_no_1 = GetSerialNumberFromString(controller_name[1].ControllerName);
                    if (serial_no_0 == serial_no_1)
                    {
                        Definitions.elevation_device_id = selected_device_ID[0];
                        Definitions.azimuth_device_id = selected_device_ID[1];
                        Definitions.Positioner = Definitions.PositionerType.P3DR;
                        Definitions.PositionerLimits = new P3drLimits();
                        return "done";
                    }
                }
                else if (controller_name[0].ControllerName.Contains(Definitions.P3drPositionerName + "-" + Definitions.AzimuthInnerAxisAbbr) && controller_name[1].ControllerName.Contains(Definitions.P3drPositionerName + "-" + Definitions.ElevationOuterAxisAbbr))
                {
                    string serial_no_0 = GetSerialNumberFromString(controller_name[0].ControllerName);
                    string serial_no_1 = GetSerialNumberFromString(controller_name[1].ControllerName);
                    if (serial_no_0 == serial_no_1)
                    {
                        Definitions.azimuth_device_id = selected_device_ID[0];
                        Definitions.elevation_device_id = selected_device_ID[1];
                        Definitions.Positioner = Definitions.PositionerType.P3DR;
                        Definitions.PositionerLimits = new P3drLimits();
                        return "done";
                    }
                }

                else if (controller_name[0].ControllerName.Contains(Definitions.P3dbPositionerName + "-" + Definitions.ElevationOuterAxisAbbr) && controller_name[1].ControllerName.Contains(Definitions.P3dbPositionerName + "-" + Definitions.AzimuthInnerAxisAbbr))
                {
                    // Same pattern again for P3DB, with P3dbLimits.
                    string serial_no_0 = GetSerialNumberFromString(controller_name[0].ControllerName);
                    string serial_no_1 = GetSerialNumberFromString(controller_name[1].ControllerName);
                    if (serial_no_0 == serial_no_1)
                    {
                        Definitions.elevation_device_id = selected_device_ID[0];
                        Definitions.azimuth_device_id = selected_device_ID[1];
                        Definitions.Positioner = Definitions.PositionerType.P3DB;
                        Definitions.PositionerLimits = new P3dbLimits();
                        return "done";
                    }
                }
                else if (controller_name[0].ControllerName.Contains(Definitions.P3dbPositionerName + "-" + Definitions.AzimuthInnerAxisAbbr) && controller_name[1].ControllerName.Contains(Definitions.P3dbPositionerName + "-" + Definitions.ElevationOuterAxisAbbr))
                {
                    string serial_no_0 = GetSerialNumberFromString(controller_name[0].ControllerName);
                    string serial_no_1 = GetSerialNumberFromString(controller_name[1].ControllerName);
                    if (serial_no_0 == serial_no_1)
                    {
                        Definitions.azimuth_device_id = selected_device_ID[0];
                        Definitions.elevation_device_id = selected_device_ID[1];
                        Definitions.Positioner = Definitions.PositionerType.P3DB;
                        Definitions.PositionerLimits = new P3dbLimits();
                        return "done";
                    }
                }

                // Reached when no branch returned, either because the names matched no known
                // pattern or because the digits differed. Both devices are closed, and their
                // handles and names go into the message. Nothing is written to the error log on
                // this path.
                Disconnect(selected_device_ID[0]);
                Disconnect(selected_device_ID[1]);


                return String.Format("Invalid device Name/Serial No. found"
                    + "\nDevice : {0}" + "\nDevice Name : {1}"
                    + "\nDevice : {2}" + "\nDevice Name : {3}",
                    selected_device_ID[0], controller_name[0].ControllerName, selected_device_ID[1], controller_name[1].ControllerName);                              
            }
            catch (Exception e)
            {
                // Uses the same entry layout that TcpipListener writes, appended to the relative
                // path from Definitions.file_path.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(Definitions.file_path, append: true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n" + "ERROR DESCRIPTION\t: " + e.Message + "\n" + "TRACE(SERVICE PRESONNEL):" + e.StackTrace + "\n" + "______________");
                }
                // A result starting with "Error" marks an exception, "done" marks success, and
                // anything else is the invalid-name message.
                return "Error" + e.Message;
            }
            finally
            {
                // The enumeration is freed on every path once the devices are known.
                ximc.API.free_enumerate_devices(device_enumeration);
            }
        }

        /// <summary>
        /// Closes one device by its handle. close_device takes the handle by ref, but only this
        /// method's copy can change, so the caller's variable keeps its value. A non-ok result
        /// becomes an exception that is logged and never rethrown, so callers such as Establish
        /// carry on after a failed close.
        /// </summary>
        public static void Disconnect(int device)
        {
            try
            {

                if ((res = ximc.API.close_device(ref device)) != Result.ok)
                {
                    throw new Exception("Error: " + res);
                }
            }
            catch (Exception e)
            {
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(Definitions.file_path, append: true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n" + "ERROR DESCRIPTION\t: " + e.Message + "\n" + "TRACE(SERVICE PRESONNEL):" + e.StackTrace + "\n" + "______________");
                }
            }
        }


        /// <summary>
        /// Collects every digit of the name in order and ignores all other characters. Both
        /// "PTTR-EL 0042" and "PTTR-AZ 0042" give "0042", which is why the AZ and EL names of one
        /// unit compare equal.
        /// </summary>
        private static string GetSerialNumberFromString(string controllerName)
        {
            string SerialNo = "";

            for (int pos = 0; pos < controllerName.Length; pos++)
            {
                if (Char.IsDigit(controllerName[pos]))
                {
                    SerialNo = SerialNo + controllerName[pos];
                }
            }
            return SerialNo;
        }
    }
}
