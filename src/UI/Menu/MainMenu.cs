/*
 * Top menu of the trucking UI, with "Turn on", "Truck" and "Trailer" items. Truck and Trailer open
 * the handler's vehicle and trailer submenus, and each is disabled when there is no current
 * vehicle or trailer. Selecting "Turn on" sets the global status to Initializing.
 */
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.Companies;
using RAGE_Transportation.Classes.Vehicles;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGE_Transportation.UI.Menu
{
    class MainMenu : UIMenu
    {
        private static string _title = "enRAGEd Trucking";
        private static string _subtitle = "Main menu";
        private UIMenuItem _TurnOnItem;
        private UIMenuItem _vehicleItem;
        private UIMenuItem _trailerItem;
        private MenuHandler _parent;
        
        public MainMenu(MenuHandler p) : base(_title, _subtitle)
        {
            _parent = p;
            _TurnOnItem = new UIMenuItem("Turn on");
            AddItem(_TurnOnItem);
            _vehicleItem = new UIMenuItem("Truck");
            
            AddItem(_vehicleItem);

            // The vehicle submenu is read from the handler at construction, so MenuHandler builds
            // it before this menu.
            if(_parent._veh==null)
            {
                _vehicleItem.Enabled = false;
            }
            else
            {
                BindMenuToItem(_parent._menuVehicle, _vehicleItem);
            }

            _trailerItem = new UIMenuItem("Trailer");
            
            AddItem(_trailerItem);

            // Uses the same trailer check as MenuHandler, so whenever this item is enabled a
            // trailer menu was built in the same pass.
            if (Companies.CurrentCompany.Vehicles.GetCurrentTrailer() == null)
            {
                _trailerItem.Enabled = false;
            }
            else
            {
                BindMenuToItem(_parent._menuTrailer, _trailerItem);
            }

            OnItemSelect += new ItemSelectEvent(MainMenu_OnItemSelect);
        }

        private void MainMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            if(sender != this)
            {
                return;
            }
            // Truck and Trailer need no handling here, since their bound submenus open on
            // selection.
            if (selectedItem == _TurnOnItem)
            {
                Transportation.Status = EStatus.Initializing;
            }
        }
    }
}
