/*
 * Wait window with a centred loader image and an "Aguarde..." label.
 */
using System.Windows.Forms;

namespace _ixvivex.Util
{
    public partial class frmEspera : Form
    {
        public frmEspera()
        {
            InitializeComponent();
        }
    }
}
