/*
 * Checks the initialisation panel that the Init login opens, comparing its effects with what
 * ximc.API reports on both controllers. The facts cover moving and stepping each axis, turning the
 * current spot into zero with a measured stand-off, and writing names and factory settings by
 * positioner type. They also cover the summary message and the widening and resetting of borders.
 * All step counts follow 2000 steps to the degree.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class InitPanelTests
{
    private static Ui InitLogin(string type)
    {
        Ui ui = new Ui(Ui.Names(type));
        ui.Login("Init", "894130");
        return ui;
    }

    [Fact]
    public void InitMovesAndStepsEachAxis()
    {
        using (Ui ui = InitLogin("PTTR"))
        {
            // 15° absolute reads 30000 steps, and a 4° step up reads 8000 while the matching step
            // down returns to 0. The azimuth label still shows 15.00.
            ui.Type("tbInitAziAbs", "15");
            ui.Click("btnInitAziStartMoveAbs");
            Assert.Equal(30000, Ui.WaitIdle(Ui.Inner));
            ui.Type("tbInitEleStepSize", "4");
            ui.Click("btnInitEleStepUp");
            Assert.Equal(8000, Ui.WaitIdle(Ui.Outer));
            ui.Click("btInitEleStepDown");
            Assert.Equal(0, Ui.WaitIdle(Ui.Outer));
            Ui.Pump(250);
            Assert.Equal("15.00", ui.Text("lbInitAziPosition"));
        }
    }

    [Fact]
    public void SetCurrentPositionAsZeroMeasuresTheStandOffToThatSpot()
    {
        using (Ui ui = InitLogin("PTTR"))
        {
            // The PTTR azimuth homes to its left switch, which the stub puts at -400000 steps.
            // Zeroing at 20000 therefore stores a stand-off of 400000 + 20000 = 420000. Homing
            // from -50000 then ends at that same spot, which now reads 0.
            Ui.Speed(Ui.Inner, 60000);
            ximc.API.command_move(Ui.Inner, 20000, 0);
            Ui.WaitIdle(Ui.Inner);
            ui.Click("btnInitAziSetCurrentPosToZero");
            Assert.Equal(0, Ui.Status(Ui.Inner).CurPosition);
            ximc.home_settings_t home = new ximc.home_settings_t();
            ximc.API.get_home_settings(Ui.Inner, ref home);
            Assert.Equal(420000, home.HomeDelta);

            ximc.API.command_move(Ui.Inner, -50000, 0);
            Ui.WaitIdle(Ui.Inner);
            ximc.API.command_home(Ui.Inner);
            Assert.Equal(0, Ui.WaitIdle(Ui.Inner));
            Assert.Empty(ui.Messages);
        }
    }

    [Fact]
    public void NamingRenamesBothControllersAndWritesTheFactorySettings()
    {
        using (Ui ui = InitLogin("PTTR"))
        {
            // The letter is dropped as the serial is typed, and the button is expected to be off
            // before a type is chosen.
            ui.Type("tbPositionerSerial", "65a4321");
            Assert.Equal("654321", ui.Text("tbPositionerSerial"));
            Assert.False(ui.Get<Button>("btSerializePositioner").Enabled);
            ui.Get<RadioButton>("rbPosTypeP3dr").PerformClick();
            ui.Click("btSerializePositioner");

            ximc.controller_name_t outer, inner;
            ximc.API.get_controller_name(Ui.Outer, out outer);
            ximc.API.get_controller_name(Ui.Inner, out inner);
            // The outer controller gets EL and the inner AZ, each between the type and the six
            // digits, and the form title takes the type.
            Assert.Equal("P3DR-EL-654321", outer.ControllerName);
            Assert.Equal("P3DR-AZ-654321", inner.ControllerName);
            Assert.Contains("CATR-P3DR", ui.Form.Text);
            ximc.edges_settings_t edges = new ximc.edges_settings_t();
            ximc.API.get_edges_settings(Ui.Inner, ref edges);
            // 364000 steps is 182° at 2000 to the degree. 0x130 is HOME_USE_FAST with
            // HOME_STOP_FIRST_LIM, 0x90 is ENGINE_LIMIT_RPM with ENGINE_ACCEL_ON, and microstep
            // mode 9 is MICROSTEP_MODE_FRAC_256.
            Assert.Equal(364000, edges.RightBorder);
            ximc.home_settings_t home = new ximc.home_settings_t();
            ximc.API.get_home_settings(Ui.Outer, ref home);
            Assert.Equal(new uint[] { 30, 30, 0x130 }, new[] { home.FastHome, home.SlowHome, home.HomeFlags });
            ximc.engine_settings_t engine = new ximc.engine_settings_t();
            ximc.API.get_engine_settings(Ui.Inner, ref engine);
            Assert.Equal(new uint[] { 1500, 0x90, 9, 200, 670 }, new[] { engine.NomSpeed, engine.EngineFlags, engine.MicrostepMode, engine.StepsPerRev, engine.NomCurrent });

            // Five digits are refused with one warning. For PTTR the inner engine flags also gain
            // ENGINE_REVERSE: 0x90 + 0x01 = 0x91.
            ui.Get<RadioButton>("rbPosTypePttr").PerformClick();
            ui.Type("tbPositionerSerial", "12345");
            ui.Click("btSerializePositioner");
            Assert.Equal("Please enter six digits", ui.Messages.Single());
            ui.Type("tbPositionerSerial", "123456");
            ui.Click("btSerializePositioner");
            ximc.API.get_controller_name(Ui.Inner, out inner);
            Assert.Equal("PTTR-AZ-123456", inner.ControllerName);
            Assert.Contains("CATR-PTTR", ui.Form.Text);
            ximc.API.get_engine_settings(Ui.Inner, ref engine);
            Assert.Equal(0x91u, engine.EngineFlags);
        }
    }

    [Fact]
    public void SummaryNamesBothControllersAndTheirStandOffs()
    {
        using (Ui ui = InitLogin("PTTR"))
        {
            // A home delta of 4000 steps is shown as 4000 / 2000 = 2.000°. The outer axis, with no
            // delta set, shows 0.000°.
            ximc.home_settings_t home = new ximc.home_settings_t { HomeDelta = 4000 };
            ximc.API.set_home_settings(Ui.Inner, ref home);
            ui.Click("btnSummary");
            string summary = ui.Messages.Single();
            Assert.Contains("Outer Axis\t\t\t:\tPTTR-EL-", summary);
            Assert.Contains("Inner Axis\t\t\t:\tPTTR-AZ-", summary);
            Assert.Contains("Elevation stand-off value\t:\t0.000 °", summary);
            Assert.Contains("Azimuth stand-off value\t:\t2.000 °", summary);
        }
    }

    [Fact]
    public void BordersAreEnhancedTo185AndResetToTheTypesLimits()
    {
        using (Ui ui = InitLogin("PTTR"))
        {
            // Enhance widens both axes to ±185° = ±370000 steps, and reset returns them to the
            // PTTR limits of ±92° = ±184000.
            ui.Click("btEnhanceBorders");
            Assert.Equal(new[] { -370000, 370000 }, Borders(Ui.Inner));
            Assert.Equal(new[] { -370000, 370000 }, Borders(Ui.Outer));
            ui.Click("btResetBoundariesToOrigin");
            Assert.Equal(new[] { -184000, 184000 }, Borders(Ui.Inner));
            Assert.Equal(new[] { -184000, 184000 }, Borders(Ui.Outer));
        }
    }

    private static int[] Borders(int device)
    {
        ximc.edges_settings_t edges = new ximc.edges_settings_t();
        ximc.API.get_edges_settings(device, ref edges);
        // Every border write is expected to carry flags 15, all four BorderFlags bits together.
        Assert.Equal(15u, edges.BorderFlags);
        return new[] { edges.LeftBorder, edges.RightBorder };
    }
}
