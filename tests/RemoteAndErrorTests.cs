/*
 * Tests the SCPI command path and error reporting of the positioner application. Commands go
 * either straight to ScpiCommandHandling.HandleCommand or over TCP to port 200 on the local host,
 * and each reply is compared with an expected string. Connected prepares state for the command
 * tests in a fixed order: controllers, Connect.Establish, zeroed offsets, then *RST. The last test
 * closes the inner device and clicks stop, then checks that the failure appears in the panel's
 * error list and in Errorlog.txt.
 */
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using _800RnB_Application._800RnB;
using Xunit;

public class RemoteAndErrorTests
{
    /// <summary>
    /// Bypasses the TCP server, so replies come back without the trailing newline that Ask returns.
    /// </summary>
    private static string Send(string command)
    {
        return ScpiCommandHandling.HandleCommand(command);
    }

    /// <summary>
    /// Offsets are zeroed before *RST so border and position checks start from no shift; *RST must
    /// answer "1" or the test stops here.
    /// </summary>
    private static void Connected()
    {
        Ui.UseControllers(Ui.Names("PTTR"));
        Assert.Equal("done", Connect.Establish());
        Ui.Static("azimuth_last_offset", 0f);
        Ui.Static("elevation_last_offset", 0f);
        Assert.Equal("1", Send("*RST"));
    }

    /// <summary>Sends one command line and answers the reply line; throws if none comes within 2 s.</summary>
    private static string Ask(TcpClient client, string command)
    {
        client.ReceiveTimeout = 2000;
        NetworkStream stream = client.GetStream();
        byte[] bytes = Encoding.ASCII.GetBytes(command + "\n");
        stream.Write(bytes, 0, bytes.Length);
        StringBuilder reply = new StringBuilder();
        // Reads one byte at a time until the reply ends in a newline, so only one line is consumed
        // and later replies stay in the stream for the next call.
        while (!reply.ToString().EndsWith("\n"))
        {
            int next = stream.ReadByte();
            // ReadByte returns -1 when the peer has closed the stream, which is turned into an
            // IOException instead of looping forever.
            if (next < 0)
                throw new IOException("connection closed");
            reply.Append((char)next);
        }
        return reply.ToString();
    }

    [Fact]
    public void TheServerOnPort200AnswersIdn()
    {
        string names = Ui.Names("PTTR");
        using (Ui ui = new Ui(names))
        using (TcpClient client = new TcpClient("127.0.0.1", 200))
        {
            // The identity ends with the last six characters of the controller names; names ending
            // in "100001" give ".../100001,02.00\n".
            string idn = "Bellefen&Prisator,CATR-PTTR,1545.4970.02/" + names.Substring(names.Length - 6) + ",02.00\n";
            Assert.Equal(idn, Ask(client, "*IDN?"));

            // Two clients sending at once each get the replies to their own commands.
            int wrong = 0;
            // Each thread opens its own connection and sends its command 300 times. A mismatched
            // reply adds one to wrong, and a broken connection adds one and ends that thread, so
            // wrong stays 0 only if every reply matched its own command.
            Thread[] clients = new[] { "*IDN?", "CONT:IN:OFFS?" }.Select(command => new Thread(() =>
            {
                string wanted = command == "*IDN?" ? idn : "0.0\n";
                using (TcpClient other = new TcpClient("127.0.0.1", 200))
                    for (int i = 0; i < 300; i++)
                        try
                        {
                            if (Ask(other, command) != wanted)
                                Interlocked.Increment(ref wrong);
                        }
                        catch (IOException)
                        {
                            Interlocked.Increment(ref wrong);
                            return;
                        }
            })).ToArray();
            foreach (Thread thread in clients)
                thread.Start();
            foreach (Thread thread in clients)
                thread.Join();
            Assert.Equal(0, wrong);
        }
    }

    [Fact]
    public void CommandsMoveQueryAndSetBothAxes()
    {
        Connected();
        Assert.Equal("1", Send("CONT:IN:POS TARG 10"));
        Assert.Equal("1", Send("CONT:IN:STAR"));
        Assert.Equal("1", Send("SENS:AZIM:BUSY?"));
        // BUSY? answered "1" right after start; waiting for the inner axis to stop makes the 10.00
        // position reading fixed.
        Ui.WaitIdle(Ui.Inner);
        Assert.Equal("10.00", Send("SENS:IN:POS?"));
        Assert.Equal("IN, 10.00, 0, OUT, 0.00, 0", Send("SYST:STAT?"));

        Assert.Equal("1", Send("CONT:OUT:SPE 20"));
        Assert.Equal("20.00", Send("CONT:ELEV:SPE?"));
        Assert.Equal("1", Send("CONT:ELEV:ACC 100"));
        // Setting 100 reads back as 99.99, so an acceleration query does not simply echo the value
        // that was set.
        Assert.Equal("99.99", Send("CONT:OUT:ACC?"));
        Assert.Equal("1", Send("CONT:ELEV:POS TARG -10"));
        Assert.Equal("1", Send("CONT:OUT:STAR"));
        Assert.Equal("1", Send("CONT:OUT:STOP"));
        Assert.Equal("0", Send("SENS:ELEV:BUSY?"));
        // The queries after SYST:PRES check that it brings the outer speed back to 30.00 and the
        // inner offset reading to 0.0.
        Assert.Equal("1", Send("SYST:PRES"));
        Assert.Equal("30.00", Send("CONT:OUT:SPE?"));
        Assert.Equal("0.0", Send("CONT:IN:OFFS?"));
        Assert.StartsWith("Current software version does not support homing", Send("CONT:AZIM:HOME"));
        Assert.Equal("IN 0, OUT 0", Send("SYST:ERR?"));
    }

    [Fact]
    public void TargetsOutsideTheShiftedBordersAndUnknownCommandsAreReportedUntilReset()
    {
        Connected();
        // With an azimuth offset of 5, inner target 96 is accepted and 97 refused; outer target
        // -92 is refused with the elevation offset still 0.
        Ui.Static("azimuth_last_offset", 5f);
        Assert.Equal("1", Send("CONT:IN:POS TARG 96"));
        Assert.Equal("0", Send("CONT:IN:POS TARG 97"));
        Assert.Equal("0", Send("CONT:OUT:POS TARG -92"));
        // A refused target leaves -997 for both axes, and reading the errors clears them, as the
        // second query shows.
        Assert.Equal("IN -997, OUT -997", Send("SYST:ERR?"));
        Assert.Equal("IN 0, OUT 0", Send("SYST:ERR?"));

        // Unknown commands answer "0" and store -998; *RST clears the stored errors.
        Assert.Equal("0", Send("CONT:IN:JUMP"));
        Assert.Equal("IN -998, OUT -998", Send("SYST:ERR?"));
        Assert.Equal("0", Send("SYST:JUMP"));
        Assert.Equal("1", Send("*RST"));
        Assert.Equal("IN 0, OUT 0", Send("SYST:ERR?"));
    }

    [Fact]
    public void AFailureIsListedUnderThePanelAndAppendedToTheLog()
    {
        using (Ui ui = new Ui(Ui.Names("PTTR")))
        {
            // Stopping the timer keeps periodic status reads from adding their own errors before
            // the stop failure is checked.
            ui.Get<System.Windows.Forms.Timer>("timer").Stop();
            int inner = Ui.Inner;
            // Closing the inner device makes the following stop click fail.
            ximc.API.close_device(ref inner);
            ui.Click("btnStop");
            ListBox errors = ui.Get<ListBox>("listboxErrorMsg");
            Assert.True(errors.Visible);
            Assert.Contains("Unable to stop inner axis", errors.Items.Cast<object>());
            Assert.True(ui.Get<PictureBox>("pbErrorImage").Visible);
            // The serial number label must move below the error list once the list is shown.
            Assert.True(ui.Get<Label>("lbSerialnumber").Top > errors.Bottom);
            Assert.Contains("ERROR DESCRIPTION\t: Unable to stop inner axis\nTRACE", File.ReadAllText("Errorlog.txt"));

            // A status read that keeps failing is shown and logged once, not on every tick.
            int logged = Count(File.ReadAllText("Errorlog.txt"), "Unable to update azimuth Status");
            ui.Get<System.Windows.Forms.Timer>("timer").Start();
            Ui.Pump(1000);
            Assert.Equal(1, errors.Items.Cast<object>().Count(item => item.Equals("Unable to update azimuth Status")));
            // After about a second of timer ticks, the list holds the message once and the log
            // gains exactly two occurrences, not some per tick.
            Assert.Equal(logged + 2, Count(File.ReadAllText("Errorlog.txt"), "Unable to update azimuth Status"));
        }
    }

    private static int Count(string text, string part)
    {
        // Counts non-overlapping occurrences by the length removed: "abab" with part "ab" loses 4
        // characters, and 4 / 2 = 2. part must not be empty, because Replace refuses an empty
        // search string.
        return (text.Length - text.Replace(part, "").Length) / part.Length;
    }
}
