using Xunit;

namespace RAGE_Transportation.Tests
{
    public class StatusTests
    {
        [Fact]
        public void TurningOnSpawnsTheFleetOffDisposesItAndOnAgainWorksAsBefore()
        {
            string output = new HostRun().Run(HostRun.TurnOn + "key F9\nblips\nkey Return\nkey Down\nkey Return\nwait 5\nblips\nkey F9\nkey Return\nkey Return\nwait 10\ngoto 1000 0 0\nwait 5\n");
            Assert.Contains("[LOG] [VehBase] Spawned. | M: MULE | Plt: BOX1 |", output);
            Assert.Contains("[LOG] [VehBase] Spawned. | M: COACH | Plt: COACH1 |", output);
            string[] parts = output.Split(new[] { "> key Down" }, System.StringSplitOptions.None);
            Assert.Contains("  > Status: on", parts[0]);
            Assert.Contains("[BLIPS] 6 blips", parts[0]);
            Assert.Contains("[BLIPS] 0 blips, 0 checkpoints", parts[1]);
            Assert.Contains("  > Status: off", parts[1]);
            Assert.Contains("[MENU] Business - Docks", parts[1]);
        }
    }
}
