/*
 * Shows the details of one freight as five items followed by "Set route" and a red cancel item.
 * The items are created once in the constructor and kept for every freight shown.
 * DisplayForFreight stores the freight, runs SetData and then makes the menu visible.
 */
using RAGE_Transportation.Classes.Freight;
using RAGENativeUI;
using RAGENativeUI.Elements;
using Rage;

namespace RAGE_Transportation.UI.Menu
{
    public class FreightDetails : UIMenu
    {
        protected static string _title = "Freight details";
        protected static string _subtitle = "Details of the freight";
        /// <summary>
        /// Set by DisplayForFreight before SetData runs, so SetData can read the freight being
        /// shown.
        /// </summary>
        protected IFreight _freight;
        protected UIMenuItem _loadName;
        protected UIMenuItem _source;
        protected UIMenuItem _dest;
        protected UIMenuItem _percent;
        protected UIMenuItem _damage;
        protected UIMenuItem _setRoute;
        protected UIMenuItem _remove;

        public FreightDetails() : base(_title, _subtitle)
        {
            _loadName = new UIMenuItem("test");
            AddItem(_loadName);
            _source = new UIMenuItem("test");
            AddItem(_source);
            _dest = new UIMenuItem("test");
            AddItem(_dest);
            _percent = new UIMenuItem("test");
            AddItem(_percent);
            _damage = new UIMenuItem("test");
            AddItem(_damage);
            _setRoute = new UIMenuItem("Set route");
            AddItem(_setRoute);
            // "~r~" is the game's text code for red, so the cancel item is drawn in red.
            _remove = new UIMenuItem("~r~Cancel this freight");
            AddItem(_remove);
        }

        public void DisplayForFreight(IFreight freight)
        {
            _freight = freight;
            SetData();
            Visible = true;
        }

        private void SetData()
        {
        }
    }
}
