/*
 * Owns the menu tree opened by the main-menu key. Each frame it checks the key, and if the key is
 * pressed while no menu of the current pool is open, it replaces the pool and builds fresh menus
 * for the vehicle in use, then shows the main menu. Parent menu constructors read the submenus
 * through Transportation.menuController to bind items, so each submenu is created before any menu
 * that binds to it, and MainMenu comes last. The current pool is processed every frame.
 */
using Rage;
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.Companies;
using RAGE_Transportation.Classes.Vehicles;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGE_Transportation.UI.Menus
{
    public class Controller
    {
        private MenuPool _menuPool;
        private UIMenu _mainMenu;
        /// <summary>
        /// Public so that menu constructors can bind to them; each rebuild overwrites the fields it
        /// sets.
        /// </summary>
        public UIMenu _statusMenu, _driveableMenu, _trailerMenu, _coachMenu, _addLine, _addFreightMenu, _freightsListMenu, _freightDetailsMenu, _gpsMenu;

        public Controller()
        {
            _menuPool = new MenuPool();
            Game.FrameRender += Game_FrameRender;
        }

        private void Game_FrameRender(object sender, GraphicsEventArgs e)
        {
            // The open-menu check keeps a key press from rebuilding the tree beneath a menu that
            // is in use.
            if (Keyboard.GetControlStatus(EAction.MainMenu) && !_menuPool.IsAnyMenuOpen())
            {
                // ---------------- Redefines the menus every time the menu is created ----------------

                _menuPool = new MenuPool();
                // These three are cleared because MainMenu adds its Truck, Trailer and Coach items
                // by testing them for null. A rebuild for a vehicle without one of them leaves
                // that item out.
                _driveableMenu = null;
                _trailerMenu = null;
                _coachMenu = null;

                if (Transportation.Status != EStatus.Off)
                {
                    // get the vehicle in use
                    var veh = Companies.CurrentCompany.Vehicles.GetCurrentVehicle();

                    if (veh != null)
                    {
                        // The GPS menu is built first because LoadableTruckMenu and SemiTruckMenu
                        // bind their GPS item to it.
                        if (!veh.VehAttributes.IsLoadable) // if the vehicle ISN'T loadable
                        { 
                            _gpsMenu = new GPSNoLoadableMenu();
                            _menuPool.Add(_gpsMenu);
                        }
                        else
                        {
                            _gpsMenu = new GPSLoadableMenu();
                            _menuPool.Add(_gpsMenu);
                        }
                        // --------------- LOADABLE -----------------

                        if (veh.VehAttributes.IsLoadable) // if the vehicle is loadable...
                        {
                            // The details menu comes before the list, whose items bind to it. The
                            // list and add menus come before LoadableTruckMenu, which binds to all
                            // three.
                            _freightDetailsMenu = new FreightDetailsMenu();
                            _menuPool.Add(_freightDetailsMenu);

                            if (veh.VehAttributes.IsMultiLoadable) // ... if is multi-loadable
                            {
                                // The as casts give null when the vehicle does not implement the
                                // interface.
                                _addFreightMenu = new AddFreightMultiMenu(veh as IMultiLoadableVeh);
                                _menuPool.Add(_addFreightMenu);
                            }
                            else if (veh.VehAttributes.IsSingleLoadable) // ... if is single-loadable
                            {
                                _addFreightMenu = new AddFreightSingleMenu(veh as ISingleLoadableVeh);
                                _menuPool.Add(_addFreightMenu);
                            }

                            _freightsListMenu = new FreightsListMenu(veh as ILoadable);
                            _menuPool.Add(_freightsListMenu);
                            
                            _driveableMenu = new LoadableTruckMenu();
                            _menuPool.Add(_driveableMenu);
                        }

                        // not loadable drivable semi trucks
                        else if (veh.VehAttributes.IsDriveable && veh.VehAttributes.IsSemiTruck)
                        {
                            _driveableMenu = new SemiTruckMenu();
                            _menuPool.Add(_driveableMenu);
                        }

                        // loadable trailers
                        if (Companies.CurrentCompany.Vehicles.GetCurrentTrailer() != null)
                        {
                            // With a trailer attached, the freight menus are rebuilt for the
                            // trailer and the fields point at those new menus, which
                            // TrailerMultiMenu binds. A loadable truck menu built above keeps its
                            // bindings to the earlier menus.
                            _freightDetailsMenu = new FreightDetailsMenu();
                            _menuPool.Add(_freightDetailsMenu);

                            _addFreightMenu = new AddFreightMultiMenu(Companies.CurrentCompany.Vehicles.GetCurrentTrailer() as IMultiLoadableVeh);
                            _menuPool.Add(_addFreightMenu);

                            _freightsListMenu = new FreightsListMenu(Companies.CurrentCompany.Vehicles.GetCurrentTrailer());
                            _menuPool.Add(_freightsListMenu);

                            _trailerMenu = new TrailerMultiMenu();
                            _menuPool.Add(_trailerMenu);
                        }

                        // coach\bus menu
                        if (veh.VehAttributes.IsBusOrCoach)
                        {
                            // manage the line
                            _addLine = new AddBusLine();
                            // Built before CoachMenu, which binds its start item to it.
                            _menuPool.Add(_addLine);

                            //global menu of the coach
                            _coachMenu = new CoachMenu();
                            _menuPool.Add(_coachMenu);
                        }
                    }
                }

                // Built even when the mod is off, so the status menu is always reachable from the
                // main menu.
                _statusMenu = new StatusMenu();
                _menuPool.Add(_statusMenu);
                // Built last because its constructor reads _statusMenu, _driveableMenu,
                // _trailerMenu and _coachMenu.
                _mainMenu = new MainMenu();
                _menuPool.Add(_mainMenu);

                _mainMenu.Visible = true;
            }

            // Runs every frame so that the current pool draws and handles input.
            _menuPool.ProcessMenus();
        }
    }
}
