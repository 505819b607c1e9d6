/*
 * Truck menu for loadable vehicles, with GPS, Add load and Freights list items. Each item is bound
 * to a submenu that Transportation.menuController must already hold when this constructor runs;
 * Controller builds those first.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;
using System;

namespace RAGE_Transportation.UI.Menus
{
    public class LoadableTruckMenu : UIMenu
    {
        private static String _title = "Truck";
        private static String _subtitle = "";

        private UIMenuItem _GPS;
        private UIMenuItem _addLoad;
        private UIMenuItem _freightsList;

        public LoadableTruckMenu() : base(_title, _subtitle)
        {
            _GPS = new UIMenuItem("GPS");
            AddItem(_GPS);
            // Binding takes the menu object held at this moment, so later reassignments of the
            // field do not change this item's target.
            BindMenuToItem(Transportation.menuController._gpsMenu, _GPS);

            _addLoad = new UIMenuItem("Add load");
            AddItem(_addLoad);
            BindMenuToItem(Transportation.menuController._addFreightMenu, _addLoad);

            _freightsList = new UIMenuItem("Freights list");
            AddItem(_freightsList);
            BindMenuToItem(Transportation.menuController._freightsListMenu, _freightsList);

        }
    }
}
