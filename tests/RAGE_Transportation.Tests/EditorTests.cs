/*
 * Drives the in-game editor forms through Host.exe scripts and checks the form messages and the
 * XML records they append under the plug-in's data folder. Each test types into form fields by
 * control name, clicks Save, and waits so the save finishes before the file is read. Several tests
 * then call Run again on the same HostRun, whose folder persists between runs, so the second
 * process acts as a restart that has to load and offer the new record. The last test covers
 * refusal: a message box appears, no file is written, and the typed input stays in the form.
 */
using System.IO;
using Xunit;

namespace RAGE_Transportation.Tests
{
    public class EditorTests
    {
        [Fact]
        public void TheLoadFormAppendsALoadThatIsOfferedAfterARestart()
        {
            HostRun host = new HostRun();
            // LShiftKey F5 opens the load form, and the second LShiftKey F5 after the save reopens
            // it, so the state of the reopened form can be checked.
            string form = "console sdkstart\nkey LShiftKey F5\ntype tb_FileName NewLoads\ntype tb_LoadName Fish\ntype tb_Veh mule\nclick btn_AddVeh\ntype tb_Price 12\nclick btn_Save\nwait 5\nkey LShiftKey F5\n";
            string output = host.Run(form);
            Assert.Contains("[FORM] Create new load closed", output);
            // Searching only after the last key command isolates the reopened form, whose vehicle
            // count of 0 shows the list was cleared after saving.
            Assert.Contains("[FORM] Create new load opened: lb_NoVehs_e='0'", output.Substring(output.LastIndexOf("> key")));
            string record = File.ReadAllText(host.Data("Loads/NewLoads.xml"));
            Assert.Contains("<Name>Fish</Name>", record);
            Assert.Contains("<PriceForKM>12</PriceForKM>", record);
            // The model typed as mule is expected to be stored in upper case.
            Assert.Contains("<VehicleModel>MULE</VehicleModel>", record);

            // The same folder is reused, so this second process reads NewLoads.xml; the menu keys
            // reach the load choice, and after the Left press Fish is expected to be shown.
            string restart = host.Run(HostRun.TurnOn + "enter BOX1\nkey F9\nkey Down\nkey Return\nkey Down\nkey Return\nkey Left\n");
            Assert.Contains("  > Load < Fish >", restart);
        }

        [Fact]
        public void TheBusinessFormAppendsABusinessThatGetsItsBlipAfterARestart()
        {
            HostRun host = new HostRun();
            // The office location comes from where the player stands, so goto 700 700 0 fixes the
            // X expected in OfficeLoc and in the blip after the restart.
            string form = "goto 700 700 0\nconsole sdkstart\nkey LShiftKey F6\ntype tb_FileName NewBiz\ntype tb_BName Harbor\npick cb_Product Food\nclick btn_AddProd\nclick btn_OfficeLoc\nclick btn_Save\nwait 5\n";
            Assert.Contains("[FORM] Create new business closed", host.Run(form));
            string record = File.ReadAllText(host.Data("Businesses/NewBiz.xml"));
            Assert.Contains("<Name>Harbor</Name>", record);
            // Carriage returns are stripped so the multi-line element checks hold whatever line
            // ending the XML writer uses.
            Assert.Contains("<ProductsIDs>\n      <Article>Food</Article>", record.Replace("\r", ""));
            // No demand was added, so the record is expected to hold a single None article.
            Assert.Contains("<DemandIDs>\n      <Article>None</Article>", record.Replace("\r", ""));
            Assert.Contains("<OfficeLoc>\n      <Heading>0</Heading>\n      <Position>\n        <X>700</X>", record.Replace("\r", ""));

            Assert.Contains("blip 'Harbor' at X:700 Y:700 Z:0", host.Run(HostRun.TurnOn + "blips\n"));
        }

        [Fact]
        public void TheRepairShopFormAppendsARepairShop()
        {
            HostRun host = new HostRun();
            // btn_Pos takes the player's position at 400 400 0, and the three typed prices end up
            // in PriceHealth, PriceEngineHealth and PriceFuelTankHealth.
            string form = "goto 400 400 0\nconsole sdkstart\nkey LShiftKey F7\ntype tb_FileName NewRS\ntype tb_RSName Garage2\nclick btn_Pos\ntype tb_Health 4\ntype tb_EngHealth 5\ntype tb_FuelHealth 6\nclick btn_Save\nwait 5\n";
            Assert.Contains("[FORM] Create new repair shop closed", host.Run(form));
            string record = File.ReadAllText(host.Data("RepairShops/NewRS.xml"));
            Assert.Contains("<Name>Garage2</Name>", record);
            Assert.Contains("<X>400</X>", record);
            Assert.Contains("<PriceHealth>4</PriceHealth>", record);
            Assert.Contains("<PriceEngineHealth>5</PriceEngineHealth>", record);
            Assert.Contains("<PriceFuelTankHealth>6</PriceFuelTankHealth>", record);
        }

        [Fact]
        public void TheBusStopFormTakesTheStopFromAVehicleAndGivesAFreeId()
        {
            HostRun host = new HostRun();
            // The first btn_SetBusStopPos is clicked on foot and must bring up the vehicle
            // message; the second is clicked inside BUS1 at 800 100, and btn_AddPsgrPos, clicked
            // after leaving, records the passenger spot.
            string form = "console sdkstart\nkey LShiftKey F8\nclick btn_SetBusStopPos\n" + HostRun.TurnOn + "enter BUS1\ngoto 800 100 0\nclick btn_SetBusStopPos\nleave\nclick btn_AddPsgrPos\ntype tb_FileName NewStops\ntype tb_BusStopName Pier\nclick btn_Save\nwait 5\n"
                + "enter BUS1\ngoto 1200 100 0\nkey LShiftKey F8\nclick btn_SetBusStopPos\nleave\nclick btn_AddPsgrPos\ntype tb_FileName NewStops\ntype tb_BusStopName Quay\nclick btn_Save\nwait 5\n"
                + "goto 800 100 0\nkey LShiftKey F10\ntype tb_FileName NewLines\ntype tb_Name Line8\nclick btn_AddStop\ngoto 100 100 0\nclick btn_AddStop\ntype tb_BasePay 100\ntype tb_PsgrPay 5\nclick btn_Save\nwait 5\n";
            string output = host.Run(form);
            Assert.Contains("[MESSAGEBOX] Bus stop: Do it in a vehicle!", output);
            Assert.Contains("[FORM] Create new bus stop closed", output);
            string record = File.ReadAllText(host.Data("BusStops/NewStops.xml"));
            Assert.Contains("<Name>Pier</Name>", record);
            // Pier is expected to get ID 3 and Quay, saved second into the same file, ID 4: the
            // next free IDs.
            Assert.Contains("<ID>3</ID>", record);
            Assert.Contains("<StopPosition>\n      <X>800</X>", record.Replace("\r", ""));
            // 802 is expected from the passenger position recorded after leave, not from the
            // stop's 800.
            Assert.Contains("<X>802</X>", record);
            Assert.Contains("<ID>4</ID>", record);
            // The line was built standing at 800 100 and then at 100 100, so its stops are
            // expected in that order: the new stop 3, then the shipped stop 0.
            Assert.Contains("<StopID>3</StopID>\n      <StopID>0</StopID>", File.ReadAllText(host.Data("BusLines/NewLines.xml")).Replace("\r", ""));
        }

        [Fact]
        public void TheBusLineFormAppendsALineOfTheStopsStoodAtThatIsOfferedAfterARestart()
        {
            HostRun host = new HostRun();
            // 450 100 0 is not at a bus stop, so the middle btn_AddStop is refused; standing at
            // 100 100 and 300 100 gives stops 0 and 1.
            string form = "goto 100 100 0\nconsole sdkstart\nkey LShiftKey F10\ntype tb_FileName NewLines\ntype tb_Name Line9\nclick btn_AddStop\ngoto 450 100 0\nclick btn_AddStop\ngoto 300 100 0\nclick btn_AddStop\ntype tb_BasePay 100\ntype tb_PsgrPay 5\nclick btn_Save\nwait 5\n";
            string output = host.Run(form);
            Assert.Contains("[MESSAGEBOX] Bus line: Stand at a bus stop!", output);
            Assert.Contains("[FORM] Create bus line closed", output);
            string record = File.ReadAllText(host.Data("BusLines/NewLines.xml"));
            Assert.Contains("<Name>Line9</Name>", record);
            Assert.Contains("<Type>IntercityLine</Type>", record);
            Assert.Contains("<StopID>0</StopID>\n      <StopID>1</StopID>", record.Replace("\r", ""));
            Assert.Contains("<BasePayment>100</BasePayment>", record);
            Assert.Contains("<PaymentPerPassenger>5</PaymentPerPassenger>", record);

            // After the restart the new line is expected in the coach's menu.
            Assert.Contains("    Line9", host.Run(HostRun.TurnOn + "enter COACH1\nkey F9\nkey Down\nkey Return\nkey Return\n"));
        }

        [Fact]
        public void ARefusedSaveShowsItsMessageWritesNothingAndKeepsTheInput()
        {
            HostRun host = new HostRun();
            // The load is saved with no vehicle, then the form is closed and reopened to check the
            // kept text; the bus line is saved with no stops at all.
            string forms = "console sdkstart\nkey LShiftKey F5\ntype tb_FileName NewLoads\ntype tb_LoadName Fish\nclick btn_Save\nclick close\nwait 5\nkey LShiftKey F5\nclick close\n"
                + "key LShiftKey F10\ntype tb_FileName NewLines\ntype tb_Name Line9\nclick btn_Save\n";
            string output = host.Run(forms);
            Assert.Contains("[MESSAGEBOX] Load: Add at least one vehicle!", output);
            // Output from the first close onwards covers the reopened form, which must still show
            // Fish.
            Assert.Contains("tb_LoadName='Fish'", output.Substring(output.IndexOf("> click close")));
            Assert.Contains("[MESSAGEBOX] Bus line: Add at least 2 stops!", output);
            Assert.False(File.Exists(host.Data("Loads/NewLoads.xml")));
            Assert.False(File.Exists(host.Data("BusLines/NewLines.xml")));
        }
    }
}
