/*
 * GPS menu for vehicles that cannot be loaded. It offers the loadable GPS menu's entries minus
 * loading or destination, and each item calls Transportation.gpsSemi.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;
using System;

namespace RAGE_Transportation.UI.Menus
{
    public class GPSNoLoadableMenu : UIMenu
    {
        private static String _title = "enRAGEd Trucking";
        private static String _subtitle = "GPS";

        private UIMenuItem _closestBusiness;
        private UIMenuItem _closestRepairShop;
        private UIMenuItem _turnOff;

        public GPSNoLoadableMenu() : base(_title, _subtitle)
        {
            _closestBusiness = new UIMenuItem("Closest business");
            AddItem(_closestBusiness);

            _closestRepairShop = new UIMenuItem("Closest repair shop");
            AddItem(_closestRepairShop);

            _turnOff = new UIMenuItem("Turn off");
            AddItem(_turnOff);

            OnItemSelect += GPSNoLoadableMenu_OnItemSelect;
        }

        /// <summary>
        /// Each item maps to one call, and the menu stays open after a selection because Visible is
        /// not changed.
        /// </summary>
        private void GPSNoLoadableMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            if (selectedItem == _closestBusiness)
            {
                Transportation.gpsSemi.SetRouteToClosestBusiness();
            }
            else if (selectedItem == _closestRepairShop)
            {
                Transportation.gpsSemi.SetRouteToClosestRepairShop();
            }
            else if (selectedItem == _turnOff)
            {
                Transportation.gpsSemi.TurnOff();
            }
        }
    }
}
