/*
 * Checks logging in by role, the settings and joystick panels, and the validation of their inputs
 * against the virtual controllers. Each fact names controls as strings, then compares the form's
 * texts, colours and messages with what ximc.API reports. The numbers follow the form's
 * conversions: 2000 steps to the degree for positions, borders and stand-offs. Speed is 30 units
 * per degree a second, and acceleration 100/3 units per degree a second squared.
 */
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class LoginAndSettingsTests
{
    [Fact]
    public void AdminLoginShowsTheServiceControlsAndLogoutHidesThem()
    {
        string names = Ui.Names("PTTR");
        using (Ui ui = new Ui(names))
        {
            ui.Login("Admin", "894129");
            Assert.True(ui.Get<Button>("btGotoSetting").Visible);
            // The serial label is expected to show the last six characters, and the speed limit
            // label 45, the velocity bound used when saving.
            Assert.Equal(names.Substring(names.Length - 6), ui.Text("lbAxisSerialnumber"));
            Assert.True(ui.Get<Label>("lbSoftwareVersion2").Visible);
            Assert.Equal("45", ui.Text("lbAziLimitVelo"));
            ui.Click("btGotoSetting");
            Assert.True(ui.Get<Button>("btnAziHome").Visible);
            // Admin sees the home controls, but the stand-off box stays locked; the Service login
            // below unlocks it.
            Assert.False(ui.Get<TextBox>("tbAziDelta").Enabled);

            // Logging out hides the service button, shows the control panel and puts Operator back
            // as the user name, with no message.
            ui.Click("btnLogout");
            Assert.False(ui.Get<Button>("btGotoSetting").Visible);
            Assert.True(ui.Get<Panel>("panelControlPanel").Visible);
            Assert.Equal("Operator", ui.Text("tbUsername"));
            Assert.Empty(ui.Messages);

            // A controller name shorter than six characters is shown whole.
            ximc.controller_name_t shortName = new ximc.controller_name_t { ControllerName = "EL" };
            ximc.API.set_controller_name(Ui.Outer, ref shortName);
            ui.Login("Admin", "894129");
            Assert.True(ui.Get<Button>("btGotoSetting").Visible);
            Assert.Equal("EL", ui.Text("lbAxisSerialnumber"));
        }
    }

    [Fact]
    public void ServiceMayEditTheStandOffsInitSeesTheInitPanelAloneAndAWrongPairWarns()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            ui.Login("Service", "992385");
            ui.Click("btGotoSetting");
            Assert.True(ui.Get<TextBox>("tbAziDelta").Enabled);
            Assert.True(ui.Get<Label>("lbStandoff").Visible);

            // A password one digit short brings a single warning and resets the user to Operator.
            ui.Login("Service", "99238");
            Assert.Equal("Please Enter Correct Username and Password", ui.Messages.Single());
            Assert.Equal("Operator", ui.Text("tbUsername"));

            // Return in the user box moves focus to the password box, and Return there logs in.
            // Init then sees only the home panel, with no way to the control panel and the login
            // button locked.
            ui.Type("tbUsername", "Init");
            ui.Raise("tbUsername", "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Same(ui.Get<TextBox>("tbPassword"), ui.Form.ActiveControl);
            ui.Type("tbPassword", "894130");
            ui.Raise("tbPassword", "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.True(ui.Get<Panel>("panel_HomePanel").Visible);
            Assert.False(ui.Get<Panel>("panelSettingPanel").Visible);
            Assert.False(ui.Get<Button>("btGotoControl").Visible);
            Assert.False(ui.Get<Button>("btnLogin").Enabled);
        }
    }

    [Fact]
    public void PanelsShowWhatTheControllersHold()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            // Speed 600 shows as 600 / 30 = 20.00°/s, Accel 1000 as 1000 × 3 / 100 = 30.00 and
            // Decel 2000 as 60.00. The outer speed of 900 that the stub starts with shows as
            // 30.00.
            ximc.move_settings_t move = new ximc.move_settings_t { Speed = 600, Accel = 1000, Decel = 2000 };
            ximc.API.set_move_settings(Ui.Inner, ref move);
            ximc.joystick_settings_t joystick = new ximc.joystick_settings_t { JoyLowEnd = 1200, JoyCenter = 4800, JoyHighEnd = 8800, DeadZone = 50, ExpFactor = 70, JoyFlags = 1 };
            ximc.API.set_joystick_settings(Ui.Outer, ref joystick);
            ui.Login("Admin", "894129");

            ui.Click("btGotoSetting");
            Assert.Equal(new[] { "20.00", "30.00", "60.00", "10.00", "0.00" },
                new[] { "tbAziVelo", "tbAziAcce", "tbAziDece", "tbDefaultAziStepSize", "tbTxtAzimuthOffset" }.Select(ui.Text));
            Assert.Equal("30.00", ui.Text("tbEleVelocity"));

            // The joystick panel shows the outer values stored above, and JoyFlags 1 ticks the
            // reversed box.
            ui.Click("btGotoJoystick");
            Assert.Equal(new[] { "1200", "4800", "8800", "50", "70" },
                new[] { "tbJoyEleLowEnd", "tbJoyEleCenter", "tbJoyEleHighEnd", "tbJoyEleDeadZone", "tbJoyEleExpFac" }.Select(ui.Text));
            Assert.True(ui.Get<CheckBox>("cbJoyEleReversedDir").Checked);
            Assert.False(ui.Get<Panel>("panelSettingPanel").Visible);

            ui.Click("btGotoControl");
            Assert.True(ui.Get<Panel>("panelControlPanel").Visible);
        }
    }

    [Fact]
    public void SaveAppliesSpeedsStepSizeAndOffset()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            ui.Login("Admin", "894129");
            ui.Click("btGotoSetting");
            // 20°/s saves as 20 × 30 = 600, while 100 and 200°/s² save as 3333 and 6667 by 100/3
            // with rounding. The 5° step reaches the control panel, and the 5° offset moves the
            // inner counter to 10000.
            ui.Type("tbAziVelo", "20");
            ui.Type("tbAziAcce", "100");
            ui.Type("tbAziDece", "200");
            ui.Type("tbDefaultAziStepSize", "5");
            ui.Type("tbTxtAzimuthOffset", "5");
            ui.Click("btnAziSave");
            ximc.move_settings_t move = new ximc.move_settings_t();
            ximc.API.get_move_settings(Ui.Inner, ref move);
            Assert.Equal(new uint[] { 600, 3333, 6667 }, new[] { move.Speed, move.Accel, move.Decel });
            Assert.Equal("5", ui.Text("tbAzimuthStepSize"));
            Assert.Equal(10000, Ui.Status(Ui.Inner).CurPosition);

            // A new 3° offset replaces the old one rather than adding to it. The counter reads
            // 6000, and the ±184000 borders shift by 6000 to -178000 and 190000.
            ui.Type("tbTxtAzimuthOffset", "3");
            ui.Click("btnAziSave");
            Assert.Equal(6000, Ui.Status(Ui.Inner).CurPosition);
            ximc.edges_settings_t edges = new ximc.edges_settings_t();
            ximc.API.get_edges_settings(Ui.Inner, ref edges);
            Assert.Equal(new[] { -178000, 190000 }, new[] { edges.LeftBorder, edges.RightBorder });
            Assert.Equal(3f, (float)Ui.Static("azimuth_last_offset"));
            Assert.Empty(ui.Messages);
        }
    }

    [Fact]
    public void SaveChecksEachValueInOrderAndKeepsTheBounds()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            ui.Login("Admin", "894129");
            ui.Click("btGotoSetting");
            string[] boxes = { "tbEleVelocity", "tbEleDece", "tbEleAcce", "tbDefaultEleStep", "tbTxtElevationOffset" };
            // Each wrong value sits just outside a bound and each right value on it. Velocity
            // refuses 0 but keeps 45, deceleration and acceleration run from 0.2 to 1900, the step
            // goes up to 180 and the offset runs from -90 to 90.
            string[] wrong = { "0", "0.1", "1901", "180.5", "-90.5" };
            string[] right = { "45", "0.2", "1900", "180", "-90" };
            string[] warnings =
            {
                "please enter velocity between 0 and 45",
                "please enter deceleration between 0.20 and 1900",
                "please enter acceleration between 0.20 and 1900",
                "please enter stepsize between 0 and 180.000",
                "please enter offset between -90.000 and 90.000"
            };
            // All five boxes start wrong, and each save names only the first wrong one in the
            // order velocity, deceleration, acceleration, step size, offset. Fixing one at a time
            // therefore gives one warning per click and none on the last.
            for (int i = 0; i < boxes.Length; i++)
                ui.Type(boxes[i], wrong[i]);
            for (int i = 0; i < boxes.Length; i++)
            {
                ui.Click("btnEleSave");
                Assert.Equal(warnings[i], ui.Messages.Last());
                ui.Type(boxes[i], right[i]);
            }
            ui.Click("btnEleSave");
            Assert.Equal(5, ui.Messages.Count);
            Assert.Equal(-90f, (float)Ui.Static("elevation_last_offset"));
        }
    }

    [Fact]
    public void HomeEndsAtTheSwitchPlusTheStandOffAndZeroesThere()
    {
        using (Ui ui = new Ui(Ui.Names("P3DR")))
        {
            Ui.Speed(Ui.Inner, 60000);
            Ui.Speed(Ui.Outer, 60000);
            ui.Login("Admin", "894129");
            ui.Click("btGotoSetting");
            // Homes after typing stand-offs of -2° and +3°. The inner axis is expected to read 0
            // where homing ends, and the P3DR outer borders are ±182° = ±364000 steps.
            ui.Type("tbAziDelta", "-2");
            ui.Click("btnAziHome");
            ui.Type("tbEleDelta", "3");
            ui.Click("btnEleHome");
            Assert.Equal(0, Ui.Status(Ui.Inner).CurPosition);
            ximc.edges_settings_t edges = new ximc.edges_settings_t();
            ximc.API.get_edges_settings(Ui.Outer, ref edges);
            Assert.Equal(new[] { -364000, 364000 }, new[] { edges.LeftBorder, edges.RightBorder });

            // The P3DR azimuth homes to its right switch first, the other axes to the left one.
            Assert.Equal(4000, HomeWithoutStandOff(Ui.Inner));
            // Homing zeroed each counter at the switch plus the stand-off, so each switch now
            // reads minus the stand-off. -2° = -4000 gives +4000 at the right switch, and +3° =
            // 6000 gives -6000 at the left one.
            Assert.Equal(-6000, HomeWithoutStandOff(Ui.Outer));
            Assert.Empty(ui.Messages);
        }
    }

    /// <summary>Homes the axis straight to its switch and answers where that reads.</summary>
    internal static int HomeWithoutStandOff(int device)
    {
        ximc.home_settings_t home = new ximc.home_settings_t();
        ximc.API.get_home_settings(device, ref home);
        // Only HomeDelta is cleared; the stored direction flags and uHomeDelta are kept, so the
        // axis goes to the same switch the stand-off was measured from.
        home.HomeDelta = 0;
        ximc.API.set_home_settings(device, ref home);
        ximc.API.command_home(device);
        return Ui.WaitIdle(device);
    }

    [Fact]
    public void InputBoxesTurnRedOnTextThatIsNoNumberOfTheirKind()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            // Signed boxes take -3, while positive-only boxes turn it red. Text such as 1x turns
            // every box red and 12.5 turns it black, all without a message.
            string[] decimals = { "tbAzimuthPosition", "tbTxtElevationOffset", "tbAziDelta" };
            string[] positives = { "tbAziVelo", "tbEleDece", "tbDefaultEleStep", "tbElevationStepSize" };
            foreach (string box in decimals.Concat(positives))
            {
                ui.Type(box, "1x");
                Assert.Equal(Color.Red, ui.Get<TextBox>(box).ForeColor);
                ui.Type(box, "12.5");
                Assert.Equal(Color.Black, ui.Get<TextBox>(box).ForeColor);
            }
            foreach (string box in decimals)
            {
                ui.Type(box, "-3");
                Assert.Equal(Color.Black, ui.Get<TextBox>(box).ForeColor);
            }
            foreach (string box in positives)
            {
                ui.Type(box, "-3");
                Assert.Equal(Color.Red, ui.Get<TextBox>(box).ForeColor);
            }
            Assert.Empty(ui.Messages);
            // A comma instead of a point is answered with a message.
            ui.Type("tbAzimuthStepSize", "1,5");
            Assert.Equal("Please Use '.' instead of ','", ui.Messages.Single());
        }
    }

    [Fact]
    public void JoystickPanelStoresUserValuesRestoresDefaultsAndReadsASettingsFile()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            ui.Login("Admin", "894129");
            ui.Click("btGotoJoystick");
            string[] boxes = { "tbJoyAziLowEnd", "tbJoyAziCenter", "tbJoyAziHighEnd", "tbJoyAziDeadZone", "tbJoyAziExpFac" };
            string[] values = { "1100", "5100", "9100", "110", "120" };
            for (int i = 0; i < boxes.Length; i++)
                ui.Type(boxes[i], values[i]);
            ui.Get<CheckBox>("cbJoyAziReversedDir").Checked = true;
            // Storing writes the five boxes, plus JoyFlags 1 from the reversed box. Restoring
            // defaults only refills the boxes with 1000/5000/9000/100/100 and clears the check, so
            // the stored values stay as they were.
            ui.Click("btJoystickAziStoreData");
            Assert.Equal(new uint[] { 1100, 5100, 9100, 110, 120, 1 }, Joystick(Ui.Inner));

            ui.Click("btJoystickAziRestoreDefaults");
            Assert.Equal(new[] { "1000", "5000", "9000", "100", "100" }, boxes.Select(ui.Text));
            Assert.False(ui.Get<CheckBox>("cbJoyAziReversedDir").Checked);

            ximc.joystick_settings_t other = new ximc.joystick_settings_t { JoyLowEnd = 1, JoyFlags = 1 };
            ximc.API.set_joystick_settings(Ui.Outer, ref other);
            // Choosing the settings file locks the manual boxes. Storing from Joystick.cfg
            // replaces the outer controller's earlier values, and its JoyFlags 1, with the
            // defaults and flags 0.
            ui.Get<RadioButton>("rbJoyEleSettingsFile").PerformClick();
            Assert.False(ui.Get<TextBox>("tbJoyEleLowEnd").Enabled);
            ui.Type("tbJoyEleFilePath", Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Joystick.cfg"));
            ui.Click("btJoystickEleStoreData");
            Assert.Equal(new uint[] { 1000, 5000, 9000, 100, 100, 0 }, Joystick(Ui.Outer));
            Assert.Empty(ui.Messages);

            // Text that is no whole number is reported, and nothing is stored.
            ui.Type("tbJoyAziLowEnd", "-1");
            ui.Click("btJoystickAziStoreData");
            Assert.True(ui.Get<ListBox>("listboxErrorMsg").Visible);
            Assert.Equal(new uint[] { 1100, 5100, 9100, 110, 120, 1 }, Joystick(Ui.Inner));
        }
    }

    /// <summary>
    /// Gives the six values in the order the assertions list them, JoyFlags last.
    /// </summary>
    private static uint[] Joystick(int device)
    {
        ximc.joystick_settings_t j = new ximc.joystick_settings_t();
        ximc.API.get_joystick_settings(device, ref j);
        return new[] { j.JoyLowEnd, j.JoyCenter, j.JoyHighEnd, j.DeadZone, j.ExpFactor, j.JoyFlags };
    }
}
