/*
 * Builds a business main menu titled "Business", with the business name as subtitle, holding one
 * "Get trailer" item.
 */
using RAGENativeUI;
using RAGENativeUI.Elements;

namespace RAGE_Transportation.UI.Menu.BusinessMenu
{
    public class BuinessMainMenu : UIMenu
	{
        private static string _title = "Business";
		private static string _subtitle = "";
		private UIMenuItem _name;
		private UIMenuItem _btnGetFreight;
		public UIMenuItem _btnGetTrailer;

		public BuinessMainMenu(string name)
			: base(_title, name)
		{
			InitComponents();
		}

		private void InitComponents()
		{
			_btnGetTrailer = new UIMenuItem("Get trailer");
			
			// The get-trailer submenu is read from the host when this menu is built, so the host
			// must create that submenu first.
			BindMenuToItem(Transportation.businessMenuHost._getTrailer, _btnGetTrailer);
			AddItem(_btnGetTrailer);

		}
	}
}
