/*
 * Lets the player add a freight to the cargo space that the parent MenuHandler's loadable
 * provides. The player picks a load type, a business that produces it, a business that accepts it
 * and a whole-percent share of the free space. The constructor reads the free space once. It then
 * shows either a single full notice or four list items plus an accept button, and hooks the
 * list-change, select and close events. Changing the load rebuilds the source and destination
 * lists for that load. Changing the source or destination moves a preview blip and locks the
 * minimap on it, and accepting or closing clears that preview.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Rage;
using Rage.Native;
using RAGENativeUI;
using RAGENativeUI.Elements;
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;

namespace RAGE_Transportation.UI.Menu
{
    class AddFreightMenu : UIMenu
    {
        private static string _title = "Add freight";
        private static string _subtitle = "Add a new freight to your delivery list";
        /// <summary>
        /// Fetched once in the constructor, so the percent options reflect the free space at the
        /// moment the menu was built.
        /// </summary>
        private IMultiCargoSpace _cargoSpace;
        private MenuHandler _parent;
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
        /// The single preview blip: orange for a source, green for a destination.
        /// </summary>
        private Blip blipMinimap;

        public AddFreightMenu(MenuHandler p) : base(_title, _subtitle)
        {
            this._parent = p;
            _cargoSpace = _parent._multiLoadable.GetCargoSpace();

            // No room left: less than one whole percent is free
            if (_cargoSpace.GetPercentOfFreeSpace() < 1.0f)
            {
                this.AddItem(new UIMenuItem("Cargo space is full"));
                return;
            }

            // The source and destination lists start out filtered for the first load, matching the
            // load item's starting index of 0.
            _listLoads = new List<object>(Loads.GetLoadsAsString());
            _listSources = new List<object>(Businesses.GetLoadProducersAsString(_listLoads[0].ToString()));
            _listDests = new List<object>(Businesses.GetLoadAcceptorsAsString(_listLoads[0].ToString()));
            _listPercent = new List<object>();
            // The options are whole percentages from 1 up to the free space. With 37.5 percent
            // free, that gives "1" to "37".
            for (int i = 1; i <= _cargoSpace.GetPercentOfFreeSpace(); i++)
            {
                _listPercent.Add(i.ToString());
            }

            _MenuListLoads  = new UIMenuListItem("Load", _listLoads, 0);
            _MenuListSources = new UIMenuListItem("Source", _listSources, 0);
            _MenuListDestinations = new UIMenuListItem("Destination", _listDests, 0);
            // Percent options are stored as strings and parsed back to a float on accept.
            _percentOfLoad = new UIMenuListItem("Percent of load space", _listPercent, 0);
            _acceptBtn = new UIMenuItem("Add freight");
            
            this.AddItem(_MenuListLoads);
            this.AddItem(_MenuListSources);
            this.AddItem(_MenuListDestinations);
            this.AddItem(_percentOfLoad);
            this.AddItem(_acceptBtn);

            // All three handlers ignore events whose sender is another menu.
            this.OnListChange += AddFreightMenu_OnListChange;
            this.OnItemSelect += AddFreightMenu_OnItemSelect;
            this.OnMenuClose += AddFreightMenu_OnMenuClose;
        }

        private void AddFreightMenu_OnMenuClose(UIMenu sender)
        {
            RemoveMinimapPreview();
        }

        private void UpdateMinimapBlip(Vector3 pos, bool IsDest=false)
        {
            // Deleting the old blip before creating the new one keeps at most one preview on the
            // map.
            if (blipMinimap != null && blipMinimap.Exists())
            {
                blipMinimap.Delete();
                blipMinimap = null;
            }
            blipMinimap = new Blip(pos);
            if (IsDest) { blipMinimap.Color = Color.Green; }
            else { blipMinimap.Color = Color.Orange; }
            // Locks the minimap centred on the previewed point and rotated to angle 0, so the
            // player can see where the business lies.
            Game.LockMinimapPosition(pos);
            Game.LockMinimapAngle(0);
            NativeFunction.Natives.FlashMinimapDisplay();
        }

        public void RemoveMinimapPreview()
        {
            if (blipMinimap != null && blipMinimap.Exists())
            {
                blipMinimap.Delete();
            }
            // Unlocks the minimap whether or not a blip existed, so closing the menu always
            // restores normal minimap behaviour.
            Game.UnlockMinimapPosition();
            Game.UnlockMinimapAngle();
        }

        private void AddFreightMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            // Make sure the menu is the current one
            if (sender != this) return;

            // Accepted
            if (selectedItem == _acceptBtn)
            {
                // Each list's current text is turned back into an object by name lookup. A percent
                // entry of "37" becomes 37f.
                _cargoSpace.AddFreight(
                    Loads.GetByName(_MenuListLoads.IndexToItem(_MenuListLoads.Index).ToString()),
                    Businesses.GetByName(_MenuListSources.IndexToItem(_MenuListSources.Index).ToString()),
                    Businesses.GetByName(_MenuListDestinations.IndexToItem(_MenuListDestinations.Index).ToString()),
                    float.Parse(_percentOfLoad.IndexToItem(_percentOfLoad.Index).ToString())
                );
                RemoveMinimapPreview();
                // The menu hides itself once the freight has been added.
                this.Visible = false;
            }
        }

        private void AddFreightMenu_OnListChange(UIMenu sender, UIMenuListItem listItem, int newIndex)
        {
            // Make sure the menu is the current one
            if (sender != this) return;

            if (listItem == _MenuListLoads)
            {
                // Source and destination choices depend on the load, so both lists are rebuilt
                // from the businesses that produce and accept the selected load.
                var selectedLoad = Loads.GetByName(_MenuListLoads.IndexToItem(_MenuListLoads.Index).ToString());
                _listSources = new List<object>(Businesses.GetLoadProducersAsString(selectedLoad.Name));
                _listDests = new List<object>(Businesses.GetLoadAcceptorsAsString(selectedLoad.Name));

                // The list items are replaced rather than edited. The old ones are removed and the
                // new ones are appended to the end of the menu.
                this.RemoveItemAt(this.MenuItems.IndexOf(_MenuListSources));
                this.RemoveItemAt(this.MenuItems.IndexOf(_MenuListDestinations));
                _MenuListSources = new UIMenuListItem("Source", _listSources, 0);
                _MenuListDestinations = new UIMenuListItem("Destination", _listDests, 0);
                this.AddItem(_MenuListSources);
                this.AddItem(_MenuListDestinations);

                // Appending leaves the order Load, Percent, Accept, Source, Destination. Source
                // moves up two places to sit at index 1, giving Load, Source, Percent, Accept,
                // Destination. Destination then moves up two places to index 2, restoring Load,
                // Source, Destination, Percent, Accept.
                while (this.MenuItems.IndexOf(_MenuListSources) > this.MenuItems.IndexOf(_MenuListLoads) + 1)
                {
                    this.MenuItems.Move(MenuItems.IndexOf(_MenuListSources), MoveDirection.Up);
                }
                while (this.MenuItems.IndexOf(_MenuListDestinations) > this.MenuItems.IndexOf(_MenuListLoads) + 2)
                {
                    this.MenuItems.Move(MenuItems.IndexOf(_MenuListDestinations), MoveDirection.Up);
                }
            }

            // These checks compare against the current fields, so after a load change they refer
            // to the newly built items.
            if (listItem == _MenuListSources)
            {
                var selectedSrc = Businesses.GetByName(_MenuListSources.IndexToItem(_MenuListSources.Index).ToString());
                // The business's trailer location is used as the preview point for the minimap.
                UpdateMinimapBlip(selectedSrc.TrailerLoc.Position, false);
            }

            if (listItem == _MenuListDestinations)
            {
                var selectedDest = Businesses.GetByName(_MenuListDestinations.IndexToItem(_MenuListDestinations.Index).ToString());
                UpdateMinimapBlip(selectedDest.TrailerLoc.Position, true);
            }
        }
    }
}
