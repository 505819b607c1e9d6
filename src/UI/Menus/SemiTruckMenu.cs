/*
 * Semi truck menu with a single GPS item, bound to the GPS submenu that Controller builds before
 * this one.
 */
using Rage;
using RAGENativeUI;
using RAGENativeUI.Elements;
using RAGE_Transportation.Classes.Vehicles;
using System;
using RAGE_Transportation.Classes.Companies;

namespace RAGE_Transportation.UI.Menus
{
    public class SemiTruckMenu : UIMenu
    {
        private static String _title = "Semi truck";
        private static String _subtitle = "";

        private UIMenuItem _GPS;

        public SemiTruckMenu() : base(_title, _subtitle)
        {
            //Start GPS menu
            _GPS = new UIMenuItem("GPS");
            AddItem(_GPS);
            BindMenuToItem(Transportation.menuController._gpsMenu, _GPS);
        }
    }
}
