/*
 * Switches the mod on or off through Transportation.StartMod and StopMod. The enabled state of
 * each item is fixed when the menu is built, and Controller builds a new status menu each time the
 * main menu opens.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;
using System;

using RAGE_Transportation.Classes;

namespace RAGE_Transportation.UI.Menus
{
    public class StatusMenu : UIMenu
    {
        private static String _title = "Status";
        private static String _subtitle = "Set the status";

        private UIMenuItem _turnOn;
        private UIMenuItem _turnOff;

        /// <summary>
        /// Only the action that changes the current state can be selected: on while off, off
        /// otherwise.
        /// </summary>
        public StatusMenu() : base(_title, _subtitle)
        {
            //Turn on
            _turnOn = new UIMenuItem("~g~Turn on");
            // With status Off, Turn on is enabled and Turn off disabled; any other status gives
            // the reverse.
            _turnOn.Enabled = Transportation.Status == EStatus.Off ? true : false;
            AddItem(_turnOn);
            //Turn off
            _turnOff = new UIMenuItem("~r~Turn off");
            _turnOff.Enabled = Transportation.Status != EStatus.Off ? true : false;
            AddItem(_turnOff);

            OnItemSelect += StatusMenu_OnItemSelect;
        }

        private void StatusMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            if (selectedItem == _turnOn)
            {
                // Hides after switching, because the enabled items were set for the old status.
                Transportation.StartMod();
                Visible = false;
            }
            else if (selectedItem == _turnOff)
            {
                Transportation.StopMod();
                Visible = false;
            }
        }
    }
}
