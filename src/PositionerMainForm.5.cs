using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;


namespace _800RnB_Application
{
    public partial class PositionerMainForm : Form
    {
        private enum UserRoles
        {
            Init,
            Service,
            Admin,
            Normal
        }

        private enum Axis
        {
            Azimuth = 1,
            Elevation = 2
        }



        static CultureInfo Invariant = System.Globalization.CultureInfo.InvariantCulture;
        static readonly Regex DecimalNumber = new Regex("^-?[0-9]\\d*(\\.\\d+)?$");
        static readonly Regex PositiveDecimalNumber = new Regex("^(\\d*\\.)?\\d+$");
    }
}
