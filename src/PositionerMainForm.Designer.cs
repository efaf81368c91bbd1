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
            bool isStopped = true;
            ximc.status_t myStatus = new ximc.status_t();

            while (isStopped)
            {
                res = ximc.API.get_status(axisId, ref myStatus);

                if (!res.Equals(ximc.Result.Ok))
                {
                    throw new Exception("Unable to query status");
                }

                if ((myStatus.MvCmdSts & 128u) == 0)
                {
                    isStopped = false;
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
            ximc.move_settings_t outerAxisMvSettings = new ximc.move_settings_t();
            res = ximc.API.get_move_settings(Definitions.azimuth_device_id, ref outerAxisMvSettings);
            if (res != ximc.Result.Ok)
                throw new Exception("Retrieving inner axis settings failed");

            ximc.move_settings_t innerAxisMvSettings = new ximc.move_settings_t();
            res = ximc.API.get_move_settings(Definitions.elevation_device_id, ref innerAxisMvSettings);
            if (res != ximc.Result.Ok)
                throw new Exception("Retrieving outer axis settings failed");

            uint innerAxisMaxSpeed = innerAxisMvSettings.Speed;
            uint outerAxisMaxSpeed = outerAxisMvSettings.Speed;

            // set GUI to joystick mode
            SetControlsToJoystickMode(true);

            ximc.control_settings_t innerAxisContrSettings = new ximc.control_settings_t();
            res = ximc.API.get_control_settings(Definitions.azimuth_device_id, ref innerAxisContrSettings);
            if (res != ximc.Result.Ok)
                throw new Exception("Could not get ctrl settings for inner axis");

            ximc.control_settings_t outerAxisContrSettings = new ximc.control_settings_t();
            res = ximc.API.get_control_settings(Definitions.elevation_device_id, ref outerAxisContrSettings);
            if (res != ximc.Result.Ok)
                throw new Exception("Could not get ctrl settings for outer axis");

            // enable joystick
            innerAxisContrSettings.Flags = 1u;
            innerAxisContrSettings.MaxSpeed =
                new uint[] { outerAxisMaxSpeed, outerAxisMaxSpeed, outerAxisMaxSpeed, 0, 0, 0, 0, 0, 0, 0 };

            outerAxisContrSettings.Flags = 1u;
            outerAxisContrSettings.MaxSpeed =
                new uint[] { innerAxisMaxSpeed, innerAxisMaxSpeed, innerAxisMaxSpeed, 0, 0, 0, 0, 0, 0, 0 };

            // write control settings for inner axis into device
            res = ximc.API.set_control_settings(Definitions.azimuth_device_id, ref innerAxisContrSettings);
            if (res != ximc.Result.Ok)
                throw new Exception("Could not set joystick settings for inner axis");

            // repeat for outer axis
            res = ximc.API.set_control_settings(Definitions.elevation_device_id, ref outerAxisContrSettings);
            if (res != ximc.Result.Ok)
                throw new Exception("Could not set joystick settings for outer axis");
        }

        private void DisableJoystick()
        {
            SetControlsToJoystickMode(false);

            ximc.control_settings_t innerAxisContrSettings = new ximc.control_settings_t();
            res = ximc.API.get_control_settings(Definitions.azimuth_device_id, ref innerAxisContrSettings);
            if (res != ximc.Result.Ok)
                throw new Exception("Could not get ctrl settings for inner axis");

            ximc.control_settings_t outerAxisContrSettings = new ximc.control_settings_t();
            res = ximc.API.get_control_settings(Definitions.elevation_device_id, ref outerAxisContrSettings);
            if (res != ximc.Result.Ok)
                throw new Exception("Could not get ctrl settings for outer axis");

            // disable joystick
            outerAxisContrSettings.Flags = 2u;
            innerAxisContrSettings.Flags = 2u;

            // new speed settings
            outerAxisContrSettings.MaxSpeed[1] = outerAxisContrSettings.MaxSpeed[2] / 10;
            outerAxisContrSettings.MaxSpeed[0] = outerAxisContrSettings.MaxSpeed[2] / 100;
            innerAxisContrSettings.MaxSpeed[1] = outerAxisContrSettings.MaxSpeed[2] / 10;
            innerAxisContrSettings.MaxSpeed[0] = outerAxisContrSettings.MaxSpeed[2] / 100;

            // write control settings for inner axis into device
            res = ximc.API.set_control_settings(Definitions.azimuth_device_id, ref innerAxisContrSettings);
            if (res != ximc.Result.Ok)
                throw new Exception("Could not set ctrl settings for inner axis");

            // repeat for outer axis
            res = ximc.API.set_control_settings(Definitions.elevation_device_id, ref outerAxisContrSettings);
            if (res != ximc.Result.Ok)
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
                    ximc.joystick_settings_t joySettingsRstlt = new ximc.joystick_settings_t();
                    joySettingsRstlt.JoyLowEnd = Convert.ToUInt32(tbJoyEleLowEnd.Text, Invariant);
                    joySettingsRstlt.JoyCenter = Convert.ToUInt32(tbJoyEleCenter.Text, Invariant);
                    joySettingsRstlt.JoyHighEnd = Convert.ToUInt32(tbJoyEleHighEnd.Text, Invariant);
                    joySettingsRstlt.DeadZone = Convert.ToUInt32(tbJoyEleDeadZone.Text, Invariant);
                    joySettingsRstlt.ExpFactor = Convert.ToUInt32(tbJoyEleExpFac.Text, Invariant);
                    joySettingsRstlt.JoyFlags = cbJoyEleReversedDir.Checked ? joySettingsRstlt.JoyFlags |= 1 : joySettingsRstlt.JoyFlags &= 0xFFFFFFFE;

                    res = ximc.API.set_joystick_settings(Definitions.elevation_device_id, ref joySettingsRstlt);
                    if (res != ximc.Result.Ok)
                        throw new Exception("Could not set joystick settings for outer axis");

                }
                catch (Exception c)
                {
                    Console.WriteLine(c);
                    throw;
                }
            }
            else
            {
                ximc.joystick_settings_t joySettingsRstlt;
                if (ExtractJoystickSettingsFromConfigFile(tbJoyEleFilePath.Text, out joySettingsRstlt))
                {
                    res = ximc.API.set_joystick_settings(Definitions.elevation_device_id, ref joySettingsRstlt);
                    if (res != ximc.Result.Ok)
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
                    ximc.joystick_settings_t joySettingsRstlt = new ximc.joystick_settings_t();
                    joySettingsRstlt.JoyLowEnd = Convert.ToUInt32(tbJoyAziLowEnd.Text, Invariant);
                    joySettingsRstlt.JoyCenter = Convert.ToUInt32(tbJoyAziCenter.Text, Invariant);
                    joySettingsRstlt.JoyHighEnd = Convert.ToUInt32(tbJoyAziHighEnd.Text, Invariant);
                    joySettingsRstlt.DeadZone = Convert.ToUInt32(tbJoyAziDeadZone.Text, Invariant);
                    joySettingsRstlt.ExpFactor = Convert.ToUInt32(tbJoyAziExpFac.Text, Invariant);
                    joySettingsRstlt.JoyFlags = cbJoyAziReversedDir.Checked ? joySettingsRstlt.JoyFlags |= 1 : joySettingsRstlt.JoyFlags &= 0xFFFFFFFE;

                    res = ximc.API.set_joystick_settings(Definitions.azimuth_device_id, ref joySettingsRstlt);
                    if (res != ximc.Result.Ok)
                        throw new Exception("Could not set joystick settings for inner axis");

                }
                catch (Exception c)
                {
                    Console.WriteLine(c);
                    throw;
                }
            }
            else
            {
                ximc.joystick_settings_t joySettingsRstlt;
                if (ExtractJoystickSettingsFromConfigFile(tbJoyAziFilePath.Text, out joySettingsRstlt))
                {
                    res = ximc.API.set_joystick_settings(Definitions.azimuth_device_id, ref joySettingsRstlt);
                    if (res != ximc.Result.Ok)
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
            
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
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

                        joystickSettings.JoyFlags = value.ToLower().Contains("false") ? joystickSettings.JoyFlags &= 0xFFFFFFFE : joystickSettings.JoyFlags |= 1;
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
            
            if (res != ximc.Result.Ok)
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
            if (res != ximc.Result.Ok)
                throw new Exception("Unable to set border parameters for inner axis");
            res = ximc.API.set_edges_settings(Definitions.elevation_device_id, ref myEdges);
            if (res != ximc.Result.Ok)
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

            var aziGroupBoxText = Definitions.Positioner.Equals(Definitions.PositionerType.P3DR) ? "Elevation" : "Outer Axis";
            var elePosGroupBoxText = Definitions.Positioner.Equals(Definitions.PositionerType.P3DR) ? "Azimuth" : "Inner Axis";

            gbControlAzimuth.Text = elePosGroupBoxText;
            gbControlElevation.Text = aziGroupBoxText;

            gbHomeAzimuth.Text = elePosGroupBoxText;
            gbHomeElevation.Text = aziGroupBoxText;

            gbSettingAzimuth.Text = elePosGroupBoxText;
            gbSettingElevation.Text = aziGroupBoxText;

            gbJoystickAzimuth.Text = elePosGroupBoxText;
            gbJoystickElevation.Text = aziGroupBoxText;

            lbAbsAzimuth.Text = elePosGroupBoxText;
            lbAbsElevation.Text = aziGroupBoxText;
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
    }
}
