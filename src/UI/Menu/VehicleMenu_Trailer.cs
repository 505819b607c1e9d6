/*
 * Trailer menu whose "Add freight" and "Show freights" items open the handler's add-freight menu
 * and its second freights-list menu.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGE_Transportation.UI.Menu
{
    public class VehicleMenu_Trailer : UIMenu
    {
        private static string _title = "Vehicle";
        private static string _subtitle = "Current vehicle menu";
        private UIMenuItem _addFreight;
        private UIMenuItem _showFreights;
        private MenuHandler _parent;

        /// <summary>
        /// MenuHandler builds both bound menus first and constructs this menu only when a current
        /// trailer exists.
        /// </summary>
        public VehicleMenu_Trailer(MenuHandler p) : base(_title, _subtitle)
        {
            _parent = p;
            _addFreight = new UIMenuItem("Add freight");
            AddItem(_addFreight);
            BindMenuToItem(_parent._menuAddFreight, _addFreight);
            _showFreights = new UIMenuItem("Show freights");
            AddItem(_showFreights);
            BindMenuToItem(_parent._freightsListMenu, _showFreights);
        }
    }
}
