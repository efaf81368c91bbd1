/*
 * Drives the main positioner form from xUnit tests. The constructor picks the virtual controllers
 * through an environment variable and zeroes the last azimuth and elevation offsets in
 * Definitions. It then starts a 30 ms timer that answers message boxes, and only after that
 * creates and shows the form. Tests reach private fields and protected input handlers by
 * reflection, and each simulated action pumps the Windows message loop so that handlers and timers
 * run on the test thread. Static helpers read controller status directly through the ximc API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using _800RnB_Application;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program's main form, created as Main creates it against the stand-in controllers and
/// shown; private members are reached by reflection. Every message box that opens is recorded in
/// Messages and answered with the button that Answer names (the first button by default).
/// </summary>
sealed class Ui : IDisposable
{
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    private static readonly Type Definitions = typeof(PositionerMainForm).Assembly.GetType("_800RnB_Application._800RnB.Definitions");
    /// <summary>
    /// The start falls between 100000 and 899999, and each call increments it, so every serial
    /// within one run is distinct and six digits long.
    /// </summary>
    private static int serial = 100000 + new Random().Next(800000);
    private readonly System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer { Interval = 30 };
    /// <summary>
    /// Holds the boxes already handled, so a box still open on a later tick is not recorded or
    /// clicked a second time.
    /// </summary>
    private readonly HashSet<Form> answered = new HashSet<Form>();
    public readonly List<string> Messages = new List<string>();
    /// <summary>
    /// Returns the text of the button to press for a message; null, or text that matches no button,
    /// falls back to the first button.
    /// </summary>
    public Func<string, string> Answer = text => null;
    public readonly PositionerMainForm Form;

    /// <summary>A six-digit serial that no earlier test used.</summary>
    public static string Serial()
    {
        return (++serial).ToString();
    }

    /// <summary>A fresh pair of controllers named for the type, with one serial.</summary>
    public static string Names(string type)
    {
        string number = Serial();
        // With serial 123457, Names("X") gives "X-EL-123457;X-AZ-123457", the semicolon-separated
        // list that UseControllers takes.
        return type + "-EL-" + number + ";" + type + "-AZ-" + number;
    }

    public static void UseControllers(string names)
    {
        Environment.SetEnvironmentVariable("XIMC_VIRTUAL_CONTROLLERS", names);
    }

    public Ui(string controllers, Func<string, string> answer = null)
    {
        UseControllers(controllers);
        Static("azimuth_last_offset", 0f);
        Static("elevation_last_offset", 0f);
        Answer = answer ?? Answer;
        // The guard starts before the form is created, so boxes shown while it is built or shown
        // are answered during the pumping that follows.
        guard.Tick += AnswerMessageBoxes;
        guard.Start();
        Form = new PositionerMainForm();
        Form.Show();
        Pump(50);
    }

    public static object Static(string name)
    {
        FieldInfo field = Definitions.GetField(name);
        // Falls back to a static property when no public static field has that name.
        return field != null ? field.GetValue(null) : Definitions.GetProperty(name).GetValue(null);
    }

    public static void Static(string name, object value)
    {
        Definitions.GetField(name).SetValue(null, value);
    }

    public static int Inner { get { return (int)Static("azimuth_device_id"); } }

    public static int Outer { get { return (int)Static("elevation_device_id"); } }

    public T Get<T>(string name)
    {
        // Reads a private instance field of the form and casts it to T.
        return (T)typeof(PositionerMainForm).GetField(name, Private).GetValue(Form);
    }

    public string Text(string control)
    {
        return Get<Control>(control).Text;
    }

    public void Type(string textBox, string text)
    {
        Get<TextBox>(textBox).Text = text;
    }

    public void Click(string button)
    {
        Get<Button>(button).PerformClick();
        Pump(20);
    }

    public void Login(string user, string password)
    {
        Type("tbUsername", user);
        Type("tbPassword", password);
        Click("btnLogin");
    }

    /// <summary>Raises a protected input event (OnMouseDown, OnKeyDown, ...) on a control.</summary>
    public void Raise(string control, string handler, EventArgs args)
    {
        // Looks up the protected On... method on Control and invokes it, so the control's
        // overrides and event subscribers run as if real input had arrived.
        typeof(Control).GetMethod(handler, Private).Invoke(Get<Control>(control), new object[] { args });
        Pump(20);
    }

    public static void Pump(int milliseconds)
    {
        // Runs at least one DoEvents pass even for zero milliseconds, sleeping 5 ms between
        // passes.
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        do
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
        while (DateTime.Now < end);
    }

    public static ximc.status_t Status(int device)
    {
        ximc.status_t status = new ximc.status_t();
        Assert.Equal(ximc.Result.ok, ximc.API.get_status(device, ref status));
        return status;
    }

    /// <summary>Pumps the form until the axis no longer runs, and answers its position in steps.</summary>
    public static int WaitIdle(int device)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        // 0x80 is the running bit of MvCmdSts; the test fails if the axis still runs after 20
        // seconds.
        while ((Status(device).MvCmdSts & 0x80) != 0)
        {
            Assert.True(DateTime.Now < end, "the axis did not stop");
            Pump(20);
        }
        // Status is read again after the loop, so the position comes from the stopped axis.
        return Status(device).CurPosition;
    }

    /// <summary>Sets an axis's speed in controller units (30 a degree per second).</summary>
    public static void Speed(int device, uint speed)
    {
        ximc.move_settings_t move = new ximc.move_settings_t();
        // Reads the current settings first, so only Speed changes when they are written back.
        ximc.API.get_move_settings(device, ref move);
        move.Speed = speed;
        ximc.API.set_move_settings(device, ref move);
    }

    private void AnswerMessageBoxes(object sender, EventArgs e)
    {
        // Iterates over a copy of OpenForms because clicking a button closes its box, which
        // changes the collection.
        foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
        {
            if (box.GetType().Name != "MessageBoxForm" || !answered.Add(box))
                continue;
            string text = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
            Messages.Add(text);
            string button = Answer(text);
            List<Button> buttons = box.Controls.OfType<Button>().ToList();
            (buttons.FirstOrDefault(b => b.Text == button) ?? buttons[0]).PerformClick();
        }
    }

    public void Dispose()
    {
        // The form's own timer is stopped before the form closes, and the answering guard is
        // stopped last.
        Get<System.Windows.Forms.Timer>("timer").Stop();
        Form.Close();
        Form.Dispose();
        guard.Stop();
        Pump(20);
    }
}
