/*
 * Vehicle menu for loadable trucks, with "Add freight", "Show freights" and "GPS" items. Only "Add
 * freight" is bound to a submenu, the handler's add-freight menu. The select handler has an empty
 * body.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGE_Transportation.UI.Menu
{
    public class VehicleMenu_BoxTruck : UIMenu
    {
        private static string _title = "Vehicle";
        private static string _subtitle = "Current vehicle menu";
        private UIMenuItem _addFreight;
        private UIMenuItem _showFreights;
        private UIMenuItem _GPS;
        private MenuHandler _parent;

        public VehicleMenu_BoxTruck(MenuHandler p) : base(_title, _subtitle)
        {
            _parent = p;
            ParentMenu = _parent._mainMenu;
            _addFreight = new UIMenuItem("Add freight");
            AddItem(_addFreight);
            // MenuHandler builds the add-freight menu before this vehicle menu, so the bound field
            // is already set here.
            BindMenuToItem(_parent._menuAddFreight, _addFreight);
            _showFreights = new UIMenuItem("Show freights");
            AddItem(_showFreights);
            Rage.Game.LogVerbose("3");
            _GPS = new UIMenuItem("GPS");
            AddItem(_GPS);
            Rage.Game.LogVerbose("4");

            OnItemSelect += VehicleMenu_OnItemSelect;
        }

        private void VehicleMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            
        }
    }
}
