/*
 * Trailer menu with Add load and Freights list items, bound to the add and list menus that
 * Controller builds for the attached trailer just before this one.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;
using System;

namespace RAGE_Transportation.UI.Menus
{
    public class TrailerMultiMenu : UIMenu
    {
        private static String _title = "Trailer";
        private static String _subtitle = "";

        private UIMenuItem _addLoad;
        private UIMenuItem _freightsList;

        public TrailerMultiMenu() : base(_title, _subtitle)
        {
            _addLoad = new UIMenuItem("Add load");
            AddItem(_addLoad);
            BindMenuToItem(Transportation.menuController._addFreightMenu, _addLoad);

            _freightsList = new UIMenuItem("Freights list");
            AddItem(_freightsList);
            BindMenuToItem(Transportation.menuController._freightsListMenu, _freightsList);
        }
    }
}
