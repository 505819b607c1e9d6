using Xunit;

namespace RAGE_Transportation.Tests
{
    public class TrailerTests
    {
        [Fact]
        public void ATrailerFreightIsMeasuredAtTheTrailerAndTakesScaledTractorDamage()
        {
            // TRL1 hangs 15 m behind the semi truck; Food from the Farm to the Docks, the whole trailer
            string add = "enter SEMI1\nattach\nwait 5\nkey F9\nkey Down\nkey Down\nkey Return\nkey Return\nkey Down\nkey Down\nkey Down\nkey Left\nkey Down\nkey Return\nwait 5\n";
            // loaded at the Farm, left there while the truck drives 285 m off and back
            string drive = "goto 20 1985 0\nkey E\nwait 5\ndetach\ngoto 20 1700 0\nwait 5\ngoto 20 1985 0\nattach\nwait 5\ndamage 100\nwait 5\ngoto 1020 -15 0\nkey E\nwait 5\ncash\n";
            string output = new HostRun().Run(HostRun.TurnOn + add + drive);
            Assert.Contains("[LOG] [TrailerBase] Attached. | M: TRAILERS | Plt: TRL1 |", output);
            Assert.Contains("[MENU] Trailer\n  > Add load\n    Freights list", output.Replace("\r", ""));
            // 100 truck points are 30 at the trailer: 3 %
            Assert.Contains("[NOTIFY] Food | Load damaged: +3% | Current load damage: 3%", output);
            Assert.DoesNotContain("Despawned. | M: TRAILERS | Plt: TRL1 |", output);
            Assert.Contains("[NOTIFY] You delivered the load: Food | Income: $140 | Driven distance: 2.81 km", output);
            Assert.Contains("[CASH] $140", output);
        }

        [Fact]
        public void ATrailerTakenAtAnOfficeIsPaidWhenUnhitchedAtTheDestination()
        {
            string office = "enter SEMI1\ngoto 1000 30 0\nleave\ngoto 1000 0 0\nwait 5\nkey Return\nkey Return\nwait 5\n";
            string deliver = "goto 1000 30 0\nenter SEMI1\ngoto 1020 10 0\nattach\nwait 5\nblips\ngoto 20 2010 0\nwait 5\ndetach\nwait 10\ncash\nblips\n";
            string output = new HostRun().Run(HostRun.TurnOn + office + deliver);
            Assert.Contains("[MENU] Business - Docks\n  > Get trailer", output.Replace("\r", ""));
            Assert.Contains("[LOG] [VehBase] Spawned. | M: TRAILERS | Plt:  |", output);
            // the first hitch shows the way to the Farm's trailer spot
            Assert.Contains("blip at X:20 Y:2000 Z:0 sprite Standard colour Green scale 1 number 0\n  checkpoint at X:20 Y:2000 Z:0", output.Replace("\r", ""));
            Assert.Contains("[SUBTITLE] Detach the trailer.", output);
            // 2.24 km driven from the hitch to the Farm at 80 a km; the 28 m to fetch it don't count
            Assert.Contains("[NOTIFY] You delivered the load: Containers | Income: $178 | Driven distance: 2.24 km", output);
            Assert.Contains("[CASH] $178", output);
            Assert.Contains("[LOG] [VehBase] Despawned. | M: TRAILERS | Plt:  |", output);
        }

        [Fact]
        public void AnOfficeOffersEachTrailerProductToEachAcceptorOrNone()
        {
            string output = new HostRun().Run(HostRun.TurnOn + "goto 1000 0 0\nwait 5\nkey Return\nwait 5\ngoto 1000 30 0\nwait 5\ngoto -1500 0 0\nwait 5\nkey Return\n");
            string text = output.Replace("\r", "");
            Assert.Contains("[MENU] Get trailer - Get a trailer to deliver\n  > Farm -- Containers\n    Mall\n", text);
            Assert.Contains("[LOG] [Business] Left. | Name: Docks |", text);
            Assert.Contains("[MENU] Get trailer - Get a trailer to deliver\n  > There are no trailers to deliver (disabled)", text);
        }
    }
}
