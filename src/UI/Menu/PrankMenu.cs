/*
 * Menu with an empty title and subtitle and a single "Prank" item. MenuFactory returns it when
 * there is no current multi-loadable vehicle.
 */
using RAGE_Transportation.Classes.Freight;
using RAGENativeUI;
using RAGENativeUI.Elements;
using RAGE_Transportation.Classes;

namespace RAGE_Transportation.UI.Menu
{
    public class PrankMenu : UIMenu
    {
        private static string _title = "";
        private static string _subtitle = "";
        private UIMenuItem _prank;

        public PrankMenu() : base (_title, _subtitle)
        {
            _prank = new UIMenuItem("Prank");
            AddItem(_prank);
        }
    }
}
