/*
 * Gwen form whose layout comes from the Loads_Template Windows Forms class; its list box, label
 * and button fields carry the same names as that template's controls.
 */
using Rage.Forms;
using Gwen;
using Gwen.Control;
using Rage;
using RAGE_Transportation.Classes.Vehicles;

namespace RAGE_Transportation.UI
{
    internal class LoadsForm : GwenForm
    {
        private ListBox lbx_Loads;
        private Label lb_Loads;
        private Button btn_Pick;
        public LoadsForm() : base(typeof(Loads_Template))
        {
        }
        public override void InitializeLayout()
        {
            // The base layout is built first, and the click handler on btn_Pick is attached after
            // it.
            base.InitializeLayout();
            btn_Pick.Clicked += btn_Pick_Clicked;
        }
        private void btn_Pick_Clicked(Gwen.Control.Base sender, Gwen.Control.ClickedEventArgs arguments)
        {
        }
    }
}
