/*
 * Checks that switching the mod on spawns the fleet and its blips, that switching it off removes
 * them, including a bus in service, and that switching it on again restores access to the business
 * office.
 */
using Xunit;

namespace RAGE_Transportation.Tests
{
    public class StatusTests
    {
        [Fact]
        public void TurningOnSpawnsTheFleetOffDisposesItAndOnAgainWorksAsBefore()
        {
            // an office walked into before the mod is on stays shut; a bus on a line is disposed with the rest
            string line = BusLineTests.StartLine("BUS1", 1) + "leave\n";
            // The office at 1000 0 0 is visited before the mod is on and again at the end; only
            // the second visit is expected to open the Docks menu.
            string output = new HostRun().Run("goto 1000 0 0\nwait 5\ngoto 0 0 0\n" + HostRun.TurnOn + "key F9\nblips\nkey Back\n" + line + "key F9\nkey Return\nkey Down\nkey Return\nwait 5\nblips\nkey F9\nkey Return\nkey Return\nwait 10\ngoto 1000 0 0\nwait 5\n");
            Assert.Contains("[LOG] [VehBase] Spawned. | M: MULE | Plt: BOX1 |", output);
            Assert.Contains("[LOG] [VehBase] Spawned. | M: COACH | Plt: COACH1 |", output);
            int leave = output.IndexOf("> leave");
            // on is the output before boarding the bus, and off spans from leaving it to the last
            // F9.
            string on = output.Substring(0, output.IndexOf("> enter BUS1")), off = output.Substring(leave, output.LastIndexOf("> key F9") - leave);
            Assert.Contains("  > Status: on", on);
            Assert.Contains("[BLIPS] 6 blips", on);
            Assert.Contains("[BLIPS] 0 blips, 0 checkpoints", off);
            Assert.Contains("[LOG] [VehBase] Despawned. | M: BUS | Plt: BUS1 |", off);
            // again covers the final F9, whose menu still shows the status as off before it is
            // switched on.
            string again = output.Substring(output.LastIndexOf("> key F9"));
            Assert.Contains("  > Status: off", again);
            Assert.Contains("[MENU] Business - Docks", again);
        }
    }
}
