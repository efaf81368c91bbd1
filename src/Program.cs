/*
 * Event handlers and helpers of the main positioner form that drive two motor controllers through
 * the ximc API, one for elevation (the "outer" axis) and one for azimuth (the "inner" axis), plus
 * the program entry point. Each handler picks a device ID from Definitions and makes get, set or
 * command calls, storing each result in the shared res field. Any result other than ok becomes an
 * Exception carrying an axis-specific message, which a Handle*Error method shows in the error
 * panel and appends to the log file at Definitions.file_path. Homing, factory reset and preset
 * rewrite controller settings and persist them with command_save_settings. Serializing sets
 * Definitions.Positioner and PositionerLimits before it factory-resets both axes, because
 * FactoryReset reads its preset speeds from those limits.
 */
using _800RnB_Application._800RnB;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace _800RnB_Application
{
    /// <summary>
    /// Main form of the application for controlling the ATS800RnB positioner.
    /// </summary>
    public partial class PositionerMainForm : Form
    {
        /// <summary>
        /// Homes one axis. It stops any motion, rewrites the home settings with the requested
        /// stand-off in degrees, drives to the stored left border and runs command_home. It then
        /// checks that the controller reports a finished home command, restores the saved fast-home
        /// speeds and makes the homed point the new zero. Borders and the axis offset are reset
        /// afterwards. Settings are saved to the controller only for Service and Admin users. Any
        /// failing step aborts the rest, is reported through HandleHomeError, and the method
        /// returns.
        /// </summary>
        private void GoHome(Axis axisSelection, double standoffValue)
        {
            // Configure axis selection by device ID
            int deviceID = axisSelection == Axis.Elevation ? Definitions.elevation_device_id : Definitions.azimuth_device_id;
            // This text only feeds the error messages, so elevation is reported as "outer" and
            // azimuth as "inner".
            String axis = axisSelection == Axis.Elevation ? "outer" : "inner";

            // The finally block turns the wait cursor off on every exit, including the early
            // return from the catch.
            ActivateWaitCursor(true);
            try
            {
                // Lets any running move finish before command_stop and the settings writes that
                // follow.
                WaitForPositionerStop(deviceID);

                // Stop previous move command
                res = ximc.API.command_stop(deviceID);
                // From here on, every non-ok result throws, and the catch below skips all
                // remaining steps. Settings already written before the failure stay on the
                // controller.
                if (res != ximc.Result.ok)
                    throw new Exception("Error during command to stop " + axis + " axis");

                // Get and check current home settings
                ximc.home_settings_t home_settings = new ximc.home_settings_t();
                // The current settings are read first so that fields not touched below, such as
                // SlowHome, are written back with their controller values.
                res = ximc.API.get_home_settings(deviceID, ref home_settings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to get home settings for " + axis + " axis");

                // Calc standoff value in steps
                home_settings.HomeDelta = Conversions.ConvertLengthDegToPositioner((float)standoffValue);
                home_settings.uHomeDelta = 0;

                // Temporaly save FastHome speed
                uint temp_FastHome = home_settings.FastHome;

                // Temporaly save uFastHome speed
                uint temp_uFastHome = home_settings.uFastHome;

                // This test runs before HomeFlags is cleared, so it reads the flags stored on the
                // controller. Only when the second-movement flag was set is FastHome forced to 100
                // with uFastHome 0 for this run. The saved values above are written back later.
                if ((home_settings.HomeFlags & (uint)ximc.HomeFlags.HOME_MV_SEC_EN) != 0)
                {
                    home_settings.FastHome = 100;
                    home_settings.uFastHome = 0;
                }

                // Clear home flags
                home_settings.HomeFlags = 0;

                // Home setting parameters
                // Stop first movement at limit switch
                home_settings.HomeFlags |= (uint)ximc.HomeFlags.HOME_STOP_FIRST_LIM;

                // Use fast speed for first movement
                home_settings.HomeFlags |= (uint)ximc.HomeFlags.HOME_USE_FAST;

                // Clear first direction and second movement
                home_settings.HomeFlags &= ~(uint)ximc.HomeFlags.HOME_DIR_FIRST;
                home_settings.HomeFlags &= ~(uint)ximc.HomeFlags.HOME_MV_SEC_EN;

                // Stop second movement at limit switch
                home_settings.HomeFlags |= (uint)ximc.HomeFlags.HOME_STOP_SECOND_LIM;

                // Clear second direction
                home_settings.HomeFlags &= ~(uint)ximc.HomeFlags.HOME_DIR_SECOND;

                // Move first to the right for the P3DR azimuth axis
                if (Definitions.Positioner == Definitions.PositionerType.P3DR && axisSelection == Axis.Azimuth )
                    home_settings.HomeFlags |= (uint)ximc.HomeFlags.HOME_DIR_FIRST;
                
                // Set home parameter
                res = ximc.API.set_home_settings(deviceID, ref home_settings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set home settings for " + axis + " axis");

                // This first status read only confirms the controller answers; _status is read
                // again after homing.
                ximc.status_t _status = new ximc.status_t();
                res = ximc.API.get_status(deviceID, ref _status);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to get status of " + axis + " axis");

                // Get and check the edge settings
                ximc.edges_settings_t axisEdgeSettings = new ximc.edges_settings_t();
                // The edge settings supply LeftBorder, the left limit in controller units as last
                // written, for example by SetAxisBoundariesToOriginalLimits or Preset.
                res = ximc.API.get_edges_settings(deviceID, ref axisEdgeSettings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to get edge settings for " + axis + " axis");

                // The axis is driven to this border and allowed to stop, so that command_home
                // starts from a known end of travel.
                int leftBorder = axisEdgeSettings.LeftBorder;
                
                // Bring the axis to left border
                res = ximc.API.command_move(deviceID, leftBorder, 0);
                if (res != ximc.Result.ok)
                    throw new Exception("Error during movement command for " + axis + " axis");

                WaitForPositionerStop(deviceID);

                // Implement home position
                res = ximc.API.command_home(deviceID);
                if (res != ximc.Result.ok)
                    throw new Exception("Error during homing command for " + axis + " axis");

                // The status is only meaningful once motion has stopped, so this wait must come
                // before the check below.
                WaitForPositionerStop(deviceID);

                // MvCmdSts must equal MVCMD_HOME for homing to count as done. Any other value
                // sends control into the failure branch.
                res = ximc.API.get_status(deviceID, ref _status);

                // Homing, calibration failure test
                if (_status.MvCmdSts != (uint)ximc.MvcmdStatus.MVCMD_HOME)
                {
                    // Set back to the original fast home speed
                    home_settings.FastHome = temp_FastHome;
                    // On failure, the saved fast-home speeds are written back before throwing, so
                    // the temporary override from the second-movement branch does not stay active.
                    home_settings.uFastHome = temp_uFastHome;
                    ximc.API.set_home_settings(deviceID, ref home_settings);

                    throw new Exception("Script aborted: homing failed.");
                }

                res = ximc.API.get_status(deviceID, ref _status);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to get status of " + axis + " axis");
                
                // Recover original fast_home and u_fast_home
                home_settings.FastHome = temp_FastHome;
                home_settings.uFastHome = temp_uFastHome;
                res = ximc.API.set_home_settings(deviceID, ref home_settings);

                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set home settings for " + axis + " axis");

                // Set current position as zero
                res = ximc.API.command_zero(deviceID);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable set current position to zero for " + axis + " axis");
                
                // Set original border limits
                SetAxisBoundariesToOriginalLimits(axisSelection);

                // Set offset of axis
                if (axisSelection == Axis.Elevation)
                    Definitions.elevation_last_offset = 0.0f;
                else
                    Definitions.azimuth_last_offset = 0.0f;

                // Save parameters permanently
                if (User == UserRoles.Service || User == UserRoles.Admin)
                {
                    // For users with other roles nothing is saved here; the settings are only
                    // written to the controller.
                    res = ximc.API.command_save_settings(deviceID);
                    if (res != ximc.Result.ok)
                        throw new Exception("Unable to save settings permanently for " + axis + " axis");
                }
            }
            catch (Exception ex)
            {
                // The error is shown and logged, and the method returns; the finally block still
                // restores the cursor.
                HandleHomeError(ex);
                return;
            }
            finally
            {
                ActivateWaitCursor(false);
            }
        }

        /// <summary>
        /// Moves elevation to the absolute position typed in tbInitEleAbs. An empty box is first
        /// replaced by "0", so the click then moves to position 0. Both parsing and MovePositioner
        /// run inside the try, so bad text and move errors alike go to HandleError.
        /// </summary>
        private void btnInitEleStartMoveAbs_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbInitEleAbs.Text))
                tbInitEleAbs.Text = "0";

            try
            {
                float positionValue = Conversions.ConvertStringToSingle(tbInitEleAbs.Text);
                MovePositioner(Axis.Elevation, positionValue);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Azimuth counterpart of the elevation absolute move: an empty tbInitAziAbs becomes "0",
        /// and parse or move errors go to HandleError.
        /// </summary>
        private void btnInitAziStartMoveAbs_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbInitAziAbs.Text))
                tbInitAziAbs.Text = "0";

            try
            {
                float positionValue = Conversions.ConvertStringToSingle(tbInitAziAbs.Text);
                MovePositioner(Axis.Azimuth, positionValue);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Writes one fixed set of defaults to one axis and saves them: step motor with integrated
        /// driver, preset speed and accelerations, engine parameters, encoder feedback, original
        /// borders and basic homing flags. ResetOffset runs before the try, so any exception it
        /// raises is not handled by this method's catch. A failure at any step inside the try skips
        /// the remaining writes and the save.
        /// </summary>
        private void FactoryReset(Axis axisSelection)
        {
            ResetHomeError();

            // configure axis selection by deviceids
            int deviceID = axisSelection == Axis.Elevation ? Definitions.elevation_device_id : Definitions.azimuth_device_id;
            // The preset velocity, acceleration and deceleration come from the current
            // Definitions.PositionerLimits. That object must already match the positioner type,
            // which the serial handler sets before calling this method.
            int pres_Velo = axisSelection == Axis.Elevation ? Definitions.PositionerLimits.ele_PRES_Velo : Definitions.PositionerLimits.azi_PRES_Velo;
            int pres_Acce = axisSelection == Axis.Elevation ? Definitions.PositionerLimits.ele_PRES_Acce : Definitions.PositionerLimits.azi_PRES_Acce;
            int pres_Dece = axisSelection == Axis.Elevation ? Definitions.PositionerLimits.ele_PRES_Dece : Definitions.PositionerLimits.azi_PRES_Dece;
            String axis = axisSelection == Axis.Elevation ? "outer" : "inner";

            ResetOffset(axisSelection);
            try
            {
                // Set the motor parameters to the controller
                var entype_settings = new ximc.entype_settings_t
                {
                    EngineType = (uint)ximc.EngineType.ENGINE_TYPE_STEP,
                    DriverType = (uint)ximc.DriverType.DRIVER_TYPE_INTEGRATE
                };

                res = ximc.API.set_entype_settings(deviceID, ref entype_settings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set drive and engine type for " + axis + " axis");

                // Fields not named in this initializer, including the fractional parts of Speed,
                // Accel and Decel, are zero.
                var move_settings = new ximc.move_settings_t
                {
                    Speed = Conversions.ConvertVelocityDegPerSecToPositioner(pres_Velo),
                    Accel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(pres_Acce),
                    Decel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(pres_Dece)
                };

                res = ximc.API.set_move_settings(deviceID, ref move_settings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set movement parameters for " + axis + " axis");

                ximc.engine_settings_t _engine = new ximc.engine_settings_t();
                res = ximc.API.get_engine_settings(deviceID, ref _engine);

                // The engine struct is built from scratch rather than from _engine, so every
                // engine field not listed here is written as zero.
                var engine_settings = new ximc.engine_settings_t
                {
                    NomSpeed = 1500,     // [RPM]
                    EngineFlags = (uint)(ximc.EngineFlags.ENGINE_ACCEL_ON | ximc.EngineFlags.ENGINE_LIMIT_RPM),
                    MicrostepMode = 9,   // 256 microstep mode
                    StepsPerRev = 200,   // Motor step size
                    uNomSpeed = 0,
                    NomVoltage = 1,
                    NomCurrent = 670,    // [MA]
                    Antiplay = -29536
                };
                
                // Set Rev direction for PTTR's azimuth in Default setting
                if (Definitions.Positioner == Definitions.PositionerType.PTTR && axisSelection == Axis.Azimuth )
                    engine_settings.EngineFlags |= (uint)ximc.EngineFlags.ENGINE_REVERSE;

                res = ximc.API.set_engine_settings(deviceID, ref engine_settings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set engine setting for " + axis + " axis");
                
                var feedback_settings = new ximc.feedback_settings_t
                {
                    FeedbackType = (uint)ximc.FeedbackType.FEEDBACK_ENCODER,
                    FeedbackFlags = (uint)ximc.FeedbackFlags.FEEDBACK_ENC_TYPE_SINGLE_ENDED,
                    CountsPerTurn = 4000
                };
                
                // The encoder is reversed under exactly the same condition as the motor above. The
                // two flags belong together, so changing one condition without the other would
                // make encoder counts run against motor steps on the PTTR azimuth axis.
                if (Definitions.Positioner == Definitions.PositionerType.PTTR && axisSelection == Axis.Azimuth )
                    feedback_settings.FeedbackFlags |= (uint)ximc.FeedbackFlags.FEEDBACK_ENC_REVERSE;

                // Setting up encoder direction to follow positive positioner's position 
                res = ximc.API.set_feedback_settings(deviceID, ref feedback_settings);

                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set feedback setting for " + axis + " axis");

                // Set original border limits
                SetAxisBoundariesToOriginalLimits(axisSelection);

                // The home offset is cleared, and only first-limit stop and fast speed are
                // enabled. Because HOME_MV_SEC_EN stays off, the next GoHome skips its temporary
                // FastHome override.
                ximc.home_settings_t home_settings = new ximc.home_settings_t
                {
                    FastHome = 30,
                    SlowHome = 30,
                    HomeDelta = 0,
                    HomeFlags = (uint)(ximc.HomeFlags.HOME_STOP_FIRST_LIM | ximc.HomeFlags.HOME_USE_FAST)
                };

                res = ximc.API.set_home_settings(deviceID, ref home_settings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set homing parameters for " + axis + " axis");

                // Save parameters permanently
                res = ximc.API.command_save_settings(deviceID);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to save settings for " + axis + " axis");
            }
            catch (Exception ex)
            {
                // Reports the first failing step. Any settings written before it stay on the
                // controller but are not saved by this call.
                HandleHomeError(ex);
            }
        }

        /// <summary>
        /// An empty step box is turned into "0" and that step is passed on. Parse and move errors
        /// are reported through HandleElevationCtrlError. The step-up handler below follows the
        /// same pattern.
        /// </summary>
        private void btInitEleStepDown_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbInitEleStepSize.Text))
                tbInitEleStepSize.Text = "0";

            try
            {
                float step = Conversions.ConvertStringToSingle(tbInitEleStepSize.Text);
                ElevationStepDown(step);
            }
            catch (Exception ex)
            {
                HandleElevationCtrlError(ex);
            }
        }

        private void btInitEleStepUp_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbInitEleStepSize.Text))
                tbInitEleStepSize.Text = "0";

            try
            {
                float step = Conversions.ConvertStringToSingle(tbInitEleStepSize.Text);
                ElevationStepUp(step);
            }
            catch (Exception ex)
            {
                HandleElevationCtrlError(ex);
            }
        }

        /// <summary>
        /// Azimuth step handlers mirror the elevation ones: an empty tbInitAziStepSize becomes "0",
        /// and errors go to HandleAzimuthCtrlError.
        /// </summary>
        private void btInitAziStepUp_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbInitAziStepSize.Text))
                tbInitAziStepSize.Text = "0";

            try
            {
                float _step = Conversions.ConvertStringToSingle(tbInitAziStepSize.Text);
                AzimuthStepUp(_step);
            }
            catch (Exception ex)
            {
                HandleAzimuthCtrlError(ex);
            }
        }

        private void btInitAziStepDown_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbInitAziStepSize.Text))
                tbInitAziStepSize.Text = "0";

            try
            {
                float _step = Conversions.ConvertStringToSingle(tbInitAziStepSize.Text);
                AzimuthStepDown(_step);
            }
            catch (Exception ex)
            {
                HandleAzimuthCtrlError(ex);
            }
        }

        private void btnPreset_Click(object sender, EventArgs e)
        {
            Preset();
        }

        /// <summary>
        /// Applies preset values to elevation and then to azimuth. For each axis it writes the move
        /// settings, shows the preset step size, shifts the calibrated position by the last offset,
        /// writes the preset encoder borders, saves, and clears the offset. Each axis has its own
        /// try, so an elevation failure is reported and azimuth is still processed.
        /// </summary>
        private void Preset()
        {
            try
            {
                // Elevation Axis
                var ele_move_settings = new ximc.move_settings_t
                {
                    Speed = Conversions.ConvertVelocityDegPerSecToPositioner(Definitions.PositionerLimits.ele_PRES_Velo),
                    Accel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Definitions.PositionerLimits.ele_PRES_Acce),
                    Decel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Definitions.PositionerLimits.ele_PRES_Dece)
                };

                res = ximc.API.set_move_settings(Definitions.elevation_device_id, ref ele_move_settings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set predefined values to \nouter axis");

                // The preset step size is shown with two decimals using the form's Invariant
                // provider; for example, 2.5 appears as "2.50". It fills both the default and the
                // active step box.
                tbDefaultEleStep.Text = Definitions.PositionerLimits.ele_PRES_stepsize.ToString("F2", Invariant);
                tbElevationStepSize.Text = Definitions.PositionerLimits.ele_PRES_stepsize.ToString("F2", Invariant);

                ximc.get_position_calb_t position_calibration;
                // The same calibration struct is passed to the get and set calls below, so the
                // position is read and written on one scale.
                ximc.calibration_t calibration = new ximc.calibration_t
                {
                    MicrostepMode = (uint)ximc.MicrostepMode.MICROSTEP_MODE_FRAC_256,
                    A = 1.0
                };

                res = ximc.API.get_position_calb(Definitions.elevation_device_id, out position_calibration, ref calibration);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to get positional settings");

                // The last offset, converted to controller units, is subtracted from both the
                // encoder and the motor position. For example, with elevation_last_offset at 2.0
                // degrees, both counters drop by the unit value of 2.0 degrees. The offset is then
                // reset to 0, so the shift is applied only once.
                ximc.set_position_calb_t _setPositionCalb = new ximc.set_position_calb_t
                {
                    EncPosition = position_calibration.EncPosition - Conversions.ConvertLengthDegToPositioner(Definitions.elevation_last_offset),
                    Position = position_calibration.Position - Conversions.ConvertLengthDegToPositioner(Definitions.elevation_last_offset)
                };

                res = ximc.API.set_position_calb(Definitions.elevation_device_id, ref _setPositionCalb, ref calibration);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set positional settings setting ");

                // The borders come from the preset negative and positive limits in degrees,
                // converted to controller units, with flags that make the controller stop at both
                // the left and the right border.
                ximc.edges_settings_t _edgesSettings = new ximc.edges_settings_t
                {
                    BorderFlags = (uint)ximc.BorderFlags.BORDER_IS_ENCODER
                                    | (uint)ximc.BorderFlags.BORDER_STOP_LEFT
                                    | (uint)ximc.BorderFlags.BORDERS_SWAP_MISSET_DETECTION
                                    | (uint)ximc.BorderFlags.BORDER_STOP_RIGHT,

                    LeftBorder = Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.eleNegBorder),
                    RightBorder = Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.elePosBorder)
                };

                res = ximc.API.set_edges_settings(Definitions.elevation_device_id, ref _edgesSettings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set border parameters for outer axis");

                // The save result is not tested before the offset is cleared. Writing "0" into the
                // offset box also runs its TextChanged validation.
                res = ximc.API.command_save_settings(Definitions.elevation_device_id);
                Definitions.elevation_last_offset = 0;
                tbTxtElevationOffset.Text = "0";
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }

            // Declared outside the try but used only inside it for the azimuth calibration read.
            ximc.get_position_calb_t positionCalb = new ximc.get_position_calb_t();
            try
            {
                // Azimuth Axis
                var azi_move_settings = new ximc.move_settings_t
                {
                    Speed = Conversions.ConvertVelocityDegPerSecToPositioner(Definitions.PositionerLimits.azi_PRES_Velo),
                    Accel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Definitions.PositionerLimits.azi_PRES_Acce),
                    Decel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(Definitions.PositionerLimits.azi_PRES_Dece)
                };

                res = ximc.API.set_move_settings(Definitions.azimuth_device_id, ref azi_move_settings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set predefined values to \nouter axis");

                tbDefaultAziStepSize.Text = Definitions.PositionerLimits.azi_PRES_stepsize.ToString("F2", Invariant);
                tbAzimuthStepSize.Text = Definitions.PositionerLimits.azi_PRES_stepsize.ToString("F2", Invariant);

                ximc.calibration_t calibration = new ximc.calibration_t
                {
                    MicrostepMode = (uint)ximc.MicrostepMode.MICROSTEP_MODE_FRAC_256,
                    A = 1.0
                };

                res = ximc.API.get_position_calb(Definitions.azimuth_device_id, out positionCalb, ref calibration);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to get positional settings");

                // Same offset removal as for elevation, using azimuth_last_offset, which is reset
                // to 0 afterwards.
                ximc.set_position_calb_t _setPositionCalb = new ximc.set_position_calb_t
                {
                    EncPosition = positionCalb.EncPosition - Conversions.ConvertLengthDegToPositioner(Definitions.azimuth_last_offset),
                    Position = positionCalb.Position - Conversions.ConvertLengthDegToPositioner(Definitions.azimuth_last_offset)
                };

                res = ximc.API.set_position_calb(Definitions.azimuth_device_id, ref _setPositionCalb, ref calibration);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set positional settings setting ");

                ximc.edges_settings_t _edgesSettings = new ximc.edges_settings_t
                {
                    BorderFlags = (uint)ximc.BorderFlags.BORDER_IS_ENCODER
                                    | (uint)ximc.BorderFlags.BORDER_STOP_LEFT
                                    | (uint)ximc.BorderFlags.BORDERS_SWAP_MISSET_DETECTION
                                    | (uint)ximc.BorderFlags.BORDER_STOP_RIGHT,

                    LeftBorder = Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.aziNegBorder),
                    RightBorder = Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.aziPosBorder),
                };

                res = ximc.API.set_edges_settings(Definitions.azimuth_device_id, ref _edgesSettings);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to set border parameters for outer axis");
                
                res = ximc.API.command_save_settings(Definitions.azimuth_device_id);
                Definitions.azimuth_last_offset = 0;
                tbTxtAzimuthOffset.Text = "0";
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Requires exactly six characters, which the TextChanged filter keeps to digits, and a
        /// chosen positioner type. It then sets the global positioner type and limits, writes a
        /// name to each controller, updates the label and title, factory-resets both axes, and
        /// saves both controllers again.
        /// </summary>
        private void btSerializePositioner_Click(object sender, EventArgs e)
        {
            if (tbPositionerSerial.Text.Length != 6)
            {
                MessageBox.Show("Please enter six digits", "Warning!");
                return;
            }

            if (!rbPosTypeP3dr.Checked && !rbPosTypePttr.Checked)
            {
                MessageBox.Show("Please select type of positioner", "Warning!");
                return;
            }

            ResetHomeError();
            if (tbPositionerSerial.Text.Length == 6)
            {
                // Any selection other than P3DR sets PTTR here.
                Definitions.Positioner = rbPosTypeP3dr.Checked ? Definitions.PositionerType.P3DR : Definitions.PositionerType.PTTR;
                string positionerAbbr = "---";

                // Besides the display abbreviation, this replaces the global limits object.
                // FactoryReset below reads its preset speeds from that object, so the switch must
                // run first.
                switch (Definitions.Positioner)
                {
                    case Definitions.PositionerType.P3DB:
                        positionerAbbr = Definitions.P3dbPositionerName;
                        Definitions.PositionerLimits = new PttrLimits();
                        break;
                    case Definitions.PositionerType.P3DR:
                        positionerAbbr = Definitions.P3drPositionerName;
                        Definitions.PositionerLimits = new P3drLimits();
                        break;
                    case Definitions.PositionerType.PTTR:
                        positionerAbbr = Definitions.PttrPositionerName;
                        Definitions.PositionerLimits = new PttrLimits();
                        break;
                }

                try
                {
                    // The controller name is the abbreviation, the axis abbreviation and the
                    // serial joined by "-". For example, serial 123456 gives the positioner
                    // abbreviation, "-", ElevationOuterAxisAbbr, "-123456".
                    ximc.controller_name_t name = new ximc.controller_name_t
                    {
                        ControllerName = positionerAbbr + "-" + Definitions.ElevationOuterAxisAbbr + "-" + tbPositionerSerial.Text
                    };

                    res = ximc.API.set_controller_name(Definitions.elevation_device_id, ref name);
                    if (res != ximc.Result.ok)
                        throw new Exception("Unable to set Axis name");

                    res = ximc.API.command_save_settings(Definitions.elevation_device_id);
                    if (res != ximc.Result.ok)
                        throw new Exception("Unable to save setting for outer axis");
                }
                catch (Exception ex)
                {
                    HandleHomeError(ex);
                }

                // The azimuth naming has its own try, so it still runs when the elevation naming
                // or save fails.
                try
                {
                    ximc.controller_name_t _name = new ximc.controller_name_t
                    {
                        ControllerName = positionerAbbr + "-" + Definitions.AzimuthInnerAxisAbbr + "-" + tbPositionerSerial.Text
                    };

                    res = ximc.API.set_controller_name(Definitions.azimuth_device_id, ref _name);
                    if (res != ximc.Result.ok)
                        throw new Exception("Unable to set axis name");

                    res = ximc.API.command_save_settings(Definitions.azimuth_device_id);

                    if (res != ximc.Result.ok)
                        throw new Exception("Unable to save setting for inner axis");
                }
                catch (Exception ex)
                {
                    HandleHomeError(ex);
                }

                // The label, title and factory reset run even if one or both naming steps failed,
                // because those errors were already handled above.
                lbAxisSerialnumber.Text = tbPositionerSerial.Text;
                Text = " Bellefen & Prisator ATS800RnB Positioner CATR-" + positionerAbbr;

                FactoryReset(Axis.Elevation);
                FactoryReset(Axis.Azimuth);

                // Both controllers are saved once more after the resets; the results of these
                // calls are not inspected.
                ximc.API.command_save_settings(Definitions.azimuth_device_id);
                ximc.API.command_save_settings(Definitions.elevation_device_id);
            }
            else MessageBox.Show("Please use a valid number. Example : 123456", "Warning!");
        }

        /// <summary>
        /// Keeps the serial box to digits only. For example, "12a3" becomes "123". Setting Text
        /// raises this event again, but the second pass finds no non-digit and stops. If the regex
        /// throws, the box is emptied.
        /// </summary>
        private void tbPositionerSerial_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(tbPositionerSerial.Text, "[^0-9]"))
                    tbPositionerSerial.Text = Regex.Replace(tbPositionerSerial.Text, "[^0-9]+", "");
            }
            catch
            {
                tbPositionerSerial.Text = "";
            }
        }

        /// <summary>
        /// Reads the names and home settings of both controllers and shows them in one message box.
        /// HomeDelta is converted back to degrees with three decimals; for example, a value that
        /// converts to 1.5 shows as "1.500". The first failing read skips the message and is
        /// reported through HandleHomeError.
        /// </summary>
        private void btnSummary_Click(object sender, EventArgs e)
        {
            ximc.controller_name_t name_azimuth = new ximc.controller_name_t();
            ximc.controller_name_t name_elevation = new ximc.controller_name_t();
            ximc.home_settings_t home_settings_azimuth = new ximc.home_settings_t();
            ximc.home_settings_t home_settings_elevation = new ximc.home_settings_t();

            try
            {
                res = ximc.API.get_controller_name(Definitions.azimuth_device_id, out name_azimuth);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to retrieve axis name");

                res = ximc.API.get_controller_name(Definitions.elevation_device_id, out name_elevation);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to retrieve axis name");

                res = ximc.API.get_home_settings(Definitions.azimuth_device_id, ref home_settings_azimuth);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to get azimuth home parameter");

                res = ximc.API.get_home_settings(Definitions.elevation_device_id, ref home_settings_elevation);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to retrieve home setting for outer axis");

                string aziStandoff = Conversions.ConvertPositionerLengthToDeg(home_settings_azimuth.HomeDelta).ToString("F3", Invariant);
                string eleStandoff = Conversions.ConvertPositionerLengthToDeg(home_settings_elevation.HomeDelta).ToString("F3", Invariant);
                string summary = "\tOuter Axis\t\t\t:\t" + name_elevation.ControllerName +
                    "\n\tInner Axis\t\t\t:\t" + name_azimuth.ControllerName +
                    "\n\tElevation stand-off value\t:\t" + eleStandoff +
                    " ° \n\tAzimuth stand-off value\t:\t" + aziStandoff + " ° ";

                MessageBox.Show(summary, "Summary");
            }
            catch (Exception ex)
            {
                HandleHomeError(ex);
            }
        }

        /// <summary>
        /// Each edit of an offset box is checked by CheckTextBoxForDecimalInput. The azimuth
        /// handler below does the same.
        /// </summary>
        private void tbTxtElevationOffset_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForDecimalInput(tbTxtElevationOffset);
        }

        private void tbTxtAzimuthOffset_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForDecimalInput(tbTxtAzimuthOffset);
        }

        /// <summary>
        /// Shows the wait cursor, then blocks the UI thread for the given milliseconds with
        /// Thread.Sleep. DoEvents before the sleep lets the cursor change be painted, and DoEvents
        /// after it lets the default cursor be painted.
        /// </summary>
        private void ShowHourglass(int milliseconds)
        {
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            Thread.Sleep(milliseconds);

            Cursor.Current = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// The jog buttons start a continuous move on MouseDown and stop it on MouseUp. "Up" maps
        /// to command_right and "Down" to command_left on both axes. The axis moves for as long as
        /// the button is held.
        /// </summary>
        private void btElevMoveUp_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                res = ximc.API.command_right(Definitions.elevation_device_id);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to move outer axis");
            }
            catch (Exception ex)
            {
                HandleElevationCtrlError(ex);
            }
        }

        /// <summary>
        /// command_stop is sent on release of the button that started the move. A failure is logged
        /// as an outer-axis control error.
        /// </summary>
        private void btElevMoveUp_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                res = ximc.API.command_stop(Definitions.elevation_device_id);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to stop outer axis ");
            }
            catch (Exception ex)
            {
                HandleElevationCtrlError(ex);
            }
        }

        private void btElevMoveDown_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                res = ximc.API.command_left(Definitions.elevation_device_id);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to move outer axis");
            }
            catch (Exception ex)
            {
                HandleElevationCtrlError(ex);
            }
        }

        private void btElevMoveDown_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                res = ximc.API.command_stop(Definitions.elevation_device_id);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to stop outer axis ");
            }
            catch (Exception ex)
            {
                HandleElevationCtrlError(ex);
            }
        }

        /// <summary>
        /// Azimuth jog handlers follow the elevation pattern, but errors go to
        /// HandleAzimuthCtrlError.
        /// </summary>
        private void btAzimMoveUp_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                res = ximc.API.command_right(Definitions.azimuth_device_id);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to move inner axis");
            }
            catch (Exception ex)
            {
                HandleAzimuthCtrlError(ex);
            }
        }

        private void btAzimMoveUp_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                res = ximc.API.command_stop(Definitions.azimuth_device_id);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to stop inner axis ");
            }
            catch (Exception ex)
            {
                HandleAzimuthCtrlError(ex);
            }
        }

        private void btAzimMoveDown_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                res = ximc.API.command_left(Definitions.azimuth_device_id);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to move inner axis");
            }
            catch (Exception ex)
            {
                HandleAzimuthCtrlError(ex);
            }
        }

        private void btAzimMoveDown_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                res = ximc.API.command_stop(Definitions.azimuth_device_id);
                if (res != ximc.Result.ok)
                    throw new Exception("Unable to stop inner axis ");
            }
            catch (Exception ex)
            {
                HandleAzimuthCtrlError(ex);
            }
        }

        #region Error Handling

        /// <summary>
        /// Shows the error picture and indicator and adds two rows to the error list: a heading
        /// naming the Init panel, then the message. It then appends a dated record with message and
        /// stack trace to Definitions.file_path. The true argument makes StreamWriter append,
        /// creating the file if it does not exist.
        /// </summary>
        private void HandleHomeError(Exception ex)
        {
            // Show error image
            pbErrorImage.Visible = true;
            lbErrorIdenticator.Visible = true;
            listboxErrorMsg.Items.AddRange(new object[] { "Error Message (from Init Panel):", ex.Message });
            ShowErrorListbox();

            // Create a log file of errors
            using (StreamWriter sw = new StreamWriter(Definitions.file_path, true))
            {
                // DateTime.Now.ToString() follows the current culture, so the date format in the
                // log depends on the machine settings.
                sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n" + "ERROR DESCRIPTION\t: " + ex.Message + "\n" + "TRACE(SERVICE PRESONNEL):" + ex.StackTrace + "\n" + "______________");
            }
        }

        /// <summary>
        /// Same display and log record as HandleHomeError, differing only in the list heading
        /// "Error Message:".
        /// </summary>
        private void HandleError(Exception ex)
        {
            // Show error image
            pbErrorImage.Visible = true;
            lbErrorIdenticator.Visible = true;
            listboxErrorMsg.Items.AddRange(new object[] { "Error Message:", ex.Message });
            ShowErrorListbox();

            // Create a log file of errors
            using (StreamWriter sw = new StreamWriter(Definitions.file_path, true))
            {
                sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n" + "ERROR DESCRIPTION\t: " + ex.Message + "\n" + "TRACE(SERVICE PRESONNEL):" + ex.StackTrace + "\n" + "______________");
            }
        }

        /// <summary>
        /// The error list is shown before the heading and message are added, the reverse of the
        /// other handlers. The log record has the same format.
        /// </summary>
        private void HandleElevationCtrlError(Exception ex)
        {
            // Show error image
            lbErrorIdenticator.Visible = true;
            pbErrorImage.Visible = true;
            ShowErrorListbox();

            listboxErrorMsg.Items.AddRange(new object[] { "Outer Axis Control Error:", ex.Message });

            // Create a log file of errors
            using (StreamWriter sw = new StreamWriter(Definitions.file_path, true))
            {
                sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n" + "ERROR DESCRIPTION\t: " + ex.Message + "\n" + "TRACE(SERVICE PRESONNEL):" + ex.StackTrace + "\n" + "______________");
            }
        }

        #endregion
    }

    /// <summary>
    /// Entry point: starts the Windows Forms message loop with the positioner form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text rendering default must be set before the first window is
            // created. SetCompatibleTextRenderingDefault throws if called later, so these calls
            // stay ahead of Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PositionerMainForm());
        }
    }
}
