using System.Windows.Forms;
using System.Drawing.Imaging;
using RvRasterDLL;
using GarraDex;

namespace TestRvRasterDLL
{
    public partial class MainForm : System.Windows.Forms.Form
    {

    }
}
