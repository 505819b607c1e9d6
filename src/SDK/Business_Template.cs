/*
 * WinForms layout that BusinessForm uses as the template for its window.
 */
using System.Windows.Forms;

namespace RAGE_Transportation.SDK
{
    public partial class Business_Template : Form
    {
        public Business_Template()
        {
            InitializeComponent();
        }
    }
}
