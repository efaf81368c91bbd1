using System.Windows.Forms;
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

            ximc.API.command_move(Ui.Inner, 2000, 0);
            ximc.API.command_move(Ui.Outer, -4000, 0);
            Ui.WaitIdle(Ui.Inner);
            Ui.WaitIdle(Ui.Outer);
            Ui.Pump(400);
            Assert.Equal("1.00", ui.Text("lbAzimuthRealPosition"));
            Assert.Equal("-2.00", ui.Text("lbElevationRealPosition"));
            Assert.Equal("TCP/IP-Server running", ui.Text("lbServerTxt"));
            Assert.Empty(ui.Messages);
        }
    }
}
