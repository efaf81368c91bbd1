using System.Drawing;
using System.Windows.Forms;

namespace _800RnB_Application
{
    /// <summary>
    /// Shown by the main form while the controllers are searched and closed once the search is
    /// over.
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
