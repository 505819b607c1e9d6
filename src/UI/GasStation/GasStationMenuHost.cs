/*
 * Hosts the gas station menu in a menu pool of its own, which is processed every frame through
 * Game.FrameRender from construction on. ShowMenu hands the station and vehicle to the menu, then
 * shows it; HideMenu closes every menu in the pool.
 */
using RAGENativeUI;
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.Vehicles;

namespace RAGE_Transportation.UI.GasStation
{
    internal class GasStationMenuHost
    {
        private MenuPool _menuPool;
        private UIMenu _gasStationMenu;

        public GasStationMenuHost()
        {
            _menuPool = new MenuPool();
            _gasStationMenu = new GasStationMenu();
            _menuPool.Add(_gasStationMenu);
            Rage.Game.FrameRender += Game_FrameRender;
        }

        private void Game_FrameRender(object sender, Rage.GraphicsEventArgs e)
        {
            _menuPool.ProcessMenus();
        }

        public void ShowMenu(Classes.GasStations.GasStation gasStation, IDriveable vehicle)
        {
            (_gasStationMenu as GasStationMenu).SetParams(gasStation, vehicle);
            // Parameters are set first, so the menu opens with the given station and vehicle.
            _gasStationMenu.Visible = true;
        }

        public void HideMenu()
        {
            _menuPool.CloseAllMenus();
        }
    }
}
