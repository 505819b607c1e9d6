/*
 * Coach menu with one item that opens the add-line submenu and one that cancels the current bus
 * line. The current line is read once, when the menu is built, and Cancel is disabled if there was
 * none then.
 */
using RAGE_Transportation.Classes.BusLines;
using RAGE_Transportation.Classes.Companies;
using RAGENativeUI;
using RAGENativeUI.Elements;
using System;

namespace RAGE_Transportation.UI.Menus
{
    public class CoachMenu : UIMenu
    {
        private static String _title = "Coach";
        private static String _subtitle = "";

        private UIMenuItem _startCityLine;
        private UIMenuItem _startIntercityLine;
        private UIMenuItem _cancel;

        private IBusLine _busLine;

        public CoachMenu() : base(_title, _subtitle)
        {
            //Start a line
            _startIntercityLine = new UIMenuItem("Start new line");
            AddItem(_startIntercityLine);
            // Transportation.menuController._addLine must already hold the add-line menu at this
            // point; Controller builds it just before this menu.
            BindMenuToItem(Transportation.menuController._addLine, _startIntercityLine);

            _busLine = Companies.CurrentCompany.Vehicles.GetCurrentBusOrCoach().GetCurrentLine();
            

            //Cancel the line
            _cancel = new UIMenuItem("~r~Cancel the current line");
            _cancel.SetLeftBadge(UIMenuItem.BadgeStyle.Cash);
            if (_busLine == null)
            {
                _cancel.Enabled = false;
            }
            AddItem(_cancel);

            OnItemSelect += CoachMenu_OnItemSelect;
        }

        private void CoachMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            if (selectedItem == _cancel)
            {
                // Acts on the line captured at construction, then hides this menu.
                _busLine.Cancel();
                Visible = false;
            }
        }
    }
}
