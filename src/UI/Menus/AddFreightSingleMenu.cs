/*
 * Builds a menu for picking a load, a producing business and an accepting business, then adds that
 * freight to a vehicle's single cargo space. The constructor fills the choice lists from the
 * vehicle model and the first load. Changing the load rebuilds the Source and Destination items.
 * Changing a source or destination places one colored preview blip and locks the minimap on it.
 * Accepting adds the freight, clears the preview and hides the menu. Closing the menu also clears
 * the preview.
 */
using Rage;
using Rage.Native;
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.Vehicles;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using RAGENativeUI;
using RAGENativeUI.Elements;
using System;
using System.Collections.Generic;

namespace RAGE_Transportation.UI.Menus
{
    public class AddFreightSingleMenu : UIMenu
    {
        private static string _title = "Add freight";
        private static string _subtitle = "Add a new freight to your delivery list";
        ISingleCargoSpace _cargoSpace;

        UIMenuListItem _MenuListLoads;
        List<object> _listLoads;

        UIMenuListItem _MenuListSources;
        List<object> _listSources;

        UIMenuListItem _MenuListDestinations;
        List<object> _listDests;

        UIMenuItem _acceptBtn;

        /// <summary>
        /// The only preview blip; UpdateMinimapBlip deletes the previous one before making a new
        /// one.
        /// </summary>
        Blip blipMinimap;

        public AddFreightSingleMenu(ISingleLoadableVeh veh) : base(_title, _subtitle)
        {
            _cargoSpace = veh.GetCargoSpace();

            // A full cargo space gets a single notice item and no handlers, so the list fields
            // stay null.
            if (_cargoSpace.GetPercentOfFreeSpace() == 0f)
            {
                this.AddItem(new UIMenuItem("Cargo space is full"));
                return;
            }

            _listLoads = new List<object>(Loads.GetLoadsForVehAsString(veh.Model));
            // The first load's name seeds the initial Source and Destination lists, so at least
            // one load is expected for the model.
            _listSources = new List<object>(Businesses.GetLoadProducersAsString(_listLoads[0].ToString()));
            _listDests = new List<object>(Businesses.GetLoadAcceptorsAsString(_listLoads[0].ToString()));

            _MenuListLoads = new UIMenuListItem("Load", _listLoads, 0);
            _MenuListSources = new UIMenuListItem("Source", _listSources, 0);
            _MenuListDestinations = new UIMenuListItem("Destination", _listDests, 0);

            _acceptBtn = new UIMenuItem("Add freight");

            this.AddItem(_MenuListLoads);
            this.AddItem(_MenuListSources);
            this.AddItem(_MenuListDestinations);
            this.AddItem(_acceptBtn);
            // All three handlers rely on the fields set above, which is why they are only attached
            // once the cargo space has room.
            this.OnListChange += AddFreightMenu_OnListChange;
            this.OnItemSelect += AddFreightMenu_OnItemSelect;
            this.OnMenuClose += AddFreightMenu_OnMenuClose;
        }

        private void AddFreightMenu_OnMenuClose(UIMenu sender)
        {
            RemoveMinimapPreview();
        }

        private void UpdateMinimapBlip(Vector3 pos, bool IsDest = false)
        {
            if (blipMinimap != null)
                if (blipMinimap.Exists())
                {
                    blipMinimap.Delete();
                    blipMinimap = null;
                }

            blipMinimap = new Blip(pos);
            if (IsDest)
                blipMinimap.Color = Transportation.Configuration.COLOR_FREIGHT_DESTINATION_C;
            else
                blipMinimap.Color = Transportation.Configuration.COLOR_FREIGHT_SOURCE_C;

            // Locking the minimap position and angle centers the map on the preview point until
            // RemoveMinimapPreview unlocks it.
            Game.LockMinimapPosition(pos);
            Game.LockMinimapAngle(0);
            NativeFunction.Natives.FlashMinimapDisplay();
        }

        public void RemoveMinimapPreview()
        {
            if (blipMinimap != null)
                if (blipMinimap.Exists())
                {
                    blipMinimap.Delete();
                }

            Game.UnlockMinimapPosition();
            Game.UnlockMinimapAngle();
        }
        private void AddFreightMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            // Events from any other menu are ignored.
            if (sender != this)
                return;

            if (selectedItem == _acceptBtn)
            {
                // Each list's current index is turned back into its name, and the freight is built
                // from the objects found by those names.
                _cargoSpace.AddFreight(Loads.GetByName(_MenuListLoads.IndexToItem(_MenuListLoads.Index)), Businesses.GetByName(_MenuListSources.IndexToItem(_MenuListSources.Index)), Businesses.GetByName(_MenuListDestinations.IndexToItem(_MenuListDestinations.Index)));
                RemoveMinimapPreview();
                this.Visible = false;
            }
        }

        private void AddFreightMenu_OnListChange(UIMenu sender, UIMenuListItem listItem, int newIndex)
        {
            if (sender != this)
                return;

            if (listItem == _MenuListLoads)
            {
                Load item = Loads.GetByName(_MenuListLoads.IndexToItem(_MenuListLoads.Index));
                _listSources = new List<object>(Businesses.GetLoadProducersAsString(item.Name));
                _listDests = new List<object>(Businesses.GetLoadAcceptorsAsString(item.Name));

                // The lists are replaced, so the old Source and Destination items are removed and
                // rebuilt. Each index is looked up again because the first removal shifts the
                // second item.
                this.RemoveItemAt(MenuItems.IndexOf(_MenuListSources));
                this.RemoveItemAt(MenuItems.IndexOf(_MenuListDestinations));

                _MenuListSources = new UIMenuListItem("Source", _listSources, 0);
                _MenuListDestinations = new UIMenuListItem("Destination", _listDests, 0);

                this.AddItem(_MenuListSources);
                this.AddItem(_MenuListDestinations);

                // New items are appended after the accept button. For example, [Load, Add freight,
                // Source, Destination] becomes [Load, Source, Add freight, Destination] here, with
                // Source moved from index 2 up to 1.
                while (MenuItems.IndexOf(_MenuListSources) > MenuItems.IndexOf(_MenuListLoads) + 1)
                    MenuItems.Move(MenuItems.IndexOf(_MenuListSources), MoveDirection.Up);

                // Destination then moves from index 3 to 2, which leaves the accept button last.
                while (MenuItems.IndexOf(_MenuListDestinations) > MenuItems.IndexOf(_MenuListLoads) + 2)
                    MenuItems.Move(MenuItems.IndexOf(_MenuListDestinations), MoveDirection.Up);
            }

            // Moving through sources previews each business's trailer location in the source
            // color.
            if (listItem == _MenuListSources)
            {
                Business bus = Businesses.GetByName(_MenuListSources.IndexToItem(_MenuListSources.Index));
                UpdateMinimapBlip(bus.TrailerLoc.Position);
            }

            if(listItem == _MenuListDestinations)
            {
                Business bus = Businesses.GetByName(_MenuListDestinations.IndexToItem(_MenuListDestinations.Index));
                // Passing true gives the blip the destination color.
                UpdateMinimapBlip(bus.TrailerLoc.Position, true);
            }
        }
    }
}
