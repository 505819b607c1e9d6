/*
 * Picks the menus MenuHandler puts in its pool, based on the current company's vehicles. The main
 * and trailer menus come from the handler's fields. The vehicle, add-freight, freights-list and
 * details menus are new on every call. When there is no current multi-loadable vehicle, a
 * PrankMenu is returned instead of the freight menus.
 */
using RAGE_Transportation.Classes.Companies;
using RAGENativeUI;
using RAGE_Transportation.UI.Menu;

namespace RAGE_Transportation.UI.Menu
{
    public class MenuFactory
    {
        private MenuHandler _parent;

        public MenuFactory(MenuHandler p)
        {
            _parent = p;
        }

        public UIMenu GetMainMenu()
        {
            return _parent._mainMenu;
        }

        public UIMenu GetVehicleMenu()
        {
            // A current vehicle marked loadable gets the box-truck menu; any other vehicle, or no
            // vehicle at all, gets the semi-truck menu.
            if (Companies.CurrentCompany.Vehicles.GetCurrentVehicle() != null && Companies.CurrentCompany.Vehicles.GetCurrentVehicle().VehAttributes.IsLoadable)
                return new VehicleMenu_BoxTruck(_parent);
            else
                return new VehicleMenu_SemiTruck();
        }

        public UIMenu GetTrailerMenu()
        {
            // Returns whatever the handler last stored, which is null until a trailer menu has
            // been built.
            return _parent._menuTrailer;
        }

        /// <summary>
        /// AddFreightMenu receives the handler, so it is built from the handler's state at the
        /// moment of the call.
        /// </summary>
        public UIMenu GetAddFreightMenu()
        {
            UIMenu menu;
            if (Companies.CurrentCompany.Vehicles.GetCurrentMultiLoadable() != null)
            {
                menu = new AddFreightMenu(_parent);
            }
            else
            {
                menu = new PrankMenu();
            }
            Rage.Game.LogVerbose("GetAddFreightMenu()==" + menu);
            return menu;

        }

        /// <summary>
        /// The logged letters trace which branch ran.
        /// </summary>
        public UIMenu GetFreightsListMenu()
        {
            Rage.Game.LogVerbose("a");
            UIMenu menu;
            if (Companies.CurrentCompany.Vehicles.GetCurrentMultiLoadable() != null)
            {
                Rage.Game.LogVerbose("!=null multi");
                menu = new FreightsListMenu(_parent);
            }
            else
            {
                Rage.Game.LogVerbose("b");
                menu = new PrankMenu();
                Rage.Game.LogVerbose("c");
            }
            Rage.Game.LogVerbose("d");
            return menu;
        }

        public UIMenu GetFreightDetailsMenu()
        {
            return new FreightDetails();
        }
    }
}
