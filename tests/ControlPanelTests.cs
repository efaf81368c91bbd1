/*
 * Checks the operator's control panel against the virtual controllers on the PTTR type. Each fact
 * names the form's controls as strings, then checks the messages shown and the positions, command
 * states and settings that ximc.API reports. The expected numbers show 2000 steps to the degree,
 * with the azimuth on the inner axis and the elevation on the outer one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ControlPanelTests
{
    [Fact]
    public void MoveToGoesToBothAnglesAndWarnsOutsideTheShiftedBorders()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            ui.Type("tbAzimuthPosition", "10.5");
            ui.Type("tbElevationPosition", "-3");
            ui.Click("btnMoveTo");
            // 10.5° reads as 21000 steps and -3° as -6000, so both targets are taken at 2000 steps
            // to the degree.
            Assert.Equal(21000, Ui.Status(Ui.Inner).CurPosition);
            Assert.Equal(-6000, Ui.Status(Ui.Outer).CurPosition);

            // Here the elevation box is empty and the azimuth is out of range. The warning names
            // the inner axis, the box is expected to show 0, and the outer axis reads 0 after the
            // click, down from -6000.
            ui.Type("tbElevationPosition", "");
            ui.Type("tbAzimuthPosition", "95");
            ui.Click("btnMoveTo");
            Assert.Equal("Please enter value within -92.00° to 92.00° for inner axis ", ui.Messages.Single());
            Assert.Equal("0", ui.Text("tbElevationPosition"));
            Assert.Equal(0, Ui.Status(Ui.Outer).CurPosition);

            // With a stored azimuth offset of 5° the same 95° is accepted and read as 95 × 2000 =
            // 190000 steps. So the ±92° bound is taken relative to that offset.
            Ui.Static("azimuth_last_offset", 5f);
            ui.Click("btnMoveTo");
            Assert.Equal(190000, Ui.Status(Ui.Inner).CurPosition);
        }
    }

    [Fact]
    public void StopHaltsBothAxesAndResetClearsTheErrors()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            // Both axes are set running far enough to still be moving when Stop is pressed. 0x05
            // is the stop code with the 0x80 running bit clear.
            ximc.API.command_move(Ui.Inner, 100000, 0);
            ximc.API.command_move(Ui.Outer, -100000, 0);
            ui.Click("btnStop");
            Assert.Equal(0x05u, Ui.Status(Ui.Inner).MvCmdSts);
            Assert.Equal(0x05u, Ui.Status(Ui.Outer).MvCmdSts);

            // A step size of x cannot be read, which brings up the error list. Reset must then
            // stop the outer axis started afterwards, hide the list and its picture, and give one
            // message.
            ui.Type("tbAzimuthStepSize", "x");
            ui.Click("btCtrlAzimStepUp");
            Assert.True(ui.Get<ListBox>("listboxErrorMsg").Visible);
            ximc.API.command_move(Ui.Outer, -100000, 0);
            ui.Click("btnResetAziEle");
            Assert.Equal(0x05u, Ui.Status(Ui.Outer).MvCmdSts);
            Assert.False(ui.Get<ListBox>("listboxErrorMsg").Visible);
            Assert.False(ui.Get<PictureBox>("pbErrorImage").Visible);
            Assert.Equal("Check Errorlog.txt for common errors", ui.Messages.Single());
        }
    }

    [Fact]
    public void StepMovesEachAxisByItsStepSize()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            // Up moves the inner axis by +10° = 20000 steps, and Down moves the outer axis by
            // -2.5° = -5000 steps.
            ui.Type("tbAzimuthStepSize", "10");
            ui.Click("btCtrlAzimStepUp");
            Assert.Equal(20000, Ui.WaitIdle(Ui.Inner));
            ui.Type("tbElevationStepSize", "2.5");
            ui.Click("btCtrlEleStepDown");
            Assert.Equal(-5000, Ui.WaitIdle(Ui.Outer));
        }
    }

    [Fact]
    public void StepSizesOutsideZeroTo180AreRefused()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            Ui.Speed(Ui.Inner, 9000);
            // 0 is refused as well as 180.5, so the accepted step lies above 0 and up to 180. The
            // two axes warn with different wording, and the outer axis does not move.
            ui.Type("tbAzimuthStepSize", "0");
            ui.Click("btCtrlAzimStepDown");
            ui.Type("tbElevationStepSize", "180.5");
            ui.Click("btCtrlEleStepUp");
            Assert.Equal(new[] { "Please enter step size within 0° to 180° ", "Please enter within 0° to 180° " }, ui.Messages);
            Assert.Equal(0, Ui.Status(Ui.Outer).CurPosition);

            // 180 down is accepted and reads -360000 steps, inside the stub's 400000-step switch,
            // with no third warning.
            ui.Type("tbAzimuthStepSize", "180");
            ui.Click("btCtrlAzimStepDown");
            Assert.Equal(-360000, Ui.WaitIdle(Ui.Inner));
            Assert.Equal(2, ui.Messages.Count);
        }
    }

    [Fact]
    public void JogRunsWhileTheButtonIsHeld()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            // 0x84 is the right command 0x04 with the running bit, so azimuth Up jogs towards
            // positive steps. Release turns it into the stop code 0x05 at some positive count.
            ui.Raise("btAzimuthMoveUp", "OnMouseDown", press);
            Ui.Pump(100);
            Assert.Equal(0x84u, Ui.Status(Ui.Inner).MvCmdSts);
            ui.Raise("btAzimuthMoveUp", "OnMouseUp", press);
            int stopped = Ui.Status(Ui.Inner).CurPosition;
            Assert.True(stopped > 0);
            Assert.Equal(0x05u, Ui.Status(Ui.Inner).MvCmdSts);

            // Jogging the outer axis down ends below 0. The inner count is expected to stay where
            // it stopped while time passes.
            ui.Raise("btElevMoveDown", "OnMouseDown", press);
            Ui.Pump(100);
            ui.Raise("btElevMoveDown", "OnMouseUp", press);
            Assert.True(Ui.Status(Ui.Outer).CurPosition < 0);
            Ui.Pump(100);
            Assert.Equal(stopped, Ui.Status(Ui.Inner).CurPosition);
        }
    }

    [Fact]
    public void PresetLoadsTheTypesSpeedsStepSizesAndBordersAndClearsOffsets()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            // Preset is expected to clear the 5° offset and leave the inner counter at -5 × 2000 =
            // -10000 steps. It resets both step sizes to 10 and writes speeds 900/8333/8333 and
            // borders of ±92° = ±184000 with flags 15, all four BorderFlags bits.
            Ui.Static("azimuth_last_offset", 5f);
            ui.Type("tbAzimuthStepSize", "3");
            ui.Click("btPreset");
            Assert.Equal("10.00", ui.Text("tbAzimuthStepSize"));
            Assert.Equal("10.00", ui.Text("tbElevationStepSize"));
            Assert.Equal(0f, (float)Ui.Static("azimuth_last_offset"));
            Assert.Equal(-10000, Ui.Status(Ui.Inner).CurPosition);
            foreach (int device in new[] { Ui.Inner, Ui.Outer })
            {
                ximc.move_settings_t move = new ximc.move_settings_t();
                ximc.API.get_move_settings(device, ref move);
                Assert.Equal(new uint[] { 900, 8333, 8333 }, new[] { move.Speed, move.Accel, move.Decel });
                ximc.edges_settings_t edges = new ximc.edges_settings_t();
                ximc.API.get_edges_settings(device, ref edges);
                Assert.Equal(new[] { 15, -184000, 184000 }, new[] { (int)edges.BorderFlags, edges.LeftBorder, edges.RightBorder });
            }
        }
    }

    [Fact]
    public void JoystickModeSetsBothControllersAndLocksTheManualButtons()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            // Joystick mode is expected to set Flags to 1 and MaxSpeed[2] to 900, the move speed
            // each stub controller starts with. Leaving the mode sets Flags to 2 and fills
            // MaxSpeed with a speed, its tenth and its hundredth: 6, 60 and 600 for the inner axis
            // here.
            Ui.Speed(Ui.Inner, 600);
            CheckBox joystick = ui.Get<CheckBox>("cbActivateJoystick");
            joystick.Checked = true;
            Assert.False(ui.Get<Button>("btAzimuthMoveUp").Enabled);
            Assert.False(ui.Get<Button>("btnMoveTo").Enabled);
            ximc.control_settings_t control = new ximc.control_settings_t();
            ximc.API.get_control_settings(Ui.Outer, ref control);
            Assert.Equal(1u, control.Flags);
            Assert.Equal(900u, control.MaxSpeed[2]);

            joystick.Checked = false;
            Assert.True(ui.Get<Button>("btnMoveTo").Enabled);
            ximc.API.get_control_settings(Ui.Inner, ref control);
            Assert.Equal(2u, control.Flags);
            Assert.Equal(new uint[] { 6, 60, 600 }, control.MaxSpeed.Take(3));
        }
    }
}
