/*
 * GPS menu for loadable vehicles. It routes to the closest loading or destination point, business
 * or repair shop, or turns the GPS off, each through Transportation.gpsSemi.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;
using System;

namespace RAGE_Transportation.UI.Menus
{
    public class GPSLoadableMenu : UIMenu
    {
        private static String _title = "enRAGEd Trucking";
        private static String _subtitle = "GPS";

        private UIMenuItem _closestBusiness;
        private UIMenuItem _closestRepairShop;
        private UIMenuItem _closestLdOrDest;
        private UIMenuItem _turnOff;

        public GPSLoadableMenu() : base(_title, _subtitle)
        {
            _closestLdOrDest = new UIMenuItem("Closest loading or destination");
            AddItem(_closestLdOrDest);

            _closestBusiness = new UIMenuItem("Closest business");
            AddItem(_closestBusiness);

            _closestRepairShop = new UIMenuItem("Closest repair shop");
            AddItem(_closestRepairShop);

            _turnOff = new UIMenuItem("Turn off");
            AddItem(_turnOff);

            OnItemSelect += GPSLoadableMenu_OnItemSelect;
        }

        /// <summary>
        /// Two separate if chains: the first handles business and repair shop, the second loading
        /// point and turn off. Each selection matches at most one item, so at most one call runs,
        /// and the menu stays open afterwards.
        /// </summary>
        private void GPSLoadableMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            if (selectedItem == _closestBusiness)
            {
                Transportation.gpsSemi.SetRouteToClosestBusiness();
            }
            else if (selectedItem == _closestRepairShop)
            {
                Transportation.gpsSemi.SetRouteToClosestRepairShop();
            }
            if (selectedItem == _closestLdOrDest)
            {
                Transportation.gpsSemi.ToClosestLoadingOrDest();
            }
            else if (selectedItem == _turnOff)
            {
                Transportation.gpsSemi.TurnOff();
            }
        }
    }
}
