/*
 * Menu for a current vehicle that is not loadable, or for no vehicle at all, holding only a "GPS"
 * item with no handler.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGE_Transportation.UI.Menu
{
    public class VehicleMenu_SemiTruck : UIMenu
    {
        private static string _title = "Semi truck";
        private static string _subtitle = "menu";
        private UIMenuItem _GPS;

        public VehicleMenu_SemiTruck() : base(_title, _subtitle)
        {
            _GPS = new UIMenuItem("GPS");
            AddItem(_GPS);
        }
    }
}
