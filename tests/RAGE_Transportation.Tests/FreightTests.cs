/*
 * Checks the freight cycle in trucks: adding a freight from the F9 menu, loading and unloading
 * with E at the business bays, pay by distance and share, damage accounting, cargo space limits,
 * cancelling from the freight list, and GPS routing. The shared key sequence adds a full-share
 * Electronics freight from the Docks to the Farm, and most tests append their drives and checks to
 * it.
 */
using Xunit;

namespace RAGE_Transportation.Tests
{
    public class FreightTests
    {
        /// <summary>In the box truck: main menu, Truck, Add load; Left on the share from 1 wraps to the most free.</summary>
        private const string AddWholeElectronicsDocksToFarm = "enter BOX1\nkey F9\nkey Down\nkey Return\nkey Down\nkey Return\nkey Down\nkey Down\nkey Down\nkey Left\nkey Down\nkey Return\nwait 5\n";

        [Fact]
        public void ABoxTruckFreightIsLoadedDeliveredAndPaidByDistanceAndShare()
        {
            // 1020 0 0 is expected to be the Docks loading bay and 20 2000 0 the Farm's; cash is
            // read after unloading.
            string output = new HostRun().Run(HostRun.TurnOn + AddWholeElectronicsDocksToFarm + "goto 1020 0 0\nkey E\nwait 5\ngoto 20 2000 0\nkey E\nwait 5\ncash\n");
            Assert.Contains("[SUBTITLE] Load by pressing E", output);
            Assert.Contains("[SUBTITLE] Unload by pressing E", output);
            // 100 % of 2.236 km (from the Docks bay to the Farm bay) at 100 a km
            Assert.Contains("[NOTIFY] You delivered the load: Electronics | Income: $223 | Driven distance: 2.24 km", output);
            // The cash matches the income, so the delivery is the only payment.
            Assert.Contains("[CASH] $223", output);
        }

        [Fact]
        public void DamagePastTheLoadsMaxDamageLeavesNoPayAndCapsAtAHundred()
        {
            string output = new HostRun().Run(HostRun.TurnOn + AddWholeElectronicsDocksToFarm + "damage 100\nwait 5\ngoto 1020 0 0\nkey E\nwait 5\ndamage 100\nwait 5\ndamage 200\nwait 5\ndamage 400\nwait 5\ngoto 20 2000 0\nkey E\nwait 5\ncash\n");
            // damage before loading doesn't count; 100 points are 10 %, times fragileness 2
            Assert.Contains("[NOTIFY] Electronics | Load damaged: +20% | Current load damage: 20%", output);
            // 200 points are 20 %, times 2 is 40, added to the earlier 20.
            Assert.Contains("[NOTIFY] Electronics | Load damaged: +40% | Current load damage: 60%", output);
            // 400 more points would add 80 % to 60, past 100, so the load counts as destroyed.
            Assert.Contains("[NOTIFY] Electronics | Load damaged beyond recognition!", output);
            // A destroyed load still completes delivery but earns $0.
            Assert.Contains("Income: $0", output);
            Assert.Contains("[CASH] $0", output);
        }

        [Fact]
        public void CargoSpaceOffersOnlyTheFreeShareAndASmallTruckTakesOneFreight()
        {
            // 40 % in the box truck leaves 60 to offer; the small box truck is full after one freight
            string box = "enter BOX1\nkey F9\nkey Down\nkey Return\nkey Down\nkey Return\nkey Down\nkey Down\nkey Down\n";
            // 39 Right presses move the share from 1 to 40.
            for (int i = 0; i < 39; i++) box += "key Right\n";
            // The second add only offers the remaining 60 and is backed out of with Back without
            // adding anything.
            box += "key Down\nkey Return\nwait 5\nkey F9\nkey Down\nkey Return\nkey Down\nkey Return\nkey Down\nkey Down\nkey Down\nkey Left\nkey Back\nkey Back\nkey Back\nleave\n";
            string small = "enter SMALL1\nkey F9\nkey Down\nkey Return\nkey Down\nkey Return\nkey Down\nkey Down\nkey Down\nkey Return\nwait 5\nkey F9\nkey Down\nkey Return\nkey Down\nkey Return\n";
            string output = new HostRun().Run(HostRun.TurnOn + box + small);
            Assert.Contains("Freight added. | Requested space: 40 | Space left: 60 |", output);
            Assert.Contains("  > Percent of load space < 60 >", output);
            Assert.Contains("Freight added. | Requested space: 100 | Space left: 0 |", output);
            // After a full freight, the Add freight menu shows only the full-cargo entry.
            Assert.Contains("[MENU] Add freight - Add a new freight to your delivery list\n  > Cargo space is full", output.Replace("\r", ""));
        }

        [Fact]
        public void TheFreightListOpensDetailsWhoseCancelRemovesTheFreightAndItsMarkers()
        {
            // list opens Active freights and then the details of its first freight.
            string list = "key F9\nkey Down\nkey Return\nkey Down\nkey Down\nkey Return\nkey Return\n";
            // Up then Return picks the cancel entry; the blip dump afterwards checks the markers
            // are gone.
            string cancel = "key Up\nkey Return\nwait 5\nblips\n";
            string output = new HostRun().Run(HostRun.TurnOn + "enter SMALL1\nkey F9\nkey Down\nkey Return\nkey Down\nkey Return\nkey Down\nkey Down\nkey Down\nkey Return\nwait 5\n" + list + cancel + list);
            Assert.Contains("[MENU] Active freights - List of active freights for this vehicle\n  > [0] Electronics", output.Replace("\r", ""));
            Assert.Contains("    Percent of load space: 100%", output);
            Assert.Contains("    Status: Not loaded", output);
            Assert.Contains("Freight at index: 0 removed.", output);
            // Only the last blip dump, taken after cancelling, must be free of checkpoints.
            Assert.DoesNotContain("checkpoint at", output.Substring(output.LastIndexOf("[BLIPS]")));
            // Reopening the list shows a disabled None entry once no freight is left.
            Assert.Contains("  > None (disabled)", output);
        }
    
        [Fact]
        public void TheGpsRoutesToTheClosestPlaceOfEachKindOneAtATime()
        {
            // Each Down Return picks the next GPS target and dumps the blips, giving four dumps in
            // all.
            string gps = "key F9\nkey Down\nkey Return\nkey Return\nkey Return\nblips\nkey Down\nkey Return\nblips\nkey Down\nkey Return\nblips\nkey Down\nkey Return\nblips\n";
            string output = new HostRun().Run(HostRun.TurnOn + AddWholeElectronicsDocksToFarm + gps);
            // blips[0] is the output before the first dump, so blips[1] to blips[4] follow each
            // GPS choice in turn.
            string[] blips = output.Split(new[] { "[BLIPS]" }, System.StringSplitOptions.None);
            Assert.Contains("blip at X:1020 Y:0 Z:0 sprite Standard colour White scale 0 ROUTE", blips[1]);
            Assert.Contains("blip at X:1000 Y:0 Z:0 sprite Standard colour White scale 0 ROUTE", blips[2]);
            // Only one route is kept: choosing the next kind clears the earlier route.
            Assert.DoesNotContain("X:1020 Y:0 Z:0 sprite Standard colour White scale 0 ROUTE", blips[2]);
            Assert.Contains("blip at X:0 Y:200 Z:0 sprite Standard colour White scale 0 ROUTE", blips[3]);
            // The fourth choice leaves no route at all.
            Assert.DoesNotContain("ROUTE", blips[4]);
        }
    }
}
