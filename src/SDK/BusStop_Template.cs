/*
 * Windows Forms layout that BusStop_Form passes to GwenForm as its template.
 */
using System.Windows.Forms;

namespace RAGE_Transportation.SDK
{
    public partial class BusStop_Template : Form
    {
        public BusStop_Template()
        {
            InitializeComponent();
        }
    }
}
