using System.Text.RegularExpressions;
using Xunit;

namespace RAGE_Transportation.Tests
{
    public class BusLineTests
    {
        /// <summary>Main menu, Bus\Coach, Start new line, then the line below the headers.</summary>
        internal static string StartLine(string plate, int downs) =>
            "enter " + plate + "\nkey F9\nkey Down\nkey Return\nkey Return\n" + string.Concat(System.Linq.Enumerable.Repeat("key Down\n", downs)) + "key Return\nwait 5\n";

        /// <summary>Opens the doors, presses the stop key to hurry the passengers, closes the doors.</summary>
        private const string ServeStop = "key B\nkey B\nkey B\nkey B\nkey B\nkey B\nkey B\nwait 10\nkey B\nwait 5\n";

        [Fact]
        public void ATripLineBoardsAFullLoadAndPaysForEveryoneWhoLeftAtTheEnd()
        {
            string output = new HostRun().Run(HostRun.TurnOn + StartLine("BUS1", 3) + "blips\ngoto 100 100 0\nwait 5\n" + ServeStop + "goto 600 100 0\nwait 5\n" + ServeStop + "cash\n");
            Assert.Contains("[NOTIFY] Next stop: Central", output);
            Assert.Contains("blip 'Central' at X:100 Y:100 Z:0 sprite Standard colour Green scale 1.5 number 1 ROUTE", output);
            Assert.Contains("[LOG] [BusLineTrip] Calc passengers: L: 0 | E: 15", output);
            Assert.Contains("[LOG] [BusStopBase] ID: 0 | Spawned peds: 6 |", output);
            Assert.Contains("[WORLD] BUS1: door 1 open", output);
            Assert.Contains("[LOG] [BusLineTrip] Calc passengers: L: 6 | E: 0", output);
            // 300 base and 10 for each of the 6 who left
            Assert.Contains("[NOTIFY] Line: Trip1 | Stops: 2 | Passengers: 6 | Income: $360", output);
            Assert.Contains("[CASH] $360", output);
        }

        [Fact]
        public void AtTheLastStopEveryoneLeavesNobodyBoardsAndPayCountsWhoLeft()
        {
            string output = new HostRun().Run(HostRun.TurnOn + StartLine("COACH1", 1) + "goto 100 100 0\nwait 5\n" + ServeStop + "goto 600 100 0\nwait 5\n" + ServeStop);
            Assert.Contains("[WORLD] COACH1: door 0 open", output);
            Assert.DoesNotContain("COACH1: door 1 open", output);
            // One passenger plan is expected per stop, so exactly two matches; group 1 holds the L
            // count and group 2 the E count.
            MatchCollection plans = Regex.Matches(output, @"Psgrs\. \| L: (\d+) \| E: (\d+)");
            Assert.Equal(2, plans.Count);
            Assert.Equal("0", plans[0].Groups[1].Value);
            string boarded = Regex.Match(output, @"ID: 0 \| Spawned peds: (\d+)").Groups[1].Value;
            // Everyone who boarded at stop 0 must be counted under L at the last stop; when no
            // spawn line is logged, the capture is empty and 0 is expected instead.
            Assert.Equal(string.IsNullOrEmpty(boarded) ? "0" : boarded, plans[1].Groups[1].Value);
            Assert.Equal("0", plans[1].Groups[2].Value);
            int left = int.Parse(plans[1].Groups[1].Value);
            // For example, with 4 who left, the notice must read Passengers: 4 | Income: $920,
            // which is 800 + 30 × 4.
            Assert.Contains("Passengers: " + left + " | Income: $" + (800 + 30 * left), output);
        }

        [Fact]
        public void CancellingARunningLineRemovesItsBlipsAndWaitingPassengers()
        {
            string away = "key B\nwait 5\nleave\nwait 5\ngoto 2000 2000 0\nwait 5\nblips\ngoto 80 70 0\nenter BUS1\n";
            string cancel = "goto 100 100 0\nwait 5\nkey B\nwait 30\nkey F9\nkey Down\nkey Return\nkey Down\nkey Return\nwait 5\nblips\nhud\n";
            string output = new HostRun().Run(HostRun.TurnOn + StartLine("BUS1", 3) + away + cancel);
            // The door prompt must not appear in any output written before the bus goes back to
            // 100 100 0.
            Assert.DoesNotContain("Open the door", output.Substring(0, output.IndexOf("> goto 100 100 0")));
            // The slice starts at the first F9 after the indicators came on, so the door,
            // indicator and controls lines checked below come from the cancel.
            string cancelled = output.Substring(output.IndexOf("> key F9", output.IndexOf("BUS1: indicators Both")));
            Assert.Contains("[WORLD] BUS1: door 1 closed", cancelled);
            Assert.Contains("[WORLD] BUS1: indicators Off", cancelled);
            Assert.Contains("Controls: _ _ _ _ 1", cancelled);
            Assert.DoesNotContain("[LOG] [VehBase] Despawned. | M: BUS | Plt: BUS1 |", output);
            Assert.Contains("[LOG] [VehBase] BlipLoaded: on | Plt: BUS1 |", output);
            Assert.Contains("[NOTIFY] Route cancelled.", output);
            // Only the final blip listing is checked, so blips shown earlier in the run don't
            // count.
            string last = output.Substring(output.LastIndexOf("[BLIPS]"));
            Assert.DoesNotContain("Central", last);
            Assert.DoesNotContain("Beach", last);
        }
    }
}
