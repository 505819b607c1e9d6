using Gwen.Control;
using Rage;
using Rage.Forms;
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.Companies;

namespace RAGE_Transportation.UI
{
    /// <summary>
    /// Repair shop window built from the RepairShopForm_Template layout: what repairing the body,
    /// the engine and the fuel tank of the current vehicle costs at this shop, each price per
    /// health point restored, and a button for each that restores it to full and takes the cost.
    /// </summary>
    public class RepairShopForm : GwenForm
    {
        Label lb_Name;
        Label lb_Health_e;
        Label lb_EngHealth_e;
        Label lb_FuelHealth_e;

        Button btn_Health;
        Button btn_EngHealth;
        Button btn_FuelHealth;

        RepairShop _repairShop;

        public RepairShopForm(RepairShop repairShop) : base(typeof(RepairShopForm_Template))
        {
            _repairShop = repairShop;
        }

        Vehicle CurrentVehicle()
        {
            return Companies.CurrentCompany.Vehicles.GetCurrentDriveable()?.GetInstance();
        }

        /// <summary>
        /// What restoring one kind of health to full costs: each missing point at the shop's price.
        /// </summary>
        int Cost(System.Func<Vehicle, float> health, int price)
        {
            Vehicle veh = CurrentVehicle();
            return veh == null ? 0 : (int)((veh.MaxHealth - health(veh)) * price);
        }

        int HealthCost() => Cost(veh => veh.Health, _repairShop.PriceHealth);
        int EngineCost() => Cost(veh => veh.EngineHealth, _repairShop.PriceEngineHealth);
        int FuelTankCost() => Cost(veh => veh.FuelTankHealth, _repairShop.PriceFuelTankHealth);

        void LoadData()
        {
            lb_Name.SetText(_repairShop.Name);
            lb_Health_e.SetText("Body: $" + HealthCost());
            lb_EngHealth_e.SetText("Engine: $" + EngineCost());
            lb_FuelHealth_e.SetText("Fuel tank: $" + FuelTankCost());
        }

        public override void InitializeLayout()
        {
            Position = new System.Drawing.Point(1, Game.Resolution.Height / 2 - Size.Height / 2);

            LoadData();

            btn_Health.Clicked += Btn_Health_Clicked;
            btn_EngHealth.Clicked += Btn_EngHealth_Clicked;
            btn_FuelHealth.Clicked += Btn_FuelHealth_Clicked;

            base.InitializeLayout();
        }

        /// <summary>
        /// Takes the cost from the player's cash, then restores that health of the current vehicle.
        /// </summary>
        void Repair(int cost, System.Action<Vehicle> restore)
        {
            Vehicle veh = CurrentVehicle();
            if (veh == null)
                return;
            Natives.AddCash(-cost);
            restore(veh);
            LoadData();
        }

        private void Btn_Health_Clicked(Base sender, ClickedEventArgs arguments)
        {
            Repair(HealthCost(), veh => veh.Health = veh.MaxHealth);
        }

        private void Btn_EngHealth_Clicked(Base sender, ClickedEventArgs arguments)
        {
            Repair(EngineCost(), veh => veh.EngineHealth = veh.MaxHealth);
        }

        private void Btn_FuelHealth_Clicked(Base sender, ClickedEventArgs arguments)
        {
            Repair(FuelTankCost(), veh => veh.FuelTankHealth = veh.MaxHealth);
        }
    }
}
