/*
 * Owns the pool for the business menus and processes it on every rendered frame. ShowMainMenu
 * replaces the pool with a fresh one, holding a new get-trailer menu and a new main menu for the
 * given business, and opens the main menu.
 */
using RAGENativeUI;

namespace RAGE_Transportation.UI.Menu.BusinessMenu
{
	public class BusinessMenuHost
	{
		UIMenu _mainMenu;
		internal UIMenu _getTrailer;
		MenuPool _menuPool;
		Classes.Business bs;

		public BusinessMenuHost()
		{
			_menuPool = new MenuPool();
			Rage.Game.FrameRender += Game_FrameRender;
		}

        private void Game_FrameRender(object sender, Rage.GraphicsEventArgs e)
        {
            _menuPool.ProcessMenus();
        }

        public void ShowMainMenu(Classes.Business business)
		{
			bs = business;
			_menuPool = new MenuPool();
			// Created before the main menu because that menu's constructor reads the get-trailer
			// menu from the host.
			_getTrailer = new BusinessGetTrailerMenu(bs);
			_menuPool.Add(_getTrailer);
			_mainMenu = new BuinessMainMenu(bs.Name);
			_menuPool.Add(_mainMenu);
			_mainMenu.Visible = true;
		}

		public void HideMainMenu()
		{
			_menuPool.CloseAllMenus();
		}
	}
}
