/*
 * Lists the bus lines the current bus or coach can serve, under one disabled header item per line
 * type. Each line's stop count is stored by name for the description set on list changes.
 * Selecting an enabled line starts it on that vehicle, looked up by its name, and hides the menu.
 */
using RAGENativeUI;
using System;
using System.Collections.Generic;
using System.Linq;
using RAGE_Transportation.Classes.BusLines;
using RAGE_Transportation.Classes.Companies;
using RAGENativeUI.Elements;

namespace RAGE_Transportation.UI.Menus
{
    public class AddBusLine : UIMenu
    {
        private static string _title = "Add line";
        private static string _subtitle = "";
        private List<UIMenuItem> _lines;
        private List<BusLineData> _busLines;
        private Dictionary<string, int> _busLinesStops;

        public AddBusLine() : base(_title, _subtitle)
        {
            _busLines = new List<BusLineData>();
            _busLinesStops = new Dictionary<string, int>();
            // A current bus or coach must exist when this menu is built.
            foreach(BusLineType t in Companies.CurrentCompany.Vehicles.GetCurrentBusOrCoach().GetTypesOfHandledLines())
            {
                UIMenuItem m = new UIMenuItem(t.ToString() + ":");
                m.Enabled = false;
                AddItem(m);
                foreach(var l in BusLines.GetByType(t))
                {
                    UIMenuItem mb = new UIMenuItem(l.Name);
                    AddItem(mb);
                    // Dictionary.Add throws on a duplicate key, so two lines with the same name,
                    // even under different types, fail construction.
                    _busLinesStops.Add(l.Name, l.StopsIDs.Count);
                }
            }

            OnItemSelect += AddBusLine_OnItemSelect;
            OnListChange += AddBusLine_OnListChange;
        }

        /// <summary>
        /// A disabled entry gets an empty description; any other entry shows its stored stop count,
        /// so a line with 12 stop IDs shows "Stops: 12".
        /// </summary>
        private void AddBusLine_OnListChange(UIMenu sender, UIMenuListItem listItem, int newIndex)
        {
            if(!listItem.Enabled)
            {
                listItem.Description = "";
                return;
            }
            listItem.Description = "Stops: " + _busLinesStops[listItem.Text].ToString();
        }

        private void AddBusLine_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            // Skips the disabled type headers, so only line items start a line.
            if (!selectedItem.Enabled)
                return;
            // The line is found again by the item's displayed text, which is the line name added
            // above.
            Companies.CurrentCompany.Vehicles.GetCurrentBusOrCoach().StartNewLine(BusLines.GetBusLineDataByName(selectedItem.Text));
            Visible = false;
        }
    }
}
