/*
 * Top-level menu: a Status item showing on or off, plus Truck, Trailer and Bus\Coach items that
 * appear only when Controller has built the matching submenu. Each item opens a submenu read
 * through Transportation.menuController when this constructor runs, which is why Controller builds
 * MainMenu after all of them.
 */
using Rage;
using RAGE_Transportation.Classes.Freight;
using RAGE_Transportation.Classes.Vehicles;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using RAGE_Transportation.Classes;
using RAGENativeUI;
using RAGENativeUI.Elements;
using System;

namespace RAGE_Transportation.UI.Menus
{
    public class MainMenu : UIMenu
    {
        private static String _title = "Transportation";
        private static String _subtitle = "Main menu";

        private MenuPool _menuPool;
        private UIMenu _driveableMenu, _trailerMenu;

        private UIMenuItem _coach, _OnOff, _Driveable, _Trailer;

        public MainMenu() : base(_title, _subtitle)
        {
            _menuPool = new MenuPool();
            Game.FrameRender += Game_FrameRender;

            // On-off
            _OnOff = new UIMenuItem("Status: " + (Transportation.Status == EStatus.Off ? "off" : "on"));
            // The on/off text is fixed at construction; Controller builds a new main menu each
            // time the menu opens, which refreshes it.
            AddItem(_OnOff);
            BindMenuToItem(Transportation.menuController._statusMenu, _OnOff);

            // Driveable
            if (Transportation.menuController._driveableMenu != null)
            {
                // Controller clears these three fields before each rebuild, so a null field means
                // the current vehicle has no such menu.
                _Driveable = new UIMenuItem("Truck");
                AddItem(_Driveable);
                BindMenuToItem(Transportation.menuController._driveableMenu, _Driveable);
            }

            // Trailer
            if (Transportation.menuController._trailerMenu != null)
            {
                _Trailer = new UIMenuItem("Trailer");
                AddItem(_Trailer);
                BindMenuToItem(Transportation.menuController._trailerMenu, _Trailer);
            }

            // coach bus menu
            if (Transportation.menuController._coachMenu != null)
            {
                _coach = new UIMenuItem("Bus\\Coach");
                AddItem(_coach);
                BindMenuToItem(Transportation.menuController._coachMenu, _coach);
            }
        }

        private void Game_FrameRender(object sender, GraphicsEventArgs e)
        {
            _menuPool.ProcessMenus();
        }
    }
}
