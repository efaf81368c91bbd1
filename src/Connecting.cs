using System.Drawing;
using System.Windows.Forms;

namespace _800RnB_Application
{
    /// <summary>
    /// Shown on its own thread while the controllers are searched; the main form aborts that
    /// thread once the search is over.
    /// </summary>
    public class Connecting : Form
    {
        public Connecting()
        {
            Label message = new Label
            {
                Text = "Connecting to the controllers, please wait ...",
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Fill
            };
            Controls.Add(message);
            Text = "Connecting";
            ClientSize = new Size(320, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
