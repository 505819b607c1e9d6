/*
 * Lists the freights in the base cargo space of the handler's current multi-loadable vehicle. Each
 * item shows the load name, with the source and destination businesses in its description.
 * MenuHandler must set its multi-loadable vehicle and freight menu before building this menu.
 */
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using RAGENativeUI;
using RAGENativeUI.Elements;
using System.Collections.Generic;

namespace RAGE_Transportation.UI.Menu
{
    class FreightsListMenu : UIMenu
    {
        private static string _title = "Active freights";
        private static string _subtitle = "List of active freights of the vehicle";
        private ICargoSpace _cargoSpace;
        /// <summary>
        /// Reused for each item in the loop; the empty-list branch declares its own local instead.
        /// </summary>
        UIMenuItem m;
        private MenuHandler _parent;

        public FreightsListMenu(MenuHandler p) : base(_title, _subtitle)
        {
            _parent = p;
            _cargoSpace = _parent._multiLoadable.GetBaseCargoSpace();
            List<RAGE_Transportation.Classes.Freight.IFreight> freights = _cargoSpace.GetFreights();
            if (freights.Count > 0)
            {
                List<UIMenuItem> items = new List<UIMenuItem>();
                for (int i = 0; i < freights.Count; i++)
                {
                    // "~n~" starts a new line, so the source and destination appear on separate
                    // lines of the description.
                    m = new UIMenuItem((freights[i] as RAGE_Transportation.Classes.Freight.FreightBase).Load.Name, "Source: " + (freights[i] as RAGE_Transportation.Classes.Freight.FreightBase).BussLoadingPoint.Name + "~n~" + "Destination: " + (freights[i] as RAGE_Transportation.Classes.Freight.FreightBase).BussDestination.Name);
                    AddItem(m);
                    // Every freight item opens the same freight menu, which MenuHandler creates
                    // before this list.
                    BindMenuToItem(_parent._freightMenu, m);
                }
            }
            else
            {
                // An empty cargo space gives one disabled "None" item.
                UIMenuItem m = new UIMenuItem("None");
                m.Enabled = false;
                AddItem(m);
            }

            OnItemSelect += new ItemSelectEvent(FreightsListMenu_OnItemSelect);
        }

        private void FreightsListMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {

        }
    }
}
