/*
 * Edits a new repair shop in an in-game Gwen window laid out from RepairShop_Template, reading and
 * writing the shared SDK.rsNewRepairShop and SDK.sRepairShopFileName instead of a field of its
 * own. LoadData fills the controls from that state, SaveParams writes the text boxes back, and a
 * fiber started in InitializeLayout calls SaveParams once the window is hidden. The position
 * button captures where the player is. Save validates, appends the shop to an XML file under
 * PATHS.REPAIRSHOPS and starts a new blank shop.
 */
using Rage.Forms;
using Gwen.Control;
using RAGE_Transportation.Classes;
using Rage;

namespace RAGE_Transportation.SDK
{
    public class RepairShopForm : GwenForm
    {
        TextBox tb_FileName;
        TextBox tb_Health;
        TextBox tb_EngHealth;
        TextBox tb_FuelHealth;
        TextBox tb_RSName;

        Label lb_FileName;
        Label lb_Pos;
        Label lb_Pos_e;
        Label lb_Health;
        Label lb_EngHealth;
        Label lb_FuelHealth;
        Label lb_RSName;

        Button btn_Pos;
        Button btn_Save;

        public override void InitializeLayout()
        {
            Position = new System.Drawing.Point(1, Game.Resolution.Height / 2 - Size.Height / 2);

            LoadData();

            // Polls once per game tick until the window is hidden, then copies the text boxes into
            // the shared state once and ends, so closing keeps the typed values.
            GameFiber.StartNew(delegate
            {
                while (true)
                {
                    if (Window.IsVisible == false)
                    {
                        SaveParams();
                        return;
                    }
                    GameFiber.Yield();
                }
            });

            btn_Pos.Clicked += Btn_Pos_Clicked;
            btn_Save.Clicked += Btn_Save_Clicked;

            base.InitializeLayout();
        }        

        private void Btn_Save_Clicked(Base sender, ClickedEventArgs arguments)
        {
            SaveParams();
            SaveRepairShop();
        }

        private void Btn_Pos_Clicked(Base sender, ClickedEventArgs arguments)
        {
            Vector3 pos;
            // Uses the current vehicle's position when the player sits in one that still exists,
            // and otherwise the character's own position.
            if (Game.LocalPlayer.Character.CurrentVehicle != null && Game.LocalPlayer.Character.CurrentVehicle.Exists())
            {
                pos = Game.LocalPlayer.Character.CurrentVehicle.Position;
            }
            else
            {
                pos = Game.LocalPlayer.Character.Position;
            }
            SDK.rsNewRepairShop.Position = pos;
            lb_Pos_e.Text = pos.ToString();
            return;
        }

        public RepairShopForm() : base(typeof(RepairShop_Template)) { }

        void SaveParams()
        {
            SDK.sRepairShopFileName = tb_FileName.Text;
            SDK.rsNewRepairShop.Name = tb_RSName.Text;

            int ph;
            // A failed parse leaves 0, which SaveRepairShop rejects as an unset price. Decimals
            // such as "1.5" fail integer parsing and also become 0.
            int.TryParse(tb_EngHealth.Text, out ph);
            SDK.rsNewRepairShop.PriceEngineHealth = ph;

            int pfh;
            int.TryParse(tb_FuelHealth.Text, out pfh);
            SDK.rsNewRepairShop.PriceFuelTankHealth = pfh;

            int pt;
            int.TryParse(tb_Health.Text, out pt);
            SDK.rsNewRepairShop.PriceHealth = pt;
        }
        void LoadData()
        {
            tb_FileName.SetText(SDK.sRepairShopFileName);
            tb_RSName.SetText(SDK.rsNewRepairShop.Name);
            lb_Pos_e.SetText(SDK.rsNewRepairShop.Position.ToString());
            tb_EngHealth.SetText(SDK.rsNewRepairShop.PriceEngineHealth.ToString());
            tb_FuelHealth.SetText(SDK.rsNewRepairShop.PriceFuelTankHealth.ToString());
            tb_Health.SetText(SDK.rsNewRepairShop.PriceHealth.ToString());
        }

        void SaveRepairShop()
        {
            if(SDK.sRepairShopFileName == string.Empty)
            {
                new MessageBox(this, "Set a file name!", "Repair shop");
                return;
            }else if(SDK.rsNewRepairShop.Name == string.Empty)
            {
                new MessageBox(this, "Set a name!", "Repair shop");
                return;
            }else if(SDK.rsNewRepairShop.Position == Vector3.Zero)
            {
                new MessageBox(this, "Set a position!", "Repair shop");
                return;
            }else if(SDK.rsNewRepairShop.PriceEngineHealth == 0 || SDK.rsNewRepairShop.PriceFuelTankHealth == 0 || SDK.rsNewRepairShop.PriceHealth == 0)
            {
                new MessageBox(this, "Set prices properly!", "Repair shop");
                return;
            }

            SDK.rsNewRepairShop.Sprite = (BlipSprite)402;
            Serialization.AppendToXML<RepairShop>(SDK.rsNewRepairShop, PATHS.REPAIRSHOPS, SDK.sRepairShopFileName);

            // Only the shop is reset; SDK.sRepairShopFileName keeps its value, so LoadData shows
            // the same file name for the next shop. LoadData runs before Close so that the
            // watching fiber copies the blank values rather than the old ones.
            SDK.rsNewRepairShop = new RepairShop();
            LoadData();
            Window.Close();
        }
    }
}
