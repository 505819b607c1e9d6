/*
 * Builds a menu for adding one freight to a vehicle's multi-cargo space. The player picks a load,
 * a business that produces it, a business that accepts it and a whole-percent share of free space.
 * The constructor fills every list once, from the vehicle model and the first load. Changing the
 * load rebuilds the source and destination items. Moving through sources or destinations places a
 * preview blip and locks the minimap on it. Accepting, or closing the menu, removes the preview,
 * and accepting also adds the freight and hides the menu.
 */
using System.Collections.Generic;
using RAGENativeUI;
using RAGENativeUI.Elements;
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using RAGE_Transportation.Classes.Vehicles;
using Rage;
using Rage.Native;

namespace RAGE_Transportation.UI.Menus
{
    public class AddFreightMultiMenu : UIMenu
    {
        /// <summary>
        /// Read once in the constructor, so the percent choices reflect the free space at that
        /// moment, not later changes.
        /// </summary>
        private IMultiCargoSpace _cargoSpace;

        private static string _title = "Add freight";

        private static string _subtitle = "Add a new freight to your delivery list";
        private UIMenuListItem _MenuListLoads;
        private List<object> _listLoads;
        private UIMenuListItem _MenuListSources;
        private List<object> _listSources;
        private UIMenuListItem _MenuListDestinations;
        private List<object> _listDests;
        private UIMenuListItem _percentOfLoad;
        private List<object> _listPercent;
        private UIMenuItem _acceptBtn;
        /// <summary>
        /// Holds at most one preview marker; UpdateMinimapBlip deletes the previous one before
        /// creating another, and RemoveMinimapPreview clears it.
        /// </summary>
        private Blip blipMinimap; 

        // Constructor
        public AddFreightMultiMenu(IMultiLoadableVeh veh) : base(_title, _subtitle)
        {
            _cargoSpace = veh.GetCargoSpace();

            // With less than one whole percent free the menu holds only this label: the lists stay
            // null and no events are wired, so the handlers below never run for such a menu.
            if (_cargoSpace.GetPercentOfFreeSpace() < 1)
            {
                this.AddItem(new UIMenuItem("Cargo space is full"));
                return;
            }

            // Populate menu items
            _listLoads = new List<object>(Loads.GetLoadsForVehAsString(veh.Model));
            // Sources and destinations start from the first load, which matches the load item's
            // default index 0.
            _listSources = new List<object>(Businesses.GetLoadProducersAsString(_listLoads[0].ToString()));
            _listDests = new List<object>(Businesses.GetLoadAcceptorsAsString(_listLoads[0].ToString()));

            // Create List for percent
            _listPercent = new List<object>();

            // Offers whole percents from 1 up to the free space; with 37.5 percent free the loop
            // stops after 37, because 38 <= 37.5 fails.
            for (int i = 1; i <= _cargoSpace.GetPercentOfFreeSpace(); i++)
            {
                _listPercent.Add(i.ToString());
            }

            _MenuListLoads = new UIMenuListItem("Load", _listLoads, 0);
            _MenuListSources = new UIMenuListItem("Source", _listSources, 0);
            _MenuListDestinations = new UIMenuListItem("Destination", _listDests, 0);
            // Index 0 makes 1 percent the default choice.
            _percentOfLoad = new UIMenuListItem("Percent of load space", _listPercent, 0);
            _acceptBtn = new UIMenuItem("Add freight");

            // Add items to menu
            AddItem(_MenuListLoads);
            AddItem(_MenuListSources);
            AddItem(_MenuListDestinations);
            AddItem(_percentOfLoad);
            AddItem(_acceptBtn);

            // Events
            this.OnListChange += AddFreightMenu_OnListChange;
            this.OnItemSelect += AddFreightMenu_OnItemSelect;
            this.OnMenuClose += AddFreightMenu_OnMenuClose;
        }

        // Remove minimap preview if menu is closed "on the fly"
        private void AddFreightMenu_OnMenuClose(UIMenu sender)
        {
            RemoveMinimapPreview();
        }



        // Show minimap preview on list item change
        private void UpdateMinimapBlip(Vector3 pos, bool IsDest = false)
        {
            if ((blipMinimap != null) && (blipMinimap.Exists()))
            {
                blipMinimap.Delete();
                blipMinimap = null;
            }

            blipMinimap = new Blip(pos);

            if (IsDest)
            {
                // The color tells the player whether the previewed business is a destination or a
                // source.
                blipMinimap.Color = Transportation.Configuration.COLOR_FREIGHT_DESTINATION_C;
            }
            else
            {
                blipMinimap.Color = Transportation.Configuration.COLOR_FREIGHT_SOURCE_C;
            }            

            // The minimap stays centred on the business, with angle 0, until RemoveMinimapPreview
            // unlocks it.
            Game.LockMinimapPosition(pos);
            Game.LockMinimapAngle(0);
            NativeFunction.Natives.FlashMinimapDisplay();
        }

        // Remove minimap preview
        public void RemoveMinimapPreview()
        {
            // The field still refers to the deleted blip; UpdateMinimapBlip's Exists() check skips
            // it before creating a new one.
            if ((blipMinimap != null) && (blipMinimap.Exists()))
            {
                blipMinimap.Delete();
            }
            // Unlocking runs even when no blip was ever made, so the minimap is reset whenever the
            // preview is removed.
            Game.UnlockMinimapPosition();
            Game.UnlockMinimapAngle();
        }

        // Called menu item accepted
        private void AddFreightMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            // Is accept button?
            if (sender != this) return;

            if (selectedItem == _acceptBtn)
            {
                // Save changed options
                Load selectedLoad = Loads.GetByName(_MenuListLoads.IndexToItem(_MenuListLoads.Index));
                Business selectedSource = Businesses.GetByName(_MenuListSources.IndexToItem(_MenuListSources.Index));
                Business selectedDest = Businesses.GetByName(_MenuListDestinations.IndexToItem(_MenuListDestinations.Index));
                // The percent is parsed back from its string label, so "25" becomes 25f and is
                // passed on as a share of load space.
                float selectedPercent = float.Parse(_percentOfLoad.IndexToItem(_percentOfLoad.Index));

                _cargoSpace.AddFreight(selectedLoad, selectedSource, selectedDest, selectedPercent);

                // The preview is removed before hiding so the minimap does not stay locked on the
                // last business looked at.
                RemoveMinimapPreview();

                this.Visible = false;
            }
        }

        // Called on list change
        private void AddFreightMenu_OnListChange(UIMenu sender, UIMenuListItem listItem, int newIndex)
        {
            // Is this menu?
            if (sender != this) return;

            // Was list Loads selected?
            if (listItem == _MenuListLoads)
            {
                // Create/Regenerate List of sources depending on loads
                Load selectedItem = Loads.GetByName(_MenuListLoads.IndexToItem(_MenuListLoads.Index));

                _listSources = new List<object>(Businesses.GetLoadProducersAsString(selectedItem.Name));
                _listDests = new List<object>(Businesses.GetLoadAcceptorsAsString(selectedItem.Name));

                // Remove menus for facilities, because their lists have to be regenerated
                RemoveItemAt(MenuItems.IndexOf(_MenuListSources));
                RemoveItemAt(MenuItems.IndexOf(_MenuListDestinations));

                // Regenerate lists
                _MenuListSources = new UIMenuListItem("Source", _listSources, 0);
                _MenuListDestinations = new UIMenuListItem("Destination", _listDests, 0);

                // Add menus for facilities to the end of the list
                AddItem(_MenuListSources);
                AddItem(_MenuListDestinations);

                // Move the list items to convenient position
                while (MenuItems.IndexOf(_MenuListSources) > (MenuItems.IndexOf(_MenuListLoads)+1))
                {
                    MenuItems.Move(MenuItems.IndexOf(_MenuListSources), MoveDirection.Up);
                }

                while (MenuItems.IndexOf(_MenuListDestinations) > (MenuItems.IndexOf(_MenuListLoads)+2))
                {
                    MenuItems.Move(MenuItems.IndexOf(_MenuListDestinations), MoveDirection.Up);
                }
            }

            // Was List Sources selected?
            if (listItem == _MenuListSources)
            {
                // Show minimap preview
                Business selectedItem = Businesses.GetByName(_MenuListSources.IndexToItem(_MenuListSources.Index));
                // The fields were reassigned when the items were rebuilt, so this comparison
                // matches the rebuilt items; the preview marks the business's trailer location.
                UpdateMinimapBlip(selectedItem.TrailerLoc.Position, false);
            }

            // Was List Destinations selected?
            if (listItem == _MenuListDestinations)
            {
                // Show minimap preview
                Business selectedItem = Businesses.GetByName(_MenuListDestinations.IndexToItem(_MenuListDestinations.Index));
                // Same preview as for sources, with the destination color.
                UpdateMinimapBlip(selectedItem.TrailerLoc.Position, true);
            }
        }
    }
}
