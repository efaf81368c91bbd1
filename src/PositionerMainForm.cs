/*
 * Main window of a two-axis positioner that drives an azimuth (inner) axis and an outer elevation
 * axis through the ximc API. The constructor builds the controls. Controller then shows a
 * connecting dialog, starts the TCP/IP server and repeats Connect.Establish until both motors are
 * found or the user cancels. After that it reads both axes' border settings to derive offsets and
 * mirrors the joystick mode the controllers report. A 180 ms Windows Forms timer then polls each
 * axis into the shared status field and updates the labels, and CyclicUpdate parses those labels
 * back to colour the move buttons at the limits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ximc;
using System.IO;
using _800RnB_Application._800RnB;
using System.Text.RegularExpressions;
using System.Threading;
using _800RnB_Application.TCP_IP;

namespace _800RnB_Application
{
    // Positioner program Main form
    public partial class PositionerMainForm : Form
    {
        /// <summary>
        /// Login roles; the form starts in Normal (see User).
        /// </summary>
        private enum UserRoles
        {
            Init,
            Service,
            Admin,
            Normal
        }

        /// <summary>
        /// The explicit values 1 and 2 fix each member's integer value whatever order the members
        /// are listed in.
        /// </summary>
        private enum Axis
        {
            Azimuth = 1,
            Elevation = 2
        }

        /// <summary>
        /// Result of the most recent ximc API call, shared by Controller and timer1_Tick, so it is
        /// only meaningful right after the call that set it.
        /// </summary>
        private Result res;                                     //Declaration object for Result structure
        public static int Position;                             //Declaration varible for position
        /// <summary>
        /// One status buffer filled by get_status for both axes in turn; each read overwrites what
        /// the previous axis left, so its values must be used before the next call.
        /// </summary>
        private status_t status;                                //Declaration object for status_t structure
        private const int xPosPanels = 3;                       //X position of the control panels. Has to be same for all and same as in Designer
        private const int yPosPanels = 140;                     //Y position of the control panels. Has to be same for all and same as in Designer
        /// <summary>
        /// This is true only while Controller applies the joystick mode found at power-up.
        /// While true, the joystick checkbox handler returns at once, so setting the checkbox from
        /// code does not write control settings to the devices.
        /// </summary>
        private bool initialJoystickCheck;                      //indicates that the contoller was intially powered up in JoystickMode. Used to properly setup the UI. 
        /// <summary>
        /// Set to panelControlPanel in the constructor; it must be non-null before
        /// LowerBoundaryOfActivePanel is read.
        /// </summary>
        private Panel activePanel;                              //Panel that is made visible
        private System.ComponentModel.IContainer components;
        private Button btnMoveTo;
        private TextBox tbAzimuthPosition;
        private GroupBox gbControlAzimuth;
        private Button btnStop;
        private Button btnResetAziEle;
        private Label lbAzimuthRealPosition;
        private Label label2;
        private GroupBox gbControlElevation;
        private Label label3;
        private Label lbElevationRealPosition;
        private TextBox tbElevationPosition;
        private Label label7;
        private Label label4;
        private Label label5;
        private Label lbMovingAzi;
        private Label lbMovingEle;
        private Label lbAbsAzimuth;
        private Label lbAbsElevation;
        private Button btnLogin;
        private Label label10;
        private Label label11;
        private TextBox tbUsername;
        private TextBox tbPassword;
        private Panel panelControlPanel;
        private GroupBox gbLogin;
        private PictureBox pictureBoxRuS;
        private Button btCtrlEleStepDown;
        private Button btCtrlEleStepUp;
        private TextBox tbAzimuthStepSize;
        private Button btCtrlAzimStepUp;
        private Button btCtrlAzimStepDown;
        private TextBox tbElevationStepSize;
        private Button btGotoControl;
        private Panel panelSettingPanel;
        private GroupBox gbSettingElevation;
        private Button btnEleSave;
        private Label lbEleLimitStep;
        private TextBox tbEleDelta;
        private Label lbEleLimitDece;
        private Button btnEleHome;
        private Label lbEleLimitAcce;
        private Label label21;
        private Label lbEleLimitVelo;
        private Label label13;
        private TextBox tbDefaultEleStep;
        private Label label12;
        private Label label18;
        private TextBox tbEleDece;
        private Label label19;
        private Label label16;
        private TextBox tbEleAcce;
        private Label label17;
        private Label label14;
        private TextBox tbEleVelocity;
        private Label label15;
        private GroupBox gbSettingAzimuth;
        private Label lbStandoff2;
        private Button btnAziSave;
        private Label lbAziLimitStep;
        private TextBox tbAziDelta;
        private Button btnAziHome;
        private Label lbAziLimitDece;
        private Label lbAziLimitAcce;
        private Label label28;
        private Label lbAziLimitVelo;
        private Label label30;
        private TextBox tbDefaultAziStepSize;
        private Label label31;
        private Label label32;
        private TextBox tbAziDece;
        private Label label33;
        private Label label34;
        private TextBox tbAziAcce;
        private Label label35;
        private Label label36;
        private TextBox tbAziVelo;
        private Label label37;
        private Button btGotoSetting;
        private Button btnLogout;
        private Panel panel_HomePanel;
        private GroupBox gbHomeElevation;
        private Button btnInitEleStartMoveAbs;
        private Label label38;
        private Button btnInitEleSetCurrentPosToZero;
        private GroupBox gbHomeAzimuth;
        private Label lbEleDegree;
        private Label lbStandoff;
        private Label lbAziDegree;
        private Button btInitEleStepDown;
        private Button btnInitEleStepUp;
        private Label label40;
        private PictureBox pbErrorImage;
        private Label lbErrorIdenticator;
        private Label label1;
        private Label label6;
        private Label label50;
        private Label label51;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label lbServerTxt;
        private PictureBox pbRedserver;
        private PictureBox pbGreenserver;
        private Label lbSoftwareVersion1;
        private Label lbSoftwareVersion2;
        private Button btPreset;
        private Button btSerializePositioner;
        private TextBox tbPositionerSerial;
        private Button btnSummary;
        private Label lbSerialnumber;
        private Label lbAxisSerialnumber;
        private Label label24;
        private Label label20;
        private Label lbElevationOffset;
        private Label label22;
        private Label label62;
        private Label label63;
        private TextBox tbTxtElevationOffset;
        private TextBox tbTxtAzimuthOffset;
        private Label lbEleOffset;
        private Label lbAziOffset;
        private Button btAzimuthMoveDown;
        private Button btAzimuthMoveUp;
        private Button btElevMoveDown;
        private Button btElevMoveUp;
        private CheckBox cbActivateJoystick;
        private Panel panelJoystickSettings;
        private GroupBox gbJoystickAzimuth;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label61;
        private Button btJoyAziSelectFile;
        private Button btJoystickAziRestoreDefaults;
        private RadioButton rbJoyAziUserDefined;
        private RadioButton rbJoyAziSettingsFile;
        private TextBox tbJoyAziHighEnd;
        private TextBox tbJoyAziExpFac;
        private Button btJoystickAziStoreData;
        private TextBox tbJoyAziDeadZone;
        private TextBox tbJoyAziFilePath;
        private TextBox tbJoyAziLowEnd;
        private TextBox tbJoyAziCenter;
        private GroupBox gbJoystickElevation;
        private Label label29;
        private Label label27;
        private Label label26;
        private Label label25;
        private Button btJoyEleSelectFile;
        private Button btJoyEleRestoreDefaults;
        private RadioButton rbJoyEleUserDefined;
        private RadioButton rbJoyEleSettingsFile;
        private TextBox tbJoyEleHighEnd;
        private TextBox tbJoyEleExpFac;
        private Button btJoystickEleStoreData;
        private TextBox tbJoyEleDeadZone;
        private TextBox tbJoyEleFilePath;
        private TextBox tbJoyEleLowEnd;
        private TextBox tbJoyEleCenter;
        private Label label23;
        private Button btGotoJoystick;
        private Label lbJoystickNotDetected;
        private Label label64;
        private Label label65;
        private ListBox listboxErrorMsg;
        private GroupBox gbInitNaming;
        private GroupBox gbInitPosType;
        private RadioButton rbPosTypePttr;
        private RadioButton rbPosTypeP3dr;
        private Label label66;
        private Label lbInitEleMoving;
        private Label label42;
        private Label lbInitElePosition;
        private Label label39;
        private TextBox tbInitEleAbs;
        private Label label69;
        private Label label67;
        private TextBox tbInitEleStepSize;
        private Label lbInitAziMoving;
        private Label label43;
        private Label lbInitAziPosition;
        private Label label45;
        private TextBox tbInitAziAbs;
        private Label label46;
        private Label label47;
        private TextBox tbInitAziStepSize;
        private Label label48;
        private Button btInitAziStepUp;
        private Button btInitAziStepDown;
        private Button btnInitAziSetCurrentPosToZero;
        private Label label49;
        private Button btnInitAziStartMoveAbs;
        private Button btEnhanceBorders;
        private Button btResetBoundariesToOrigin;
        private Label label41;
        private Label label44;
        private CheckBox cbJoyAziReversedDir;
        private Label label53;
        private CheckBox cbJoyEleReversedDir;
        private Label label52;
        private Label label68;
        private Label label70;
        /// <summary>
        /// When true, the next azimuth status-read failure is shown and written to the error
        /// file. It is cleared after one write and set again after a successful azimuth read;
        /// logElevationStatusError does the same for the outer axis.
        /// </summary>
        public bool logAzimuthStatusError = true;               //For logging a status read failure from timer1_Tick (every 180 milli seconds)
        public bool logElevationStatusError = true;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may touch controls directly; it
        /// is configured and started in the constructor after Controller returns.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();       //Declaraion Timer variable
        /// <summary>
        /// The "Connecting" dialog shown while the device search runs. It is shown in
        /// Controller and closed once Controller finishes.
        /// </summary>
        private Connecting connecting = new Connecting();       //Declaraion Connecting dialog
        private readonly string loginNameService = "Service";   // Usernames for different login accounts
        private readonly string loginNameAdmin = "Admin";
        private readonly string loginNameInit = "Init";
        /// <summary>
        /// ConfigurationManager.AppSettings returns null for a key that App.config lacks, so a
        /// missing entry leaves the matching password field null.
        /// </summary>
        private readonly string pwService = System.Configuration.ConfigurationManager.AppSettings["pwService"];   // Passwords for different login accounts, from App.config
        private readonly string pwAdmin = System.Configuration.ConfigurationManager.AppSettings["pwAdmin"];
        private readonly string pwInit = System.Configuration.ConfigurationManager.AppSettings["pwInit"];
        private UserRoles User = UserRoles.Normal;                  //Declaration variable for UserRoles
        /// <summary>
        /// Applied to the UI thread in the constructor so positions are formatted and parsed with a
        /// dot as the decimal separator, matching the dot in the regexes below.
        /// </summary>
        private static readonly System.Globalization.CultureInfo Invariant = System.Globalization.CultureInfo.InvariantCulture;
        // REGEX for input checking in TEXTBOX OBJECTS of measurement
        private static readonly Regex DecimalNumber = new Regex(@"^-?(?:\d+)?(?:\.\d*)?$");
        /// <summary>
        /// Same pattern as DecimalNumber without the minus sign, so "-1" fails and "0.5" passes.
        /// </summary>
        private static readonly Regex PositiveDecimalNumber = new Regex(@"^(?:\d+)?(?:\.\d*)?$");
        /// <summary>
        /// Control.Bottom is Top plus Height in the parent's client coordinates; reading it while
        /// activePanel is null throws a NullReferenceException.
        /// </summary>
        private int LowerBoundaryOfActivePanel
        {
            get
            {
                return activePanel.Bottom;
            }
        }
        /// <summary>
        /// PositionerMainForm
        /// </summary>
        public PositionerMainForm()
        {
            // Order matters: the controls exist before Controller reads and sets them, and the
            // timer starts only after Controller returns, so polling begins once the device search
            // has ended.
            try
            {
                InitializeComponent();       //Comnponents initializer
                // activePanel is assigned before Controller runs, so an error shown during startup
                // can read LowerBoundaryOfActivePanel.
                activePanel = panelControlPanel;
                Controller();                //Call for Controller method
                // 180 ms between polls; each tick makes two get_status calls, one per axis.
                timer.Interval = 180;        //180 milli seconds time interval for timer
                timer.Tick += new EventHandler(timer1_Tick);
                timer.Start();               //Timer start
                // Tick messages are only dispatched once the message loop runs after the
                // constructor returns, so every tick already formats with the invariant culture.
                Thread.CurrentThread.CurrentCulture = PositionerMainForm.Invariant;
            }
            catch (Exception ex)
            {
                // Catches failures outside Controller, which handles its own; construction then
                // ends normally.
                HandleError(ex);             //Handling the exception
            }
        }
        /// <summary>
        /// Connects to the hardware and reads its starting state. It returns normally except on a
        /// "No device found" failure, which is logged and ends the process; other failures go to
        /// HandleError. The connecting dialog is closed after the try/catch, so it closes on both
        /// paths that return.
        /// </summary>
        public void Controller()            //Method for Controlling the Positioner 
        {
			ximc.edges_settings_t azimuthBoundaries = new edges_settings_t();    //Declaring the reference object for AZimuth and Elevation Borders 
                ximc.edges_settings_t elevationBoundaries = new edges_settings_t();

            try
            {
                
                ximc.control_settings_t azimuth_ctrl_settings = new control_settings_t();     //Declaring the reference object for azimuth_control_settings and 
                ximc.control_settings_t elevation_ctrl_settings = new control_settings_t();    //elevation_control_settings
                //Warning Text
                connecting.Show();
                // Pumps pending messages so the Connecting dialog paints before the blocking
                // device search below.
                Application.DoEvents();
                DialogResult result;
                MessageBoxButtons buttons = MessageBoxButtons.RetryCancel;
                // StartServer reports by string; a result containing "Change port" only shows a
                // notice, and startup goes on.
                if (TcpipListener.StartServer(Definitions.port_number).Contains("Change port"))      //Starting the TCP/IP server
                {
                    MessageBox.Show("Port number : 200 is already being used.");
                }
                string deviceStatus;
                // Repeats the device search until it succeeds or the user cancels. The status
                // string is checked by substring in a fixed order: "Invalid", then "Controller",
                // then "motor". Retry runs Connect.Establish again; Cancel throws an exception
                // whose message starts with "No device found", which the catch turns into a logged
                // exit. A string containing none of the three leaves the loop.
                while (true)
                {
                    deviceStatus = Connect.Establish();             //Call for Connect class
                    if (deviceStatus.Contains("Invalid"))
                    {
                        result = MessageBox.Show("The axis names is not valid. It is recommended to use default Axis name/Serial No. \n" + deviceStatus, "Warning", buttons);
                        if (result == DialogResult.Retry)           //Result Variable for Message Box
                        {
                            continue;
                        }
                        if (result == DialogResult.Cancel)
                        {
                            throw new Exception("No device found : " + deviceStatus);
                        }
                    }

                    if (deviceStatus.Contains("Controller"))        //Checking whether the positioner is connected
                    {
                        result = MessageBox.Show("Please connect the Controller", "Warning", buttons);
                        if (result == DialogResult.Retry)
                        {
                            continue;
                        }
                        if (result == DialogResult.Cancel)
                        {
                            throw new Exception("No device found ");
                        }
                    }
                    // For a single detected motor, Retry falls through to the end of the loop body
                    // and searches again; the break is reached only for a result other than Retry
                    // or Cancel.
                    if (deviceStatus.Contains("motor"))             //Checking whether the AZ and EL are connected
                    {
                        result = MessageBox.Show("Only one motor is detected. Please connect both the motors to the Controller", "Warning", buttons);
                        if (result == DialogResult.Cancel)
                        {
                            throw new Exception("No device found : Only one motor is detected\n" + deviceStatus);
                        }
                        if (result != DialogResult.Retry)
                        {
                            break;
                        }
                    }
                    else
                        break;
                }
                
                // Reached only when the loop exits without an exception.
                InitControls();                             //Call for InitControls
                // Both border settings are read before any offset is derived; a failed read throws
                // into the generic catch, which reports through HandleError and leaves both
                // offsets as they were.
                res = API.get_edges_settings(Definitions.elevation_device_id, ref elevationBoundaries);     //Getting the current settings of the Elevation 
                if (res != Result.ok)									                                 // edge positions
                {
                    throw new Exception("Unable to set border parameters for outer axis");
                }
                res = API.get_edges_settings(Definitions.azimuth_device_id, ref azimuthBoundaries);     //Getting the current settings of the Azimuth 
                if (res != Result.ok)                                                             // edge positions
                {
                    throw new Exception("Unable to set border parameters for outer axis");
                }

                // An offset is derived only when a border flag is set and the stored right border
                // differs from the default positive limit. It is the stored right border in
                // degrees minus that limit; if the limit were 90 and the stored border 95 degrees,
                // the offset is 5, which CyclicUpdate adds to both limits. Otherwise the offset
                // keeps its previous value.
                if ((elevationBoundaries.BorderFlags != 0) && !elevationBoundaries.RightBorder.Equals(Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.elePosBorder)))
                {
                    Definitions.elevation_last_offset = Conversions.ConvertPositionerLengthToDeg(elevationBoundaries.RightBorder) - Definitions.PositionerLimits.elePosBorder;
                }
                if ((azimuthBoundaries.BorderFlags != 0) && !azimuthBoundaries.RightBorder.Equals(Conversions.ConvertLengthDegToPositioner(Definitions.PositionerLimits.aziPosBorder)))
                {
                    Definitions.azimuth_last_offset = Conversions.ConvertPositionerLengthToDeg(azimuthBoundaries.RightBorder) - Definitions.PositionerLimits.aziPosBorder;
                }
                
                // Control settings are read so the joystick state at power-up can be mirrored in
                // the UI; a failure throws to HandleError and the joystick setup below is skipped.
                res = API.get_control_settings(Definitions.azimuth_device_id, ref azimuth_ctrl_settings);   //Getting the current settings of the ctrl settings for Azimuth
                if (res != Result.ok)
                {
                    throw new Exception("Could not get ctrl settings for inner axis");
                }

                res = API.get_control_settings(Definitions.elevation_device_id, ref elevation_ctrl_settings); //Getting the current settings of the ctrl settings for Elevation
                if (res != Result.ok)
                {
                    throw new Exception("Could not get ctrl settings for outer axis");
                }

                // Bit 0x01 of Flags is treated as joystick mode. Both axes set: the checkbox and
                // manual buttons switch to joystick mode. Only one set: DisableJoystick is called.
                // Neither set: the UI keeps its designer state.
                if (((elevation_ctrl_settings.Flags & 0x01) != 0) && ((azimuth_ctrl_settings.Flags & 0x01) != 0))
                {
                    initialJoystickCheck = true;
                    SetControlsToJoystickMode(true);
                    // Cleared right after the call, so later changes of the checkbox by the user
                    // are handled normally again.
                    initialJoystickCheck = false;

                }
                else if ((elevation_ctrl_settings.Flags & 0x01) != (azimuth_ctrl_settings.Flags & 0x01))
                {
                    this.DisableJoystick();
                }
            }
            #region Catch Block
            catch (Exception ex)
            {
                // The three cancel paths of the search loop throw with this prefix. The error is
                // appended to the log with timestamp and stack trace, and Environment.Exit ends
                // the process with exit code 1 without returning.
                if (ex.Message.Contains("No device found"))             
                {
                    using (StreamWriter write = new StreamWriter(Definitions.file_path, true))
                    {
                        write.WriteLine("DATE AND TIME\t\t: " + DateTime.Now + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace + "\n______________");
                    }
                    Application.Exit();
                    Environment.Exit(1);
                }
                HandleError(ex);
            }
            #endregion
            // Runs after both the success path and HandleError, so the dialog is closed on both
            // paths that return.
            connecting.Close();
        }
        /// <summary>
        /// Mirrors the joystick state in the UI: it sets the checkbox and its caption, and enables
        /// the manual move, step, go-to, stop, reset and preset buttons only when joystickMode is
        /// false. It changes no device setting itself; setting Checked to a new value raises the
        /// checkbox's change event, which is why Controller wraps the call in initialJoystickCheck.
        /// </summary>
        private void SetControlsToJoystickMode(bool joystickMode)
        {
            if (joystickMode)
            {
                cbActivateJoystick.Checked = true;
                cbActivateJoystick.Text = "Joystick activated";
            }
            else
            {
                cbActivateJoystick.Checked = false;
                cbActivateJoystick.Text = "Activate Joystick";
            }
            btElevMoveDown.Enabled = !joystickMode;
            btElevMoveUp.Enabled = !joystickMode;
            btAzimuthMoveDown.Enabled = !joystickMode;
            btAzimuthMoveUp.Enabled = !joystickMode;
            btCtrlEleStepDown.Enabled = !joystickMode;
            btCtrlEleStepUp.Enabled = !joystickMode;
            btCtrlAzimStepDown.Enabled = !joystickMode;
            btCtrlAzimStepUp.Enabled = !joystickMode;
            btnMoveTo.Enabled = !joystickMode;
            btnStop.Enabled = !joystickMode;
            btnResetAziEle.Enabled = !joystickMode;
            btPreset.Enabled = !joystickMode;
        }
        /// <summary>
        /// Polls both axes on each tick. Each axis has its own try/catch, so a failing azimuth read
        /// does not stop the outer axis update, and CyclicUpdate runs even when both reads fail. On
        /// failure the labels keep their last good text.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            
            #region azimuth status update
            try
            {
                res = ximc.API.get_status(Definitions.azimuth_device_id, ref status);       //Getting the current status of the Azimuth , thru the reference object created in 
                if (res != ximc.Result.ok)                                                  //status_t (API)
                {
                    throw new Exception("Unable to update azimuth Status");
                }
                // CurPosition is converted to degrees and shown with two decimals, so a value of
                // 12.3456 degrees shows as "12.35". Both the control panel and home panel labels
                // get the same text, so either panel is current when shown. CyclicUpdate parses
                // this text back, so its limit check uses the rounded value.
                lbAzimuthRealPosition.Text = string.Format("{0:0.00}", Conversions.ConvertPositionerLengthToDeg(status.CurPosition));                //Displaying the Current position                                                    
                lbInitAziPosition.Text = string.Format("{0:0.00}", Conversions.ConvertPositionerLengthToDeg(status.CurPosition));                    //of the Positioner in Label Textb
                // The labels switch to "moving" only when the moving bit is set together with one
                // of the running, error, early-stop or unknown bits. With the moving bit alone
                // neither branch applies and the labels keep their previous state; a clear moving
                // bit shows "idle".
                if ((status.MvCmdSts & (UInt32)PositionerState.MVCMD_MOVING) != 0)                                                                    //Checking whether the positioner is moving
                {
                    if ((status.MvCmdSts & (UInt32)PositionerState.MVCMD_RUNNING) != 0
                        || (status.MvCmdSts & (UInt32)PositionerState.MVCMD_ERROR) != 0
                        || (status.MvCmdSts & (UInt32)PositionerState.MVCMD_EARLY_STOP) != 0
                        || (status.MvCmdSts & (UInt32)PositionerState.MVCMD_UKNWN_STATE) != 0)
                    {
                        lbMovingAzi.BackColor = System.Drawing.Color.Lime;
                        lbInitAziMoving.BackColor = System.Drawing.Color.Lime;
                        lbMovingAzi.Text = "moving";
                        lbInitAziMoving.Text = "moving";
                    }
                }
                else
                {
                    lbMovingAzi.BackColor = System.Drawing.Color.Transparent;
                    lbInitAziMoving.BackColor = System.Drawing.Color.Transparent;
                    lbMovingAzi.Text = "idle";
                    lbInitAziMoving.Text = "idle";
                }
                // A successful read re-arms logging. Together with the check in the catch block, a
                // lasting failure is shown and logged once per outage rather than every 180 ms.
                logAzimuthStatusError = true;
            }
            #region Catch Block
            catch (Exception ex)                //Catch Block
            {
                //Error log update (error description through StreamWriter)
                if (logAzimuthStatusError)
                {
                    // Reports through HandleAzimuthCtrlError, then appends an entry to
                    // Definitions.file_path in the same layout as Controller: timestamp, message,
                    // stack trace and a separator line.
                    HandleAzimuthCtrlError(ex);
                    using (StreamWriter write = new StreamWriter(Definitions.file_path, true))
                    {
                        write.WriteLine("DATE AND TIME\t\t: " + DateTime.Now + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace + "\n______________");
                    }
                    // Cleared so the following ticks of the same outage stay silent.
                    logAzimuthStatusError = false;
                }
            }
            #endregion
            #endregion

            #region outer axis status update
            try
            {
                // Same sequence as the azimuth block, reusing the shared status buffer, now for
                // the outer axis.
                res = ximc.API.get_status(Definitions.elevation_device_id, ref status);
                if (res != ximc.Result.ok)
                {
                    throw new Exception("Unable to update outer axis status");
                }
                lbElevationRealPosition.Text = string.Format("{0:0.00}", Conversions.ConvertPositionerLengthToDeg(status.CurPosition));
                lbInitElePosition.Text = string.Format("{0:0.00}", Conversions.ConvertPositionerLengthToDeg(status.CurPosition));
                if ((status.MvCmdSts & (UInt32)PositionerState.MVCMD_MOVING) != 0)
                {
                    if ((status.MvCmdSts & (UInt32)PositionerState.MVCMD_RUNNING) != 0
                        || (status.MvCmdSts & (UInt32)PositionerState.MVCMD_ERROR) != 0
                        || (status.MvCmdSts & (UInt32)PositionerState.MVCMD_EARLY_STOP) != 0
                        || (status.MvCmdSts & (UInt32)PositionerState.MVCMD_UKNWN_STATE) != 0)
                    {
                        lbMovingEle.BackColor = System.Drawing.Color.Lime;
                        lbInitEleMoving.BackColor = System.Drawing.Color.Lime;
                        lbMovingEle.Text = "moving";
                        lbInitEleMoving.Text = "moving";
                    }
                }
                else
                {
                    lbMovingEle.BackColor = System.Drawing.Color.Transparent;
                    lbInitEleMoving.BackColor = System.Drawing.Color.Transparent;
                    lbMovingEle.Text = "idle";
                    lbInitEleMoving.Text = "idle";
                }
                // Each axis re-arms only its own flag, so an axis that keeps failing is logged
                // once per outage whatever the other axis does.
                logElevationStatusError = true;
            }
            catch (Exception ex)
            {
                // Shown through HandleElevationCtrlError and logged once, then silent until the
                // next good read of this axis.
                if (logElevationStatusError)
                {
                    HandleElevationCtrlError(ex);
                    using (StreamWriter write = new StreamWriter(Definitions.file_path, true))
                    {
                        write.WriteLine("DATE AND TIME\t\t: " + DateTime.Now + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace + "\n______________");
                    }
                    logElevationStatusError = false;
                }
            }
            #endregion

            // Runs after both reads so it sees the labels updated in this tick.
            CyclicUpdate();

        }
        /// <summary>
        /// Refreshes the server indicator from TcpipListener.serverStatus and colours the move
        /// buttons red when the shown position lies beyond a limit shifted by the offset that
        /// Controller derived. Positions come from the label text, not the device, so after a
        /// failed read the last shown value is used.
        /// </summary>
        private void CyclicUpdate()
        {
            #region Local status check
            try
            {
                if (TcpipListener.serverStatus)
                {
                    pbGreenserver.Visible = true;
                    pbRedserver.Visible = false;
                    lbServerTxt.Text = "TCP/IP-Server running";
                }
                else
                {
                    pbRedserver.Visible = true;
                    pbGreenserver.Visible = false;
                    lbServerTxt.Text = "TCP/IP-Server offline. Please check Errorlog.txt";
                }

                // Example: if aziPosBorder were 180 and azimuth_last_offset 5, a reading of 185.01
                // turns the up button red, while 185.00 is still inside. Only the button on the
                // exceeded side is recoloured; both go back to ControlText once the value is
                // inside the range again.
                float azimuth = Conversions.ConvertStringToSingle(lbAzimuthRealPosition.Text);

                if (azimuth > Definitions.PositionerLimits.aziPosBorder + Definitions.azimuth_last_offset)
                {
                    btAzimuthMoveUp.ForeColor = System.Drawing.Color.Red;
                }
                else if (azimuth < Definitions.PositionerLimits.aziNegBorder + Definitions.azimuth_last_offset)
                {
                    btAzimuthMoveDown.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    btAzimuthMoveUp.ForeColor = System.Drawing.SystemColors.ControlText;
                    btAzimuthMoveDown.ForeColor = System.Drawing.SystemColors.ControlText;
                }


                // Same rule for the outer axis, using the elevation limits and
                // elevation_last_offset.
                float elevation = Conversions.ConvertStringToSingle(lbElevationRealPosition.Text);
                if (elevation > Definitions.PositionerLimits.elePosBorder + Definitions.elevation_last_offset)
                {
                    btElevMoveUp.ForeColor = System.Drawing.Color.Red;
                }
                else if (elevation < Definitions.PositionerLimits.eleNegBorder + Definitions.elevation_last_offset)
                {
                    btElevMoveDown.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    btElevMoveUp.ForeColor = System.Drawing.SystemColors.ControlText;
                    btElevMoveDown.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
            #region Catch block
            catch (Exception ex)
            {
                // Failures here go to HandleError on every tick in which they occur.
                HandleError(ex);
            }
            #endregion
            #endregion
        }
    }//end PositionerMainForm
}//end namespace
