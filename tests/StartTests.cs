/*
 * Tests start-up of the main form and Connect.Establish with controller names set through
 * Ui.UseControllers. Covers the type and axis captions, and the retry prompts while controllers
 * are missing or misnamed. Also covers pairing EL and AZ names in either order into the outer and
 * inner axis, refusing mixed types or serials, taking over border offsets and joystick mode, and
 * the status labels. Several tests move axes with ximc.API calls and then pump the UI, so the
 * form's timer can refresh the labels before they are read.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using _800RnB_Application._800RnB;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsTheTypeTheAxisCaptionsAndBothPositions()
    {
        using (Ui ui = new Ui(Ui.Names("P3DR")))
        {
            Assert.Contains("CATR-P3DR", ui.Form.Text);
            Assert.Equal("Azimuth", ui.Text("gbControlAzimuth"));
            Assert.Equal("Elevation", ui.Text("gbControlElevation"));
            Assert.Equal("Azimuth", ui.Text("gbSettingAzimuth"));
            Assert.Equal("Elevation", ui.Text("lbAbsElevation"));

            // As the asserts show, 2000 steps on the inner axis read as 1.00 and -4000 steps on
            // the outer axis read as -2.00, which is 2000 steps per displayed unit.
            ximc.API.command_move(Ui.Inner, 2000, 0);
            ximc.API.command_move(Ui.Outer, -4000, 0);
            Ui.WaitIdle(Ui.Inner);
            Ui.WaitIdle(Ui.Outer);
            // Pumping lets the form refresh its position labels after both moves have ended.
            Ui.Pump(400);
            Assert.Equal("1.00", ui.Text("lbAzimuthRealPosition"));
            Assert.Equal("-2.00", ui.Text("lbElevationRealPosition"));
            Assert.Empty(ui.Messages);
        }
    }

    [Fact]
    public void StartAsksAgainUntilTwoFittingControllersAreThere()
    {
        // The first ";" gives the connect prompt. Each Retry answer then installs the next name
        // set: a single controller, then a PTTR pair with differing serials, then an Axis pair in
        // reverse order, which is accepted after three prompts.
        Queue<string> next = new Queue<string>(new[] { "Axis 1 only", "PTTR-EL-100001;PTTR-AZ-100002", "Axis 2 late;Axis 1 late" });
        using (Ui ui = new Ui(";", text => { Ui.UseControllers(next.Dequeue()); return "Retry"; }))
        {
            Assert.Equal(3, ui.Messages.Count);
            Assert.Equal("Please connect the Controller", ui.Messages[0]);
            Assert.StartsWith("Only one motor is detected.", ui.Messages[1]);
            Assert.StartsWith("The axis names is not valid.", ui.Messages[2]);
            Assert.Contains("CATR-PTTR", ui.Form.Text);
            Assert.Equal("Inner Axis", ui.Text("gbHomeAzimuth"));
            ximc.controller_name_t name;
            ximc.API.get_controller_name(Ui.Outer, out name);
            // The outer axis gets "Axis 1 late" even though it was listed second, so list order
            // does not decide which axis is which.
            Assert.Equal("Axis 1 late", name.ControllerName);
        }
    }

    [Theory]
    [InlineData("Axis 1 {0};Axis 2 {0}", "Undefined")]
    [InlineData("Axis 2 {0};Axis 1 {0}", "Undefined")]
    [InlineData("PTTR-EL-{0};PTTR-AZ-{0}", "PTTR")]
    [InlineData("PTTR-AZ-{0};PTTR-EL-{0}", "PTTR")]
    [InlineData("P3DR-EL-{0};P3DR-AZ-{0}", "P3DR")]
    [InlineData("P3DR-AZ-{0};P3DR-EL-{0}", "P3DR")]
    [InlineData("P3DB-EL-{0};P3DB-AZ-{0}", "P3DB")]
    [InlineData("P3DB-AZ-{0};P3DB-EL-{0}", "P3DB")]
    public void EstablishTakesBothAxesOfOneTypeInEitherOrder(string names, string type)
    {
        // Ui.Serial puts one serial into both names; the Axis 1 and Axis 2 names give the type
        // Undefined.
        Ui.UseControllers(string.Format(names, Ui.Serial()));
        Assert.Equal("done", Connect.Establish());
        Assert.Equal(type, Ui.Static("Positioner").ToString());
        ximc.controller_name_t outer, inner;
        ximc.API.get_controller_name(Ui.Outer, out outer);
        ximc.API.get_controller_name(Ui.Inner, out inner);
        // Whatever the listed order, the EL or Axis 1 controller becomes the outer axis and the AZ
        // or Axis 2 controller the inner one.
        Assert.Matches("EL|Axis 1", outer.ControllerName);
        Assert.Matches("AZ|Axis 2", inner.ControllerName);
    }

    [Theory]
    [InlineData("PTTR-EL-{0};PTTR-AZ-999999", "Invalid device Name/Serial No. found")]
    [InlineData("PTTR-EL-{0};P3DR-AZ-{0}", "Invalid device Name/Serial No. found")]
    [InlineData("PTTR-EL-{0}", "ErrorOnly one motor is detected")]
    [InlineData(";", "ErrorController not connected")]
    public void EstablishRefusesWhatDoesNotMakeOnePositioner(string names, string answer)
    {
        // Refused cases are differing serials, differing types, one controller and none; the last
        // two answers start with "Error" joined directly to the message.
        Ui.UseControllers(string.Format(names, Ui.Serial()));
        Assert.StartsWith(answer, Connect.Establish());
    }

    [Fact]
    public void StartTakesOverBorderOffsetsAndAJoystickModeLeftOnBoth()
    {
        string names = Ui.Names("PTTR");
        Ui.UseControllers(names);
        Connect.Establish();
        // Border flags and limits are written to the inner controller before the form opens; the
        // test expects the form to take them as an azimuth offset of 5 and to keep 0 for
        // elevation.
        ximc.edges_settings_t edges = new ximc.edges_settings_t { BorderFlags = 15, LeftBorder = -174000, RightBorder = 194000 };
        ximc.API.set_edges_settings(Ui.Inner, ref edges);
        // Flags 1 on both controllers is a joystick mode the form takes over, checking the
        // joystick box and disabling the move button.
        ximc.control_settings_t joystick = new ximc.control_settings_t { Flags = 1, MaxSpeed = new uint[10] };
        ximc.API.set_control_settings(Ui.Inner, ref joystick);
        ximc.API.set_control_settings(Ui.Outer, ref joystick);
        using (Ui ui = new Ui(names))
        {
            Assert.Equal(5f, (float)Ui.Static("azimuth_last_offset"));
            Assert.Equal(0f, (float)Ui.Static("elevation_last_offset"));
            Assert.True(ui.Get<CheckBox>("cbActivateJoystick").Checked);
            Assert.False(ui.Get<Button>("btnMoveTo").Enabled);

            // Left on one axis only, the joystick mode is switched off on both.
            joystick.Flags = 2;
            // With Flags 2 on the outer controller only, the next start unchecks the joystick box
            // and the inner controller then also reads Flags 2.
            ximc.API.set_control_settings(Ui.Outer, ref joystick);
        }
        using (Ui ui = new Ui(names))
        {
            Assert.False(ui.Get<CheckBox>("cbActivateJoystick").Checked);
            ximc.control_settings_t inner = new ximc.control_settings_t();
            ximc.API.get_control_settings(Ui.Inner, ref inner);
            Assert.Equal(2u, inner.Flags);
        }
    }

    [Fact]
    public void StatusShowsMovingIdleAndTheBorderPassedShiftedByTheOffset()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            // A move to 190000 steps reads as 95.00 at 2000 steps per unit; the status label is
            // checked once during the move and again after WaitIdle.
            Ui.Speed(Ui.Inner, 4500);
            ximc.API.command_move(Ui.Inner, 190000, 0);
            Ui.Pump(250);
            Assert.Equal("moving", ui.Text("lbMovingAzi"));
            Ui.WaitIdle(Ui.Inner);
            Ui.Pump(250);
            Assert.Equal("idle", ui.Text("lbMovingAzi"));
            Assert.Equal("95.00", ui.Text("lbAzimuthRealPosition"));
            Assert.Equal("TCP/IP-Server running", ui.Text("lbServerTxt"));
            // At 95.00 with offset 0, the azimuth up button turns red while the elevation up
            // button does not.
            Assert.Equal(Color.Red, ui.Get<Button>("btAzimuthMoveUp").ForeColor);
            Assert.NotEqual(Color.Red, ui.Get<Button>("btElevMoveUp").ForeColor);

            // An offset of 5 shifts the border, so after a timer tick the same position no longer
            // turns the button red.
            Ui.Static("azimuth_last_offset", 5f);
            Ui.Pump(250);
            Assert.NotEqual(Color.Red, ui.Get<Button>("btAzimuthMoveUp").ForeColor);
        }
    }
}
