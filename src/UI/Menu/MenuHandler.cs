/*
 * Builds and drives the trucking menus. Pressing F9 when no menu is open starts a fiber that
 * replaces the pool, rebuilds every menu through the factory and opens the main menu. F10 opens
 * the freights list as a child of the vehicle menu. The current pool is processed on every frame.
 */
using Rage;
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.Companies;
using RAGE_Transportation.Classes.Vehicles;
using RAGENativeUI;
using RAGENativeUI.Elements;
using System.Windows.Forms;

namespace RAGE_Transportation.UI.Menu
{
    /// <summary>
    /// Contains all menu related logic
    /// </summary>
    public class MenuHandler
    {
        private GameFiber _process;
        private MenuPool _menuPool;
        /// <summary>
        /// These public fields are read by the menu constructors, so each must be assigned before
        /// any menu that binds to it is built.
        /// </summary>
        public UIMenu _menuAddFreight;
        public UIMenu _menuFreightsList;
        public UIMenu _menuVehicle;
        public UIMenu _menuTrailer;
        public UIMenu _freightsListMenu;
        public UIMenu _freightMenu;
        public UIMenu _mainMenu;
        public MenuFactory _factory;
        /// <summary>
        /// Captured again on each F9 rebuild; menus read these during construction, not later.
        /// </summary>
        public IVehicle _veh;
        public IMultiLoadableVeh _multiLoadable;
        

        public MenuHandler()
        {
            _menuPool = new MenuPool();
            _process = new GameFiber(Process);
            _factory = new MenuFactory(this);
            _process.Start();
            Game.FrameRender += Game_FrameRender;
        }

        private void Game_FrameRender(object sender, GraphicsEventArgs e)
        {
            if (Game.IsKeyDown(Keys.F9) && !_menuPool.IsAnyMenuOpen())
            {
                GameFiber.StartNew(delegate
                {
                    // A new pool replaces the old one, so menus from an earlier rebuild stop being
                    // processed; the frame handler always uses the current pool.
                    _menuPool = new MenuPool();
                    Game.LogVerbose("2");
                    _veh = Companies.CurrentCompany.Vehicles.GetCurrentVehicle();
                    _multiLoadable = Companies.CurrentCompany.Vehicles.GetCurrentMultiLoadable();
                    Game.LogVerbose("3");
                    // Order matters: the details menu exists before the list binds its items to
                    // it. The add-freight and second list menus exist before the vehicle and
                    // trailer menus bind to them, and those two exist before MainMenu binds them.
                    _freightMenu = _factory.GetFreightDetailsMenu();
                    _menuPool.Add(_freightMenu);
                    _menuFreightsList = _factory.GetFreightsListMenu();
                    Game.LogVerbose("3a");
                    _menuPool.Add(_menuFreightsList);
                    Game.LogVerbose("4");
                    _menuAddFreight = _factory.GetAddFreightMenu();
                    _menuPool.Add(_menuAddFreight);
                    Game.LogVerbose("5");
                    // A second, separate list instance; F10 opens the first one, while the
                    // trailer's "Show freights" item is bound to this one.
                    _freightsListMenu = _factory.GetFreightsListMenu();
                    _menuPool.Add(_freightsListMenu);
                    _menuVehicle = _factory.GetVehicleMenu();
                    _menuPool.Add(_menuVehicle);
                    // Without a trailer, _menuTrailer keeps its earlier value, but MainMenu
                    // disables the Trailer item in that case.
                    if (Companies.CurrentCompany.Vehicles.GetCurrentTrailer() != null)
                    {
                        _menuTrailer = new VehicleMenu_Trailer(this);
                        _menuPool.Add(_menuTrailer);
                    }
                    _mainMenu = new MainMenu(this);
                    _menuPool.Add(_mainMenu);
                    _factory.GetMainMenu().Visible = true;
                });
            }
            // Needs an earlier F9 build; before it the list field is null and this branch is
            // skipped.
            if(Game.IsKeyDown(Keys.F10) && !_menuPool.IsAnyMenuOpen() && _menuFreightsList != null)
            {
                // Makes going back from the list return to the vehicle menu.
                _menuFreightsList.ParentMenu = _menuVehicle;
                _menuFreightsList.Visible = true;
            }

            _menuPool.ProcessMenus();
        }

        /// <summary>
        /// Register a menu in the pool
        /// </summary>
        /// <param name="menu">the menu to register in the pool</param>
        public void AddMenuToPool(UIMenu menu)
        {
            _menuPool.Add(menu);
        }

        /// <summary>
        /// Yields every tick forever, which keeps the fiber started in the constructor alive
        /// without doing other work.
        /// </summary>
        private void Process()
        {
            while (true)
            {
                GameFiber.Yield();
            }
        }
    }
}
