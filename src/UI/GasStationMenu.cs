/*
 * RAGENativeUI menu for a gas station, with a disabled row for the station name, a list of fuel
 * units (1, 2, 5, 10) and a wash item. SetParams must be called before an item is chosen, because
 * it supplies the prices and the vehicle, and a choice charges the player through Natives.AddCash
 * with a negative amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RAGE_Transportation.Classes.GasStations;
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGE_Transportation.UI
{
    public class GasStationMenu : UIMenu
    {
        private static String _title = "Gas station";
        private static String _subtitle = "Refill and wash your truck";

        private static UIMenuItem _gsName;
        private UIMenuListItem _unitsToRefill;
        private List<object> _refillValues;
        private UIMenuItem _wash;
        private float _pricePerUnit;
        private float _pricePerWash;

        private Classes.Vehicles.IDriveable _vehicle;

        public GasStationMenu() : base(_title, _subtitle)
        {
            _gsName = new UIMenuItem("");
            _gsName.Enabled = false;
            AddItem(_gsName);
            _refillValues = new List<object> { "1", "2", "5","10" };
            // Starting index 1 selects "2" units.
            _unitsToRefill = new UIMenuListItem("Gas", _refillValues, 1);
            AddItem(_unitsToRefill);
            _wash = new UIMenuItem("Wash");
            AddItem(_wash);
            OnItemSelect += GasStationMenu_OnItemSelect;
        }

        public void SetParams(Classes.GasStations.GasStation gasStation, Classes.Vehicles.IDriveable vehicle)
        {
            _gsName.Text = gasStation.Name;
            _unitsToRefill.Description = "Price per unit: $" + gasStation.PricePerUnit;
            _wash.Description = "Cost: $" + gasStation.PricePerWash;
            _pricePerUnit = gasStation.PricePerUnit;
            _pricePerWash = gasStation.PricePerWash;
            _vehicle = vehicle;
        }

        private void GasStationMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            // The handler only acts on selections made in this menu.
            if (sender != this)
            { 
                return;
            }

            if (selectedItem == _wash)
            {
                _vehicle?.Wash();
                // The wash price is cut to an int before it is charged, and it is charged even
                // when _vehicle is null.
                Natives.AddCash(-(int)_pricePerWash);
            }
            else if (selectedItem == _unitsToRefill)
            {
                // List values are stored as strings, so the selected text is parsed back into a
                // number.
                float units = float.Parse(_unitsToRefill.IndexToItem(_unitsToRefill.Index));
                float? cost = _vehicle?.Refuel(units);
                // A null vehicle gives a cost of 0; otherwise the value from Refuel is multiplied
                // by the unit price and truncated, so 5 at 1.5 deducts 7.
                Natives.AddCash(-(int)(cost.GetValueOrDefault(0.0f) * _pricePerUnit));
            }
        }
    }
}
