/*
 * Drives the positioner form's login, panel switching and basic axis motion through the ximc
 * controller API for two axes: azimuth, called the inner axis, and elevation, called the outer
 * axis. A login click first reads the elevation controller name, then compares the typed
 * credentials against the admin, service and init pairs and shows the matching set of buttons,
 * panels and read-back settings. The settings and joystick views refresh their text boxes from the
 * controllers every time they are opened. The settings view also recomputes the per-axis offsets
 * that MovePositioner later uses to shift each axis's allowed range. Every panel switch places the
 * chosen panel at the same spot, hides the others, records it in activePanel and then relocates
 * the serial number, version and error box. Errors from controller calls are raised as exceptions
 * and routed to the general or per-axis error handlers, so no handler lets an exception leave the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using _800RnB_Application._800RnB;
using static _800RnB_Application._800RnB.Conversions;
using static _800RnB_Application._800RnB.Definitions;
using ximc;


namespace _800RnB_Application
{
    public partial class PositionerMainForm : Form
    {
        #region User Login and Logout
        /// <summary>
        /// The controller name is read before any credential check, so a failed read jumps to the
        /// outer catch and no role is granted. The role blocks are separate if statements, not
        /// else-if, and each re-tests the text boxes. The admin block leaves the boxes unchanged,
        /// so the later checks still see the typed values.
        /// </summary>
        private void btLogin_Click(object sender, EventArgs e)
        {
            try
            {
                controller_name_t ctrlname = new controller_name_t();
                // The serial number is always taken from the elevation controller, even though
                // both axes are shown.
                res = API.get_controller_name(elevation_device_id, out ctrlname);
                if (res != Result.ok)
                {
                    throw new Exception("unable to update Axis name");
                }

                // Keeps only the last six characters of the controller name as the serial number
                // shown. A name shorter than six characters is shown whole.
                lbAxisSerialnumber.Text = ctrlname.ControllerName.Substring(Math.Max(0, ctrlname.ControllerName.Length - 6));
                
                // Admin gets all three view buttons and read-only home deltas. It also gets the
                // axis limit labels, which are filled before the home settings are read.
                if ((tbUsername.Text == loginNameAdmin) && (tbPassword.Text == pwAdmin))
                {
                    try
                    {
                        User = UserRoles.Admin;
                        btGotoControl.Visible = true;
                        // Each view button is enabled only when its panel is hidden. For example,
                        // if the control panel is showing, Control is visible but disabled, while
                        // Setting and Joystick stay clickable.
                        btGotoControl.Enabled = !panelControlPanel.Visible;
                        btGotoSetting.Visible = true;
                        btGotoSetting.Enabled = !panelSettingPanel.Visible;
                        btGotoJoystick.Visible = true;
                        btGotoJoystick.Enabled = !panelJoystickSettings.Visible;

                        lbSoftwareVersion2.Text = Version_No;
                        MakeSerialNumberAndSwVersionVisible(true);

                        // Called after the version label is made visible, so the relocation works
                        // on the labels as they now appear.
                        ReLocateSerialNumberAndSwVersionAndErrorBox();

                        this.btnAziHome.Enabled = true;
                        this.btnAziHome.Visible = true;
                        this.btnEleHome.Enabled = true;
                        this.btnEleHome.Visible = true;
                        this.panel_HomePanel.Visible = false;
                        this.panel_HomePanel.Enabled = false;

                        // Admin can see the home deltas but cannot edit them. The service role
                        // enables the same two boxes.
                        this.tbAziDelta.Enabled = false;
                        this.tbEleDelta.Enabled = false;

                        this.AutoSize = true;

                        lbAziLimitVelo.Text = PositionerLimits.azi_Maxi_Velo.ToString() ;
                        lbAziLimitAcce.Text = PositionerLimits.azi_Maxi_Acce.ToString();
                        lbAziLimitDece.Text = PositionerLimits.azi_Maxi_Dece.ToString();
                        // Velocity, acceleration and deceleration use the default ToString, while
                        // the step limits use two fixed decimals with invariant formatting. A step
                        // of 1.5 is shown as "1.50" whatever the machine culture.
                        lbAziLimitStep.Text = (PositionerLimits.azi_Maxi_Step).ToString("F2", Invariant);
                    
                        lbEleLimitVelo.Text = PositionerLimits.ele_Maxi_Velo.ToString();
                        lbEleLimitAcce.Text = PositionerLimits.ele_Maxi_Acce.ToString();
                        lbEleLimitDece.Text = PositionerLimits.ele_Maxi_Dece.ToString();
                        lbEleLimitStep.Text = (PositionerLimits.ele_Maxi_Step).ToString("F2", Invariant);

                        home_settings_t home_settings_device_2 = new home_settings_t();
                        // The device_2 variables belong to the azimuth (inner) axis and the
                        // device_1 variables to the elevation (outer) axis. The same naming is
                        // used throughout this file.
                        res = API.get_home_settings(azimuth_device_id, ref home_settings_device_2);
                        if (res != Result.ok)
                        {
                            throw new Exception("Unable to retrieve inner axis setting");
                        }
                        // HomeDelta is converted from controller units to degrees and shown with
                        // three decimals.
                        tbAziDelta.Text = ConvertPositionerLengthToDeg(home_settings_device_2.HomeDelta).ToString("F3", Invariant);
                        

                        home_settings_t home_settings_device_1 = new home_settings_t();
                        res = API.get_home_settings(elevation_device_id, ref home_settings_device_1);
                        if (res != Result.ok)
                        {
                            throw new Exception("Unable to retrieve outer axis setting");
                        }

                        tbEleDelta.Text = ConvertPositionerLengthToDeg(home_settings_device_1.HomeDelta).ToString("F3", Invariant);

                        // This runs only after both home settings reads succeed. If either read
                        // throws, the inner catch reports it and Logout stays as it was.
                        btnLogout.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        HandleError(ex);
                    }
                }

                // The warning appears only when the input matches none of the three pairs. Any
                // single match skips it.
                if ((tbUsername.Text != loginNameService) || (tbPassword.Text != pwService))
                {
                    if ((tbUsername.Text != loginNameAdmin) || (tbPassword.Text != pwAdmin))
                    {
                        if ((tbUsername.Text != loginNameInit) || (tbPassword.Text != pwInit))
                        {
                            MessageBox.Show("Please Enter Correct Username and Password", "Warning!");
                            // Resetting the name to "Operator" and clearing the password makes the
                            // service and init checks below fail for this click. Focus then moves
                            // to the password box for the next try.
                            tbUsername.Text = "Operator";
                            tbPassword.Text = "";
                            this.ActiveControl = tbPassword;
                        }
                    }
                }
                // Service gets the same views as admin, but the home deltas are editable. It also
                // shows the standoff labels and the degree labels.
                if ((tbUsername.Text == loginNameService) && (tbPassword.Text == pwService))
                {
                    try
                    {
                        User = UserRoles.Service;
                        btGotoControl.Visible = true;
                        btGotoControl.Enabled = !panelControlPanel.Visible;
                        btGotoSetting.Visible = true;
                        btGotoSetting.Enabled = !panelSettingPanel.Visible;
                        btGotoJoystick.Visible = true;
                        btGotoJoystick.Enabled = !panelJoystickSettings.Visible;

                        this.btnAziHome.Enabled = true;
                        this.btnAziHome.Visible = true;
                        this.btnEleHome.Enabled = true;
                        this.btnEleHome.Visible = true;

                        // Making the delta boxes editable is what separates service from admin in
                        // this handler.
                        this.tbAziDelta.Enabled = true;
                        this.tbEleDelta.Enabled = true;

                        this.lbStandoff.Visible = true;
                        this.lbStandoff2.Visible = true;

                        this.panel_HomePanel.Visible = false;
                        this.panel_HomePanel.Enabled = false;

                        this.lbAziDegree.Visible = true;
                        this.lbEleDegree.Visible = true;

                        lbSoftwareVersion2.Text = Version_No;
                        MakeSerialNumberAndSwVersionVisible(true);

                        ReLocateSerialNumberAndSwVersionAndErrorBox();
                                               
                        home_settings_t home_settings_device_2 = new home_settings_t();
                        res = API.get_home_settings(azimuth_device_id, ref home_settings_device_2);
                        if (res != Result.ok)
                        {
                            throw new Exception("Unable to retrieve inner axis setting");
                        }

                        tbAziDelta.Text = ConvertPositionerLengthToDeg(home_settings_device_2.HomeDelta).ToString("F3", Invariant);

                        home_settings_t home_settings_device_1 = new home_settings_t();
                        res = API.get_home_settings(elevation_device_id, ref home_settings_device_1);
                        if (res != Result.ok)
                        {
                            throw new Exception("Unable to retrieve outer axis setting");
                        }

                        tbEleDelta.Text = ConvertPositionerLengthToDeg(home_settings_device_1.HomeDelta).ToString("F3", Invariant);

                        this.AutoSize = true;
                      }
                    catch (Exception ex)
                    {
                        HandleError(ex);
                    }

                    // These limit labels and the Logout button sit outside the inner try. They are
                    // set even if a home settings read failed.
                    lbAziLimitVelo.Text = PositionerLimits.azi_Maxi_Velo.ToString();
                    lbAziLimitAcce.Text = PositionerLimits.azi_Maxi_Acce.ToString();
                    lbAziLimitDece.Text = PositionerLimits.azi_Maxi_Dece.ToString();
                    lbAziLimitStep.Text = (PositionerLimits.azi_Maxi_Step).ToString("F2", Invariant);

                    lbEleLimitVelo.Text = PositionerLimits.ele_Maxi_Velo.ToString();
                    lbEleLimitAcce.Text = PositionerLimits.ele_Maxi_Acce.ToString();
                    lbEleLimitDece.Text = PositionerLimits.ele_Maxi_Dece.ToString();
                    lbEleLimitStep.Text = (PositionerLimits.ele_Maxi_Step).ToString("F2", Invariant);

                    btnLogout.Enabled = true;
                }
                // Init is shown only the home panel. All view buttons and the other three panels
                // are hidden and disabled, so the home panel is the only working view until
                // logout.
                if ((tbUsername.Text == loginNameInit) && (tbPassword.Text == pwInit))
                {
                    User = UserRoles.Init;

                    // Uses the same left offset of 3 and shared yPosPanels as every other panel
                    // switch, so all views occupy one spot on the form.
                    this.panel_HomePanel.Location = new Point(3, yPosPanels);
                    this.panel_HomePanel.BringToFront();
                    this.panel_HomePanel.Enabled = true;
                    this.panel_HomePanel.Visible = true;
                    this.activePanel = panel_HomePanel;

                    btGotoSetting.Visible = false;
                    btGotoSetting.Enabled = false;
                    btGotoControl.Visible = false;
                    btGotoControl.Enabled = false;
                    btGotoJoystick.Visible = false;
                    btGotoJoystick.Enabled = false;
                    panelControlPanel.Enabled = false;
                    panelControlPanel.Visible = false;
                    panelSettingPanel.Enabled = false;
                    panelSettingPanel.Visible = false;
                    panelJoystickSettings.Enabled = false;
                    panelJoystickSettings.Visible = false;

                    lbSoftwareVersion2.Text = Version_No;
                    MakeSerialNumberAndSwVersionVisible(true);

                    ReLocateSerialNumberAndSwVersionAndErrorBox();

                    // Only the init role disables Login. Admin and service leave it enabled.
                    btnLogin.Enabled = false;
                    btnLogout.Enabled = true;

                    this.AutoSize = true;

                }

            }
            catch (Exception ex)
            {
                HandleError(ex);
            }

        }


        /// <summary>
        /// Drops back to the Normal role and restores the login fields to the operator defaults.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            // This runs first so that the control panel is the active, visible view before the
            // view buttons are hidden.
            ShowControlPanel();

            User = UserRoles.Normal;
            try
            {

                btGotoControl.Visible = false;
                btGotoSetting.Visible = false;
                btGotoJoystick.Visible = false;

                tbUsername.Text = "Operator";
                tbPassword.Text = "";
                btnLogin.Enabled = true;

                // Hides the serial number and software version again. Login made them visible.
                MakeSerialNumberAndSwVersionVisible(false);

                btnLogout.Enabled = false;
                this.AutoSize = true;

            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        #endregion

        #region Changing views (Settings, Control, Joystick, Unit and Status)
        private void btGotoControl_Click(object sender, EventArgs e)
        {
            ShowControlPanel();
        }

        /// <summary>
        /// Shows the settings panel and fills its boxes from both controllers' move and edge
        /// settings. It recomputes the position offsets in the same pass.
        /// </summary>
        private void btnGotoSetting_Click(object sender, EventArgs e)
        {
            try
            {
                this.panelSettingPanel.Location = new Point(3, yPosPanels);
                this.panelSettingPanel.BringToFront();
                this.panelSettingPanel.Enabled = true;
                this.panelSettingPanel.Visible = true;
                this.activePanel = panelSettingPanel;

                this.panelControlPanel.Enabled = false;
                this.panelControlPanel.Visible = false;
                this.panelJoystickSettings.Visible = false;
                this.panelJoystickSettings.Enabled = false;
                this.panel_HomePanel.Visible = false;
                this.panel_HomePanel.Enabled = false;
                this.btGotoControl.Visible = true;
                this.btGotoControl.Enabled = true;
                this.btGotoSetting.Visible = true;
                // Only the button for the view now showing is disabled. The other two stay usable.
                this.btGotoSetting.Enabled = false;
                this.btGotoJoystick.Visible = true;
                this.btGotoJoystick.Enabled = true;

                ReLocateSerialNumberAndSwVersionAndErrorBox();
                this.AutoSize = true;

                move_settings_t move_settings_device_2 = new move_settings_t();
                res = API.get_move_settings(azimuth_device_id, ref move_settings_device_2);
                if (res != Result.ok)
                {
                    throw new Exception("Retrieving inner axis settings failed");
                }

                // Controller speed is converted to degrees per second, rounded to two places and
                // printed with two decimals. For example, 12.345 becomes 12.35 and is shown as
                // "12.35".
                tbAziVelo.Text = (Math.Round(ConvertPositionerVelocityToDegPerSec(move_settings_device_2.Speed), 2)).ToString("F2", Invariant);
                tbAziAcce.Text = (Math.Round(ConvertPositionerAccelerationToDegPerSec2(move_settings_device_2.Accel), 2)).ToString("F2", Invariant);
                tbAziDece.Text = (Math.Round(ConvertPositionerAccelerationToDegPerSec2(move_settings_device_2.Decel), 2)).ToString("F2", Invariant);
                // The default step box starts with the value currently in the control panel's step
                // box, not a value read from the controller.
                tbDefaultAziStepSize.Text = tbAzimuthStepSize.Text;


                move_settings_t move_settings_device_1 = new move_settings_t();
                res = API.get_move_settings(elevation_device_id, ref move_settings_device_1);
                if (res != Result.ok)
                {
                    throw new Exception("Retrieving outer axis settings failed");
                }
                tbEleVelocity.Text = (Math.Round(ConvertPositionerVelocityToDegPerSec(move_settings_device_1.Speed), 2)).ToString("F2", Invariant);
                tbEleAcce.Text = (Math.Round(ConvertPositionerAccelerationToDegPerSec2(move_settings_device_1.Accel), 2)).ToString("F2", Invariant);
                tbEleDece.Text = (Math.Round(ConvertPositionerAccelerationToDegPerSec2(move_settings_device_1.Decel), 2)).ToString("F2", Invariant);
                tbDefaultEleStep.Text = tbElevationStepSize.Text;

                edges_settings_t border_settings_device_1 = new edges_settings_t();
                // Both edge reads must succeed before any offset is computed. Either failure
                // throws and leaves both offsets untouched.
                res = API.get_edges_settings(elevation_device_id, ref border_settings_device_1);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set border parameters for outer axis axis");
                }

                edges_settings_t border_settings_device_2 = new edges_settings_t();
                res = API.get_edges_settings(azimuth_device_id, ref border_settings_device_2);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set border parameters for outer axis");
                }

                // POSITION OFFSET
                if (border_settings_device_1.BorderFlags != 0)
                {
                    // An offset is recomputed only when border flags are set and the controller's
                    // right border differs from the configured positive border converted to
                    // controller units. Otherwise the field keeps its previous value.
                    if (!(border_settings_device_1.RightBorder.Equals(ConvertLengthDegToPositioner(PositionerLimits.elePosBorder))))
                    {
                        // The offset is the right border in degrees, rounded to two places, minus
                        // the configured positive border. For example, if elePosBorder were 90 and
                        // RightBorder converted to 92.346°, the offset would be 92.35 − 90 = 2.35.
                        elevation_last_offset = (float)Math.Round(ConvertPositionerLengthToDeg(border_settings_device_1.RightBorder), 2) - PositionerLimits.elePosBorder;
                    }
                }

                if (border_settings_device_2.BorderFlags != 0)
                {
                    if (!(border_settings_device_2.RightBorder.Equals(ConvertLengthDegToPositioner(PositionerLimits.aziPosBorder))))
                    {
                        azimuth_last_offset = (float)Math.Round(ConvertPositionerLengthToDeg(border_settings_device_2.RightBorder), 2) - PositionerLimits.aziPosBorder;
                    }
                }

                // update text box
                tbTxtAzimuthOffset.Text = azimuth_last_offset.ToString("F2", Invariant);
                // Both offset boxes show the stored fields, so a skipped recompute still displays
                // the last known offset.
                tbTxtElevationOffset.Text = elevation_last_offset.ToString("F2", Invariant);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }


        /// <summary>
        /// Shared by the Control button and logout. It shows the control panel and records it as
        /// activePanel without reading anything from the controllers.
        /// </summary>
        private void ShowControlPanel()
        {
            try
            {
                this.panelControlPanel.Location = new Point(3, yPosPanels);
                this.panelControlPanel.BringToFront();
                this.panelControlPanel.Enabled = true;
                this.panelControlPanel.Visible = true;

                this.panelSettingPanel.Enabled = false;
                this.panelSettingPanel.Visible = false;
                this.panelJoystickSettings.Visible = false;
                this.panelJoystickSettings.Enabled = false;
                this.panel_HomePanel.Visible = false;
                this.panel_HomePanel.Enabled = false;
                // Control is disabled here but its Visible flag is left unchanged. This is why
                // logout can hide it afterwards without it reappearing.
                this.btGotoControl.Enabled = false;
                this.btGotoSetting.Enabled = true;
                this.btGotoJoystick.Enabled = true;
                this.activePanel = panelControlPanel;

                ReLocateSerialNumberAndSwVersionAndErrorBox();
                this.AutoSize = true;
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }



        /// <summary>
        /// Shows the joystick panel and copies each axis's joystick calibration from its controller
        /// into the text boxes.
        /// </summary>
        private void btGotoJoystick_Click(object sender, EventArgs e)
        {
            try
            {

                this.panelJoystickSettings.Location = new Point(3, yPosPanels);
                this.panelJoystickSettings.BringToFront();
                this.panelJoystickSettings.Enabled = true;
                this.panelJoystickSettings.Visible = true;
                this.activePanel = panelJoystickSettings;

                this.panelControlPanel.Enabled = false;
                this.panelControlPanel.Visible = false;
                this.panelSettingPanel.Visible = false;
                this.panelSettingPanel.Enabled = false;
                this.panel_HomePanel.Visible = false;
                this.panel_HomePanel.Enabled = false;
                this.btGotoControl.Visible = true;
                this.btGotoControl.Enabled = true;
                this.btGotoSetting.Visible = true;
                this.btGotoSetting.Enabled = true;
                this.btGotoJoystick.Visible = true;
                this.btGotoJoystick.Enabled = false;

                ReLocateSerialNumberAndSwVersionAndErrorBox();
                this.AutoSize = true;


                //Joystick settings for inner axis
                joystick_settings_t joystick_setting_device_2 = new joystick_settings_t();

                res = API.get_joystick_settings(azimuth_device_id, ref joystick_setting_device_2);
                if (res != Result.ok)
                {
                    throw new Exception("Could not get ctrl settings for inner axis");
                }

                //Joystick settings for outer axis
                joystick_settings_t joystick_setting_device_1 = new joystick_settings_t();

                res = API.get_joystick_settings(elevation_device_id, ref joystick_setting_device_1);
                if (res != Result.ok)
                {
                    throw new Exception("Could not get ctrl settings for outer axis");
                }


                // set joystick parameters for outer axis
                this.tbJoyEleLowEnd.Text = joystick_setting_device_1.JoyLowEnd.ToString();
                this.tbJoyEleCenter.Text = joystick_setting_device_1.JoyCenter.ToString();
                this.tbJoyEleHighEnd.Text = joystick_setting_device_1.JoyHighEnd.ToString();
                this.tbJoyEleDeadZone.Text = joystick_setting_device_1.DeadZone.ToString();
                this.tbJoyEleExpFac.Text = joystick_setting_device_1.ExpFactor.ToString();

                // Only bit 0 of JoyFlags is tested, and it drives the reversed-direction checkbox.
                // Any other bits are ignored here.
                cbJoyEleReversedDir.Checked = (joystick_setting_device_1.JoyFlags & 1) != 0;


                // set joystick parameters for inner axis
                this.tbJoyAziLowEnd.Text = joystick_setting_device_2.JoyLowEnd.ToString();
                this.tbJoyAziCenter.Text = joystick_setting_device_2.JoyCenter.ToString();
                this.tbJoyAziHighEnd.Text = joystick_setting_device_2.JoyHighEnd.ToString();
                this.tbJoyAziDeadZone.Text = joystick_setting_device_2.DeadZone.ToString();
                this.tbJoyAziExpFac.Text = joystick_setting_device_2.ExpFactor.ToString();

                cbJoyAziReversedDir.Checked = (joystick_setting_device_2.JoyFlags & 1) != 0;


                // After the controller values are loaded, both axes are switched to the
                // user-defined option.
                rbJoyEleUserDefined.Checked = true;
                rbJoyAziUserDefined.Checked = true;


            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }
        #endregion

        #region Movement Control
        /// <summary>
        /// Empty position boxes are filled with "0" before parsing. Setting Text fires their
        /// TextChanged validation, and the axis is then sent to 0°.
        /// </summary>
        private void btnMoveTo_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(tbAzimuthPosition.Text))
            {
                tbAzimuthPosition.Text = "0";
            }
            if (string.IsNullOrEmpty(tbElevationPosition.Text))
            {
                tbElevationPosition.Text = "0";
            }

            try
            {
                float AnglePos1 = ConvertStringToSingle(tbAzimuthPosition.Text);
                // MovePositioner catches its own errors per axis. A failed or out-of-range azimuth
                // move still lets elevation be commanded.
                MovePositioner(Axis.Azimuth, AnglePos1);

                float AnglePos2 = ConvertStringToSingle(tbElevationPosition.Text);
                MovePositioner(Axis.Elevation, AnglePos2);

                // check positioner statuses here
                WaitForPositionerStop(elevation_device_id);
                // Both moves are commanded before either wait. The handler then blocks until
                // elevation and then azimuth report stopped.
                WaitForPositionerStop(azimuth_device_id);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Checks a target in degrees against the axis range shifted by its stored offset. It skips
        /// the move if the axis is already there, otherwise it sends an absolute move command.
        /// </summary>
        private void MovePositioner(Axis axisSelection, float target)
        {
            var deviceId = axisSelection.Equals(Axis.Elevation) ? elevation_device_id : azimuth_device_id;
            var axis_negative_border = axisSelection.Equals(Axis.Elevation) ? PositionerLimits.eleNegBorder : PositionerLimits.aziNegBorder;
            var axis_positive_border = axisSelection.Equals(Axis.Elevation) ? PositionerLimits.elePosBorder : PositionerLimits.aziPosBorder;
            // The offset is whatever the settings view last computed, or the field's earlier value
            // if the settings view was never opened.
            var axis_last_offset = axisSelection.Equals(Axis.Elevation) ? elevation_last_offset : azimuth_last_offset;
            var axis_text = axisSelection.Equals(Axis.Elevation) ? "outer" : "inner";

            try
            {
                // For example, with borders −10 and 90 and an offset of 2.35, the accepted window
                // is −7.65° to 92.35°.
                double currentAxisMinusBorder = axis_negative_border + axis_last_offset;
                double currentAxisPlusBorder = axis_positive_border + axis_last_offset;

                // Both ends are inclusive. A target exactly on a shifted border is accepted.
                if ((target >= currentAxisMinusBorder) && (target <= currentAxisPlusBorder))
                {
                    res = API.get_status(deviceId, ref status);
                    if (res != Result.ok)
                    {
                        throw new Exception("Unable to update " + axis_text + "axis status");
                    }

                    float position = ConvertPositionerLengthToDeg(status.CurPosition);

                    // If the current position is within 0.009° of the target, no command is sent.
                    // This stops repeated clicks from re-issuing a move to where the axis already
                    // is.
                    if (Math.Abs(position - target) < 0.009)
                    {
                        return;
                    }

                    // The shared Position field holds the target in controller units only for the
                    // duration of this call. It is set back to 0 once the command is accepted.
                    Position = ConvertLengthDegToPositioner(target);
                    res = API.command_move(deviceId, Position, 0);
                    if (res != Result.ok)
                    {
                        throw new Exception("Unable to move " + axis_text + " axis");
                    }
                    Position = 0;
                }
                else
                {
                    // An out-of-range target never reaches the controller. The user sees the
                    // shifted window with two decimals.
                    MessageBox.Show(
                        "Please enter value within " + currentAxisMinusBorder.ToString("F2", Invariant) + "° to " + currentAxisPlusBorder.ToString("F2", Invariant) + "° for " + axis_text + " axis ",
                        "Warning!");
                }
            }
            catch (Exception ex)
            {
                // Errors go to the handler of the axis that failed, not to the general
                // HandleError.
                if (axisSelection.Equals(Axis.Elevation))
                {
                    HandleElevationCtrlError(ex);
                }
                else
                {
                    HandleAzimuthCtrlError(ex);
                }

            }
        }

        /// <summary>
        /// Clears the on-form error display and then stops both axes, pointing the user to the
        /// error log.
        /// </summary>
        private void btnResetAzimuthElevation_Click(object sender, EventArgs e)
        {
            this.pbErrorImage.Visible = false;
            this.lbErrorIdenticator.Visible = false;
            this.HideErrorListbox();

            //Inner axis stop
            try
            {
                // Each axis stop has its own try, so a failed inner stop still lets the outer stop
                // run.
                res = API.command_stop(azimuth_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to stop the inner axis");
                }
            }
            catch (Exception ex)
            {
                HandleAzimuthCtrlError(ex);
            }

            //Outer axis stop
            try
            {
                res = API.command_stop(elevation_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("unable to stop outer axis");
                }
            }
            catch (Exception ex)
            {
                HandleElevationCtrlError(ex);
            }

            // The note is shown after both stop attempts, whether they succeeded or failed.
            MessageBox.Show("Check Errorlog.txt for common errors", "Note");
        }

        /// <summary>
        /// Stops the inner axis, then the outer axis. Separate try blocks keep one failure from
        /// skipping the other stop.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            //inner unit
            try
            {
                res = API.command_stop(azimuth_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to stop inner axis");
                }
            }
            catch (Exception ex)
            {
                HandleAzimuthCtrlError(ex);
            }

            //outer axis
            try
            {
                res = API.command_stop(elevation_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to stop outer axis");
                }
            }
            catch (Exception ex)
            {
                HandleElevationCtrlError(ex);
            }
        }
        #endregion

        /// <summary>
        /// The two target position boxes use the plain decimal check.
        /// </summary>
        private void tbAzimuthPosition_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForDecimalInput(tbAzimuthPosition);
        }

        private void tbElevationPosition_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForDecimalInput(tbElevationPosition);
        }  

        /// <summary>
        /// The speed, acceleration, deceleration and default step boxes use the positive-decimal
        /// check instead.
        /// </summary>
        private void tbEleVelocity_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForPositiveDecimalInput(tbEleVelocity);
        }

        private void tbEleAcce_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForPositiveDecimalInput(tbEleAcce);
        }

        private void tbEleDece_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForPositiveDecimalInput(tbEleDece);
        }

        private void tbDefaultEleStep_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForPositiveDecimalInput(tbDefaultEleStep);
        }

        private void tbAziVelo_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForPositiveDecimalInput(tbAziVelo);
        }

        private void tbAziAcce_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForPositiveDecimalInput(tbAziAcce);
        }

        private void tbAziDece_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForPositiveDecimalInput(tbAziDece);
        }

        private void tbDefaultAziStepSize_TextChanged(object sender, EventArgs e)
        {
            CheckTextBoxForPositiveDecimalInput(tbDefaultAziStepSize);
        }
    }
}
