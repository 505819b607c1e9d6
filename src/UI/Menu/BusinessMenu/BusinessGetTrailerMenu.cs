/*
 * Lists one business's trailer missions, one item per mission. Each item shows the destination
 * business name as its text and the load name as its description. Selecting an item looks both
 * names back up and starts a trailer delivery mission from this business, then hides the menu.
 * DisplayMenu reloads the missions for a business, appends their items and shows the menu.
 */
using Rage;
using RAGE_Transportation.Classes;
using RAGENativeUI;
using RAGENativeUI.Elements;
using System.Collections.Generic;

namespace RAGE_Transportation.UI.Menu.BusinessMenu
{
	class BusinessGetTrailerMenu : UIMenu
	{
		private static string _title = "Get trailer";
		private static string _subtitle = "Get a trailer to deliver";

		private List<UIMenuItem> _items;
        private List<Classes.Business.Mission> missions;
		private Classes.Business source;

		public BusinessGetTrailerMenu(Classes.Business business) : base(_title, _subtitle)
		{
			source = business;
			missions = business.GetTrailerToDeliver();

			// With no missions, a single disabled item is added instead; the select handler then
			// returns early because the mission list is empty.
			if (missions.Count > 0)
			{
				for (int i = 0; i < missions.Count; i++)
				{
					UIMenuItem item = new UIMenuItem(missions[i].dest.Name, missions[i].load.Name);

					AddItem(item);
				}
			}
			else
			{
				UIMenuItem m = new UIMenuItem("There are no trailers to deliver");
				m.Enabled = false;
				AddItem(m);
			}

			RefreshIndex();

			OnItemSelect += new ItemSelectEvent(BusinessGetTrailerMenu_OnItemSelect);
		}

		private void BusinessGetTrailerMenu_OnItemSelect(UIMenu sender, UIMenuItem selectedItem, int index)
		{
			if (sender != this)
			{
				return;
			}
			if(missions.Count == 0)
			{
				return;
			}

			// Item text and description must match the registered business and load names exactly,
			// since both are resolved by name.
			new Classes.Freight.MissionDeliverTrailer(Loads.GetByName(selectedItem.Description), source,
				Businesses.GetByName(selectedItem.Text));

			Visible = false;
		}

		public void InitComponents()
		{
		}

		/// <summary>
		/// Appends one item per mission to the items already in the menu, then refreshes the index
		/// and makes the menu visible.
		/// </summary>
		public void DisplayMenu(Classes.Business business)
		{
			source = business;
			missions = business.GetTrailerToDeliver();

			Game.LogVerbose("DisplayMenu START");

			for (int i = 0; i < missions.Count; i++)
			{
				Game.LogVerbose("for i == " + i + " START");
				UIMenuItem item = new UIMenuItem(missions[i].dest.Name, missions[i].load.Name);

				AddItem(item);
				Game.LogVerbose("for i == " + i + " STOP");

			}

			RefreshIndex();

			Visible = true;
		}
	}
}
