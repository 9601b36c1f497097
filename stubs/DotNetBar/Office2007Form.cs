// Stand-in for DevComponents.DotNetBar.Office2007Form (DotNetBar for Windows Forms): a plain Form.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
    }
}
