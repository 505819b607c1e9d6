/*
 * Windows Forms window whose constructor builds its controls via InitializeComponent.
 */
using System.Windows.Forms;

namespace RAGE_Transportation.SDK
{
    public partial class BusLine_Template : Form
    {
        public BusLine_Template()
        {
            InitializeComponent();
        }
    }
}
