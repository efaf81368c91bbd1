using System;
using System.Collections.Generic;
using System.Linq;
using _800RnB_Application._800RnB;

namespace _800RnB_Application
{
    partial class PositionerMainForm
    {
        
        private void HandleAzimuthCtrlError(Exception c)
        {
            lbErrorIdenticator.Visible = true;
            pbErrorImage.Visible = true;
            ShowErrorListbox();
            listboxErrorMsg.Items.AddRange(new object[] { "Inner Axis Control Error", c.Message });
            // save to error log file
            using (System.IO.StreamWriter log_file = new System.IO.StreamWriter(Definitions.file_path, true))
            {
                log_file.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\n" +
                    "ERROR DESCRIPTION\t: " + c.Message + "\n" + "TRACE(SERVICE PRESONNEL):" + c.StackTrace + "\n" + "______________");
            }
        }

        private void ResetHomeError()
        {
            pbErrorImage.Visible = false;
            lbErrorIdenticator.Visible = false;
            HideErrorListbox();
        }

        private void ShowErrorListbox()
        {
            listboxErrorMsg.Visible = true;
            ReLocateSerialNumberAndSwVersionAndErrorBox();
        }

        private void ReLocateSerialNumberAndSwVersionAndErrorBox()
        {
            int bottomOfActivePanel = LowerBoundaryOfActivePanel;

            if (listboxErrorMsg.Visible)
            {
                listboxErrorMsg.Location = new System.Drawing.Point(listboxErrorMsg.Location.X, bottomOfActivePanel + 5);
                bottomOfActivePanel = listboxErrorMsg.Bottom;
            }

            int positionOfSerialNumber = bottomOfActivePanel + 5;
            lbSerialnumber.Location = new System.Drawing.Point(lbSerialnumber.Location.X, positionOfSerialNumber);
            lbSoftwareVersion1.Location = new System.Drawing.Point(lbSoftwareVersion1.Location.X, positionOfSerialNumber);
            lbSoftwareVersion2.Location = new System.Drawing.Point(lbSoftwareVersion2.Location.X, positionOfSerialNumber);
            lbAxisSerialnumber.Location = new System.Drawing.Point(lbAxisSerialnumber.Location.X, positionOfSerialNumber);
        }

        private void MakeSerialNumberAndSwVersionVisible(bool visible)
        {
            lbSerialnumber.Visible = visible;
            lbSoftwareVersion1.Visible = visible;
            lbSoftwareVersion2.Visible = visible;
            lbAxisSerialnumber.Visible = visible;
        }

        private void HideErrorListbox()
        {
            listboxErrorMsg.Visible = false;
            ReLocateSerialNumberAndSwVersionAndErrorBox();
        }

        

        #region Joystick and Settings Events Checkings

        private void CheckTextBoxForPositiveDecimalInput(System.Windows.Forms.TextBox textBox)
        {
            try
            {
                if (!PositiveDecimalNumber.IsMatch(textBox.Text))
                {
                    textBox.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    textBox.ForeColor = System.Drawing.Color.Black;
                }

                if (textBox.Text.Contains(","))
                {
                    System.Windows.Forms.MessageBox.Show("Please Use '.' instead of ','", "Warning!");
                }
            }
            catch
            {
                textBox.Text = "";
            }
        }

        private void CheckTextBoxForDecimalInput(System.Windows.Forms.TextBox textBox)
        {
            try
            {
                if (!DecimalNumber.IsMatch(textBox.Text))
                {
                    textBox.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    textBox.ForeColor = System.Drawing.Color.Black;
                }

                if (textBox.Text.Contains(","))
                {
                    System.Windows.Forms.MessageBox.Show("Please Use '.' instead of ','", "Warning!");
                }
            }
            catch
            {
                textBox.Text = "";
            }
        }

        private void WaitForPositionerStop(int axisId)
        {
            bool isMoving = true;
            ximc.status_t myStatus = new ximc.status_t();

            while (isMoving)
            {
                res = ximc.API.get_status(axisId, ref myStatus);

                if (!res.Equals(ximc.Result.ok))
                {
                    throw new Exception("Unable to query status");
                }

                if ((myStatus.MvCmdSts & (uint)PositionerState.MVCMD_RUNNING) == 0)
                {
                    isMoving = false;
                }

                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(150);
            }
        }

        private void cbActivateJoystick_CheckedChanged(object sender, EventArgs e)
        {
            if (initialJoystickCheck)
                return;
            try
            {
                if (cbActivateJoystick.Checked)
                {
                    EnableJoystick();
                }
                else
                {
                    DisableJoystick();
                }
            }
            catch (Exception exception)
            {
                HandleError(exception);
            }
        }

        private void EnableJoystick()
        {
            ximc.move_settings_t innerAxisMvSettings = new ximc.move_settings_t();
            res = ximc.API.get_move_settings(Definitions.azimuth_device_id, ref innerAxisMvSettings);
            if (res != ximc.Result.ok)
                throw new Exception("Retrieving inner axis settings failed");

            ximc.move_settings_t outerAxisMvSettings = new ximc.move_settings_t();
            res = ximc.API.get_move_settings(Definitions.elevation_device_id, ref outerAxisMvSettings);
            if (res != ximc.Result.ok)
                throw new Exception("Retrieving outer axis settings failed");

            uint outerAxisMaxSpeed = outerAxisMvSettings.Speed;
            uint innerAxisMaxSpeed = innerAxisMvSettings.Speed;

            // set GUI to joystick mode
            SetControlsToJoystickMode(true);

            ximc.control_settings_t innerAxisContrSettings = new ximc.control_settings_t();
            res = ximc.API.get_control_settings(Definitions.azimuth_device_id, ref innerAxisContrSettings);
            if (res != ximc.Result.ok)
                throw new Exception("Could not get ctrl settings for inner axis");

            ximc.control_settings_t outerAxisContrSettings = new ximc.control_settings_t();
            res = ximc.API.get_control_settings(Definitions.elevation_device_id, ref outerAxisContrSettings);
            if (res != ximc.Result.ok)
                throw new Exception("Could not get ctrl settings for outer axis");

            // enable joystick
            innerAxisContrSettings.Flags = 1u;
            innerAxisContrSettings.MaxSpeed =
                new uint[] { innerAxisMaxSpeed, innerAxisMaxSpeed, innerAxisMaxSpeed, 0, 0, 0, 0, 0, 0, 0 };

            outerAxisContrSettings.Flags = 1u;
            outerAxisContrSettings.MaxSpeed =
                new uint[] { outerAxisMaxSpeed, outerAxisMaxSpeed, outerAxisMaxSpeed, 0, 0, 0, 0, 0, 0, 0 };

            // write control settings for inner axis into device
            res = ximc.API.set_control_settings(Definitions.azimuth_device_id, ref innerAxisContrSettings);
            if (res != ximc.Result.ok)
                throw new Exception("Could not set joystick settings for inner axis");

            // repeat for outer axis
            res = ximc.API.set_control_settings(Definitions.elevation_device_id, ref outerAxisContrSettings);
            if (res != ximc.Result.ok)
                throw new Exception("Could not set joystick settings for outer axis");
        }

        private void DisableJoystick()
        {
            SetControlsToJoystickMode(false);

            ximc.control_settings_t innerAxisContrSettings = new ximc.control_settings_t();
            res = ximc.API.get_control_settings(Definitions.azimuth_device_id, ref innerAxisContrSettings);
            if (res != ximc.Result.ok)
                throw new Exception("Could not get ctrl settings for inner axis");

            ximc.control_settings_t outerAxisContrSettings = new ximc.control_settings_t();
            res = ximc.API.get_control_settings(Definitions.elevation_device_id, ref outerAxisContrSettings);
            if (res != ximc.Result.ok)
                throw new Exception("Could not get ctrl settings for outer axis");

            // disable joystick
            outerAxisContrSettings.Flags = 2u;
            innerAxisContrSettings.Flags = 2u;

            // new speed settings
            outerAxisContrSettings.MaxSpeed[1] = outerAxisContrSettings.MaxSpeed[2] / 10;
            outerAxisContrSettings.MaxSpeed[0] = outerAxisContrSettings.MaxSpeed[2] / 100;
            innerAxisContrSettings.MaxSpeed[1] = innerAxisContrSettings.MaxSpeed[2] / 10;
            innerAxisContrSettings.MaxSpeed[0] = innerAxisContrSettings.MaxSpeed[2] / 100;

            // write control settings for inner axis into device
            res = ximc.API.set_control_settings(Definitions.azimuth_device_id, ref innerAxisContrSettings);
            if (res != ximc.Result.ok)
                throw new Exception("Could not set ctrl settings for inner axis");

            // repeat for outer axis
            res = ximc.API.set_control_settings(Definitions.elevation_device_id, ref outerAxisContrSettings);
            if (res != ximc.Result.ok)
                throw new Exception("Could not set ctrl settings for outer axis");
        }

        private void btJoystickAziRestoreDefaults_Click(object sender, EventArgs e)
        {
            tbJoyAziLowEnd.Text = Definitions.LowEnd.ToString();
            tbJoyAziCenter.Text = Definitions.Center.ToString();
            tbJoyAziHighEnd.Text = Definitions.HighEnd.ToString();
            tbJoyAziDeadZone.Text = Definitions.DeadZone.ToString();
            tbJoyAziExpFac.Text = Definitions.ExpFactor.ToString();
            cbJoyAziReversedDir.Checked = Definitions.ReversedDirection;
        }

        private void btJoyEleRestoreDefaults_Click(object sender, EventArgs e)
        {
            tbJoyEleLowEnd.Text = Definitions.LowEnd.ToString();
            tbJoyEleCenter.Text = Definitions.Center.ToString();
            tbJoyEleHighEnd.Text = Definitions.HighEnd.ToString();
            tbJoyEleDeadZone.Text = Definitions.DeadZone.ToString();
            tbJoyEleExpFac.Text = Definitions.ExpFactor.ToString();
            cbJoyEleReversedDir.Checked = Definitions.ReversedDirection;
        }

        private void btJoystickEleStoreData_Click(object sender, EventArgs e)
        {
            if (rbJoyEleUserDefined.Checked)
            {
                try
                {
                    ximc.joystick_settings_t joySettings = new ximc.joystick_settings_t();
                    joySettings.JoyLowEnd = Convert.ToUInt32(tbJoyEleLowEnd.Text, Invariant);
                    joySettings.JoyCenter = Convert.ToUInt32(tbJoyEleCenter.Text, Invariant);
                    joySettings.JoyHighEnd = Convert.ToUInt32(tbJoyEleHighEnd.Text, Invariant);
                    joySettings.DeadZone = Convert.ToUInt32(tbJoyEleDeadZone.Text, Invariant);
                    joySettings.ExpFactor = Convert.ToUInt32(tbJoyEleExpFac.Text, Invariant);
                    joySettings.JoyFlags = cbJoyEleReversedDir.Checked ? joySettings.JoyFlags | 1 : joySettings.JoyFlags & 0xFFFFFFFE;

                    res = ximc.API.set_joystick_settings(Definitions.elevation_device_id, ref joySettings);
                    if (res != ximc.Result.ok)
                        throw new Exception("Could not set joystick settings for outer axis");

                }
                catch (Exception c)
                {
                    HandleError(c);
                    return;
                }
            }
            else
            {
                ximc.joystick_settings_t joySettings;
                if (ExtractJoystickSettingsFromConfigFile(tbJoyEleFilePath.Text, out joySettings))
                {
                    res = ximc.API.set_joystick_settings(Definitions.elevation_device_id, ref joySettings);
                    if (res != ximc.Result.ok)
                        throw new Exception("Could not set joystick settings for outer axis");
                }
            }

            if (User.Equals(UserRoles.Service) || User.Equals(UserRoles.Admin))
            {
                ximc.API.command_save_settings(Definitions.elevation_device_id);
                ShowHourglass(400);
            }
        }

        private void btJoystickAziStoreData_Click(object sender, EventArgs e)
        {
            if (rbJoyAziUserDefined.Checked)
            {
                try
                {
                    ximc.joystick_settings_t joySettings = new ximc.joystick_settings_t();
                    joySettings.JoyLowEnd = Convert.ToUInt32(tbJoyAziLowEnd.Text, Invariant);
                    joySettings.JoyCenter = Convert.ToUInt32(tbJoyAziCenter.Text, Invariant);
                    joySettings.JoyHighEnd = Convert.ToUInt32(tbJoyAziHighEnd.Text, Invariant);
                    joySettings.DeadZone = Convert.ToUInt32(tbJoyAziDeadZone.Text, Invariant);
                    joySettings.ExpFactor = Convert.ToUInt32(tbJoyAziExpFac.Text, Invariant);
                    joySettings.JoyFlags = cbJoyAziReversedDir.Checked ? joySettings.JoyFlags | 1 : joySettings.JoyFlags & 0xFFFFFFFE;

                    res = ximc.API.set_joystick_settings(Definitions.azimuth_device_id, ref joySettings);
                    if (res != ximc.Result.ok)
                        throw new Exception("Could not set joystick settings for inner axis");

                }
                catch (Exception c)
                {
                    HandleError(c);
                    return;
                }
            }
            else
            {
                ximc.joystick_settings_t joySettings;
                if (ExtractJoystickSettingsFromConfigFile(tbJoyAziFilePath.Text, out joySettings))
                {
                    res = ximc.API.set_joystick_settings(Definitions.azimuth_device_id, ref joySettings);
                    if (res != ximc.Result.ok)
                        throw new Exception("Could not set joystick settings for inner axis");
                }
            }

            if (User.Equals(UserRoles.Service) || User.Equals(UserRoles.Admin))
            {
                ximc.API.command_save_settings(Definitions.azimuth_device_id);
                ShowHourglass(400);
            }
        }

        private void rbJoyEleUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbJoyEleUserDefined.Checked)
                return;

            tbJoyEleLowEnd.Enabled = true;
            tbJoyEleCenter.Enabled = true;
            tbJoyEleHighEnd.Enabled = true;
            tbJoyEleDeadZone.Enabled = true;
            tbJoyEleExpFac.Enabled = true;
            cbJoyEleReversedDir.Enabled = true;
            btJoyEleRestoreDefaults.Enabled = true;

            btJoyEleSelectFile.Enabled = false;
            tbJoyEleFilePath.Enabled = false;
        }

        private void rbJoyEleSettingsFile_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbJoyEleSettingsFile.Checked)
                return;

            tbJoyEleLowEnd.Enabled = false;
            tbJoyEleCenter.Enabled = false;
            tbJoyEleHighEnd.Enabled = false;
            tbJoyEleDeadZone.Enabled = false;
            tbJoyEleExpFac.Enabled = false;
            cbJoyEleReversedDir.Enabled = false;
            btJoyEleRestoreDefaults.Enabled = false;

            btJoyEleSelectFile.Enabled = true;
            tbJoyEleFilePath.Enabled = true;
        }

        private void rbJoyAziSettingsFile_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbJoyAziSettingsFile.Checked)
                return;

            tbJoyAziLowEnd.Enabled = false;
            tbJoyAziCenter.Enabled = false;
            tbJoyAziHighEnd.Enabled = false;
            tbJoyAziDeadZone.Enabled = false;
            tbJoyAziExpFac.Enabled = false;
            cbJoyAziReversedDir.Enabled = false;
            btJoystickAziRestoreDefaults.Enabled = false;

            btJoyAziSelectFile.Enabled = true;
            tbJoyAziFilePath.Enabled = true;
        }

        private void rbJoyAziUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbJoyAziUserDefined.Checked)
                return;

            tbJoyAziLowEnd.Enabled = true;
            tbJoyAziCenter.Enabled = true;
            tbJoyAziHighEnd.Enabled = true;
            tbJoyAziDeadZone.Enabled = true;
            tbJoyAziExpFac.Enabled = true;
            cbJoyAziReversedDir.Enabled = true;
            btJoystickAziRestoreDefaults.Enabled = true;

            btJoyAziSelectFile.Enabled = false;
            tbJoyAziFilePath.Enabled = false;
        }

        private void btJoyAziSelectFile_Click(object sender, EventArgs e)
        {
            tbJoyAziFilePath.Text = SelectPositionerConfigFile();
        }

        private void btJoyEleSelectFile_Click(object sender, EventArgs e)
        {
            tbJoyEleFilePath.Text = SelectPositionerConfigFile();
        }

        private string SelectPositionerConfigFile()
        {
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            
            using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.Title = "Select File";
                dialog.Filter = "config files (*.cfg)|*.cfg";
                dialog.RestoreDirectory = true;
                dialog.InitialDirectory = path;

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return dialog.FileName;
                }
                return string.Empty;
            }
        }

        private bool ExtractJoystickSettingsFromConfigFile(string filePath, out ximc.joystick_settings_t joystickSettings)
        {
            joystickSettings = new ximc.joystick_settings_t();

            try
            {
                if (!System.IO.File.Exists(filePath))
                {
                    throw new Exception("Config File '" + filePath + "' does not exist");
                }
                bool containsLowEnd = false, containsHighEnd = false, containsCenter = false, containsDeadZone = false, containsExpFactor = false, containsReverserDir = false;
                string[] parsedFile = System.IO.File.ReadAllLines(filePath);
                foreach (string line in parsedFile)
                {
                    if (line.StartsWith("Joy_low_end"))
                    {
                        uint number = Convert.ToUInt32(line.Split('=')[1]);
                        joystickSettings.JoyLowEnd = number;
                        containsLowEnd = true;
                    }
                    else if (line.StartsWith("Joy_center"))
                    {
                        uint number = Convert.ToUInt32(line.Split('=')[1]);
                        joystickSettings.JoyCenter = number;
                        containsCenter = true;
                    }
                    else if (line.StartsWith("Joy_high_end"))
                    {
                        uint number = Convert.ToUInt32(line.Split('=')[1]);
                        joystickSettings.JoyHighEnd = number;
                        containsHighEnd = true;
                    }
                    else if (line.StartsWith("Exp_factor"))
                    {
                        uint number = Convert.ToUInt32(line.Split('=')[1]);
                        joystickSettings.ExpFactor = number;
                        containsExpFactor = true;
                    }
                    else if (line.StartsWith("Dead_zone"))
                    {
                        uint number = Convert.ToUInt32(line.Split('=')[1]);
                        joystickSettings.DeadZone = number;
                        containsDeadZone = true;
                    }
                    else if (line.StartsWith("Joystick_reverse"))
                    {
                        string value = line.Split('=')[1];

                        joystickSettings.JoyFlags = value.ToLower().Contains("false") ? joystickSettings.JoyFlags & 0xFFFFFFFE : joystickSettings.JoyFlags | 1;
                        containsReverserDir = true;
                    }
                    if (containsLowEnd && containsHighEnd && containsCenter && containsDeadZone && containsExpFactor && containsReverserDir)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception exception)
            {
                HandleError(exception);
                return false;
            }
        }
        #endregion Joystick and Settings Events Checkings

        #region security checkbox

        private void rbPosTypeP3drPttr_CheckedChanged(object sender, EventArgs e)
        {
            btSerializePositioner.Enabled = true;
        }

        private void SetBoundariesToOriginalLimits()
        {
            SetAxisBoundariesToOriginalLimits(Axis.Elevation);
            SetAxisBoundariesToOriginalLimits(Axis.Azimuth);
        }

        private void SetAxisBoundariesToOriginalLimits(Axis axisSelection)
        {
            int axisDegreeLeftBorder = axisSelection.Equals(Axis.Elevation)
                                           ? Definitions.PositionerLimits.eleNegBorder
                                           : Definitions.PositionerLimits.aziNegBorder;
            int axisDegreeRightBorder = axisSelection.Equals(Axis.Elevation)
                                            ? Definitions.PositionerLimits.elePosBorder
                                            : Definitions.PositionerLimits.aziPosBorder;
            int axisNumber = axisSelection.Equals(Axis.Elevation)
                                 ? Definitions.elevation_device_id
                                 : Definitions.azimuth_device_id;
            string axisString = axisSelection.Equals(Axis.Elevation) ? "outer" : "inner";

            ximc.edges_settings_t myEdges = new ximc.edges_settings_t
            {
                BorderFlags = 15u,
                LeftBorder = Conversions.ConvertLengthDegToPositioner(axisDegreeLeftBorder),
                RightBorder = Conversions.ConvertLengthDegToPositioner(axisDegreeRightBorder),
            };
            res = ximc.API.set_edges_settings(axisNumber, ref myEdges);
            
            if (res != ximc.Result.ok)
                throw new Exception("Unable to set border parameters for " + axisString + " axis");
        }

        private void btEnhanceBorders_Click(object sender, EventArgs e)
        {
            ximc.edges_settings_t myEdges = new ximc.edges_settings_t
            {
                BorderFlags = 15u,
                LeftBorder = Conversions.ConvertLengthDegToPositioner(-185),
                RightBorder = Conversions.ConvertLengthDegToPositioner(185)
            };

            res = ximc.API.set_edges_settings(Definitions.azimuth_device_id, ref myEdges);
            if (res != ximc.Result.ok)
                throw new Exception("Unable to set border parameters for inner axis");
            res = ximc.API.set_edges_settings(Definitions.elevation_device_id, ref myEdges);
            if (res != ximc.Result.ok)
                throw new Exception("Unable to set border parameters for outer axis");
        }

        private void btResetBoundariesToOrigin_Click(object sender, EventArgs e)
        {
            SetBoundariesToOriginalLimits();
        }

        private void tbUsername_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                ActiveControl = tbPassword;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void tbPassword_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                ActiveControl = btnLogin;
                btnLogin.PerformClick();
            }
        }


        #endregion security checkbox

        #region  methods for init methods



        private void ActivateWaitCursor(Boolean activate)
        {
            System.Windows.Forms.Cursor.Current = (activate ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default);
            System.Windows.Forms.Application.UseWaitCursor = activate;
            System.Windows.Forms.Application.DoEvents();
        }


        private void InitControls()
        {
            panelControlPanel.Enabled = true;
            panelControlPanel.Visible = true;
            panelSettingPanel.Enabled = false;
            panelSettingPanel.Visible = false;
            panelJoystickSettings.Enabled = false;
            panelJoystickSettings.Visible = false;
            btGotoSetting.Visible = false;
            btGotoSetting.Enabled = false;
            btGotoJoystick.Visible = false;
            btGotoJoystick.Enabled = false;
            btGotoControl.Visible = false;
            btGotoControl.Enabled = false;

            pbErrorImage.Visible = false;
            lbErrorIdenticator.Visible = false;
            listboxErrorMsg.Visible = false;

            panel_HomePanel.Visible = false;
            panel_HomePanel.Enabled = false;

            lbSoftwareVersion2.Text = Definitions.Version_No;
            MakeSerialNumberAndSwVersionVisible(false);

            AutoSize = true;

            var positionerName = Definitions.Positioner.Equals(Definitions.PositionerType.P3DR)
                                     ?
                                         Definitions.P3drPositionerName
                                     :
                                         Definitions.PttrPositionerName;

            Text = " Bellefen & Prisator ATS800RnB Positioner CATR-" + positionerName;

            var eleGroupBoxText = Definitions.Positioner.Equals(Definitions.PositionerType.P3DR) ? "Elevation" : "Outer Axis";
            var aziGroupBoxText = Definitions.Positioner.Equals(Definitions.PositionerType.P3DR) ? "Azimuth" : "Inner Axis";

            gbControlAzimuth.Text = aziGroupBoxText;
            gbControlElevation.Text = eleGroupBoxText;

            gbHomeAzimuth.Text = aziGroupBoxText;
            gbHomeElevation.Text = eleGroupBoxText;

            gbSettingAzimuth.Text = aziGroupBoxText;
            gbSettingElevation.Text = eleGroupBoxText;

            gbJoystickAzimuth.Text = aziGroupBoxText;
            gbJoystickElevation.Text = eleGroupBoxText;

            lbAbsAzimuth.Text = aziGroupBoxText;
            lbAbsElevation.Text = eleGroupBoxText;
        }

        private void ResetOffset(Axis axis)
        {
            if (axis.Equals(Axis.Elevation))
            {
                Definitions.elevation_last_offset = 0;
            }
            else
            {
                Definitions.azimuth_last_offset = 0;
            }
        }

        #endregion methods for init methods

        #region Dispose Method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbLogin = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnLogout = new System.Windows.Forms.Button();
            this.btGotoControl = new System.Windows.Forms.Button();
            this.btGotoSetting = new System.Windows.Forms.Button();
            this.btGotoJoystick = new System.Windows.Forms.Button();
            this.pbGreenserver = new System.Windows.Forms.PictureBox();
            this.pbRedserver = new System.Windows.Forms.PictureBox();
            this.lbServerTxt = new System.Windows.Forms.Label();
            this.pbErrorImage = new System.Windows.Forms.PictureBox();
            this.lbErrorIdenticator = new System.Windows.Forms.Label();
            this.panelControlPanel = new System.Windows.Forms.Panel();
            this.gbControlAzimuth = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbAzimuthRealPosition = new System.Windows.Forms.Label();
            this.lbMovingAzi = new System.Windows.Forms.Label();
            this.btAzimuthMoveDown = new System.Windows.Forms.Button();
            this.btAzimuthMoveUp = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbAzimuthStepSize = new System.Windows.Forms.TextBox();
            this.btCtrlAzimStepDown = new System.Windows.Forms.Button();
            this.btCtrlAzimStepUp = new System.Windows.Forms.Button();
            this.gbControlElevation = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbElevationRealPosition = new System.Windows.Forms.Label();
            this.lbMovingEle = new System.Windows.Forms.Label();
            this.btElevMoveDown = new System.Windows.Forms.Button();
            this.btElevMoveUp = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tbElevationStepSize = new System.Windows.Forms.TextBox();
            this.btCtrlEleStepDown = new System.Windows.Forms.Button();
            this.btCtrlEleStepUp = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lbAbsAzimuth = new System.Windows.Forms.Label();
            this.tbAzimuthPosition = new System.Windows.Forms.TextBox();
            this.lbAbsElevation = new System.Windows.Forms.Label();
            this.tbElevationPosition = new System.Windows.Forms.TextBox();
            this.btnMoveTo = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnResetAziEle = new System.Windows.Forms.Button();
            this.btPreset = new System.Windows.Forms.Button();
            this.cbActivateJoystick = new System.Windows.Forms.CheckBox();
            this.panelSettingPanel = new System.Windows.Forms.Panel();
            this.gbSettingAzimuth = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.tbAziVelo = new System.Windows.Forms.TextBox();
            this.lbAziLimitVelo = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.tbAziAcce = new System.Windows.Forms.TextBox();
            this.lbAziLimitAcce = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tbAziDece = new System.Windows.Forms.TextBox();
            this.lbAziLimitDece = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.tbDefaultAziStepSize = new System.Windows.Forms.TextBox();
            this.lbAziLimitStep = new System.Windows.Forms.Label();
            this.lbAziOffset = new System.Windows.Forms.Label();
            this.tbTxtAzimuthOffset = new System.Windows.Forms.TextBox();
            this.lbStandoff2 = new System.Windows.Forms.Label();
            this.tbAziDelta = new System.Windows.Forms.TextBox();
            this.lbAziDegree = new System.Windows.Forms.Label();
            this.btnAziSave = new System.Windows.Forms.Button();
            this.btnAziHome = new System.Windows.Forms.Button();
            this.gbSettingElevation = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbEleVelocity = new System.Windows.Forms.TextBox();
            this.lbEleLimitVelo = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbEleAcce = new System.Windows.Forms.TextBox();
            this.lbEleLimitAcce = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbEleDece = new System.Windows.Forms.TextBox();
            this.lbEleLimitDece = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbDefaultEleStep = new System.Windows.Forms.TextBox();
            this.lbEleLimitStep = new System.Windows.Forms.Label();
            this.lbEleOffset = new System.Windows.Forms.Label();
            this.tbTxtElevationOffset = new System.Windows.Forms.TextBox();
            this.lbStandoff = new System.Windows.Forms.Label();
            this.tbEleDelta = new System.Windows.Forms.TextBox();
            this.lbEleDegree = new System.Windows.Forms.Label();
            this.btnEleSave = new System.Windows.Forms.Button();
            this.btnEleHome = new System.Windows.Forms.Button();
            this.panelJoystickSettings = new System.Windows.Forms.Panel();
            this.gbJoystickAzimuth = new System.Windows.Forms.GroupBox();
            this.rbJoyAziUserDefined = new System.Windows.Forms.RadioButton();
            this.label58 = new System.Windows.Forms.Label();
            this.tbJoyAziLowEnd = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.tbJoyAziCenter = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.tbJoyAziHighEnd = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.tbJoyAziDeadZone = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.tbJoyAziExpFac = new System.Windows.Forms.TextBox();
            this.cbJoyAziReversedDir = new System.Windows.Forms.CheckBox();
            this.btJoystickAziRestoreDefaults = new System.Windows.Forms.Button();
            this.rbJoyAziSettingsFile = new System.Windows.Forms.RadioButton();
            this.tbJoyAziFilePath = new System.Windows.Forms.TextBox();
            this.btJoyAziSelectFile = new System.Windows.Forms.Button();
            this.btJoystickAziStoreData = new System.Windows.Forms.Button();
            this.gbJoystickElevation = new System.Windows.Forms.GroupBox();
            this.rbJoyEleUserDefined = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.tbJoyEleLowEnd = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbJoyEleCenter = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbJoyEleHighEnd = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tbJoyEleDeadZone = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.tbJoyEleExpFac = new System.Windows.Forms.TextBox();
            this.cbJoyEleReversedDir = new System.Windows.Forms.CheckBox();
            this.btJoyEleRestoreDefaults = new System.Windows.Forms.Button();
            this.rbJoyEleSettingsFile = new System.Windows.Forms.RadioButton();
            this.tbJoyEleFilePath = new System.Windows.Forms.TextBox();
            this.btJoyEleSelectFile = new System.Windows.Forms.Button();
            this.btJoystickEleStoreData = new System.Windows.Forms.Button();
            this.panel_HomePanel = new System.Windows.Forms.Panel();
            this.gbHomeAzimuth = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.lbInitAziPosition = new System.Windows.Forms.Label();
            this.lbInitAziMoving = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.tbInitAziAbs = new System.Windows.Forms.TextBox();
            this.btnInitAziStartMoveAbs = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.tbInitAziStepSize = new System.Windows.Forms.TextBox();
            this.btInitAziStepDown = new System.Windows.Forms.Button();
            this.btInitAziStepUp = new System.Windows.Forms.Button();
            this.btnInitAziSetCurrentPosToZero = new System.Windows.Forms.Button();
            this.gbHomeElevation = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.lbInitElePosition = new System.Windows.Forms.Label();
            this.lbInitEleMoving = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.tbInitEleAbs = new System.Windows.Forms.TextBox();
            this.btnInitEleStartMoveAbs = new System.Windows.Forms.Button();
            this.label67 = new System.Windows.Forms.Label();
            this.tbInitEleStepSize = new System.Windows.Forms.TextBox();
            this.btInitEleStepDown = new System.Windows.Forms.Button();
            this.btnInitEleStepUp = new System.Windows.Forms.Button();
            this.btnInitEleSetCurrentPosToZero = new System.Windows.Forms.Button();
            this.gbInitNaming = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.tbPositionerSerial = new System.Windows.Forms.TextBox();
            this.gbInitPosType = new System.Windows.Forms.GroupBox();
            this.rbPosTypeP3dr = new System.Windows.Forms.RadioButton();
            this.rbPosTypePttr = new System.Windows.Forms.RadioButton();
            this.btSerializePositioner = new System.Windows.Forms.Button();
            this.btnSummary = new System.Windows.Forms.Button();
            this.btEnhanceBorders = new System.Windows.Forms.Button();
            this.btResetBoundariesToOrigin = new System.Windows.Forms.Button();
            this.listboxErrorMsg = new System.Windows.Forms.ListBox();
            this.lbSerialnumber = new System.Windows.Forms.Label();
            this.lbAxisSerialnumber = new System.Windows.Forms.Label();
            this.lbSoftwareVersion1 = new System.Windows.Forms.Label();
            this.lbSoftwareVersion2 = new System.Windows.Forms.Label();
            this.gbLogin.SuspendLayout();
            this.panelControlPanel.SuspendLayout();
            this.gbControlAzimuth.SuspendLayout();
            this.gbControlElevation.SuspendLayout();
            this.panelSettingPanel.SuspendLayout();
            this.gbSettingAzimuth.SuspendLayout();
            this.gbSettingElevation.SuspendLayout();
            this.panelJoystickSettings.SuspendLayout();
            this.gbJoystickAzimuth.SuspendLayout();
            this.gbJoystickElevation.SuspendLayout();
            this.panel_HomePanel.SuspendLayout();
            this.gbHomeAzimuth.SuspendLayout();
            this.gbHomeElevation.SuspendLayout();
            this.gbInitNaming.SuspendLayout();
            this.gbInitPosType.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLogin
            // 
            this.gbLogin.Controls.Add(this.label10);
            this.gbLogin.Controls.Add(this.tbUsername);
            this.gbLogin.Controls.Add(this.label11);
            this.gbLogin.Controls.Add(this.tbPassword);
            this.gbLogin.Controls.Add(this.btnLogin);
            this.gbLogin.Controls.Add(this.btnLogout);
            this.gbLogin.Location = new System.Drawing.Point(3, 3);
            this.gbLogin.Name = "gbLogin";
            this.gbLogin.Size = new System.Drawing.Size(420, 82);
            this.gbLogin.TabStop = false;
            this.gbLogin.Text = "Login";
            this.gbLogin.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 24);
            this.label10.Name = "label10";
            this.label10.Text = "User:";
            this.label10.TabIndex = 0;
            // 
            // tbUsername
            // 
            this.tbUsername.Location = new System.Drawing.Point(80, 21);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(120, 20);
            this.tbUsername.Text = "Operator";
            this.tbUsername.TabIndex = 1;
            this.tbUsername.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbUsername_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 52);
            this.label11.Name = "label11";
            this.label11.Text = "Password:";
            this.label11.TabIndex = 2;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(80, 49);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(120, 20);
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.TabIndex = 3;
            this.tbPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPassword_KeyDown);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(220, 18);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(90, 28);
            this.btnLogin.Text = "Login";
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Click += new System.EventHandler(this.btLogin_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.Location = new System.Drawing.Point(220, 46);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(90, 28);
            this.btnLogout.Enabled = false;
            this.btnLogout.Text = "Logout";
            this.btnLogout.TabIndex = 5;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // btGotoControl
            // 
            this.btGotoControl.Location = new System.Drawing.Point(3, 98);
            this.btGotoControl.Name = "btGotoControl";
            this.btGotoControl.Size = new System.Drawing.Size(110, 32);
            this.btGotoControl.Text = "Control";
            this.btGotoControl.TabIndex = 1;
            this.btGotoControl.Click += new System.EventHandler(this.btGotoControl_Click);
            // 
            // btGotoSetting
            // 
            this.btGotoSetting.Location = new System.Drawing.Point(118, 98);
            this.btGotoSetting.Name = "btGotoSetting";
            this.btGotoSetting.Size = new System.Drawing.Size(110, 32);
            this.btGotoSetting.Text = "Settings";
            this.btGotoSetting.TabIndex = 2;
            this.btGotoSetting.Click += new System.EventHandler(this.btnGotoSetting_Click);
            // 
            // btGotoJoystick
            // 
            this.btGotoJoystick.Location = new System.Drawing.Point(233, 98);
            this.btGotoJoystick.Name = "btGotoJoystick";
            this.btGotoJoystick.Size = new System.Drawing.Size(110, 32);
            this.btGotoJoystick.Text = "Joystick";
            this.btGotoJoystick.TabIndex = 3;
            this.btGotoJoystick.Click += new System.EventHandler(this.btGotoJoystick_Click);
            // 
            // pbGreenserver
            // 
            this.pbGreenserver.Location = new System.Drawing.Point(440, 12);
            this.pbGreenserver.Name = "pbGreenserver";
            this.pbGreenserver.Size = new System.Drawing.Size(20, 20);
            this.pbGreenserver.BackColor = System.Drawing.Color.Green;
            this.pbGreenserver.TabStop = false;
            this.pbGreenserver.TabIndex = 4;
            // 
            // pbRedserver
            // 
            this.pbRedserver.Location = new System.Drawing.Point(440, 12);
            this.pbRedserver.Name = "pbRedserver";
            this.pbRedserver.Size = new System.Drawing.Size(20, 20);
            this.pbRedserver.BackColor = System.Drawing.Color.Red;
            this.pbRedserver.TabStop = false;
            this.pbRedserver.TabIndex = 5;
            // 
            // lbServerTxt
            // 
            this.lbServerTxt.AutoSize = true;
            this.lbServerTxt.Location = new System.Drawing.Point(466, 15);
            this.lbServerTxt.Name = "lbServerTxt";
            this.lbServerTxt.Text = "TCP/IP-Server";
            this.lbServerTxt.TabIndex = 6;
            // 
            // pbErrorImage
            // 
            this.pbErrorImage.Location = new System.Drawing.Point(440, 48);
            this.pbErrorImage.Name = "pbErrorImage";
            this.pbErrorImage.Size = new System.Drawing.Size(20, 20);
            this.pbErrorImage.BackColor = System.Drawing.Color.Red;
            this.pbErrorImage.TabStop = false;
            this.pbErrorImage.Visible = false;
            this.pbErrorImage.TabIndex = 7;
            // 
            // lbErrorIdenticator
            // 
            this.lbErrorIdenticator.AutoSize = true;
            this.lbErrorIdenticator.Location = new System.Drawing.Point(466, 51);
            this.lbErrorIdenticator.Name = "lbErrorIdenticator";
            this.lbErrorIdenticator.Visible = false;
            this.lbErrorIdenticator.Text = "Error: see the list below the panel";
            this.lbErrorIdenticator.TabIndex = 8;
            // 
            // panelControlPanel
            // 
            this.panelControlPanel.Controls.Add(this.gbControlAzimuth);
            this.panelControlPanel.Controls.Add(this.gbControlElevation);
            this.panelControlPanel.Controls.Add(this.label7);
            this.panelControlPanel.Controls.Add(this.lbAbsAzimuth);
            this.panelControlPanel.Controls.Add(this.tbAzimuthPosition);
            this.panelControlPanel.Controls.Add(this.lbAbsElevation);
            this.panelControlPanel.Controls.Add(this.tbElevationPosition);
            this.panelControlPanel.Controls.Add(this.btnMoveTo);
            this.panelControlPanel.Controls.Add(this.btnStop);
            this.panelControlPanel.Controls.Add(this.btnResetAziEle);
            this.panelControlPanel.Controls.Add(this.btPreset);
            this.panelControlPanel.Controls.Add(this.cbActivateJoystick);
            this.panelControlPanel.Location = new System.Drawing.Point(3, 140);
            this.panelControlPanel.Name = "panelControlPanel";
            this.panelControlPanel.Size = new System.Drawing.Size(690, 300);
            this.panelControlPanel.TabIndex = 9;
            // 
            // gbControlAzimuth
            // 
            this.gbControlAzimuth.Controls.Add(this.label2);
            this.gbControlAzimuth.Controls.Add(this.lbAzimuthRealPosition);
            this.gbControlAzimuth.Controls.Add(this.lbMovingAzi);
            this.gbControlAzimuth.Controls.Add(this.btAzimuthMoveDown);
            this.gbControlAzimuth.Controls.Add(this.btAzimuthMoveUp);
            this.gbControlAzimuth.Controls.Add(this.label4);
            this.gbControlAzimuth.Controls.Add(this.tbAzimuthStepSize);
            this.gbControlAzimuth.Controls.Add(this.btCtrlAzimStepDown);
            this.gbControlAzimuth.Controls.Add(this.btCtrlAzimStepUp);
            this.gbControlAzimuth.Location = new System.Drawing.Point(5, 5);
            this.gbControlAzimuth.Name = "gbControlAzimuth";
            this.gbControlAzimuth.Size = new System.Drawing.Size(335, 190);
            this.gbControlAzimuth.TabStop = false;
            this.gbControlAzimuth.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 28);
            this.label2.Name = "label2";
            this.label2.Text = "Position [°]:";
            this.label2.TabIndex = 0;
            // 
            // lbAzimuthRealPosition
            // 
            this.lbAzimuthRealPosition.Location = new System.Drawing.Point(110, 24);
            this.lbAzimuthRealPosition.Name = "lbAzimuthRealPosition";
            this.lbAzimuthRealPosition.Size = new System.Drawing.Size(80, 22);
            this.lbAzimuthRealPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAzimuthRealPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbAzimuthRealPosition.Text = "0.00";
            this.lbAzimuthRealPosition.TabIndex = 1;
            // 
            // lbMovingAzi
            // 
            this.lbMovingAzi.Location = new System.Drawing.Point(200, 24);
            this.lbMovingAzi.Name = "lbMovingAzi";
            this.lbMovingAzi.Size = new System.Drawing.Size(70, 22);
            this.lbMovingAzi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMovingAzi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMovingAzi.Text = "idle";
            this.lbMovingAzi.TabIndex = 2;
            // 
            // btAzimuthMoveDown
            // 
            this.btAzimuthMoveDown.Location = new System.Drawing.Point(10, 60);
            this.btAzimuthMoveDown.Name = "btAzimuthMoveDown";
            this.btAzimuthMoveDown.Size = new System.Drawing.Size(150, 34);
            this.btAzimuthMoveDown.Text = "Move down";
            this.btAzimuthMoveDown.TabIndex = 3;
            this.btAzimuthMoveDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btAzimMoveDown_MouseDown);
            this.btAzimuthMoveDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btAzimMoveDown_MouseUp);
            // 
            // btAzimuthMoveUp
            // 
            this.btAzimuthMoveUp.Location = new System.Drawing.Point(170, 60);
            this.btAzimuthMoveUp.Name = "btAzimuthMoveUp";
            this.btAzimuthMoveUp.Size = new System.Drawing.Size(150, 34);
            this.btAzimuthMoveUp.Text = "Move up";
            this.btAzimuthMoveUp.TabIndex = 4;
            this.btAzimuthMoveUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btAzimMoveUp_MouseDown);
            this.btAzimuthMoveUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btAzimMoveUp_MouseUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 113);
            this.label4.Name = "label4";
            this.label4.Text = "Step size [°]:";
            this.label4.TabIndex = 5;
            // 
            // tbAzimuthStepSize
            // 
            this.tbAzimuthStepSize.Location = new System.Drawing.Point(110, 110);
            this.tbAzimuthStepSize.Name = "tbAzimuthStepSize";
            this.tbAzimuthStepSize.Size = new System.Drawing.Size(80, 20);
            this.tbAzimuthStepSize.Text = "10.00";
            this.tbAzimuthStepSize.TabIndex = 6;
            this.tbAzimuthStepSize.TextChanged += new System.EventHandler(this.tbAzimuthStepSize_TextChanged);
            // 
            // btCtrlAzimStepDown
            // 
            this.btCtrlAzimStepDown.Location = new System.Drawing.Point(10, 145);
            this.btCtrlAzimStepDown.Name = "btCtrlAzimStepDown";
            this.btCtrlAzimStepDown.Size = new System.Drawing.Size(150, 28);
            this.btCtrlAzimStepDown.Text = "Step down";
            this.btCtrlAzimStepDown.TabIndex = 7;
            this.btCtrlAzimStepDown.Click += new System.EventHandler(this.btCtrlAzimStepDown_Click);
            // 
            // btCtrlAzimStepUp
            // 
            this.btCtrlAzimStepUp.Location = new System.Drawing.Point(170, 145);
            this.btCtrlAzimStepUp.Name = "btCtrlAzimStepUp";
            this.btCtrlAzimStepUp.Size = new System.Drawing.Size(150, 28);
            this.btCtrlAzimStepUp.Text = "Step up";
            this.btCtrlAzimStepUp.TabIndex = 8;
            this.btCtrlAzimStepUp.Click += new System.EventHandler(this.btCtrlAzimStepUp_Click);
            // 
            // gbControlElevation
            // 
            this.gbControlElevation.Controls.Add(this.label3);
            this.gbControlElevation.Controls.Add(this.lbElevationRealPosition);
            this.gbControlElevation.Controls.Add(this.lbMovingEle);
            this.gbControlElevation.Controls.Add(this.btElevMoveDown);
            this.gbControlElevation.Controls.Add(this.btElevMoveUp);
            this.gbControlElevation.Controls.Add(this.label5);
            this.gbControlElevation.Controls.Add(this.tbElevationStepSize);
            this.gbControlElevation.Controls.Add(this.btCtrlEleStepDown);
            this.gbControlElevation.Controls.Add(this.btCtrlEleStepUp);
            this.gbControlElevation.Location = new System.Drawing.Point(350, 5);
            this.gbControlElevation.Name = "gbControlElevation";
            this.gbControlElevation.Size = new System.Drawing.Size(335, 190);
            this.gbControlElevation.TabStop = false;
            this.gbControlElevation.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 28);
            this.label3.Name = "label3";
            this.label3.Text = "Position [°]:";
            this.label3.TabIndex = 0;
            // 
            // lbElevationRealPosition
            // 
            this.lbElevationRealPosition.Location = new System.Drawing.Point(110, 24);
            this.lbElevationRealPosition.Name = "lbElevationRealPosition";
            this.lbElevationRealPosition.Size = new System.Drawing.Size(80, 22);
            this.lbElevationRealPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbElevationRealPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbElevationRealPosition.Text = "0.00";
            this.lbElevationRealPosition.TabIndex = 1;
            // 
            // lbMovingEle
            // 
            this.lbMovingEle.Location = new System.Drawing.Point(200, 24);
            this.lbMovingEle.Name = "lbMovingEle";
            this.lbMovingEle.Size = new System.Drawing.Size(70, 22);
            this.lbMovingEle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMovingEle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMovingEle.Text = "idle";
            this.lbMovingEle.TabIndex = 2;
            // 
            // btElevMoveDown
            // 
            this.btElevMoveDown.Location = new System.Drawing.Point(10, 60);
            this.btElevMoveDown.Name = "btElevMoveDown";
            this.btElevMoveDown.Size = new System.Drawing.Size(150, 34);
            this.btElevMoveDown.Text = "Move down";
            this.btElevMoveDown.TabIndex = 3;
            this.btElevMoveDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btElevMoveDown_MouseDown);
            this.btElevMoveDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btElevMoveDown_MouseUp);
            // 
            // btElevMoveUp
            // 
            this.btElevMoveUp.Location = new System.Drawing.Point(170, 60);
            this.btElevMoveUp.Name = "btElevMoveUp";
            this.btElevMoveUp.Size = new System.Drawing.Size(150, 34);
            this.btElevMoveUp.Text = "Move up";
            this.btElevMoveUp.TabIndex = 4;
            this.btElevMoveUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btElevMoveUp_MouseDown);
            this.btElevMoveUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btElevMoveUp_MouseUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 113);
            this.label5.Name = "label5";
            this.label5.Text = "Step size [°]:";
            this.label5.TabIndex = 5;
            // 
            // tbElevationStepSize
            // 
            this.tbElevationStepSize.Location = new System.Drawing.Point(110, 110);
            this.tbElevationStepSize.Name = "tbElevationStepSize";
            this.tbElevationStepSize.Size = new System.Drawing.Size(80, 20);
            this.tbElevationStepSize.Text = "10.00";
            this.tbElevationStepSize.TabIndex = 6;
            this.tbElevationStepSize.TextChanged += new System.EventHandler(this.tbElevationStepSize_TextChanged);
            // 
            // btCtrlEleStepDown
            // 
            this.btCtrlEleStepDown.Location = new System.Drawing.Point(10, 145);
            this.btCtrlEleStepDown.Name = "btCtrlEleStepDown";
            this.btCtrlEleStepDown.Size = new System.Drawing.Size(150, 28);
            this.btCtrlEleStepDown.Text = "Step down";
            this.btCtrlEleStepDown.TabIndex = 7;
            this.btCtrlEleStepDown.Click += new System.EventHandler(this.btCtrlEleStepDown_Click);
            // 
            // btCtrlEleStepUp
            // 
            this.btCtrlEleStepUp.Location = new System.Drawing.Point(170, 145);
            this.btCtrlEleStepUp.Name = "btCtrlEleStepUp";
            this.btCtrlEleStepUp.Size = new System.Drawing.Size(150, 28);
            this.btCtrlEleStepUp.Text = "Step up";
            this.btCtrlEleStepUp.TabIndex = 8;
            this.btCtrlEleStepUp.Click += new System.EventHandler(this.btCtrlEleStepUp_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 212);
            this.label7.Name = "label7";
            this.label7.Text = "Move to [°]:";
            this.label7.TabIndex = 2;
            // 
            // lbAbsAzimuth
            // 
            this.lbAbsAzimuth.AutoSize = true;
            this.lbAbsAzimuth.Location = new System.Drawing.Point(100, 212);
            this.lbAbsAzimuth.Name = "lbAbsAzimuth";
            this.lbAbsAzimuth.Text = "Inner Axis";
            this.lbAbsAzimuth.TabIndex = 3;
            // 
            // tbAzimuthPosition
            // 
            this.tbAzimuthPosition.Location = new System.Drawing.Point(180, 209);
            this.tbAzimuthPosition.Name = "tbAzimuthPosition";
            this.tbAzimuthPosition.Size = new System.Drawing.Size(80, 20);
            this.tbAzimuthPosition.TabIndex = 4;
            this.tbAzimuthPosition.TextChanged += new System.EventHandler(this.tbAzimuthPosition_TextChanged);
            // 
            // lbAbsElevation
            // 
            this.lbAbsElevation.AutoSize = true;
            this.lbAbsElevation.Location = new System.Drawing.Point(280, 212);
            this.lbAbsElevation.Name = "lbAbsElevation";
            this.lbAbsElevation.Text = "Outer Axis";
            this.lbAbsElevation.TabIndex = 5;
            // 
            // tbElevationPosition
            // 
            this.tbElevationPosition.Location = new System.Drawing.Point(360, 209);
            this.tbElevationPosition.Name = "tbElevationPosition";
            this.tbElevationPosition.Size = new System.Drawing.Size(80, 20);
            this.tbElevationPosition.TabIndex = 6;
            this.tbElevationPosition.TextChanged += new System.EventHandler(this.tbElevationPosition_TextChanged);
            // 
            // btnMoveTo
            // 
            this.btnMoveTo.Location = new System.Drawing.Point(460, 205);
            this.btnMoveTo.Name = "btnMoveTo";
            this.btnMoveTo.Size = new System.Drawing.Size(120, 28);
            this.btnMoveTo.Text = "Move to";
            this.btnMoveTo.TabIndex = 7;
            this.btnMoveTo.Click += new System.EventHandler(this.btnMoveTo_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(10, 250);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(120, 34);
            this.btnStop.Text = "Stop";
            this.btnStop.TabIndex = 8;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnResetAziEle
            // 
            this.btnResetAziEle.Location = new System.Drawing.Point(140, 250);
            this.btnResetAziEle.Name = "btnResetAziEle";
            this.btnResetAziEle.Size = new System.Drawing.Size(120, 34);
            this.btnResetAziEle.Text = "Reset";
            this.btnResetAziEle.TabIndex = 9;
            this.btnResetAziEle.Click += new System.EventHandler(this.btnResetAzimuthElevation_Click);
            // 
            // btPreset
            // 
            this.btPreset.Location = new System.Drawing.Point(270, 250);
            this.btPreset.Name = "btPreset";
            this.btPreset.Size = new System.Drawing.Size(120, 34);
            this.btPreset.Text = "Preset";
            this.btPreset.TabIndex = 10;
            this.btPreset.Click += new System.EventHandler(this.btnPreset_Click);
            // 
            // cbActivateJoystick
            // 
            this.cbActivateJoystick.Location = new System.Drawing.Point(410, 257);
            this.cbActivateJoystick.Name = "cbActivateJoystick";
            this.cbActivateJoystick.Size = new System.Drawing.Size(180, 24);
            this.cbActivateJoystick.Text = "Activate Joystick";
            this.cbActivateJoystick.TabIndex = 11;
            this.cbActivateJoystick.CheckedChanged += new System.EventHandler(this.cbActivateJoystick_CheckedChanged);
            // 
            // panelSettingPanel
            // 
            this.panelSettingPanel.Controls.Add(this.gbSettingAzimuth);
            this.panelSettingPanel.Controls.Add(this.gbSettingElevation);
            this.panelSettingPanel.Location = new System.Drawing.Point(3, 140);
            this.panelSettingPanel.Name = "panelSettingPanel";
            this.panelSettingPanel.Size = new System.Drawing.Size(690, 300);
            this.panelSettingPanel.Visible = false;
            this.panelSettingPanel.TabIndex = 10;
            // 
            // gbSettingAzimuth
            // 
            this.gbSettingAzimuth.Controls.Add(this.label28);
            this.gbSettingAzimuth.Controls.Add(this.label36);
            this.gbSettingAzimuth.Controls.Add(this.tbAziVelo);
            this.gbSettingAzimuth.Controls.Add(this.lbAziLimitVelo);
            this.gbSettingAzimuth.Controls.Add(this.label34);
            this.gbSettingAzimuth.Controls.Add(this.tbAziAcce);
            this.gbSettingAzimuth.Controls.Add(this.lbAziLimitAcce);
            this.gbSettingAzimuth.Controls.Add(this.label32);
            this.gbSettingAzimuth.Controls.Add(this.tbAziDece);
            this.gbSettingAzimuth.Controls.Add(this.lbAziLimitDece);
            this.gbSettingAzimuth.Controls.Add(this.label30);
            this.gbSettingAzimuth.Controls.Add(this.tbDefaultAziStepSize);
            this.gbSettingAzimuth.Controls.Add(this.lbAziLimitStep);
            this.gbSettingAzimuth.Controls.Add(this.lbAziOffset);
            this.gbSettingAzimuth.Controls.Add(this.tbTxtAzimuthOffset);
            this.gbSettingAzimuth.Controls.Add(this.lbStandoff2);
            this.gbSettingAzimuth.Controls.Add(this.tbAziDelta);
            this.gbSettingAzimuth.Controls.Add(this.lbAziDegree);
            this.gbSettingAzimuth.Controls.Add(this.btnAziSave);
            this.gbSettingAzimuth.Controls.Add(this.btnAziHome);
            this.gbSettingAzimuth.Location = new System.Drawing.Point(5, 5);
            this.gbSettingAzimuth.Name = "gbSettingAzimuth";
            this.gbSettingAzimuth.Size = new System.Drawing.Size(335, 290);
            this.gbSettingAzimuth.TabStop = false;
            this.gbSettingAzimuth.TabIndex = 0;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(240, 20);
            this.label28.Name = "label28";
            this.label28.Text = "Limit";
            this.label28.TabIndex = 0;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 46);
            this.label36.Name = "label36";
            this.label36.Text = "Velocity [°/s]:";
            this.label36.TabIndex = 1;
            // 
            // tbAziVelo
            // 
            this.tbAziVelo.Location = new System.Drawing.Point(150, 43);
            this.tbAziVelo.Name = "tbAziVelo";
            this.tbAziVelo.Size = new System.Drawing.Size(80, 20);
            this.tbAziVelo.TabIndex = 2;
            this.tbAziVelo.TextChanged += new System.EventHandler(this.tbAziVelo_TextChanged);
            // 
            // lbAziLimitVelo
            // 
            this.lbAziLimitVelo.AutoSize = true;
            this.lbAziLimitVelo.Location = new System.Drawing.Point(240, 46);
            this.lbAziLimitVelo.Name = "lbAziLimitVelo";
            this.lbAziLimitVelo.Text = "";
            this.lbAziLimitVelo.TabIndex = 3;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 76);
            this.label34.Name = "label34";
            this.label34.Text = "Acceleration [°/s²]:";
            this.label34.TabIndex = 4;
            // 
            // tbAziAcce
            // 
            this.tbAziAcce.Location = new System.Drawing.Point(150, 73);
            this.tbAziAcce.Name = "tbAziAcce";
            this.tbAziAcce.Size = new System.Drawing.Size(80, 20);
            this.tbAziAcce.TabIndex = 5;
            this.tbAziAcce.TextChanged += new System.EventHandler(this.tbAziAcce_TextChanged);
            // 
            // lbAziLimitAcce
            // 
            this.lbAziLimitAcce.AutoSize = true;
            this.lbAziLimitAcce.Location = new System.Drawing.Point(240, 76);
            this.lbAziLimitAcce.Name = "lbAziLimitAcce";
            this.lbAziLimitAcce.Text = "";
            this.lbAziLimitAcce.TabIndex = 6;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 106);
            this.label32.Name = "label32";
            this.label32.Text = "Deceleration [°/s²]:";
            this.label32.TabIndex = 7;
            // 
            // tbAziDece
            // 
            this.tbAziDece.Location = new System.Drawing.Point(150, 103);
            this.tbAziDece.Name = "tbAziDece";
            this.tbAziDece.Size = new System.Drawing.Size(80, 20);
            this.tbAziDece.TabIndex = 8;
            this.tbAziDece.TextChanged += new System.EventHandler(this.tbAziDece_TextChanged);
            // 
            // lbAziLimitDece
            // 
            this.lbAziLimitDece.AutoSize = true;
            this.lbAziLimitDece.Location = new System.Drawing.Point(240, 106);
            this.lbAziLimitDece.Name = "lbAziLimitDece";
            this.lbAziLimitDece.Text = "";
            this.lbAziLimitDece.TabIndex = 9;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 136);
            this.label30.Name = "label30";
            this.label30.Text = "Step size [°]:";
            this.label30.TabIndex = 10;
            // 
            // tbDefaultAziStepSize
            // 
            this.tbDefaultAziStepSize.Location = new System.Drawing.Point(150, 133);
            this.tbDefaultAziStepSize.Name = "tbDefaultAziStepSize";
            this.tbDefaultAziStepSize.Size = new System.Drawing.Size(80, 20);
            this.tbDefaultAziStepSize.TabIndex = 11;
            this.tbDefaultAziStepSize.TextChanged += new System.EventHandler(this.tbDefaultAziStepSize_TextChanged);
            // 
            // lbAziLimitStep
            // 
            this.lbAziLimitStep.AutoSize = true;
            this.lbAziLimitStep.Location = new System.Drawing.Point(240, 136);
            this.lbAziLimitStep.Name = "lbAziLimitStep";
            this.lbAziLimitStep.Text = "";
            this.lbAziLimitStep.TabIndex = 12;
            // 
            // lbAziOffset
            // 
            this.lbAziOffset.AutoSize = true;
            this.lbAziOffset.Location = new System.Drawing.Point(10, 166);
            this.lbAziOffset.Name = "lbAziOffset";
            this.lbAziOffset.Text = "Offset [°]:";
            this.lbAziOffset.TabIndex = 13;
            // 
            // tbTxtAzimuthOffset
            // 
            this.tbTxtAzimuthOffset.Location = new System.Drawing.Point(150, 163);
            this.tbTxtAzimuthOffset.Name = "tbTxtAzimuthOffset";
            this.tbTxtAzimuthOffset.Size = new System.Drawing.Size(80, 20);
            this.tbTxtAzimuthOffset.Text = "0";
            this.tbTxtAzimuthOffset.TabIndex = 14;
            this.tbTxtAzimuthOffset.TextChanged += new System.EventHandler(this.tbTxtAzimuthOffset_TextChanged);
            // 
            // lbStandoff2
            // 
            this.lbStandoff2.AutoSize = true;
            this.lbStandoff2.Location = new System.Drawing.Point(10, 196);
            this.lbStandoff2.Name = "lbStandoff2";
            this.lbStandoff2.Visible = false;
            this.lbStandoff2.Text = "Home stand-off [°]:";
            this.lbStandoff2.TabIndex = 15;
            // 
            // tbAziDelta
            // 
            this.tbAziDelta.Location = new System.Drawing.Point(150, 193);
            this.tbAziDelta.Name = "tbAziDelta";
            this.tbAziDelta.Size = new System.Drawing.Size(80, 20);
            this.tbAziDelta.Enabled = false;
            this.tbAziDelta.TabIndex = 16;
            this.tbAziDelta.TextChanged += new System.EventHandler(this.tbAziDelta_TextChanged);
            // 
            // lbAziDegree
            // 
            this.lbAziDegree.AutoSize = true;
            this.lbAziDegree.Location = new System.Drawing.Point(235, 196);
            this.lbAziDegree.Name = "lbAziDegree";
            this.lbAziDegree.Visible = false;
            this.lbAziDegree.Text = "°";
            this.lbAziDegree.TabIndex = 17;
            // 
            // btnAziSave
            // 
            this.btnAziSave.Location = new System.Drawing.Point(10, 240);
            this.btnAziSave.Name = "btnAziSave";
            this.btnAziSave.Size = new System.Drawing.Size(150, 28);
            this.btnAziSave.Text = "Save";
            this.btnAziSave.TabIndex = 18;
            this.btnAziSave.Click += new System.EventHandler(this.btnAziSave_Click);
            // 
            // btnAziHome
            // 
            this.btnAziHome.Location = new System.Drawing.Point(170, 240);
            this.btnAziHome.Name = "btnAziHome";
            this.btnAziHome.Size = new System.Drawing.Size(150, 28);
            this.btnAziHome.Visible = false;
            this.btnAziHome.Text = "Home";
            this.btnAziHome.TabIndex = 19;
            this.btnAziHome.Click += new System.EventHandler(this.btnAziHome_Click);
            // 
            // gbSettingElevation
            // 
            this.gbSettingElevation.Controls.Add(this.label21);
            this.gbSettingElevation.Controls.Add(this.label14);
            this.gbSettingElevation.Controls.Add(this.tbEleVelocity);
            this.gbSettingElevation.Controls.Add(this.lbEleLimitVelo);
            this.gbSettingElevation.Controls.Add(this.label16);
            this.gbSettingElevation.Controls.Add(this.tbEleAcce);
            this.gbSettingElevation.Controls.Add(this.lbEleLimitAcce);
            this.gbSettingElevation.Controls.Add(this.label18);
            this.gbSettingElevation.Controls.Add(this.tbEleDece);
            this.gbSettingElevation.Controls.Add(this.lbEleLimitDece);
            this.gbSettingElevation.Controls.Add(this.label12);
            this.gbSettingElevation.Controls.Add(this.tbDefaultEleStep);
            this.gbSettingElevation.Controls.Add(this.lbEleLimitStep);
            this.gbSettingElevation.Controls.Add(this.lbEleOffset);
            this.gbSettingElevation.Controls.Add(this.tbTxtElevationOffset);
            this.gbSettingElevation.Controls.Add(this.lbStandoff);
            this.gbSettingElevation.Controls.Add(this.tbEleDelta);
            this.gbSettingElevation.Controls.Add(this.lbEleDegree);
            this.gbSettingElevation.Controls.Add(this.btnEleSave);
            this.gbSettingElevation.Controls.Add(this.btnEleHome);
            this.gbSettingElevation.Location = new System.Drawing.Point(350, 5);
            this.gbSettingElevation.Name = "gbSettingElevation";
            this.gbSettingElevation.Size = new System.Drawing.Size(335, 290);
            this.gbSettingElevation.TabStop = false;
            this.gbSettingElevation.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(240, 20);
            this.label21.Name = "label21";
            this.label21.Text = "Limit";
            this.label21.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 46);
            this.label14.Name = "label14";
            this.label14.Text = "Velocity [°/s]:";
            this.label14.TabIndex = 1;
            // 
            // tbEleVelocity
            // 
            this.tbEleVelocity.Location = new System.Drawing.Point(150, 43);
            this.tbEleVelocity.Name = "tbEleVelocity";
            this.tbEleVelocity.Size = new System.Drawing.Size(80, 20);
            this.tbEleVelocity.TabIndex = 2;
            this.tbEleVelocity.TextChanged += new System.EventHandler(this.tbEleVelocity_TextChanged);
            // 
            // lbEleLimitVelo
            // 
            this.lbEleLimitVelo.AutoSize = true;
            this.lbEleLimitVelo.Location = new System.Drawing.Point(240, 46);
            this.lbEleLimitVelo.Name = "lbEleLimitVelo";
            this.lbEleLimitVelo.Text = "";
            this.lbEleLimitVelo.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 76);
            this.label16.Name = "label16";
            this.label16.Text = "Acceleration [°/s²]:";
            this.label16.TabIndex = 4;
            // 
            // tbEleAcce
            // 
            this.tbEleAcce.Location = new System.Drawing.Point(150, 73);
            this.tbEleAcce.Name = "tbEleAcce";
            this.tbEleAcce.Size = new System.Drawing.Size(80, 20);
            this.tbEleAcce.TabIndex = 5;
            this.tbEleAcce.TextChanged += new System.EventHandler(this.tbEleAcce_TextChanged);
            // 
            // lbEleLimitAcce
            // 
            this.lbEleLimitAcce.AutoSize = true;
            this.lbEleLimitAcce.Location = new System.Drawing.Point(240, 76);
            this.lbEleLimitAcce.Name = "lbEleLimitAcce";
            this.lbEleLimitAcce.Text = "";
            this.lbEleLimitAcce.TabIndex = 6;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 106);
            this.label18.Name = "label18";
            this.label18.Text = "Deceleration [°/s²]:";
            this.label18.TabIndex = 7;
            // 
            // tbEleDece
            // 
            this.tbEleDece.Location = new System.Drawing.Point(150, 103);
            this.tbEleDece.Name = "tbEleDece";
            this.tbEleDece.Size = new System.Drawing.Size(80, 20);
            this.tbEleDece.TabIndex = 8;
            this.tbEleDece.TextChanged += new System.EventHandler(this.tbEleDece_TextChanged);
            // 
            // lbEleLimitDece
            // 
            this.lbEleLimitDece.AutoSize = true;
            this.lbEleLimitDece.Location = new System.Drawing.Point(240, 106);
            this.lbEleLimitDece.Name = "lbEleLimitDece";
            this.lbEleLimitDece.Text = "";
            this.lbEleLimitDece.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 136);
            this.label12.Name = "label12";
            this.label12.Text = "Step size [°]:";
            this.label12.TabIndex = 10;
            // 
            // tbDefaultEleStep
            // 
            this.tbDefaultEleStep.Location = new System.Drawing.Point(150, 133);
            this.tbDefaultEleStep.Name = "tbDefaultEleStep";
            this.tbDefaultEleStep.Size = new System.Drawing.Size(80, 20);
            this.tbDefaultEleStep.TabIndex = 11;
            this.tbDefaultEleStep.TextChanged += new System.EventHandler(this.tbDefaultEleStep_TextChanged);
            // 
            // lbEleLimitStep
            // 
            this.lbEleLimitStep.AutoSize = true;
            this.lbEleLimitStep.Location = new System.Drawing.Point(240, 136);
            this.lbEleLimitStep.Name = "lbEleLimitStep";
            this.lbEleLimitStep.Text = "";
            this.lbEleLimitStep.TabIndex = 12;
            // 
            // lbEleOffset
            // 
            this.lbEleOffset.AutoSize = true;
            this.lbEleOffset.Location = new System.Drawing.Point(10, 166);
            this.lbEleOffset.Name = "lbEleOffset";
            this.lbEleOffset.Text = "Offset [°]:";
            this.lbEleOffset.TabIndex = 13;
            // 
            // tbTxtElevationOffset
            // 
            this.tbTxtElevationOffset.Location = new System.Drawing.Point(150, 163);
            this.tbTxtElevationOffset.Name = "tbTxtElevationOffset";
            this.tbTxtElevationOffset.Size = new System.Drawing.Size(80, 20);
            this.tbTxtElevationOffset.Text = "0";
            this.tbTxtElevationOffset.TabIndex = 14;
            this.tbTxtElevationOffset.TextChanged += new System.EventHandler(this.tbTxtElevationOffset_TextChanged);
            // 
            // lbStandoff
            // 
            this.lbStandoff.AutoSize = true;
            this.lbStandoff.Location = new System.Drawing.Point(10, 196);
            this.lbStandoff.Name = "lbStandoff";
            this.lbStandoff.Visible = false;
            this.lbStandoff.Text = "Home stand-off [°]:";
            this.lbStandoff.TabIndex = 15;
            // 
            // tbEleDelta
            // 
            this.tbEleDelta.Location = new System.Drawing.Point(150, 193);
            this.tbEleDelta.Name = "tbEleDelta";
            this.tbEleDelta.Size = new System.Drawing.Size(80, 20);
            this.tbEleDelta.Enabled = false;
            this.tbEleDelta.TabIndex = 16;
            this.tbEleDelta.TextChanged += new System.EventHandler(this.tbEleDelta_TextChanged);
            // 
            // lbEleDegree
            // 
            this.lbEleDegree.AutoSize = true;
            this.lbEleDegree.Location = new System.Drawing.Point(235, 196);
            this.lbEleDegree.Name = "lbEleDegree";
            this.lbEleDegree.Visible = false;
            this.lbEleDegree.Text = "°";
            this.lbEleDegree.TabIndex = 17;
            // 
            // btnEleSave
            // 
            this.btnEleSave.Location = new System.Drawing.Point(10, 240);
            this.btnEleSave.Name = "btnEleSave";
            this.btnEleSave.Size = new System.Drawing.Size(150, 28);
            this.btnEleSave.Text = "Save";
            this.btnEleSave.TabIndex = 18;
            this.btnEleSave.Click += new System.EventHandler(this.btnEleSave_Click);
            // 
            // btnEleHome
            // 
            this.btnEleHome.Location = new System.Drawing.Point(170, 240);
            this.btnEleHome.Name = "btnEleHome";
            this.btnEleHome.Size = new System.Drawing.Size(150, 28);
            this.btnEleHome.Visible = false;
            this.btnEleHome.Text = "Home";
            this.btnEleHome.TabIndex = 19;
            this.btnEleHome.Click += new System.EventHandler(this.btnEleHome_Click);
            // 
            // panelJoystickSettings
            // 
            this.panelJoystickSettings.Controls.Add(this.gbJoystickAzimuth);
            this.panelJoystickSettings.Controls.Add(this.gbJoystickElevation);
            this.panelJoystickSettings.Location = new System.Drawing.Point(3, 140);
            this.panelJoystickSettings.Name = "panelJoystickSettings";
            this.panelJoystickSettings.Size = new System.Drawing.Size(690, 340);
            this.panelJoystickSettings.Visible = false;
            this.panelJoystickSettings.TabIndex = 11;
            // 
            // gbJoystickAzimuth
            // 
            this.gbJoystickAzimuth.Controls.Add(this.rbJoyAziUserDefined);
            this.gbJoystickAzimuth.Controls.Add(this.label58);
            this.gbJoystickAzimuth.Controls.Add(this.tbJoyAziLowEnd);
            this.gbJoystickAzimuth.Controls.Add(this.label59);
            this.gbJoystickAzimuth.Controls.Add(this.tbJoyAziCenter);
            this.gbJoystickAzimuth.Controls.Add(this.label60);
            this.gbJoystickAzimuth.Controls.Add(this.tbJoyAziHighEnd);
            this.gbJoystickAzimuth.Controls.Add(this.label61);
            this.gbJoystickAzimuth.Controls.Add(this.tbJoyAziDeadZone);
            this.gbJoystickAzimuth.Controls.Add(this.label65);
            this.gbJoystickAzimuth.Controls.Add(this.tbJoyAziExpFac);
            this.gbJoystickAzimuth.Controls.Add(this.cbJoyAziReversedDir);
            this.gbJoystickAzimuth.Controls.Add(this.btJoystickAziRestoreDefaults);
            this.gbJoystickAzimuth.Controls.Add(this.rbJoyAziSettingsFile);
            this.gbJoystickAzimuth.Controls.Add(this.tbJoyAziFilePath);
            this.gbJoystickAzimuth.Controls.Add(this.btJoyAziSelectFile);
            this.gbJoystickAzimuth.Controls.Add(this.btJoystickAziStoreData);
            this.gbJoystickAzimuth.Location = new System.Drawing.Point(5, 5);
            this.gbJoystickAzimuth.Name = "gbJoystickAzimuth";
            this.gbJoystickAzimuth.Size = new System.Drawing.Size(335, 330);
            this.gbJoystickAzimuth.TabStop = false;
            this.gbJoystickAzimuth.TabIndex = 0;
            // 
            // rbJoyAziUserDefined
            // 
            this.rbJoyAziUserDefined.Location = new System.Drawing.Point(10, 18);
            this.rbJoyAziUserDefined.Name = "rbJoyAziUserDefined";
            this.rbJoyAziUserDefined.Size = new System.Drawing.Size(200, 24);
            this.rbJoyAziUserDefined.Checked = true;
            this.rbJoyAziUserDefined.TabStop = true;
            this.rbJoyAziUserDefined.Text = "User defined values";
            this.rbJoyAziUserDefined.TabIndex = 0;
            this.rbJoyAziUserDefined.CheckedChanged += new System.EventHandler(this.rbJoyAziUserDefined_CheckedChanged);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(30, 50);
            this.label58.Name = "label58";
            this.label58.Text = "Low end:";
            this.label58.TabIndex = 1;
            // 
            // tbJoyAziLowEnd
            // 
            this.tbJoyAziLowEnd.Location = new System.Drawing.Point(130, 47);
            this.tbJoyAziLowEnd.Name = "tbJoyAziLowEnd";
            this.tbJoyAziLowEnd.Size = new System.Drawing.Size(80, 20);
            this.tbJoyAziLowEnd.TabIndex = 2;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(30, 77);
            this.label59.Name = "label59";
            this.label59.Text = "Center:";
            this.label59.TabIndex = 3;
            // 
            // tbJoyAziCenter
            // 
            this.tbJoyAziCenter.Location = new System.Drawing.Point(130, 74);
            this.tbJoyAziCenter.Name = "tbJoyAziCenter";
            this.tbJoyAziCenter.Size = new System.Drawing.Size(80, 20);
            this.tbJoyAziCenter.TabIndex = 4;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(30, 104);
            this.label60.Name = "label60";
            this.label60.Text = "High end:";
            this.label60.TabIndex = 5;
            // 
            // tbJoyAziHighEnd
            // 
            this.tbJoyAziHighEnd.Location = new System.Drawing.Point(130, 101);
            this.tbJoyAziHighEnd.Name = "tbJoyAziHighEnd";
            this.tbJoyAziHighEnd.Size = new System.Drawing.Size(80, 20);
            this.tbJoyAziHighEnd.TabIndex = 6;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(30, 131);
            this.label61.Name = "label61";
            this.label61.Text = "Dead zone:";
            this.label61.TabIndex = 7;
            // 
            // tbJoyAziDeadZone
            // 
            this.tbJoyAziDeadZone.Location = new System.Drawing.Point(130, 128);
            this.tbJoyAziDeadZone.Name = "tbJoyAziDeadZone";
            this.tbJoyAziDeadZone.Size = new System.Drawing.Size(80, 20);
            this.tbJoyAziDeadZone.TabIndex = 8;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(30, 158);
            this.label65.Name = "label65";
            this.label65.Text = "Exp factor:";
            this.label65.TabIndex = 9;
            // 
            // tbJoyAziExpFac
            // 
            this.tbJoyAziExpFac.Location = new System.Drawing.Point(130, 155);
            this.tbJoyAziExpFac.Name = "tbJoyAziExpFac";
            this.tbJoyAziExpFac.Size = new System.Drawing.Size(80, 20);
            this.tbJoyAziExpFac.TabIndex = 10;
            // 
            // cbJoyAziReversedDir
            // 
            this.cbJoyAziReversedDir.Location = new System.Drawing.Point(30, 182);
            this.cbJoyAziReversedDir.Name = "cbJoyAziReversedDir";
            this.cbJoyAziReversedDir.Size = new System.Drawing.Size(180, 24);
            this.cbJoyAziReversedDir.Text = "Reversed direction";
            this.cbJoyAziReversedDir.TabIndex = 11;
            // 
            // btJoystickAziRestoreDefaults
            // 
            this.btJoystickAziRestoreDefaults.Location = new System.Drawing.Point(30, 210);
            this.btJoystickAziRestoreDefaults.Name = "btJoystickAziRestoreDefaults";
            this.btJoystickAziRestoreDefaults.Size = new System.Drawing.Size(150, 28);
            this.btJoystickAziRestoreDefaults.Text = "Restore defaults";
            this.btJoystickAziRestoreDefaults.TabIndex = 12;
            this.btJoystickAziRestoreDefaults.Click += new System.EventHandler(this.btJoystickAziRestoreDefaults_Click);
            // 
            // rbJoyAziSettingsFile
            // 
            this.rbJoyAziSettingsFile.Location = new System.Drawing.Point(10, 245);
            this.rbJoyAziSettingsFile.Name = "rbJoyAziSettingsFile";
            this.rbJoyAziSettingsFile.Size = new System.Drawing.Size(200, 24);
            this.rbJoyAziSettingsFile.Text = "Settings file";
            this.rbJoyAziSettingsFile.TabIndex = 13;
            this.rbJoyAziSettingsFile.CheckedChanged += new System.EventHandler(this.rbJoyAziSettingsFile_CheckedChanged);
            // 
            // tbJoyAziFilePath
            // 
            this.tbJoyAziFilePath.Location = new System.Drawing.Point(30, 272);
            this.tbJoyAziFilePath.Name = "tbJoyAziFilePath";
            this.tbJoyAziFilePath.Size = new System.Drawing.Size(250, 20);
            this.tbJoyAziFilePath.Enabled = false;
            this.tbJoyAziFilePath.TabIndex = 14;
            // 
            // btJoyAziSelectFile
            // 
            this.btJoyAziSelectFile.Location = new System.Drawing.Point(285, 270);
            this.btJoyAziSelectFile.Name = "btJoyAziSelectFile";
            this.btJoyAziSelectFile.Size = new System.Drawing.Size(40, 24);
            this.btJoyAziSelectFile.Enabled = false;
            this.btJoyAziSelectFile.Text = "...";
            this.btJoyAziSelectFile.TabIndex = 15;
            this.btJoyAziSelectFile.Click += new System.EventHandler(this.btJoyAziSelectFile_Click);
            // 
            // btJoystickAziStoreData
            // 
            this.btJoystickAziStoreData.Location = new System.Drawing.Point(230, 210);
            this.btJoystickAziStoreData.Name = "btJoystickAziStoreData";
            this.btJoystickAziStoreData.Size = new System.Drawing.Size(95, 28);
            this.btJoystickAziStoreData.Text = "Store";
            this.btJoystickAziStoreData.TabIndex = 16;
            this.btJoystickAziStoreData.Click += new System.EventHandler(this.btJoystickAziStoreData_Click);
            // 
            // gbJoystickElevation
            // 
            this.gbJoystickElevation.Controls.Add(this.rbJoyEleUserDefined);
            this.gbJoystickElevation.Controls.Add(this.label25);
            this.gbJoystickElevation.Controls.Add(this.tbJoyEleLowEnd);
            this.gbJoystickElevation.Controls.Add(this.label26);
            this.gbJoystickElevation.Controls.Add(this.tbJoyEleCenter);
            this.gbJoystickElevation.Controls.Add(this.label27);
            this.gbJoystickElevation.Controls.Add(this.tbJoyEleHighEnd);
            this.gbJoystickElevation.Controls.Add(this.label29);
            this.gbJoystickElevation.Controls.Add(this.tbJoyEleDeadZone);
            this.gbJoystickElevation.Controls.Add(this.label64);
            this.gbJoystickElevation.Controls.Add(this.tbJoyEleExpFac);
            this.gbJoystickElevation.Controls.Add(this.cbJoyEleReversedDir);
            this.gbJoystickElevation.Controls.Add(this.btJoyEleRestoreDefaults);
            this.gbJoystickElevation.Controls.Add(this.rbJoyEleSettingsFile);
            this.gbJoystickElevation.Controls.Add(this.tbJoyEleFilePath);
            this.gbJoystickElevation.Controls.Add(this.btJoyEleSelectFile);
            this.gbJoystickElevation.Controls.Add(this.btJoystickEleStoreData);
            this.gbJoystickElevation.Location = new System.Drawing.Point(350, 5);
            this.gbJoystickElevation.Name = "gbJoystickElevation";
            this.gbJoystickElevation.Size = new System.Drawing.Size(335, 330);
            this.gbJoystickElevation.TabStop = false;
            this.gbJoystickElevation.TabIndex = 1;
            // 
            // rbJoyEleUserDefined
            // 
            this.rbJoyEleUserDefined.Location = new System.Drawing.Point(10, 18);
            this.rbJoyEleUserDefined.Name = "rbJoyEleUserDefined";
            this.rbJoyEleUserDefined.Size = new System.Drawing.Size(200, 24);
            this.rbJoyEleUserDefined.Checked = true;
            this.rbJoyEleUserDefined.TabStop = true;
            this.rbJoyEleUserDefined.Text = "User defined values";
            this.rbJoyEleUserDefined.TabIndex = 0;
            this.rbJoyEleUserDefined.CheckedChanged += new System.EventHandler(this.rbJoyEleUserDefined_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(30, 50);
            this.label25.Name = "label25";
            this.label25.Text = "Low end:";
            this.label25.TabIndex = 1;
            // 
            // tbJoyEleLowEnd
            // 
            this.tbJoyEleLowEnd.Location = new System.Drawing.Point(130, 47);
            this.tbJoyEleLowEnd.Name = "tbJoyEleLowEnd";
            this.tbJoyEleLowEnd.Size = new System.Drawing.Size(80, 20);
            this.tbJoyEleLowEnd.TabIndex = 2;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(30, 77);
            this.label26.Name = "label26";
            this.label26.Text = "Center:";
            this.label26.TabIndex = 3;
            // 
            // tbJoyEleCenter
            // 
            this.tbJoyEleCenter.Location = new System.Drawing.Point(130, 74);
            this.tbJoyEleCenter.Name = "tbJoyEleCenter";
            this.tbJoyEleCenter.Size = new System.Drawing.Size(80, 20);
            this.tbJoyEleCenter.TabIndex = 4;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(30, 104);
            this.label27.Name = "label27";
            this.label27.Text = "High end:";
            this.label27.TabIndex = 5;
            // 
            // tbJoyEleHighEnd
            // 
            this.tbJoyEleHighEnd.Location = new System.Drawing.Point(130, 101);
            this.tbJoyEleHighEnd.Name = "tbJoyEleHighEnd";
            this.tbJoyEleHighEnd.Size = new System.Drawing.Size(80, 20);
            this.tbJoyEleHighEnd.TabIndex = 6;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(30, 131);
            this.label29.Name = "label29";
            this.label29.Text = "Dead zone:";
            this.label29.TabIndex = 7;
            // 
            // tbJoyEleDeadZone
            // 
            this.tbJoyEleDeadZone.Location = new System.Drawing.Point(130, 128);
            this.tbJoyEleDeadZone.Name = "tbJoyEleDeadZone";
            this.tbJoyEleDeadZone.Size = new System.Drawing.Size(80, 20);
            this.tbJoyEleDeadZone.TabIndex = 8;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(30, 158);
            this.label64.Name = "label64";
            this.label64.Text = "Exp factor:";
            this.label64.TabIndex = 9;
            // 
            // tbJoyEleExpFac
            // 
            this.tbJoyEleExpFac.Location = new System.Drawing.Point(130, 155);
            this.tbJoyEleExpFac.Name = "tbJoyEleExpFac";
            this.tbJoyEleExpFac.Size = new System.Drawing.Size(80, 20);
            this.tbJoyEleExpFac.TabIndex = 10;
            // 
            // cbJoyEleReversedDir
            // 
            this.cbJoyEleReversedDir.Location = new System.Drawing.Point(30, 182);
            this.cbJoyEleReversedDir.Name = "cbJoyEleReversedDir";
            this.cbJoyEleReversedDir.Size = new System.Drawing.Size(180, 24);
            this.cbJoyEleReversedDir.Text = "Reversed direction";
            this.cbJoyEleReversedDir.TabIndex = 11;
            // 
            // btJoyEleRestoreDefaults
            // 
            this.btJoyEleRestoreDefaults.Location = new System.Drawing.Point(30, 210);
            this.btJoyEleRestoreDefaults.Name = "btJoyEleRestoreDefaults";
            this.btJoyEleRestoreDefaults.Size = new System.Drawing.Size(150, 28);
            this.btJoyEleRestoreDefaults.Text = "Restore defaults";
            this.btJoyEleRestoreDefaults.TabIndex = 12;
            this.btJoyEleRestoreDefaults.Click += new System.EventHandler(this.btJoyEleRestoreDefaults_Click);
            // 
            // rbJoyEleSettingsFile
            // 
            this.rbJoyEleSettingsFile.Location = new System.Drawing.Point(10, 245);
            this.rbJoyEleSettingsFile.Name = "rbJoyEleSettingsFile";
            this.rbJoyEleSettingsFile.Size = new System.Drawing.Size(200, 24);
            this.rbJoyEleSettingsFile.Text = "Settings file";
            this.rbJoyEleSettingsFile.TabIndex = 13;
            this.rbJoyEleSettingsFile.CheckedChanged += new System.EventHandler(this.rbJoyEleSettingsFile_CheckedChanged);
            // 
            // tbJoyEleFilePath
            // 
            this.tbJoyEleFilePath.Location = new System.Drawing.Point(30, 272);
            this.tbJoyEleFilePath.Name = "tbJoyEleFilePath";
            this.tbJoyEleFilePath.Size = new System.Drawing.Size(250, 20);
            this.tbJoyEleFilePath.Enabled = false;
            this.tbJoyEleFilePath.TabIndex = 14;
            // 
            // btJoyEleSelectFile
            // 
            this.btJoyEleSelectFile.Location = new System.Drawing.Point(285, 270);
            this.btJoyEleSelectFile.Name = "btJoyEleSelectFile";
            this.btJoyEleSelectFile.Size = new System.Drawing.Size(40, 24);
            this.btJoyEleSelectFile.Enabled = false;
            this.btJoyEleSelectFile.Text = "...";
            this.btJoyEleSelectFile.TabIndex = 15;
            this.btJoyEleSelectFile.Click += new System.EventHandler(this.btJoyEleSelectFile_Click);
            // 
            // btJoystickEleStoreData
            // 
            this.btJoystickEleStoreData.Location = new System.Drawing.Point(230, 210);
            this.btJoystickEleStoreData.Name = "btJoystickEleStoreData";
            this.btJoystickEleStoreData.Size = new System.Drawing.Size(95, 28);
            this.btJoystickEleStoreData.Text = "Store";
            this.btJoystickEleStoreData.TabIndex = 16;
            this.btJoystickEleStoreData.Click += new System.EventHandler(this.btJoystickEleStoreData_Click);
            // 
            // panel_HomePanel
            // 
            this.panel_HomePanel.Controls.Add(this.gbHomeAzimuth);
            this.panel_HomePanel.Controls.Add(this.gbHomeElevation);
            this.panel_HomePanel.Controls.Add(this.gbInitNaming);
            this.panel_HomePanel.Controls.Add(this.btEnhanceBorders);
            this.panel_HomePanel.Controls.Add(this.btResetBoundariesToOrigin);
            this.panel_HomePanel.Location = new System.Drawing.Point(3, 140);
            this.panel_HomePanel.Name = "panel_HomePanel";
            this.panel_HomePanel.Size = new System.Drawing.Size(690, 330);
            this.panel_HomePanel.Visible = false;
            this.panel_HomePanel.TabIndex = 12;
            // 
            // gbHomeAzimuth
            // 
            this.gbHomeAzimuth.Controls.Add(this.label43);
            this.gbHomeAzimuth.Controls.Add(this.lbInitAziPosition);
            this.gbHomeAzimuth.Controls.Add(this.lbInitAziMoving);
            this.gbHomeAzimuth.Controls.Add(this.label45);
            this.gbHomeAzimuth.Controls.Add(this.tbInitAziAbs);
            this.gbHomeAzimuth.Controls.Add(this.btnInitAziStartMoveAbs);
            this.gbHomeAzimuth.Controls.Add(this.label46);
            this.gbHomeAzimuth.Controls.Add(this.tbInitAziStepSize);
            this.gbHomeAzimuth.Controls.Add(this.btInitAziStepDown);
            this.gbHomeAzimuth.Controls.Add(this.btInitAziStepUp);
            this.gbHomeAzimuth.Controls.Add(this.btnInitAziSetCurrentPosToZero);
            this.gbHomeAzimuth.Location = new System.Drawing.Point(5, 5);
            this.gbHomeAzimuth.Name = "gbHomeAzimuth";
            this.gbHomeAzimuth.Size = new System.Drawing.Size(335, 200);
            this.gbHomeAzimuth.TabStop = false;
            this.gbHomeAzimuth.TabIndex = 0;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 28);
            this.label43.Name = "label43";
            this.label43.Text = "Position [°]:";
            this.label43.TabIndex = 0;
            // 
            // lbInitAziPosition
            // 
            this.lbInitAziPosition.Location = new System.Drawing.Point(110, 24);
            this.lbInitAziPosition.Name = "lbInitAziPosition";
            this.lbInitAziPosition.Size = new System.Drawing.Size(80, 22);
            this.lbInitAziPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbInitAziPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbInitAziPosition.Text = "0.00";
            this.lbInitAziPosition.TabIndex = 1;
            // 
            // lbInitAziMoving
            // 
            this.lbInitAziMoving.Location = new System.Drawing.Point(200, 24);
            this.lbInitAziMoving.Name = "lbInitAziMoving";
            this.lbInitAziMoving.Size = new System.Drawing.Size(70, 22);
            this.lbInitAziMoving.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbInitAziMoving.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbInitAziMoving.Text = "idle";
            this.lbInitAziMoving.TabIndex = 2;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 63);
            this.label45.Name = "label45";
            this.label45.Text = "Target [°]:";
            this.label45.TabIndex = 3;
            // 
            // tbInitAziAbs
            // 
            this.tbInitAziAbs.Location = new System.Drawing.Point(110, 60);
            this.tbInitAziAbs.Name = "tbInitAziAbs";
            this.tbInitAziAbs.Size = new System.Drawing.Size(80, 20);
            this.tbInitAziAbs.TabIndex = 4;
            // 
            // btnInitAziStartMoveAbs
            // 
            this.btnInitAziStartMoveAbs.Location = new System.Drawing.Point(200, 56);
            this.btnInitAziStartMoveAbs.Name = "btnInitAziStartMoveAbs";
            this.btnInitAziStartMoveAbs.Size = new System.Drawing.Size(120, 28);
            this.btnInitAziStartMoveAbs.Text = "Move";
            this.btnInitAziStartMoveAbs.TabIndex = 5;
            this.btnInitAziStartMoveAbs.Click += new System.EventHandler(this.btnInitAziStartMoveAbs_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 98);
            this.label46.Name = "label46";
            this.label46.Text = "Step size [°]:";
            this.label46.TabIndex = 6;
            // 
            // tbInitAziStepSize
            // 
            this.tbInitAziStepSize.Location = new System.Drawing.Point(110, 95);
            this.tbInitAziStepSize.Name = "tbInitAziStepSize";
            this.tbInitAziStepSize.Size = new System.Drawing.Size(80, 20);
            this.tbInitAziStepSize.TabIndex = 7;
            // 
            // btInitAziStepDown
            // 
            this.btInitAziStepDown.Location = new System.Drawing.Point(10, 125);
            this.btInitAziStepDown.Name = "btInitAziStepDown";
            this.btInitAziStepDown.Size = new System.Drawing.Size(150, 28);
            this.btInitAziStepDown.Text = "Step down";
            this.btInitAziStepDown.TabIndex = 8;
            this.btInitAziStepDown.Click += new System.EventHandler(this.btInitAziStepDown_Click);
            // 
            // btInitAziStepUp
            // 
            this.btInitAziStepUp.Location = new System.Drawing.Point(170, 125);
            this.btInitAziStepUp.Name = "btInitAziStepUp";
            this.btInitAziStepUp.Size = new System.Drawing.Size(150, 28);
            this.btInitAziStepUp.Text = "Step up";
            this.btInitAziStepUp.TabIndex = 9;
            this.btInitAziStepUp.Click += new System.EventHandler(this.btInitAziStepUp_Click);
            // 
            // btnInitAziSetCurrentPosToZero
            // 
            this.btnInitAziSetCurrentPosToZero.Location = new System.Drawing.Point(10, 160);
            this.btnInitAziSetCurrentPosToZero.Name = "btnInitAziSetCurrentPosToZero";
            this.btnInitAziSetCurrentPosToZero.Size = new System.Drawing.Size(310, 28);
            this.btnInitAziSetCurrentPosToZero.Text = "Set current position as zero";
            this.btnInitAziSetCurrentPosToZero.TabIndex = 10;
            this.btnInitAziSetCurrentPosToZero.Click += new System.EventHandler(this.btnInitAziSetCurrentPosToZero_Click);
            // 
            // gbHomeElevation
            // 
            this.gbHomeElevation.Controls.Add(this.label42);
            this.gbHomeElevation.Controls.Add(this.lbInitElePosition);
            this.gbHomeElevation.Controls.Add(this.lbInitEleMoving);
            this.gbHomeElevation.Controls.Add(this.label39);
            this.gbHomeElevation.Controls.Add(this.tbInitEleAbs);
            this.gbHomeElevation.Controls.Add(this.btnInitEleStartMoveAbs);
            this.gbHomeElevation.Controls.Add(this.label67);
            this.gbHomeElevation.Controls.Add(this.tbInitEleStepSize);
            this.gbHomeElevation.Controls.Add(this.btInitEleStepDown);
            this.gbHomeElevation.Controls.Add(this.btnInitEleStepUp);
            this.gbHomeElevation.Controls.Add(this.btnInitEleSetCurrentPosToZero);
            this.gbHomeElevation.Location = new System.Drawing.Point(350, 5);
            this.gbHomeElevation.Name = "gbHomeElevation";
            this.gbHomeElevation.Size = new System.Drawing.Size(335, 200);
            this.gbHomeElevation.TabStop = false;
            this.gbHomeElevation.TabIndex = 1;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(10, 28);
            this.label42.Name = "label42";
            this.label42.Text = "Position [°]:";
            this.label42.TabIndex = 0;
            // 
            // lbInitElePosition
            // 
            this.lbInitElePosition.Location = new System.Drawing.Point(110, 24);
            this.lbInitElePosition.Name = "lbInitElePosition";
            this.lbInitElePosition.Size = new System.Drawing.Size(80, 22);
            this.lbInitElePosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbInitElePosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbInitElePosition.Text = "0.00";
            this.lbInitElePosition.TabIndex = 1;
            // 
            // lbInitEleMoving
            // 
            this.lbInitEleMoving.Location = new System.Drawing.Point(200, 24);
            this.lbInitEleMoving.Name = "lbInitEleMoving";
            this.lbInitEleMoving.Size = new System.Drawing.Size(70, 22);
            this.lbInitEleMoving.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbInitEleMoving.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbInitEleMoving.Text = "idle";
            this.lbInitEleMoving.TabIndex = 2;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 63);
            this.label39.Name = "label39";
            this.label39.Text = "Target [°]:";
            this.label39.TabIndex = 3;
            // 
            // tbInitEleAbs
            // 
            this.tbInitEleAbs.Location = new System.Drawing.Point(110, 60);
            this.tbInitEleAbs.Name = "tbInitEleAbs";
            this.tbInitEleAbs.Size = new System.Drawing.Size(80, 20);
            this.tbInitEleAbs.TabIndex = 4;
            // 
            // btnInitEleStartMoveAbs
            // 
            this.btnInitEleStartMoveAbs.Location = new System.Drawing.Point(200, 56);
            this.btnInitEleStartMoveAbs.Name = "btnInitEleStartMoveAbs";
            this.btnInitEleStartMoveAbs.Size = new System.Drawing.Size(120, 28);
            this.btnInitEleStartMoveAbs.Text = "Move";
            this.btnInitEleStartMoveAbs.TabIndex = 5;
            this.btnInitEleStartMoveAbs.Click += new System.EventHandler(this.btnInitEleStartMoveAbs_Click);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(10, 98);
            this.label67.Name = "label67";
            this.label67.Text = "Step size [°]:";
            this.label67.TabIndex = 6;
            // 
            // tbInitEleStepSize
            // 
            this.tbInitEleStepSize.Location = new System.Drawing.Point(110, 95);
            this.tbInitEleStepSize.Name = "tbInitEleStepSize";
            this.tbInitEleStepSize.Size = new System.Drawing.Size(80, 20);
            this.tbInitEleStepSize.TabIndex = 7;
            // 
            // btInitEleStepDown
            // 
            this.btInitEleStepDown.Location = new System.Drawing.Point(10, 125);
            this.btInitEleStepDown.Name = "btInitEleStepDown";
            this.btInitEleStepDown.Size = new System.Drawing.Size(150, 28);
            this.btInitEleStepDown.Text = "Step down";
            this.btInitEleStepDown.TabIndex = 8;
            this.btInitEleStepDown.Click += new System.EventHandler(this.btInitEleStepDown_Click);
            // 
            // btnInitEleStepUp
            // 
            this.btnInitEleStepUp.Location = new System.Drawing.Point(170, 125);
            this.btnInitEleStepUp.Name = "btnInitEleStepUp";
            this.btnInitEleStepUp.Size = new System.Drawing.Size(150, 28);
            this.btnInitEleStepUp.Text = "Step up";
            this.btnInitEleStepUp.TabIndex = 9;
            this.btnInitEleStepUp.Click += new System.EventHandler(this.btInitEleStepUp_Click);
            // 
            // btnInitEleSetCurrentPosToZero
            // 
            this.btnInitEleSetCurrentPosToZero.Location = new System.Drawing.Point(10, 160);
            this.btnInitEleSetCurrentPosToZero.Name = "btnInitEleSetCurrentPosToZero";
            this.btnInitEleSetCurrentPosToZero.Size = new System.Drawing.Size(310, 28);
            this.btnInitEleSetCurrentPosToZero.Text = "Set current position as zero";
            this.btnInitEleSetCurrentPosToZero.TabIndex = 10;
            this.btnInitEleSetCurrentPosToZero.Click += new System.EventHandler(this.btnInitEleSetCurrentPosToZero_Click);
            // 
            // gbInitNaming
            // 
            this.gbInitNaming.Controls.Add(this.label41);
            this.gbInitNaming.Controls.Add(this.tbPositionerSerial);
            this.gbInitNaming.Controls.Add(this.gbInitPosType);
            this.gbInitNaming.Controls.Add(this.btSerializePositioner);
            this.gbInitNaming.Controls.Add(this.btnSummary);
            this.gbInitNaming.Location = new System.Drawing.Point(5, 210);
            this.gbInitNaming.Name = "gbInitNaming";
            this.gbInitNaming.Size = new System.Drawing.Size(440, 110);
            this.gbInitNaming.TabStop = false;
            this.gbInitNaming.Text = "Name the positioner";
            this.gbInitNaming.TabIndex = 2;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 28);
            this.label41.Name = "label41";
            this.label41.Text = "Serial number (6 digits):";
            this.label41.TabIndex = 0;
            // 
            // tbPositionerSerial
            // 
            this.tbPositionerSerial.Location = new System.Drawing.Point(10, 48);
            this.tbPositionerSerial.Name = "tbPositionerSerial";
            this.tbPositionerSerial.Size = new System.Drawing.Size(140, 20);
            this.tbPositionerSerial.MaxLength = 6;
            this.tbPositionerSerial.TabIndex = 1;
            this.tbPositionerSerial.TextChanged += new System.EventHandler(this.tbPositionerSerial_TextChanged);
            // 
            // gbInitPosType
            // 
            this.gbInitPosType.Controls.Add(this.rbPosTypeP3dr);
            this.gbInitPosType.Controls.Add(this.rbPosTypePttr);
            this.gbInitPosType.Location = new System.Drawing.Point(165, 15);
            this.gbInitPosType.Name = "gbInitPosType";
            this.gbInitPosType.Size = new System.Drawing.Size(120, 80);
            this.gbInitPosType.TabStop = false;
            this.gbInitPosType.Text = "Type";
            this.gbInitPosType.TabIndex = 2;
            // 
            // rbPosTypeP3dr
            // 
            this.rbPosTypeP3dr.Location = new System.Drawing.Point(10, 20);
            this.rbPosTypeP3dr.Name = "rbPosTypeP3dr";
            this.rbPosTypeP3dr.Size = new System.Drawing.Size(100, 24);
            this.rbPosTypeP3dr.Text = "P3DR";
            this.rbPosTypeP3dr.TabIndex = 0;
            this.rbPosTypeP3dr.CheckedChanged += new System.EventHandler(this.rbPosTypeP3drPttr_CheckedChanged);
            // 
            // rbPosTypePttr
            // 
            this.rbPosTypePttr.Location = new System.Drawing.Point(10, 48);
            this.rbPosTypePttr.Name = "rbPosTypePttr";
            this.rbPosTypePttr.Size = new System.Drawing.Size(100, 24);
            this.rbPosTypePttr.Text = "PTTR";
            this.rbPosTypePttr.TabIndex = 1;
            this.rbPosTypePttr.CheckedChanged += new System.EventHandler(this.rbPosTypeP3drPttr_CheckedChanged);
            // 
            // btSerializePositioner
            // 
            this.btSerializePositioner.Location = new System.Drawing.Point(300, 22);
            this.btSerializePositioner.Name = "btSerializePositioner";
            this.btSerializePositioner.Size = new System.Drawing.Size(130, 28);
            this.btSerializePositioner.Enabled = false;
            this.btSerializePositioner.Text = "Name positioner";
            this.btSerializePositioner.TabIndex = 3;
            this.btSerializePositioner.Click += new System.EventHandler(this.btSerializePositioner_Click);
            // 
            // btnSummary
            // 
            this.btnSummary.Location = new System.Drawing.Point(300, 62);
            this.btnSummary.Name = "btnSummary";
            this.btnSummary.Size = new System.Drawing.Size(130, 28);
            this.btnSummary.Text = "Summary";
            this.btnSummary.TabIndex = 4;
            this.btnSummary.Click += new System.EventHandler(this.btnSummary_Click);
            // 
            // btEnhanceBorders
            // 
            this.btEnhanceBorders.Location = new System.Drawing.Point(455, 225);
            this.btEnhanceBorders.Name = "btEnhanceBorders";
            this.btEnhanceBorders.Size = new System.Drawing.Size(230, 34);
            this.btEnhanceBorders.Text = "Enhance borders to ±185°";
            this.btEnhanceBorders.TabIndex = 3;
            this.btEnhanceBorders.Click += new System.EventHandler(this.btEnhanceBorders_Click);
            // 
            // btResetBoundariesToOrigin
            // 
            this.btResetBoundariesToOrigin.Location = new System.Drawing.Point(455, 270);
            this.btResetBoundariesToOrigin.Name = "btResetBoundariesToOrigin";
            this.btResetBoundariesToOrigin.Size = new System.Drawing.Size(230, 34);
            this.btResetBoundariesToOrigin.Text = "Reset borders to limits";
            this.btResetBoundariesToOrigin.TabIndex = 4;
            this.btResetBoundariesToOrigin.Click += new System.EventHandler(this.btResetBoundariesToOrigin_Click);
            // 
            // listboxErrorMsg
            // 
            this.listboxErrorMsg.Location = new System.Drawing.Point(3, 445);
            this.listboxErrorMsg.Name = "listboxErrorMsg";
            this.listboxErrorMsg.Size = new System.Drawing.Size(690, 95);
            this.listboxErrorMsg.FormattingEnabled = true;
            this.listboxErrorMsg.Visible = false;
            this.listboxErrorMsg.TabIndex = 13;
            // 
            // lbSerialnumber
            // 
            this.lbSerialnumber.AutoSize = true;
            this.lbSerialnumber.Location = new System.Drawing.Point(3, 445);
            this.lbSerialnumber.Name = "lbSerialnumber";
            this.lbSerialnumber.Visible = false;
            this.lbSerialnumber.Text = "Serial number:";
            this.lbSerialnumber.TabIndex = 14;
            // 
            // lbAxisSerialnumber
            // 
            this.lbAxisSerialnumber.AutoSize = true;
            this.lbAxisSerialnumber.Location = new System.Drawing.Point(100, 445);
            this.lbAxisSerialnumber.Name = "lbAxisSerialnumber";
            this.lbAxisSerialnumber.Visible = false;
            this.lbAxisSerialnumber.Text = "";
            this.lbAxisSerialnumber.TabIndex = 15;
            // 
            // lbSoftwareVersion1
            // 
            this.lbSoftwareVersion1.AutoSize = true;
            this.lbSoftwareVersion1.Location = new System.Drawing.Point(450, 445);
            this.lbSoftwareVersion1.Name = "lbSoftwareVersion1";
            this.lbSoftwareVersion1.Visible = false;
            this.lbSoftwareVersion1.Text = "Software version:";
            this.lbSoftwareVersion1.TabIndex = 16;
            // 
            // lbSoftwareVersion2
            // 
            this.lbSoftwareVersion2.AutoSize = true;
            this.lbSoftwareVersion2.Location = new System.Drawing.Point(570, 445);
            this.lbSoftwareVersion2.Name = "lbSoftwareVersion2";
            this.lbSoftwareVersion2.Visible = false;
            this.lbSoftwareVersion2.Text = "";
            this.lbSoftwareVersion2.TabIndex = 17;
            // 
            // PositionerMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(700, 480);
            this.Controls.Add(this.gbLogin);
            this.Controls.Add(this.btGotoControl);
            this.Controls.Add(this.btGotoSetting);
            this.Controls.Add(this.btGotoJoystick);
            this.Controls.Add(this.pbGreenserver);
            this.Controls.Add(this.pbRedserver);
            this.Controls.Add(this.lbServerTxt);
            this.Controls.Add(this.pbErrorImage);
            this.Controls.Add(this.lbErrorIdenticator);
            this.Controls.Add(this.panelControlPanel);
            this.Controls.Add(this.panelSettingPanel);
            this.Controls.Add(this.panelJoystickSettings);
            this.Controls.Add(this.panel_HomePanel);
            this.Controls.Add(this.listboxErrorMsg);
            this.Controls.Add(this.lbSerialnumber);
            this.Controls.Add(this.lbAxisSerialnumber);
            this.Controls.Add(this.lbSoftwareVersion1);
            this.Controls.Add(this.lbSoftwareVersion2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PositionerMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Positioner";
            this.gbInitPosType.ResumeLayout(false);
            this.gbInitPosType.PerformLayout();
            this.gbInitNaming.ResumeLayout(false);
            this.gbInitNaming.PerformLayout();
            this.gbHomeElevation.ResumeLayout(false);
            this.gbHomeElevation.PerformLayout();
            this.gbHomeAzimuth.ResumeLayout(false);
            this.gbHomeAzimuth.PerformLayout();
            this.panel_HomePanel.ResumeLayout(false);
            this.panel_HomePanel.PerformLayout();
            this.gbJoystickElevation.ResumeLayout(false);
            this.gbJoystickElevation.PerformLayout();
            this.gbJoystickAzimuth.ResumeLayout(false);
            this.gbJoystickAzimuth.PerformLayout();
            this.panelJoystickSettings.ResumeLayout(false);
            this.panelJoystickSettings.PerformLayout();
            this.gbSettingElevation.ResumeLayout(false);
            this.gbSettingElevation.PerformLayout();
            this.gbSettingAzimuth.ResumeLayout(false);
            this.gbSettingAzimuth.PerformLayout();
            this.panelSettingPanel.ResumeLayout(false);
            this.panelSettingPanel.PerformLayout();
            this.gbControlElevation.ResumeLayout(false);
            this.gbControlElevation.PerformLayout();
            this.gbControlAzimuth.ResumeLayout(false);
            this.gbControlAzimuth.PerformLayout();
            this.panelControlPanel.ResumeLayout(false);
            this.panelControlPanel.PerformLayout();
            this.gbLogin.ResumeLayout(false);
            this.gbLogin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
