using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace _800RnB_Application
{
    public partial class PositionerMainForm : Form
    {
        //ximc.Result
        private ximc.Result res;

        //ximc.status_t
        private ximc.status_t status;

        /// <summary>
        /// While true, the joystick checkbox handler returns at once, so setting the checkbox from
        /// code does not write control settings to the devices.
        /// </summary>
        private bool initialJoystickCheck;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbControlAzimuth;
        private System.Windows.Forms.GroupBox gbControlElevation;
        private System.Windows.Forms.Label lbAbsAzimuth;
        private System.Windows.Forms.Label lbAbsElevation;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Panel panelControlPanel;
        private System.Windows.Forms.Button btGotoControl;
        private Panel panelSettingPanel;

        private GroupBox gbSettingElevation;
        private GroupBox gbSettingAzimuth;
        private Button btGotoSetting;
        private Panel panel_HomePanel;
        private GroupBox gbHomeElevation;
        private GroupBox gbHomeAzimuth;
        private PictureBox pbErrorImage;
        private Label lbErrorIdenticator;
        private Label lbSoftwareVersion1;
        private Label lbSoftwareVersion2;
        private Button btSerializePositioner;

        private Label lbSerialnumber;
        private Label lbAxisSerialnumber;
        private CheckBox cbActivateJoystick;
        private Panel panelJoystickSettings;
        private GroupBox gbJoystickAzimuth;
        private Button btJoyAziSelectFile;
        private Button btJoystickAziRestoreDefaults;
        private RadioButton rbJoyAziUserDefined;
        private RadioButton rbJoyAziSettingsFile;
        private TextBox tbJoyAziHighEnd;
        private TextBox tbJoyAziExpFac;
        private TextBox tbJoyAziDeadZone;
        private TextBox tbJoyAziFilePath;
        private TextBox tbJoyAziLowEnd;
        private TextBox tbJoyAziCenter;
        private GroupBox gbJoystickElevation;
        private Button btJoyEleSelectFile;
        private Button btJoyEleRestoreDefaults;
        private RadioButton rbJoyEleUserDefined;
        private RadioButton rbJoyEleSettingsFile;
        private TextBox tbJoyEleHighEnd;
        private TextBox tbJoyEleExpFac;
        private TextBox tbJoyEleDeadZone;
        private TextBox tbJoyEleFilePath;
        private TextBox tbJoyEleLowEnd;
        private TextBox tbJoyEleCenter;
        private Button btGotoJoystick;
        private ListBox listboxErrorMsg;
        private CheckBox cbJoyAziReversedDir;
        private CheckBox cbJoyEleReversedDir;

        /// <summary>
        /// Only the Service and Admin roles make the joystick store buttons save settings to the
        /// device.
        /// </summary>
        private UserRoles User;


        /// <summary>
        /// Error list box, serial number and version labels are stacked below this value, so it
        /// must be re-read whenever a panel is shown or hidden.
        /// </summary>
        int LowerBoundaryOfActivePanel
        {
            get
            {
                // Only one panel is meant to be visible at a time; the first visible one in this
                // order wins, and the home panel is the fallback when none of the other three is
                // shown.
                if (panelControlPanel.Visible) return panelControlPanel.Bottom;
                if (panelJoystickSettings.Visible) return panelJoystickSettings.Bottom;
                if (panelSettingPanel.Visible) return panelSettingPanel.Bottom;

                return panel_HomePanel.Bottom;
            }
        }

        /// <summary>
        /// Used when converting the joystick text boxes so parsing does not depend on the machine's
        /// regional number format.
        /// </summary>
        private static readonly System.Globalization.CultureInfo Invariant = System.Globalization.CultureInfo.InvariantCulture;
        // REGEX for input checking in TEXTBOX OBJECTS of measurement
        private static readonly Regex DecimalNumber = new Regex(@"^-?(?:\d+)?(?:\.\d*)?$");
        /// <summary>
        /// Accepts empty text, "." and "5." as matches, so an empty or partial entry still shows
        /// black; conversion can still fail later.
        /// </summary>
        private static readonly Regex PositiveDecimalNumber = new Regex(@"^(?:\d+)?(?:\.\d*)?$");
    }
}
