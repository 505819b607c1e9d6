/*
 * Lists the freights in a vehicle's cargo space as they were at construction, each item bound to
 * the shared freight details menu. A dictionary maps each item to its freight, and selecting an
 * item fills the details menu with that freight. With no freights, a single disabled None item is
 * shown and no select handler is attached.
 */
using RAGE_Transportation.Classes.Freight;
using RAGE_Transportation.Classes.Vehicles;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using RAGE_Transportation.UI.Menus;
using RAGENativeUI;
using RAGENativeUI.Elements;
using System;
using System.Collections.Generic;
using RAGE_Transportation.Classes.Companies;

namespace RAGE_Transportation.UI.Menus
{
    public class FreightsListMenu : UIMenu
    {
        private static String _title = "Active freights";
        private static String _subtitle = "List of active freights for this vehicle";

        private ICargoSpace _cargoSpace;
        
        private UIMenuItem m;
        /// <summary>
        /// Keyed by item instance, so items with the same text still map to their own freight.
        /// </summary>
        private Dictionary<UIMenuItem, IFreight> _dic = new Dictionary<UIMenuItem, IFreight>();

        public FreightsListMenu(ILoadable veh) : base(_title, _subtitle)
        {
            _cargoSpace = veh.GetBaseCargoSpace();
            var freights = _cargoSpace.GetFreights();

            if (freights.Count > 0)
            {
                for (int i = 0; i < freights.Count; i++)
                {
                    // The label is the freight number in brackets followed by the load name; for
                    // example, number 3 with a load named Sand gives "[3] Sand".
                    m = new UIMenuItem("[" + freights[i].GetInstanceOfBaseClass().Number + "] " + freights[i].GetInstanceOfBaseClass().Load.Name);
                    BindMenuToItem(Transportation.menuController._freightDetailsMenu, m);

                    AddItem(m);

                    _dic.Add(m, freights[i]);
                }

                OnItemSelect += FreightsListMenu_OnItemSelect;
            }

            else
            {
                UIMenuItem item = new UIMenuItem("None");
                item.Enabled = false;
                AddItem(item);
            }
        }

        private void FreightsListMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            // send the freight to the "FreightDetailsMenu" class, so the detail menu can draw the clicked freight
            (Transportation.menuController._freightDetailsMenu as FreightDetailsMenu).Fill(_dic[selectedItem]);
        }
    }
}
