/*
 * Builds a freight menu with "Set route" and "Cancel" items. No select handler is attached here.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGE_Transportation.UI.Menu
{
    public class FreightMenu : UIMenu
    {
        private static string _title = "Freight";
        private static string _subtitle = "Specifics";
        private UIMenuItem _SetRoute;
        private UIMenuItem _Cancel;

        public FreightMenu() : base (_title, _subtitle)
        {
            _SetRoute = new UIMenuItem("Set route");
            AddItem(_SetRoute);
            _Cancel = new UIMenuItem("Cancel");
            AddItem(_Cancel);
        }
    }
}
