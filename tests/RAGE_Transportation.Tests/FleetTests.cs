/*
 * Checks that a driven vehicle's state is written to the company's vehicle file and restored in a
 * later run, and that the blinker keys switch the indicators shown both in the world and on the
 * HUD.
 */
using System.IO;
using Xunit;

namespace RAGE_Transportation.Tests
{
    public class FleetTests
    {
        [Fact]
        public void ADrivenVehicleSavesItsRecordAndComesBackWithItAfterARestart()
        {
            HostRun host = new HostRun();
            // saved on the timer, then 300 m more saved on leaving; streamed out and back in as it was
            string first = host.Run("hud\n" + HostRun.TurnOn + "enter BOX1\ndamage 100\ngoto 5050 60 0\nwait 400\ngoto 5350 60 0\nleave\ngoto 2000 2000 0\nwait 5\ngoto 60 60 0\nwait 5\nenter BOX1\nwait 2\nleave\nhud\n");
            // Before the mod is turned on, the HUD draws nothing.
            Assert.Contains("[HUD] nothing drawn", first.Substring(0, first.IndexOf("Turn on")));
            Assert.Contains("[LOG] [VehBase] Despawned. | M: MULE | Plt: BOX1 |", first);
            string record = File.ReadAllText(host.Data("Companies/TransCo/Vehicles/Vehicles.xml"));
            Assert.Contains("<LicensePlate>BOX1</LicensePlate>", record);
            // After damage 100 the record is expected to hold 900, which the second run shows as
            // Health: 0.90.
            Assert.Contains("<Health>900</Health>", record);
            Assert.Contains("<DistanceDriven>5.3</DistanceDriven>", record);
            Assert.Contains("<DirtLevel>5.3</DirtLevel>", record);
            // 50 units less 1.5 a km for 5.3 km
            Assert.Contains("<FuelLevel>42.05</FuelLevel>", record);
            Assert.Contains("[HUD] nothing drawn", first.Substring(first.LastIndexOf("> leave")));

            string second = host.Run(HostRun.TurnOn + "enter BOX1\nwait 2\nhud\n");
            // Fuel 0.53 is 42.05 of the MULE's 80-unit tank, rounded to two places; the
            // kilometrage repeats the saved 5.3 km.
            Assert.Contains("[HUD] Speed : 0 kph | Health: 0.90 | Fuel: 0.53 | Kilometrage: 5.30 km | Controls: _ _ _ _ 1", second);
        }

        [Fact]
        public void BlinkerKeysSwitchASideOnOrOffAndTheArrowPointsThatWay()
        {
            // Several HUD samples spaced by waits, so the arrow state is caught across time, not
            // at a single frame.
            string samples = "hud\nwait 10\nhud\nwait 10\nhud\nwait 10\nhud\nwait 10\nhud\n";
            string output = new HostRun().Run(HostRun.TurnOn + "enter BOX1\nkey Z\n" + samples + "key Z\nkey C\n" + samples + "key Z\nwait 2\nleave\n");
            string text = output.Replace("\r", "");
            Assert.Contains("> key Z\n[WORLD] BOX1: indicators LeftOnly", text);
            Assert.Contains("> key Z\n[WORLD] BOX1: indicators Off", text);
            Assert.Contains("> key C\n[WORLD] BOX1: indicators RightOnly", text);
            // After C, pressing Z is expected to switch straight from right only to left only.
            Assert.Contains("> key Z\n[WORLD] BOX1: indicators LeftOnly", text.Substring(text.LastIndexOf("> key C")));
            // left holds the output before the first C and right everything from it on, so each
            // side's arrow must appear only in its own half.
            string left = text.Substring(0, text.IndexOf("> key C")), right = text.Substring(text.IndexOf("> key C"));
            Assert.Contains("Controls: _ < _ _ 1", left);
            Assert.DoesNotContain("Controls: _ > _ _ 1", left);
            Assert.Contains("Controls: _ > _ _ 1", right);
            Assert.DoesNotContain("Controls: _ < _ _ 1", right);
        }
    }
}
