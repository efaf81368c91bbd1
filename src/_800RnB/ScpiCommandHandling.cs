/*
 * Parses one text command per call and drives two motor axes (inner or azimuth, outer or
 * elevation) through the ximc controller API, returning a reply string. State lives in static
 * fields and spans calls: a TARG command only stores a target in positioner units, and a later
 * STAR moves to it and resets it to 0. Rejected commands set error flags that ERR? reports and
 * partly clears; *RST stops both axes and clears all flags. Any exception is appended with its
 * stack trace to the log at Definitions.file_path, flags the axis named in the command, and yields
 * the reply "0". Device ids, model and limits come from Definitions.
 */
namespace _800RnB_Application._800RnB
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using ximc;

    /// <summary>
    /// All fields and methods are static, so every caller shares one pending target per axis and
    /// one set of error flags.
    /// </summary>
    public class ScpiCommandHandling
    {
        /// <summary>
        /// Written for any four-word command whose third word is not OFFS. Math.Round keeps three
        /// decimals, and the int cast then truncates toward zero, so "12.7" becomes 12.
        /// </summary>
        private static int setting_value = 0;

        /// <summary>
        /// Positioner-unit target stored by a TARG command and consumed by the next inner-axis
        /// STAR, which resets it to 0; a STAR with no TARG before it moves the axis to position 0.
        /// </summary>
        private static int azimuthTarget = 0;

        private static int elevationTarget = 0;

        /// <summary>
        /// Set when an inner-axis TARG, SPE or ACC value is out of range; ERR? reports it as -997
        /// and clears it in the same call.
        /// </summary>
        private static bool azimuth_error = false;

        private static bool elevation_error = false;

        /// <summary>
        /// Set for any command that reaches no handled branch, or for TARG naming no known axis.
        /// ERR? reports -998 on both axes but clears it only when the outer column shows it.
        /// </summary>
        private static bool argument_error = false;

        /// <summary>
        /// Set in the catch block when a failed command names the outer axis; ERR? keeps reporting
        /// -999 until *RST clears it.
        /// </summary>
        private static bool ele_exe_error = false;

        private static bool azi_exe_error = false;

        /// <summary>
        /// Used for the F2 replies and assigned to the thread, so decimal points in replies are '.'
        /// regardless of the host's regional settings.
        /// </summary>
        private static CultureInfo InvCulture = CultureInfo.InvariantCulture;

        /// <summary>
        /// Clears every flag that ERR? reads from this class; *RST calls it only after both axes
        /// stop without error.
        /// </summary>
        private static void ResetInternalErrorFlags()
        {
            azimuth_error = false;
            elevation_error = false;
            argument_error = false;
            ele_exe_error = false;
            azi_exe_error = false;
        } // End Function ResetInternalErrorFlags

        /// <summary>
        /// Returns "1" for an accepted action, "0" for any rejection or exception, and a value
        /// string for queries. TARG returns before the keyword dispatch, so the command sequence
        /// TARG then STAR is what moves an axis.
        /// </summary>
        public static string HandleCommand(string data)
        {
            // Default structs that the ximc calls fill by reference; each branch uses only the
            // ones it needs.
            ximc.status_t inner_axis_status = default, outer_axis_status = default;
            ximc.controller_name_t controller_name = default;
            ximc.move_settings_t move_settings_inner = default, new_move_settings_inner = default, move_settings_outer = default;
            string result_inner = "", result_outer = "", pos_axis_inner, pos_axis_outer;

            // This changes the culture of the calling thread and the change lasts after return,
            // which makes string.Format below use '.' as the decimal separator.
            Thread.CurrentThread.CurrentCulture = InvCulture;
            try
            {
                int pos;
                float tmp_float = 0;

                // Keeps only the text before the first newline or NUL and uppercases it, so
                // "cont:in:spe 10\n" becomes "CONT:IN:SPE 10" and lowercase input matches the
                // keyword tests.
                data = data.Split(new char[] { '\n', '\0' })[0].ToUpper();
                string[] words = new string[5];
                char[] delimiterChars = new char[] { ' ', ':' };

                // Spaces and colons both separate words, so "CONT:IN:SPE 10" splits into CONT, IN,
                // SPE and 10. Two separators in a row produce an empty word, which shifts the
                // positions of the words after it.
                words = data.Split(delimiterChars);
                //Get the setting value
                if (words.Length == 4)
                {
                    // OFFS values go to a local float instead of setting_value, and no later
                    // branch reads that local.
                    if (words[2] != "OFFS")
                    {
                        setting_value = (int)Math.Round(Conversions.ConvertStringToSingle(words[3]), 3);
                    }
                    else
                    {
                        tmp_float = Conversions.ConvertStringToSingle(words[3]);
                    }
                }
                // A target command has TARG as its fourth word and the degree value as its fifth;
                // it is handled here before any keyword dispatch.
                if (words.Length > 3)
                {
                    if (words[3] == "TARG")
                    {
                        pos = Conversions.ConvertLengthDegToPositioner(words[4]);
                        // The axis is picked by substring search over the whole command, with
                        // azimuth tested first, so a command containing both an azimuth and an
                        // elevation token is treated as azimuth.
                        if (data.Contains("AZIM") || data.Contains("IN"))
                        {
                            // Both borders are shifted by the last applied offset and converted to
                            // positioner units before the strict comparison; the target is only
                            // stored here, and no motion starts until STAR.
                            if (pos < Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.aziPosBorder + Definitions.azimuth_last_offset) && pos > Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.aziNegBorder + Definitions.azimuth_last_offset))
                            {
                                azimuthTarget = pos;
                                return "1";
                            }
                            else
                            {
                                azimuth_error = true;
                                return "0";
                            }
                        }
                        else if (data.Contains("ELEV") || data.Contains("OUT"))
                        {
                            // The same check as for azimuth, using the elevation borders and the
                            // elevation offset.
                            if (pos < Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.elePosBorder + Definitions.elevation_last_offset) && pos > Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.eleNegBorder + Definitions.elevation_last_offset))
                            {
                                elevationTarget = pos;
                                return "1";
                            }
                            else
                            {
                                elevation_error = true;
                                return "0";
                            }
                        }
                        else
                        {
                            argument_error = true;
                            return "0";
                        }
                    }
                }
                // The serial is the last six characters of the elevation controller's name. A name
                // shorter than six is used whole.
                if (data == "*IDN?")
                {
                    // Get device information.
                    if (ximc.API.get_controller_name(Definitions.elevation_device_id, out controller_name) != ximc.Result.ok)
                        throw new Exception("Error-Unable to retrieve HandleCommand name");
                    string device_serial = controller_name.ControllerName.Substring(Math.Max(0, controller_name.ControllerName.Length - 6));
                    string material_number, positioner_device;
                    // When Positioner matches none of the three known models, placeholder material
                    // and device strings are used and the reply keeps the same field layout.
                    switch (Definitions.Positioner)
                    {
                        case Definitions.PositionerType.PTTR:
                            {
                                material_number = Definitions.MaterialNumberPttr;
                                positioner_device = Definitions.PttrPositionerName;
                                break;
                            }

                        case Definitions.PositionerType.P3DB:
                            {
                                material_number = Definitions.MaterialNumberP3db;
                                positioner_device = Definitions.P3dbPositionerName;
                                break;
                            }

                        case Definitions.PositionerType.P3DR:
                            {
                                material_number = Definitions.MaterialNumberP3dr;
                                positioner_device = Definitions.P3drPositionerName;
                                break;
                            }

                        default:
                            {
                                material_number = "xxxx.xxxx.xx";
                                positioner_device = "Positioner";
                                break;
                            }
                    }
                    // The reply has four comma-separated fields: a fixed maker string, "CATR-"
                    // plus the device name, the material number and serial joined by '/', and the
                    // version.
                    return "Bellefen&Prisator,CATR-" + positioner_device + "," + material_number + "/" + device_serial + "," + Definitions.Version_No;
                }
                else if (data == "*RST")
                {
                    // Azimuth is stopped first. If that stop fails, the throw skips both the
                    // elevation stop and the flag reset, and the catch sets no axis flag because
                    // "*RST" contains neither "IN:" nor "OUT:".
                    if (ximc.API.command_stop(Definitions.azimuth_device_id) != ximc.Result.ok)
                    {
                        throw new Exception("Inner Axis unable to stop ");
                    }
                    if (ximc.API.command_stop(Definitions.elevation_device_id) != ximc.Result.ok)
                    {
                        throw new Exception("Outer Axis unable to stop ");
                    }
                    ResetInternalErrorFlags();
                    return "1";
                }
                else if (words[0] == "SYST")
                {
                    // A SYST command with an unlisted second word falls out of the switch, passes
                    // the SENS and CONT checks, and ends with argument_error set and the reply
                    // "0".
                    switch (words[1])
                    {
                        case "STAT?":
                            if (ximc.API.get_status(Definitions.azimuth_device_id, ref inner_axis_status) != ximc.Result.ok)
                                throw new Exception("Unable to update inner axis status");

                            pos_axis_inner = string.Format("{0:0.00}", Conversions.ConvertPositionerLengthToDeg(inner_axis_status.CurPosition));
                            // Move status values 129, 131 and 132 are reported as 1, and every
                            // other value as 0.
                            if (inner_axis_status.MvCmdSts == 129 || inner_axis_status.MvCmdSts == 131 || inner_axis_status.MvCmdSts == 132)
                            {
                                result_inner = ", 1";
                            }
                            else
                            {
                                result_inner = ", 0";
                            }

                            if (ximc.API.get_status(Definitions.elevation_device_id, ref outer_axis_status) != ximc.Result.ok)
                                throw new Exception("Unable to update outer axis status");

                            pos_axis_outer = string.Format("{0:0.00}", Conversions.ConvertPositionerLengthToDeg(outer_axis_status.CurPosition));

                            if (outer_axis_status.MvCmdSts == 129 || outer_axis_status.MvCmdSts == 131 || outer_axis_status.MvCmdSts == 132)
                            {
                                result_outer = ", 1";
                            }
                            else
                            {
                                result_outer = ", 0";
                            }

                            var innerAxisLabel = Definitions.Positioner.Equals(Definitions.PositionerType.PTTR) ? "IN" : "AZI";
                            var outerAxisLabel = Definitions.Positioner.Equals(Definitions.PositionerType.PTTR) ? "OUT" : "ELE";
                            // Example reply for PTTR: "IN, 12.50, 1, OUT, -3.00, 0"; other models
                            // use the labels AZI and ELE, and positions always have two decimals.
                            return innerAxisLabel + ", " + pos_axis_inner + result_inner + ", " + outerAxisLabel + ", " + pos_axis_outer + result_outer;

                        case "ERR?":
                            if (ximc.API.get_status(Definitions.azimuth_device_id, ref inner_axis_status) != ximc.Result.ok)
                                throw new Exception("Unable to update inner axis status");

                            // Each axis reports the first matching code in this order: -999 for
                            // flag bit 8388608, a move status of 65 to 69, or an earlier
                            // exception; -997 for a range error; -998 for an argument error;
                            // otherwise 0. After a rejected "CONT:IN:SPE 99" the reply is "IN
                            // -997, OUT 0", and asking again gives "IN 0, OUT 0".
                            if ((inner_axis_status.Flags & 8388608) != 0 || inner_axis_status.MvCmdSts == 65 || inner_axis_status.MvCmdSts == 66 || inner_axis_status.MvCmdSts == 67 || inner_axis_status.MvCmdSts == 68 || inner_axis_status.MvCmdSts == 69 || azi_exe_error)
                            {
                                result_inner = "-999";
                            }
                            else if (azimuth_error)
                            {
                                result_inner = "-997";
                                azimuth_error = false;
                            }
                            else if (argument_error)
                            {
                                // argument_error is left set here so the outer column below can
                                // report -998 as well.
                                result_inner = "-998";
                            }
                            else
                            {
                                result_inner = "0";
                            }

                            if (ximc.API.get_status(Definitions.elevation_device_id, ref outer_axis_status) != ximc.Result.ok)
                                throw new Exception("Unable to update outer axis status");

                            if ((outer_axis_status.Flags & 8388608) != 0 || outer_axis_status.MvCmdSts == 65 || outer_axis_status.MvCmdSts == 66 || outer_axis_status.MvCmdSts == 67 || outer_axis_status.MvCmdSts == 68 || outer_axis_status.MvCmdSts == 69 || ele_exe_error)
                            {
                                result_outer = "-999";
                            }
                            else if (elevation_error)
                            {
                                result_outer = "-997";
                                elevation_error = false;
                            }
                            else if (argument_error)
                            {
                                result_outer = "-998";
                                // Cleared only on this path; if the outer axis reports -999 or
                                // -997 instead, argument_error stays set for the next ERR?.
                                argument_error = false;
                            }
                            else
                            {
                                result_outer = "0";
                            }
                            // These labels are IN and OUT for every model, unlike the STAT? reply.
                            return "IN " + result_inner + ", OUT " + result_outer;

                        // Loads the preset speed, acceleration and deceleration onto both axes.
                        case "PRES":
                            // The inner struct is still default here, so every field except speed,
                            // acceleration and deceleration is written as its default value. If
                            // this set fails, the outer axis is not touched.
                            move_settings_inner.Speed = Conversions.ConvertVelocityDegPerSecToPositioner(Definitions.PositionerLimits.azi_PRES_Velo);
                            move_settings_inner.Accel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Definitions.PositionerLimits.azi_PRES_Acce);
                            move_settings_inner.Decel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Definitions.PositionerLimits.azi_PRES_Dece);
                            if (ximc.API.set_move_settings(Definitions.azimuth_device_id, ref move_settings_inner) != ximc.Result.ok)
                            {
                                throw new Exception("Inner axis unable to get move setting ");
                            }
                            move_settings_outer = new ximc.move_settings_t();
                            move_settings_outer.Speed = Conversions.ConvertVelocityDegPerSecToPositioner(Definitions.PositionerLimits.ele_PRES_Velo);
                            move_settings_outer.Accel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Definitions.PositionerLimits.ele_PRES_Acce);
                            move_settings_outer.Decel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Definitions.PositionerLimits.ele_PRES_Dece);
                            if (ximc.API.set_move_settings(Definitions.elevation_device_id, ref move_settings_outer) != ximc.Result.ok)
                            {
                                throw new Exception("Outer axis unable to set move setting ");
                            }
                            return "1";
                    }
                }
                // BUSY? returns 1 only for move status 129, a narrower test than STAT?, which also
                // counts 131 and 132. An unmatched SENS subcommand falls through to the final
                // argument error.
                if (words[0] == "SENS")
                {
                    if (words[1] == "IN" || words[1] == "AZIM")
                    {
                        if (words[2] == "BUSY?")
                        {
                            if (ximc.API.get_status(Definitions.azimuth_device_id, ref inner_axis_status) != ximc.Result.ok)
                                throw new Exception("Q Inner Axis status update ");
                            result_inner = inner_axis_status.MvCmdSts == 129 ? "1" : "0";
                            return result_inner;
                        }
                        else if (words[2] == "POS?")
                        {
                            if (ximc.API.get_status(Definitions.azimuth_device_id, ref inner_axis_status) != ximc.Result.ok)
                                throw new Exception("Q Inner Axis: status update ");
                            pos_axis_inner = string.Format("{0:0.00}", Conversions.ConvertPositionerLengthToDeg(inner_axis_status.CurPosition));
                            return pos_axis_inner;
                        }
                    }
                    else if (words[1] == "OUT" || words[1] == "ELEV")
                    {
                        if (words[2] == "BUSY?")
                        {
                            if (ximc.API.get_status(Definitions.elevation_device_id, ref outer_axis_status) != ximc.Result.ok)
                                throw new Exception("Q Outer Axis status update ");

                            result_outer = outer_axis_status.MvCmdSts == 129 ? "1" : "0";
                            return result_outer;
                        }
                        else if (words[2] == "POS?")
                        {
                            if (ximc.API.get_status(Definitions.elevation_device_id, ref outer_axis_status) != ximc.Result.ok)
                                throw new Exception("Q Outer Axis:status update ");
                            pos_axis_outer = string.Format("{0:0.00}", Conversions.ConvertPositionerLengthToDeg(outer_axis_status.CurPosition));
                            return pos_axis_outer;
                        }
                    }
                }
                if (words[0] == "CONT")
                {
                    if (words[1] == "IN" || words[1] == "AZIM")
                    {
                        if (words[2] == "STOP")
                        {
                            if (ximc.API.command_stop(Definitions.azimuth_device_id) != ximc.Result.ok)
                                throw new Exception("Unable to stop inner axis ");
                            else
                                return "1";
                        }
                        else if (words[2] == "SPE?")
                        {
                            // Speed is converted back from positioner units to deg/s and formatted
                            // with two decimals.
                            if (ximc.API.get_move_settings(Definitions.azimuth_device_id, ref move_settings_inner) != ximc.Result.ok)
                                throw new Exception("Q unable to set inner axis move setting");
                            return Conversions.ConvertPositionerVelocityToDegPerSec(move_settings_inner.Speed).ToString("F2", InvCulture);
                        }
                        else if (words[2] == "ACC?")
                        {
                            if (ximc.API.get_move_settings(Definitions.azimuth_device_id, ref move_settings_inner) != ximc.Result.ok)
                                throw new Exception("Q unable to get inner axis move setting ");
                            return Conversions.ConvertPositionerAccelerationToDegPerSec2(move_settings_inner.Accel).ToString("F2", InvCulture);
                        }
                        else if (words[2] == "STAR")
                        {
                            // On success the stored target resets to 0; on failure it is kept, so
                            // a repeated STAR retries the same target.
                            if (ximc.API.command_move(Definitions.azimuth_device_id, azimuthTarget, 0) != ximc.Result.ok)
                            {
                                throw new Exception("Unable to move inner axis");
                            }
                            else
                            {
                                azimuthTarget = 0;
                                return "1";
                            }
                        }
                        else if (words[2] == "SPE")
                        {
                            var vel = Conversions.ConvertStringToSingle(words[3]);
                            // The range excludes 0 and negative values and includes the maximum; a
                            // failed parse is not caught here, so it leads to the exception path.
                            if (vel <= Definitions.PositionerLimits.azi_Maxi_Velo && vel > 0)
                            {
                                // The current settings are read so that the new struct keeps the
                                // existing acceleration and deceleration while only the speed
                                // changes.
                                if (ximc.API.get_move_settings(Definitions.azimuth_device_id, ref move_settings_inner) != ximc.Result.ok)
                                    throw new Exception("Unable to get inner axis move setting for device ");
                                new_move_settings_inner = new ximc.move_settings_t();
                                new_move_settings_inner.Speed = Conversions.ConvertVelocityDegPerSecToPositioner(vel);
                                new_move_settings_inner.Accel = move_settings_inner.Accel;
                                new_move_settings_inner.Decel = move_settings_inner.Decel;
                                if (ximc.API.set_move_settings(Definitions.azimuth_device_id, ref new_move_settings_inner) != ximc.Result.ok)
                                    throw new Exception("Unable to set inner axis move settings ");

                                return "1";
                            }
                            else
                            {
                                azimuth_error = true;
                                return "0";
                            }
                        }
                        else if (words[2] == "ACC")
                        {
                            var acc = Conversions.ConvertStringToSingle(words[3]);
                            // The upper bound is the max acceleration, and the result is floored
                            // at the minimum. With PTTR, 0.1 passes and is raised to 0.2 deg/s².
                            if (acc <= Definitions.PositionerLimits.azi_Maxi_Acce && acc > 0)
                            {
                                if (ximc.API.get_move_settings(Definitions.azimuth_device_id, ref move_settings_inner) != ximc.Result.ok)
                                    throw new Exception("Unable to get inner axis move setting for device ");

                                new_move_settings_inner = new ximc.move_settings_t();
                                new_move_settings_inner.Speed = move_settings_inner.Speed;
                                // Deceleration receives the same requested value as acceleration,
                                // floored by its own minimum, so "ACC 100" sets both to 100
                                // deg/s².
                                new_move_settings_inner.Accel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Math.Max(acc, Definitions.PositionerLimits.azi_Min_Acce));
                                new_move_settings_inner.Decel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Math.Max(acc, Definitions.PositionerLimits.azi_Min_Dece));
                                if (ximc.API.set_move_settings(Definitions.azimuth_device_id, ref new_move_settings_inner) != ximc.Result.ok)
                                    throw new Exception("Unable to set inner axis move setting for ");

                                return "1";
                            }
                            else
                            {
                                azimuth_error = true;
                                return "0";
                            }
                        }
                        else if (words[2] == "HOME")
                        {
                            // HOME and OFFS return an explanatory text and make no controller
                            // call; that text is neither "1" nor "0".
                            return "Current software version does not support homing via SCPI command.";
                        }
                        else if (words[2] == "OFFS")
                        {
                            return "Current software version does not support setting offset of positioner via SCPI command.";
                        }
                        else if (words[2] == "OFFS?")
                        {
                            // Reports the stored azimuth offset with one decimal and does not
                            // query the controller.
                            return string.Format("{0:0.0}", Definitions.azimuth_last_offset);
                        }
                    }
                    else if (words[1] == "OUT" || words[1] == "ELEV")
                    {
                        if (words[2] == "STOP")
                        {
                            if (ximc.API.command_stop(Definitions.elevation_device_id) != ximc.Result.ok)
                            {
                                throw new Exception("Unable to stop outer axis");
                            }
                            else
                            {
                                return "1";
                            }
                        }
                        else if (words[2] == "SPE?")
                        {
                            if (ximc.API.get_move_settings(Definitions.elevation_device_id, ref move_settings_outer) != ximc.Result.ok)
                                throw new Exception("Q unable to set outer axis move setting ");

                            return Conversions.ConvertPositionerVelocityToDegPerSec(move_settings_outer.Speed).ToString("F2", InvCulture);
                        }
                        else if (words[2] == "ACC?")
                        {
                            if (ximc.API.get_move_settings(Definitions.elevation_device_id, ref move_settings_outer) != ximc.Result.ok)
                                throw new Exception("Q unable to get outer axis move setting ");

                            return Conversions.ConvertPositionerAccelerationToDegPerSec2(move_settings_outer.Accel).ToString("F2", InvCulture);
                        }
                        else if (words[2] == "STAR")
                        {
                            // Unlike the inner branch, the reset of the target and the reply sit
                            // outside the if, but the result is the same: "1" after a successful
                            // move, and a throw with the target kept on failure.
                            if (ximc.API.command_move(Definitions.elevation_device_id, elevationTarget, 0) != ximc.Result.ok)
                                throw new Exception("Unable to move outer axis ");
                            else
                                elevationTarget = 0;
                            return "1";
                        }
                        else if (words[2] == "SPE")
                        {
                            var vel = Conversions.ConvertStringToSingle(words[3]);
                            // Same rules as the inner SPE, checked against the elevation maximum.
                            if (vel <= Definitions.PositionerLimits.ele_Maxi_Velo && vel > 0)
                            {
                                if (ximc.API.get_move_settings(Definitions.elevation_device_id, ref move_settings_outer) != ximc.Result.ok)
                                    throw new Exception("Unable to get outer axis move setting for device ");

                                ximc.move_settings_t new_move_settings_outer;
                                new_move_settings_outer = new ximc.move_settings_t();
                                new_move_settings_outer.Speed = Conversions.ConvertVelocityDegPerSecToPositioner(vel);
                                new_move_settings_outer.Accel = move_settings_outer.Accel;
                                new_move_settings_outer.Decel = move_settings_outer.Decel;
                                if (ximc.API.set_move_settings(Definitions.elevation_device_id, ref new_move_settings_outer) != ximc.Result.ok)
                                    throw new Exception("Unable to set outer axis move settings ");

                                return "1";
                            }
                            else
                            {
                                elevation_error = true;
                                return "0";
                            }
                        }
                        else if (words[2] == "ACC")
                        {
                            var acc = Conversions.ConvertStringToSingle(words[3]);
                            // Same range check and floor as the inner ACC; the reversed argument
                            // order of Math.Max does not change the result.
                            if (acc <= Definitions.PositionerLimits.ele_Maxi_Acce && acc > 0)
                            {
                                if (ximc.API.get_move_settings(Definitions.elevation_device_id, ref move_settings_outer) != ximc.Result.ok)
                                    throw new Exception("Unable to get outer axis move setting for device ");

                                ximc.move_settings_t new_move_settings_outer;
                                new_move_settings_outer = new ximc.move_settings_t();
                                new_move_settings_outer.Speed = move_settings_outer.Speed;
                                new_move_settings_outer.Accel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Math.Max(Definitions.PositionerLimits.ele_Min_Acce, acc));
                                new_move_settings_outer.Decel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Math.Max(Definitions.PositionerLimits.ele_Min_Dece, acc));
                                if (ximc.API.set_move_settings(Definitions.elevation_device_id, ref new_move_settings_outer) != ximc.Result.ok)
                                    throw new Exception("Unable to set outer axis move setting for ");

                                return "1";
                            }
                            else
                            {
                                elevation_error = true;
                                return "0";
                            }
                        }
                        else if (words[2] == "HOME")
                        {
                            return "Current software version does not support homing via SCPI command.";
                        }
                        else if (words[2] == "OFFS")
                        {
                            return "Current software version does not support setting offset of positioner via SCPI command.";
                        }
                        else if (words[2] == "OFFS?")
                        {
                            return string.Format("{0:0.0}", Definitions.elevation_last_offset);
                        }
                    }
                }
                // Reached by any command that no branch handled, such as an unknown keyword, axis
                // or subcommand.
                argument_error = true;
                return "0";
            }
            catch (Exception ex)
            {
                // The flags are set by matching the axis token with its colon anywhere in the
                // command, so a failed *IDN? or SYST query sets neither flag.
                if (data.Contains("IN:") || data.Contains("AZIM:"))
                {
                    azi_exe_error = true;
                }
                if (data.Contains("OUT:") || data.Contains("ELEV:"))
                {
                    ele_exe_error = true;
                }
                // Appends to the log, creating the file if it does not exist; each entry holds the
                // local time, the message, the stack trace and a separator line.
                using (StreamWriter w = new StreamWriter(Definitions.file_path, true))
                {
                    w.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace + "\n______________");
                }
                return "0";
            }
        }
    } // End Class ScpiCommandHandling
}
