/*
 * Shows one freight's loading point, destination, share of load space, loaded status and damage as
 * disabled label items, followed by Set GPS and Cancel actions. Fill must be called with a freight
 * before the menu is used; FreightsListMenu calls it when an item is selected. Both actions then
 * work on the freight that Fill stored.
 */
using RAGE_Transportation.Classes.Freight;
using RAGE_Transportation.Classes.Vehicles;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using RAGENativeUI;
using RAGENativeUI.Elements;
using Rage;
using System;
using RAGE_Transportation.Classes.Companies;

namespace RAGE_Transportation.UI.Menus
{
    public class FreightDetailsMenu : UIMenu
    {
        private static String _title = "Freight details";
        private static String _subtitle = "Details of the selected freight";

        /// <summary>
        /// Null until Fill is called, and both actions dereference it.
        /// </summary>
        private FreightBase _freight;

        private UIMenuItem _fromInactive;
        private UIMenuItem _fromTxt;

        private UIMenuItem _toInactive;
        private UIMenuItem _toTxt;

        private UIMenuItem _percentInactive;
        private UIMenuItem _percentTxt;

        private UIMenuItem _statusInactive;
        private UIMenuItem _statusTxt;

        private UIMenuItem _damageInactive;

        private UIMenuItem _cancel, _setGps;

        public FreightDetailsMenu() : base(_title, _subtitle)
        {
            // Disabled items act as labels that cannot be selected.
            _fromInactive = new UIMenuItem("From:");
            _fromInactive.Enabled = false;
            AddItem(_fromInactive);
            
            _fromTxt = new UIMenuItem("");
            _fromTxt.Enabled = false;
            AddItem(_fromTxt);

            _toInactive = new UIMenuItem("To:");
            _toInactive.Enabled = false;
            AddItem(_toInactive);

            _toTxt = new UIMenuItem("");
            _toTxt.Enabled = false;
            AddItem(_toTxt);

            _percentInactive = new UIMenuItem("Percent of load space: %");
            _percentInactive.Enabled = false;
            AddItem(_percentInactive);

            _statusInactive = new UIMenuItem("Status: ");
            _statusInactive.Enabled = false;
            AddItem(_statusInactive);

            _damageInactive = new UIMenuItem("Damage: %");
            _damageInactive.Enabled = false;
            AddItem(_damageInactive);

            //GPS
            _setGps = new UIMenuItem("Set GPS");
            AddItem(_setGps);
            
            //Cancel the freight
            _cancel = new UIMenuItem("~r~Cancel the freight");
            _cancel.SetLeftBadge(UIMenuItem.BadgeStyle.Cash);
            AddItem(_cancel);

            OnItemSelect += FreightDetailsMenu_OnItemSelect;
        }

        /// <summary>
        /// Overwrites the label texts in place, so this menu shows whichever freight was filled
        /// last. For example, 40 percent of capacity gives "Percent of load space: 40%", and the
        /// ~g~ and ~y~ codes color the status text.
        /// </summary>
        public void Fill (IFreight freight)
        {
            var f = freight.GetInstanceOfBaseClass();
            _freight = f;

            _fromTxt.Text = f.BussLoadingPoint.Name;
            _toTxt.Text = f.BussDestination.Name;
            _percentInactive.Text = "Percent of load space: " + f.PercentOfVehCapacity + "%";
            _statusInactive.Text = "Status: " + (f.Loaded ? "~g~Loaded" : "~y~Not loaded");
            _damageInactive.Text = "Damage: " + f.PercentOfLdDamage + "%";
        }

        private void FreightDetailsMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            if (selectedItem == _cancel)
            {
                // Removes the freight from the cargo space that owns it, then hides the menu. The
                // list menu keeps its entry until the tree is rebuilt.
                _freight.GetParentCargoSpace().RemoveFreight(_freight);

                Visible = false;
            }
            if (selectedItem == _setGps)
            {
                // Routes the GPS to the freight's current destination position, then hides the
                // menu.
                Transportation.gpsSemi.SetRouteToPoint(_freight.GetInstanceOfBaseClass().GetCurrentDestinationPosition());
                Visible = false;
            }
        }
    }
}
