/*
 * Saves motion, step-size and offset settings for the outer (elevation) and inner (azimuth) axes
 * through the ximc API, jogs either axis by a fixed step, starts homing, and records how far the
 * current spot of an axis lies from the position homing reaches. The save handlers check every
 * field before any controller call. They then write the move settings, read them back into the
 * boxes, shift the position calibration by the change in offset, and rewrite the border limits.
 * The step and homing-setup methods share the form fields res and status with the rest of the
 * form. The last saved offsets are kept in Definitions between saves.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Definitions = _800RnB_Application._800RnB.Definitions;
using Conversions = _800RnB_Application._800RnB.Conversions;

namespace _800RnB_Application
{
    public partial class PositionerMainForm : Form
    {
        #region Save Outer (Elevation) Positioner Settings

        /// <summary>
        /// Checks the five elevation fields in this order: velocity, deceleration, acceleration,
        /// step size, offset. The first value out of range shows a warning and returns before any
        /// controller call, so a partly valid form changes nothing. Once all pass, the controller
        /// is written in a fixed order: move settings, read-back into the boxes, position
        /// calibration, borders, and a permanent save for Service or Admin users only. An API
        /// failure throws and ends in HandleError, and the steps already done stay in effect.
        /// </summary>
        private void btnEleSave_Click(object sender, EventArgs e)
        { 
            
            try
            {
                //Velocity
                float velo = Conversions.ConvertStringToSingle(this.tbEleVelocity.Text);
                // Zero is rejected, while a value equal to ele_Maxi_Velo is accepted. An exception
                // from parsing the text is caught by the handler at the end.
                if (velo <= 0 || velo > Definitions.PositionerLimits.ele_Maxi_Velo)
                {
                    MessageBox.Show("please enter velocity between 0 and " + Definitions.PositionerLimits.ele_Maxi_Velo.ToString(), "Warning!");
                    return;
                }
                //Deceleration
                float dece = Conversions.ConvertStringToSingle(this.tbEleDece.Text);
                // Unlike velocity, both bounds are inclusive here, so ele_Min_Dece itself passes.
                if (dece < Definitions.PositionerLimits.ele_Min_Dece || dece > Definitions.PositionerLimits.ele_Maxi_Dece)
                {
                    MessageBox.Show("please enter deceleration between " + Definitions.PositionerLimits.ele_Min_Dece.ToString("F2", Invariant) + " and " + Definitions.PositionerLimits.ele_Maxi_Dece.ToString(), "Warning!");
                    return;
                }
                //Acceleration
                float acce = Conversions.ConvertStringToSingle(this.tbEleAcce.Text);
                if (acce < Definitions.PositionerLimits.ele_Min_Acce || acce > Definitions.PositionerLimits.ele_Maxi_Acce)
                {
                    MessageBox.Show("please enter acceleration between " + Definitions.PositionerLimits.ele_Min_Acce.ToString("F2", Invariant) + " and " + Definitions.PositionerLimits.ele_Maxi_Acce.ToString(), "Warning!");
                    return;
                }
                //Step size
                float step = Conversions.ConvertStringToSingle(this.tbDefaultEleStep.Text);
                // Step size follows the velocity rule: greater than zero and at most
                // ele_Maxi_Step. It goes to no controller call and is only copied into the jog box
                // further down.
                if (step <= 0 || step > Definitions.PositionerLimits.ele_Maxi_Step)
                {
                    MessageBox.Show("please enter stepsize between 0 and " + Definitions.PositionerLimits.ele_Maxi_Step.ToString("F3", Invariant), "Warning!");
                    return;
                }
                //Offset
                float offset = Conversions.ConvertStringToSingle(this.tbTxtElevationOffset.Text);
                // The offset may be negative, and both ends of the range from ele_Maxi_NEGoffset
                // to ele_Maxi_POSoffset are accepted.
                if (offset < Definitions.PositionerLimits.ele_Maxi_NEGoffset || offset > Definitions.PositionerLimits.ele_Maxi_POSoffset)
                {
                    MessageBox.Show("please enter offset between " + Definitions.PositionerLimits.ele_Maxi_NEGoffset.ToString("F3", Invariant) + " and " + Definitions.PositionerLimits.ele_Maxi_POSoffset.ToString("F3", Invariant), "Warning!");
                    return;
                }
                                // Set settings
                ximc.move_settings_t move_settings;
                // Because the structure starts from default, every field not assigned below is
                // sent to set_move_settings as zero.
                move_settings = default(ximc.move_settings_t);

                // --- Velocity ---
                move_settings.Speed = Conversions.ConvertVelocityDegPerSecToPositioner(this.tbEleVelocity.Text);
                move_settings.Accel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(this.tbEleAcce.Text);
                move_settings.Decel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(this.tbEleDece.Text);
                // set settings
                res = ximc.API.set_move_settings(Definitions.elevation_device_id, ref move_settings);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set user setting");
                }
                // --- step size ---
                this.tbElevationStepSize.Text = this.tbDefaultEleStep.Text;

                // get settings
                ximc.move_settings_t move_settings2 = default(ximc.move_settings_t);
                // The read-back lets the boxes show what the controller holds after conversion,
                // rather than what was typed.
                res = ximc.API.get_move_settings(Definitions.elevation_device_id, ref move_settings2);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to retrieve the  user setting ");
                }
                // fill form with telemetry data
                this.tbEleVelocity.Text = Math.Round(Conversions.ConvertPositionerVelocityToDegPerSec(move_settings2.Speed), 2).ToString("F2", Invariant);
                this.tbEleAcce.Text = Math.Round(Conversions.ConvertPositionerAccelerationToDegPerSec2(move_settings2.Accel), 2).ToString("F2", Invariant);
                this.tbEleDece.Text = Math.Round(Conversions.ConvertPositionerAccelerationToDegPerSec2(move_settings2.Decel), 2).ToString("F2", Invariant);

                // ***** set step size *****
                this.tbDefaultEleStep.Text = this.tbElevationStepSize.Text;

                // --- Offset ---

                // get current setting
                ximc.calibration_t calb = default(ximc.calibration_t);
                // MICROSTEP_MODE_FRAC_256 with A = 1 is the calibration passed to
                // get_position_calb here; the same pair is passed to set_position_calb below, so
                // both calls use one scale.
                calb.MicrostepMode = (uint)ximc.MicrostepMode.MICROSTEP_MODE_FRAC_256;
                calb.A = 1;

                ximc.get_position_calb_t position = default(ximc.get_position_calb_t);
                // Reads both the step count and the encoder count in the scale given by calb.
                res = ximc.API.get_position_calb(Definitions.elevation_device_id, out position, ref calb);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get positional settings setting ");
                }
                // apply position_calb settings
                ximc.set_position_calb_t position_calb = default(ximc.set_position_calb_t);
                // Both counts move by the converted new offset minus the converted last saved
                // offset, so only the change is applied. With a last offset of 1.0° and a new one
                // of 1.5°, the counts move by converted 1.5° minus converted 1.0°. The encoder
                // count gets the same shift.
                position_calb.EncPosition = position.EncPosition + Conversions.ConvertLengthDegToPositioner(this.tbTxtElevationOffset.Text) - Conversions.ConvertLengthDegToPositioner(Definitions.elevation_last_offset);
                position_calb.Position = position.Position + Conversions.ConvertLengthDegToPositioner(this.tbTxtElevationOffset.Text) - Conversions.ConvertLengthDegToPositioner(Definitions.elevation_last_offset);

                // get calibration settings structure
                ximc.calibration_t calb2 = default(ximc.calibration_t);
                calb2.MicrostepMode = (uint)ximc.MicrostepMode.MICROSTEP_MODE_FRAC_256;
                calb2.A = 1;
                // set settings
                res = ximc.API.set_position_calb(Definitions.elevation_device_id, ref position_calb, ref calb2);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set positional settings setting ");
                }
                // Recorded as soon as the position is shifted, so a failure below cannot make the
                // next save shift it a second time.
                Definitions.elevation_last_offset = Conversions.ConvertStringToSingle(this.tbTxtElevationOffset.Text);

                // ***** set boundaries *****
                ximc.edges_settings_t edges_settings;
                edges_settings = default(ximc.edges_settings_t);
                // The structure starts from default and is written whole, so BorderFlags replaces
                // whatever flags the controller held.
                edges_settings.BorderFlags = 0x0f;

                // Each border is its fixed limit plus the current offset, each converted
                // separately and then summed. With an offset of 2°, the left and right borders
                // both move by the converted 2°, so the window keeps its width in the shifted
                // scale.
                edges_settings.LeftBorder = Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.eleNegBorder) + Conversions.ConvertLengthDegToPositioner(this.tbTxtElevationOffset.Text);
                edges_settings.RightBorder = Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.elePosBorder) + Conversions.ConvertLengthDegToPositioner(this.tbTxtElevationOffset.Text);
                res = ximc.API.set_edges_settings(Definitions.elevation_device_id, ref edges_settings);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set border parameters for outer axis");
                }

                // Only Service and Admin users send command_save_settings. For any other role, no
                // save command is sent.
                if (User.Equals(UserRoles.Service) || User.Equals(UserRoles.Admin))
                {
                    // Save settings permanently
                    ximc.API.command_save_settings(Definitions.elevation_device_id);
                    ShowHourglass(400);
                }
            }
            catch (Exception ex)
            {
                // Warnings return before this point; only exceptions thrown in the try block reach
                // HandleError.
                HandleError(ex);
            }

        }

        #endregion

        #region Save Inner (Azimuth) Positioner Settings

        /// <summary>
        /// Runs the same sequence as the elevation save on the azimuth device, using the azi_
        /// limits and the azimuth boxes. The first invalid field shows a warning and returns before
        /// any controller call.
        /// </summary>
        private void btnAziSave_Click(object sender, EventArgs e)
        {
            try
            {
                //Velocity
                float velo = Conversions.ConvertStringToSingle(this.tbAziVelo.Text);
                // As for elevation, zero is refused and azi_Maxi_Velo itself is accepted.
                if (velo <= 0 || velo > Definitions.PositionerLimits.azi_Maxi_Velo)
                {
                    MessageBox.Show("please enter velocity between 0 and " + Definitions.PositionerLimits.azi_Maxi_Velo.ToString(), "Warning!");
                    return;
                }
                //Deceleration
                float dece = Conversions.ConvertStringToSingle(this.tbAziDece.Text);
                if (dece < Definitions.PositionerLimits.azi_Min_Dece || dece > Definitions.PositionerLimits.azi_Maxi_Dece)
                {
                    MessageBox.Show("please enter deceleration between " + Definitions.PositionerLimits.azi_Min_Dece.ToString("F2", Invariant) + " and " + Definitions.PositionerLimits.azi_Maxi_Dece.ToString(), "Warning!");
                    return;
                }
                //Acceleration
                float acce = Conversions.ConvertStringToSingle(this.tbAziAcce.Text);
                if (acce < Definitions.PositionerLimits.azi_Min_Acce || acce > Definitions.PositionerLimits.azi_Maxi_Acce)
                {
                    MessageBox.Show("please enter acceleration between " + Definitions.PositionerLimits.azi_Min_Acce.ToString("F2", Invariant) + " and " + Definitions.PositionerLimits.azi_Maxi_Acce.ToString(), "Warning!");
                    return;
                }
                //Step size
                float step = Conversions.ConvertStringToSingle(this.tbDefaultAziStepSize.Text);
                if (step <= 0 || step > Definitions.PositionerLimits.azi_Maxi_Step)
                {
                    MessageBox.Show("please enter stepsize between 0 and " + Definitions.PositionerLimits.azi_Maxi_Step.ToString("F3", Invariant), "Warning!");
                    return;
                }
                //Offset
                float offset = Conversions.ConvertStringToSingle(this.tbTxtAzimuthOffset.Text);
                if (offset < Definitions.PositionerLimits.azi_Maxi_NEGoffset || offset > Definitions.PositionerLimits.azi_Maxi_POSoffset)
                {
                    MessageBox.Show("please enter offset between " + Definitions.PositionerLimits.azi_Maxi_NEGoffset.ToString("F3", Invariant) + " and " + Definitions.PositionerLimits.azi_Maxi_POSoffset.ToString("F3", Invariant), "Warning!");
                    return;
                }
                

                // Set settings
                ximc.move_settings_t move_settings;
                move_settings = default(ximc.move_settings_t);

                // --- Velocity ---
                move_settings.Speed = Conversions.ConvertVelocityDegPerSecToPositioner(this.tbAziVelo.Text);
                move_settings.Accel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(this.tbAziAcce.Text);
                move_settings.Decel = Conversions.ConvertAccelerationDegPerSec2ToPositioner(this.tbAziDece.Text);
                // set settings
                res = ximc.API.set_move_settings(Definitions.azimuth_device_id, ref move_settings);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set user setting");
                }

                // --- Step Size ---
                this.tbAzimuthStepSize.Text = this.tbDefaultAziStepSize.Text;

                // get settings
                ximc.move_settings_t move_settings2 = default(ximc.move_settings_t);
                res = ximc.API.get_move_settings(Definitions.azimuth_device_id, ref move_settings2);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to retrieve user setting");
                }

                // fill form with telemetry data
                this.tbAziVelo.Text = Math.Round(Conversions.ConvertPositionerVelocityToDegPerSec(move_settings2.Speed), 2).ToString("F2", Invariant);
                this.tbAziAcce.Text = Math.Round(Conversions.ConvertPositionerAccelerationToDegPerSec2(move_settings2.Accel), 2).ToString("F2", Invariant);
                this.tbAziDece.Text = Math.Round(Conversions.ConvertPositionerAccelerationToDegPerSec2(move_settings2.Decel), 2).ToString("F2", Invariant);
                // ***** set step size *****
                this.tbDefaultAziStepSize.Text = this.tbAzimuthStepSize.Text;

                // get current setting
                ximc.calibration_t calb = default(ximc.calibration_t);
                // The same FRAC_256 and A = 1 pair is used for this read and for calb2 in the
                // write below, so both calls use one scale.
                calb.MicrostepMode = (uint)ximc.MicrostepMode.MICROSTEP_MODE_FRAC_256;
                calb.A = 1;

                ximc.get_position_calb_t position = default(ximc.get_position_calb_t);
                res = ximc.API.get_position_calb(Definitions.azimuth_device_id, out position, ref calb);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get positional settings setting ");
                }
                // apply position_calb settings
                ximc.set_position_calb_t position_calb = default(ximc.set_position_calb_t);
                // Only the change from azimuth_last_offset is added to both counts, so saving
                // repeatedly does not add the full offset again.
                position_calb.EncPosition = position.EncPosition + Conversions.ConvertLengthDegToPositioner(this.tbTxtAzimuthOffset.Text) - Conversions.ConvertLengthDegToPositioner(Definitions.azimuth_last_offset);
                position_calb.Position = position.Position + Conversions.ConvertLengthDegToPositioner(this.tbTxtAzimuthOffset.Text) - Conversions.ConvertLengthDegToPositioner(Definitions.azimuth_last_offset);
                // get calibration settings structure
                ximc.calibration_t calb2 = default(ximc.calibration_t);
                calb2.MicrostepMode = (uint)ximc.MicrostepMode.MICROSTEP_MODE_FRAC_256;
                calb2.A = 1;
                // set settings
                res = ximc.API.set_position_calb(Definitions.azimuth_device_id, ref position_calb, ref calb2);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set positional settings setting ");
                }
                // Updated right after set_position_calb succeeds. The next save subtracts this
                // value, so it tracks the offset the controller position already contains.
                Definitions.azimuth_last_offset = Conversions.ConvertStringToSingle(this.tbTxtAzimuthOffset.Text);

                // ***** set boundaries *****
                ximc.edges_settings_t edges_settings;
                edges_settings = default(ximc.edges_settings_t);
                edges_settings.BorderFlags = 0x0f;

                // The azimuth borders are aziNegBorder and aziPosBorder, each shifted by the same
                // converted offset.
                edges_settings.LeftBorder = Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.aziNegBorder) + Conversions.ConvertLengthDegToPositioner(this.tbTxtAzimuthOffset.Text);
                edges_settings.RightBorder = Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.aziPosBorder) + Conversions.ConvertLengthDegToPositioner(this.tbTxtAzimuthOffset.Text);
                res = ximc.API.set_edges_settings(Definitions.azimuth_device_id, ref edges_settings);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set border parameters for inner axis");
                }

                // As for elevation, only Service and Admin users make the settings permanent.
                if (User.Equals(UserRoles.Service) || User.Equals(UserRoles.Admin))
                {
                    // Save settings permanently
                    res = ximc.API.command_save_settings(Definitions.azimuth_device_id);
                    ShowHourglass(400);
                }
            }
            catch (Exception ex)
            {
                this.HandleError(ex);
            }
        }
        #endregion

        /// <summary>
        /// Runs the positive-decimal check on the jog step box at every text change. The step
        /// methods still do their own range check before moving.
        /// </summary>
        private void tbElevationStepSize_TextChanged(object sender, EventArgs e)
        {
            this.CheckTextBoxForPositiveDecimalInput(this.tbElevationStepSize);
        }
        private void tbAzimuthStepSize_TextChanged(object sender, EventArgs e)
        {
            this.CheckTextBoxForPositiveDecimalInput(this.tbAzimuthStepSize);
        }
        /// <summary>
        /// An empty box becomes "0", which then fails the greater-than-zero check in
        /// ElevationStepDown and shows the range warning instead of moving.
        /// </summary>
        private void btCtrlEleStepDown_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tbElevationStepSize.Text))
            {
                this.tbElevationStepSize.Text = "0";
            }
            try
            {
                // A parse failure is caught here. ElevationStepDown catches its own errors with
                // the same handler.
                float step2MoveDown = Conversions.ConvertStringToSingle(this.tbElevationStepSize.Text);
                this.ElevationStepDown(step2MoveDown);
            }
            catch (Exception ex)
            {
                this.HandleElevationCtrlError(ex);
            }
        }
        /// <summary>
        /// Mirrors the step-down button, but calls ElevationStepUp.
        /// </summary>
        private void btCtrlEleStepUp_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tbElevationStepSize.Text))
            {
                this.tbElevationStepSize.Text = "0";
            }
            try
            {
                float step2MoveUp = Conversions.ConvertStringToSingle(this.tbElevationStepSize.Text);
                this.ElevationStepUp(step2MoveUp);
            }
            catch (Exception ex)
            {
                this.HandleElevationCtrlError(ex);
            }
        }

        /// <summary>
        /// Jogs the elevation axis down relative to the count the controller reports now. The
        /// accepted range is above zero and up to ele_Maxi_Step, so a zero or negative step only
        /// shows a warning.
        /// </summary>
        private void ElevationStepDown(double stepToMoveDown)
        {
            try
            {
                if (stepToMoveDown <= Definitions.PositionerLimits.ele_Maxi_Step && stepToMoveDown > 0)
                {
                    // The status lands in the form's shared status field. Its CurPosition is the
                    // base for the target.
                    this.res = ximc.API.get_status(Definitions.elevation_device_id, ref this.status);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to update outer axis status");
                    }
                    // The target is the current count minus the converted step. For example, from
                    // a count of 1000 and a step converting to 200, the axis is sent to 800. The
                    // step is narrowed to float for the conversion.
                    int iNewPosition = this.status.CurPosition - Conversions.ConvertLengthDegToPositioner((float)stepToMoveDown);
                    // The third argument sets the micro-step part of the target to 0. Only
                    // CurPosition is taken from the current position.
                    this.res = ximc.API.command_move(Definitions.elevation_device_id, iNewPosition, 0);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to move outer axis");
                    }
                }
                else
                {
                    MessageBox.Show("Please enter within 0° to " + Definitions.PositionerLimits.ele_Maxi_Step.ToString() + "° ", "Warning!");
                }
            }
            catch (Exception ex)
            {
                this.HandleElevationCtrlError(ex);
            }
        }
        /// <summary>
        /// Same as ElevationStepDown, but adds the step: from a count of 1000 and a step converting
        /// to 200, the target is 1200.
        /// </summary>
        private void ElevationStepUp(double stepToMoveUp)
        {
            try
            {
                if (stepToMoveUp <= Definitions.PositionerLimits.ele_Maxi_Step && stepToMoveUp > 0)
                {
                    this.res = ximc.API.get_status(Definitions.elevation_device_id, ref this.status);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to update outer axis status");
                    }
                    int iNewPosition = this.status.CurPosition + Conversions.ConvertLengthDegToPositioner((float)stepToMoveUp);
                    this.res = ximc.API.command_move(Definitions.elevation_device_id, iNewPosition, 0);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to move outer axis");
                    }
                }
                else
                {
                    MessageBox.Show("Please enter within 0° to " + Definitions.PositionerLimits.ele_Maxi_Step.ToString() + "° ", "Warning!");
                }
            }
            catch (Exception ex)
            {
                this.HandleElevationCtrlError(ex);
            }
        }
        /// <summary>
        /// Azimuth jog up, bounded by azi_Maxi_Step and reporting errors through
        /// HandleAzimuthCtrlError.
        /// </summary>
        private void AzimuthStepUp(double stepToMoveUp)
        {
            try
            {
                if (stepToMoveUp <= Definitions.PositionerLimits.azi_Maxi_Step && stepToMoveUp > 0.0)
                {
                    this.res = ximc.API.get_status(Definitions.azimuth_device_id, ref this.status);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to update inner axis status");
                    }
                    int iNewPosition = this.status.CurPosition + Conversions.ConvertLengthDegToPositioner((float)stepToMoveUp);
                    this.res = ximc.API.command_move(Definitions.azimuth_device_id, iNewPosition, 0);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to move inner axis");
                    }
                }
                else
                {
                    MessageBox.Show("Please enter step size within 0° to " + Definitions.PositionerLimits.azi_Maxi_Step.ToString() + "° ", "Warning!");
                }
            }
            catch (Exception ex)
            {
                this.HandleAzimuthCtrlError(ex);
            }
        }
        /// <summary>
        /// Azimuth jog down: the converted step is subtracted from the azimuth CurPosition read
        /// just before.
        /// </summary>
        private void AzimuthStepDown(double stepToMoveDown)
        {
            try
            {
                if (stepToMoveDown <= Definitions.PositionerLimits.azi_Maxi_Step && stepToMoveDown > 0.0)
                {
                    this.res = ximc.API.get_status(Definitions.azimuth_device_id, ref this.status);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to update inner axis status");
                    }
                    int iNewPosition = this.status.CurPosition - Conversions.ConvertLengthDegToPositioner((float)stepToMoveDown);
                    this.res = ximc.API.command_move(Definitions.azimuth_device_id, iNewPosition, 0);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to move inner axis");
                    }
                }
                else
                {

                    MessageBox.Show("Please enter step size within 0° to " + Definitions.PositionerLimits.azi_Maxi_Step.ToString() + "° ", "Warning!");
                }
            }
            catch (Exception ex)
            {
                this.HandleAzimuthCtrlError(ex);
            }
        }

        /// <summary>
        /// An empty azimuth step box becomes "0", so AzimuthStepUp answers with its range warning
        /// instead of moving.
        /// </summary>
        private void btCtrlAzimStepUp_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tbAzimuthStepSize.Text))
            {
                this.tbAzimuthStepSize.Text = "0";
            }
            try
            {
                float step2MoveUp = Conversions.ConvertStringToSingle(this.tbAzimuthStepSize.Text);
                this.AzimuthStepUp(step2MoveUp);
            }
            catch (Exception ex)
            {
                this.HandleAzimuthCtrlError(ex);
            }
        }
        /// <summary>
        /// Counterpart of the step-up button, calling AzimuthStepDown with the same empty-box rule.
        /// </summary>
        private void btCtrlAzimStepDown_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tbAzimuthStepSize.Text))
            {
                this.tbAzimuthStepSize.Text = "0";
            }
            try
            {
                float step2MoveDown = Conversions.ConvertStringToSingle(this.tbAzimuthStepSize.Text);
                this.AzimuthStepDown(step2MoveDown);
            }
            catch (Exception ex)
            {
                this.HandleAzimuthCtrlError(ex);
            }
        }

        /// <summary>
        /// The homing delta boxes use the general decimal check, not the positive-only check of the
        /// step boxes.
        /// </summary>
        private void tbEleDelta_TextChanged(object sender, EventArgs e)
        {
            this.CheckTextBoxForDecimalInput(this.tbEleDelta);
        }
        private void tbAziDelta_TextChanged(object sender, EventArgs e)
        {
            this.CheckTextBoxForDecimalInput(this.tbAziDelta);
        }
        /// <summary>
        /// Passes the parsed azimuth delta to GoHome. A parse failure or an exception from GoHome
        /// goes to HandleError.
        /// </summary>
        private void btnAziHome_Click(object sender, EventArgs e)
        {
            try
            {
                float offset = Conversions.ConvertStringToSingle(this.tbAziDelta.Text);
                this.GoHome(Axis.Azimuth, offset);

            }
            catch (Exception ex)
            {
                this.HandleError(ex);
            }
        }
        /// <summary>
        /// Elevation counterpart of the azimuth home button.
        /// </summary>
        private void btnEleHome_Click(object sender, EventArgs e)
        {
            try
            {
                float offset = Conversions.ConvertStringToSingle(this.tbEleDelta.Text);

                this.GoHome(Axis.Elevation, offset);
            }
            catch (Exception ex)
            {
                this.HandleError(ex);
            }
        }

        /// <summary>
        /// Both zero buttons share SetCurrentPosToZero and differ only in the axis they pass.
        /// </summary>
        private void btnInitEleSetCurrentPosToZero_Click(object sender, EventArgs e)
        {
            this.SetCurrentPosToZero(Axis.Elevation);
        }
        private void btnInitAziSetCurrentPosToZero_Click(object sender, EventArgs e)
        {
            this.SetCurrentPosToZero(Axis.Azimuth);
        }
        /// <summary>
        /// Zeroes the count at the spot where the axis stands and homes with temporary settings. It
        /// stores the distance from home back to that spot as HomeDelta, returns there, zeroes
        /// again, and saves settings permanently. Each API failure throws, and any exception goes
        /// to HandleHomeError. The wait cursor is cleared in finally.
        /// </summary>
        private void SetCurrentPosToZero(Axis axisSelection)
        {
            // Any value other than Axis.Elevation selects the azimuth device and the word "inner"
            // for messages.
            int deviceId = axisSelection.Equals(Axis.Elevation) ? Definitions.elevation_device_id : Definitions.azimuth_device_id;
            string axisText = axisSelection.Equals(Axis.Elevation) ? "outer" : "inner";
            this.ActivateWaitCursor(true);
            try
            {
                // The wait comes before the stop command, so the axis is standing when the first
                // zero is taken.
                this.WaitForPositionerStop(deviceId);
                this.res = ximc.API.command_stop(deviceId);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Error during command to stop " + axisText + " axis");
                }
                ximc.home_settings_t homeSettings = default(ximc.home_settings_t);
                // First zero: the position read later as InitialPosition is taken relative to this,
                // so the spot the operator chose reads 0 while the delta is measured.
                this.res = ximc.API.command_zero(deviceId);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable set current position to zero for " + axisText + " axis");
                }
                this.ResetOffset(axisSelection);
                this.res = ximc.API.get_home_settings(deviceId, ref homeSettings);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get home settings for " + axisText + " axis");
                }
                // Both delta parts are zeroed for the measuring run. The real delta is computed
                // later from the positions read before and after homing.
                homeSettings.HomeDelta = 0;
                homeSettings.uHomeDelta = 0;
                // The stored fast-home values are kept here and written back after homing, on both
                // the failed path and the successful one.
                uint temp_FastHome = homeSettings.FastHome;
                uint temp_uFastHome = homeSettings.uFastHome;
                // FastHome is replaced with 100 only when HOME_MV_SEC_EN was set in the stored
                // HomeFlags; that flag is then cleared below, so this check has to read the flags
                // before they are rebuilt.
                if ((homeSettings.HomeFlags & (uint)ximc.HomeFlags.HOME_MV_SEC_EN) != 0u)
                {
                    homeSettings.FastHome = 100u;
                    homeSettings.uFastHome = 0u;
                }
                // HomeFlags is rebuilt from zero, so only HOME_STOP_FIRST_LIM and HOME_USE_FAST
                // remain set, apart from the P3DR case below. Any other stored flag is dropped.
                homeSettings.HomeFlags = 0U;
                homeSettings.HomeFlags |= (uint)ximc.HomeFlags.HOME_STOP_FIRST_LIM;
                homeSettings.HomeFlags |= (uint)ximc.HomeFlags.HOME_USE_FAST;
                homeSettings.HomeFlags &= ~(uint)ximc.HomeFlags.HOME_DIR_FIRST;
                homeSettings.HomeFlags &= ~(uint)ximc.HomeFlags.HOME_MV_SEC_EN;
                // Only the azimuth axis of a P3DR positioner gets HOME_DIR_FIRST set again after
                // it is cleared above; every other axis homes with it clear.
                if (Definitions.Positioner.Equals(Definitions.PositionerType.P3DR) && axisSelection.Equals(Axis.Azimuth))
                {
                    homeSettings.HomeFlags |= (uint)ximc.HomeFlags.HOME_DIR_FIRST;
                }
                // These temporary home settings are written before the move to the left border and
                // the homing command.
                res = ximc.API.set_home_settings(deviceId, ref homeSettings);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set home settings for " + axisText + " axis");
                }
                this.res = ximc.API.get_status(deviceId, ref this.status);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get status of " + axisText + " axis");
                }
                // Read after the first zero, so this pair gives the chosen spot on the new scale.
                // The return move later targets exactly this pair.
                int InitialPosition = this.status.CurPosition;
                int InitialuPosition = this.status.uCurPosition;

                // The axis first moves to the stored left border, and homing starts only after it
                // has stopped there.
                ximc.edges_settings_t edges_settings = default(ximc.edges_settings_t);
                this.res = ximc.API.get_edges_settings(deviceId, ref edges_settings);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get edges settings for " + axisText + " axis");
                }
                int iLeftBorder = edges_settings.LeftBorder;
                res = ximc.API.command_move(deviceId, iLeftBorder, 0);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Error during move command for " + axisText + " axis");
                }
                this.WaitForPositionerStop(deviceId);
                this.res = ximc.API.command_home(deviceId);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Error during homing command for " + axisText + " axis");
                }
                // Polls every 100 ms while MvCmdSts reads 0x86. Application.DoEvents keeps the
                // form processing events during the wait.
                do
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                    this.res = ximc.API.get_status(deviceId, ref this.status);
                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to get status of " + axisText + " axis");
                    }
                }
                while (this.status.MvCmdSts == 0x86);
                // A fresh status read supplies the end state checked below.
                this.res = ximc.API.get_status(deviceId, ref this.status);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get status of " + axisText + " axis");
                }
                // Any end state other than MVCMD_HOME counts as failed homing; the saved FastHome
                // values go back to the controller before the exception so the temporary value of
                // 100 does not stay.
                if (this.status.MvCmdSts != (uint)ximc.MvcmdStatus.MVCMD_HOME)
                {
                    homeSettings.FastHome = temp_FastHome;
                    homeSettings.uFastHome = temp_uFastHome;
                    ximc.API.set_home_settings(deviceId, ref homeSettings);
                    throw new Exception("Script aborted: homing failed.");
                }
                // Another status read gives the home position used for the delta.
                this.res = ximc.API.get_status(deviceId, ref this.status);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get status of " + axisText + " axis");
                }
                int HomePosition = this.status.CurPosition;
                int HomeuPosition = this.status.uCurPosition;
                // HomeDelta is the chosen spot minus the home position. For example, with an
                // initial count of 0 and a home count of -5000, HomeDelta becomes 5000. The
                // micro-step part is computed the same way.
                homeSettings.HomeDelta = InitialPosition - HomePosition;
                homeSettings.uHomeDelta = InitialuPosition - HomeuPosition;
                // The saved FastHome values replace the temporary ones in the same write as the
                // new delta.
                homeSettings.FastHome = temp_FastHome;
                homeSettings.uFastHome = temp_uFastHome;
                this.res = ximc.API.set_home_settings(deviceId, ref homeSettings);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set home settings for " + axisText + " axis");
                }
                // Returns to the exact initial count and micro-step before the final zero.
                this.res = ximc.API.command_move(deviceId, InitialPosition, InitialuPosition);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Error during move command for " + axisText + " axis");
                }
                // Polls every 100 ms while MvCmdSts reads 0x81. The loop ends only on another
                // value or an API error.
                do
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                    this.res = ximc.API.get_status(deviceId, ref this.status);
                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to get status of " + axisText + " axis");
                    }
                }
                while (this.status.MvCmdSts == 0x81);
                this.res = ximc.API.get_status(deviceId, ref this.status);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get status of " + axisText + " axis");
                }
                // Only 0x01 counts as a finished return; any other value aborts before the second
                // zero.
                if (this.status.MvCmdSts != 0x01)
                {
                    throw new Exception("Script aborted: return to position failed.");
                }
                // The second zero makes the returned spot read 0 on the controller.
                this.res = ximc.API.command_zero(deviceId);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable set current position to zero for " + axisText + " axis");
                }
                // SetAxisBoundariesToOriginalLimits runs before the save command.
                this.SetAxisBoundariesToOriginalLimits(axisSelection);
                // Unlike the save buttons, this save is sent for every user role, and its result
                // is checked.
                this.res = ximc.API.command_save_settings(deviceId);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to save settings permanently for " + axisText + " axis");
                }
            }
            catch (Exception ex)
            {
                this.HandleHomeError(ex);
            }
            finally
            {
                // Runs on every path, so the wait cursor set at the start is always cleared.
                this.ActivateWaitCursor(false);
            }
        }
    }
}
