/*
 * User control with a loading panel, icon and text, initially hidden.
 */
using System.Windows.Forms;

namespace Licitari
{
    public partial class ucLoading : UserControl
    {
        public ucLoading()
        {
            InitializeComponent();
        }
    }
}
