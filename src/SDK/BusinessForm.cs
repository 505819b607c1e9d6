/*
 * Builds a new business in a Gwen window made from Business_Template, working on the shared
 * SDK.bNewBusiness and SDK.sBusinessFileName rather than on a field of its own. The buttons write
 * straight into that business. The location buttons record the position and heading of the player
 * or the player's vehicle, and the add buttons append the selected load name to the product or
 * demand list. SaveParams copies only the file name, business name and icon, and a fiber runs it
 * when the window is hidden. Save validates, fills empty lists, appends to the businesses XML and
 * resets the shared business.
 */
using Gwen.Control;
using Rage;
using Rage.Forms;
using RAGE_Transportation.Classes;
using RAGE_Transportation.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace RAGE_Transportation.SDK
{
    public class BusinessForm : GwenForm
    {
        private TextBox tb_FileName;
        private TextBox tb_BName;
        private ComboBox cb_Product;
        private ComboBox cb_Demand;
        private ComboBox cb_Icon;

        private Label lb_TraLoc;
        private Label lb_OfficeLoc;
        private Label lb_TraLoc_e;
        private Label lb_OfficeLoc_e;
        private Label lb_FileName;
        private Label lb_BName;
        private Label lb_Product;
        private Label lb_Demand;
        private Label lb_Icon;
        private Label lb_ProdNo_e;
        private Label lb_DemNo_e;

        private Button btn_AddProd;
        private Button btn_AddDem;
        private Button btn_TraLoc;
        private Button btn_OfficeLoc;
        private Button btn_Save;

        /// <summary>
        /// Shows the shared business, with locations as their position text and the ID lists as
        /// counts.
        /// </summary>
        private void LoadBusinessData()
        {
            tb_FileName.Text = SDK.sBusinessFileName;
            tb_BName.Text = SDK.bNewBusiness.Name;
            lb_TraLoc_e.Text = SDK.bNewBusiness.TrailerLoc.Position.ToString();
            lb_OfficeLoc_e.Text = SDK.bNewBusiness.OfficeLoc.Position.ToString();
            lb_ProdNo_e.Text = SDK.bNewBusiness.ProductsIDs.Length.ToString();
            lb_DemNo_e.Text = SDK.bNewBusiness.DemandIDs.Length.ToString();
        }

        public override void InitializeLayout()
        {
            Position = new Point(1, Game.Resolution.Height / 2 - Size.Height / 2);
            LoadBusinessData();

            btn_TraLoc.Clicked += Btn_TraLoc_Clicked;
            btn_OfficeLoc.Clicked += Btn_OfficeLoc_Clicked;
            btn_Save.Clicked += Btn_Save_Clicked;
            btn_AddProd.Clicked += Btn_AddProd_Clicked;
            btn_AddDem.Clicked += Btn_AddDem_Clicked;
            FillProdAndDests();

            // Copies the typed fields and the icon into the business once the window is no longer
            // visible, polling each frame.
            GameFiber.StartNew(delegate
            {
                while (true)
                {
                    if (!Window.IsVisible)
                    {
                        SaveParams();
                        break;
                    }
                    GameFiber.Yield();
                }
            });
            base.InitializeLayout();
        }

        /// <summary>
        /// Arrays cannot grow, so the list is copied, extended and turned back into an array. For
        /// example, with IDs {"A"} and "B" selected, the result is {"A","B"} and the label shows 2.
        /// Duplicates are kept.
        /// </summary>
        private void Btn_AddDem_Clicked(Base sender, ClickedEventArgs arguments)
        {
            List<string> temp = new List<string>(SDK.bNewBusiness.DemandIDs);
            temp.Add(cb_Demand.SelectedItem.Text);
            SDK.bNewBusiness.DemandIDs = temp.ToArray();
            lb_DemNo_e.Text = SDK.bNewBusiness.DemandIDs.Length.ToString();
        }

        private void Btn_AddProd_Clicked(Base sender, ClickedEventArgs arguments)
        {
            List<string> temp = new List<string>(SDK.bNewBusiness.ProductsIDs);
            temp.Add(cb_Product.SelectedItem.Text);
            SDK.bNewBusiness.ProductsIDs = temp.ToArray();
            lb_ProdNo_e.Text = SDK.bNewBusiness.ProductsIDs.Length.ToString();
        }

        /// <summary>
        /// Only the file name and the business name are required. An empty product or demand list
        /// is saved as a single "None" entry instead of blocking the save.
        /// </summary>
        private void Btn_Save_Clicked(Base sender, ClickedEventArgs arguments)
        {
            SaveParams();

            if (SDK.sBusinessFileName == string.Empty)
            {
                new MessageBox(this, "Set a file name!", "Business");
                return;
            }

            if (SDK.bNewBusiness.Name == string.Empty)
            {
                new MessageBox(this, "Set a business name!", "Business");
                return;
            }

            if (SDK.bNewBusiness.ProductsIDs.Length == 0) // fallback
            {
                SDK.bNewBusiness.ProductsIDs = new string[] { "None" };
            }

            if (SDK.bNewBusiness.DemandIDs.Length == 0) // fallback
            {
                SDK.bNewBusiness.DemandIDs = new string[] { "None" };
            }

            Serialization.AppendToXML<Business>(SDK.bNewBusiness, PATHS.BUSINESSES, SDK.sBusinessFileName);
            // Resets to an empty business at SpawnPoint.Zero with no IDs, then reloads so the form
            // shows the cleared values. The hiding fiber later copies the form's fields into this
            // new business.
            SDK.bNewBusiness = new Business("", SpawnPoint.Zero, SpawnPoint.Zero, new string[] { }, new string[] { });
            LoadBusinessData();
            Window.Close();
        }

        /// <summary>
        /// Products, demand and locations are already written by their buttons, so only the typed
        /// fields and the icon are copied here.
        /// </summary>
        private void SaveParams()
        {
            SDK.sBusinessFileName = tb_FileName.Text;
            SDK.bNewBusiness.Name = tb_BName.Text;
            SDK.bNewBusiness.Icon = (BlipSprite)Enum.Parse(typeof(BlipSprite), cb_Icon.SelectedItem.Text);
        }

        /// <summary>
        /// Loads.Load() runs before Loads.LoadsList is read. Both combos get every load name and
        /// preselect the first one, so the list must hold at least one load. Icons come from
        /// BlipSprite names, which keeps the Enum.Parse in SaveParams valid.
        /// </summary>
        private void FillProdAndDests()
        {
            Loads.Load();
            foreach (var load in Loads.LoadsList)
            {
                cb_Product.AddItem(load.Name);
                cb_Demand.AddItem(load.Name);
            }
            cb_Product.SelectByText(Loads.LoadsList[0].Name);
            cb_Demand.SelectByText(Loads.LoadsList[0].Name);

            string[] sprites = Enum.GetNames(typeof(BlipSprite));
            foreach (string sprite in sprites)
            {
                cb_Icon.AddItem(sprite);
            }
            cb_Icon.SelectByText(SDK.bNewBusiness.Icon.ToString());
        }

        /// <summary>
        /// Uses the player character's own heading and position, whether on foot or in a vehicle.
        /// </summary>
        private void Btn_OfficeLoc_Clicked(Base sender, ClickedEventArgs arguments)
        {
            SDK.bNewBusiness.OfficeLoc = new SpawnPoint(Game.LocalPlayer.Character.Heading, Game.LocalPlayer.Character.Position);
            lb_OfficeLoc_e.Text = SDK.bNewBusiness.OfficeLoc.Position.ToString();
        }

        /// <summary>
        /// With a trailer attached, the trailer's heading and position are stored; otherwise the
        /// vehicle's are used. On foot, nothing changes.
        /// </summary>
        private void Btn_TraLoc_Clicked(Base sender, ClickedEventArgs arguments)
        {
            Vehicle veh = Game.LocalPlayer.Character.CurrentVehicle;
            if (veh != null && veh.Exists())
            {
                if (veh.Trailer != null && veh.Trailer.Exists())
                {
                    SDK.bNewBusiness.TrailerLoc = new SpawnPoint(veh.Trailer.Heading, veh.Trailer.Position);
                    lb_TraLoc_e.Text = SDK.bNewBusiness.TrailerLoc.Position.ToString();
                }
                else
                {
                    SDK.bNewBusiness.TrailerLoc = new SpawnPoint(veh.Heading, veh.Position);
                    lb_TraLoc_e.Text = SDK.bNewBusiness.TrailerLoc.Position.ToString();
                }
            }
        }

        public BusinessForm() : base(typeof(Business_Template))
        {

        }
    }
}
