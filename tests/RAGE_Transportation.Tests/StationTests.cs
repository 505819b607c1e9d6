/*
 * Checks the gas station and the repair shop through scripted runs, and the refuel cap directly on
 * a BoxTruck built in this process after Plugin.Configure has set the configuration.
 */
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.Vehicles;
using Xunit;

namespace RAGE_Transportation.Tests
{
    public class StationTests
    {
        [Fact]
        public void TheGasStationRefuelsAndWashesForCash()
        {
            // BOX1 holds 50 of the MULE's 80 units: 10 units at $2.5, then the wash at $10
            string gas = "enter BOX1\ngoto 200 0 0\nwait 5\nkey Down\nkey Right\nkey Right\nkey Return\nwait 5\ncash\nkey Down\nkey Return\nwait 5\ncash\ngoto 300 0 0\nwait 5\n";
            string output = new HostRun().Run(HostRun.TurnOn + gas);
            Assert.Contains("[MENU] Gas station - Refill and wash your truck\n  > Gas Central (disabled)\n    Gas < 2 >\n    Wash", output.Replace("\r", ""));
            // Two Right presses are expected to select 10 units; MaxToAdd 30 is the room left in
            // 80 after 50, and the level becomes 60.
            Assert.Contains("[LOG] MaxToAdd:30, unitsToAdd: 10, calc u: 10, curr FL: 60", output);
            // 10 units at $2.5 cost $25, and the wash takes $10 more.
            Assert.Contains("[CASH] $-25", output);
            Assert.Contains("[CASH] $-35", output);
            Assert.Contains("[LOG] [GasStations] Menu closed. | Name: Gas Central |", output);
        }

        [Fact]
        public void RefuellingIsCappedAtTheRoomLeftInTheTank()
        {
            // Configure sets the static configuration that this in-process truck needs.
            Plugin.Configure();
            BoxTruck truck = new BoxTruck(new VehicleData { Model = "MULE", FuelLevel = 75 });
            Assert.Equal(80f, truck.FuelTankVolume);
            // Only 5 of the 10 units fit above 75, and Refuel returns the amount actually added.
            Assert.Equal(5f, truck.Refuel(10));
            Assert.Equal(80f, truck.FuelLevel);
            // A full tank takes nothing.
            Assert.Equal(0f, truck.Refuel(1));
        }

        [Fact]
        public void TheRepairShopChargesEachRestoredHealthPointAtItsPrice()
        {
            string repair = "enter BOX1\ngoto 0 200 0\nwait 5\ndamage 100\nwait 5\nkey R\nwait 5\nclick btn_Health\nclick btn_EngHealth\nclick btn_FuelHealth\nwait 5\ncash\nkey R\n";
            string output = new HostRun().Run(HostRun.TurnOn + repair);
            Assert.Contains("[SUBTITLE] To repair your vehicle press R", output);
            Assert.Contains("[FORM] Repair shop opened: lb_Name='Repair Central', lb_Health_e='Body: $100', lb_EngHealth_e='Engine: $200', lb_FuelHealth_e='Fuel tank: $300'", output);
            // 100 + 200 + 300 = 600 for all three repairs.
            Assert.Contains("[CASH] $-600", output);
            Assert.Contains("lb_Health_e='Body: $0', lb_EngHealth_e='Engine: $0', lb_FuelHealth_e='Fuel tank: $0'", output);
        }
    }
}
