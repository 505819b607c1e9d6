/*
 * Runs an in-game editor mode. Start launches a game fiber that shows a hotkey hint every tick and
 * opens a Windows Forms editor for each Left Shift plus function-key press, and it builds empty
 * objects for the editors to work on. Stop hides the bus-stop blips that Start turned on and
 * aborts the fiber, which otherwise loops forever. Each SDK* class pairs a file name with the data
 * object being edited.
 */
using System.Windows.Forms;
using RAGE_Transportation;
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.BusStops;
using Rage;

namespace RAGE_Transportation.SDK
{
    public class SDK
    {
        static GameFiber gfThread;

        public static string sBusinessFileName;
        public static Business bNewBusiness;

        public static SDKLoad sdkLoad;

        public static string sRepairShopFileName;
        public static RepairShop rsNewRepairShop;
        public static SDKBusStop sdkBusStop;
        public static SDKBusLine sdkBusLine;

        public static void Start()
        {
            gfThread = new GameFiber(Process);
            gfThread.Start();

            // Each editing target starts blank, with an empty file name and a freshly constructed
            // data object.
            sdkLoad = new SDKLoad(string.Empty, new Load());

            sBusinessFileName = string.Empty;
            // A placeholder business with zero spawn points, no products or demands, and the
            // Garage sprite.
            bNewBusiness = new Business(string.Empty, SpawnPoint.Zero, SpawnPoint.Zero,
                                        new string[0], new string[0], BlipSprite.Garage);

            sRepairShopFileName = string.Empty;
            rsNewRepairShop = new RepairShop();

            sdkBusStop = new SDKBusStop("", new BusStopData());

            sdkBusLine = new SDKBusLine("", new Classes.BusLines.BusLineData());

            BusStops.SetAllBlipsStatus(true);



        }
        public static void Stop()
        {

            BusStops.SetAllBlipsStatus(false);
            gfThread.Abort();
        }
        private static void Process()
        {
            while (true)
            {
                // A 200 ms subtitle redrawn on every pass stays on screen for as long as the loop
                // runs.
                Game.DisplaySubtitle("~w~Ld: Sh + F5 ~s~| ~o~Bsns: Sh + F6 ~s~| ~y~RS: Sh + F7 | ~s~~n~Bus st: Sh + F8 | BusLn: Sh + F10", 200);

                // Shift must be held at that moment while the F key is checked through IsKeyDown,
                // the same pairing Keyboard.GetControlStatus uses for a modifier plus a key.
                if(Game.IsKeyDownRightNow(Keys.LShiftKey) && Game.IsKeyDown(Keys.F5))
                {
                    // sdkLoad is passed by ref, so the form can reassign the shared field and not
                    // only change its contents.
                    new LoadForm(ref sdkLoad).Show();
                }
                if(Game.IsKeyDownRightNow(Keys.LShiftKey) && Game.IsKeyDown(Keys.F6))
                {
                    new BusinessForm().Show();
                }
                if (Game.IsKeyDownRightNow(Keys.LShiftKey) && Game.IsKeyDown(Keys.F7))
                {
                    new RepairShopForm().Show();
                }
                if (Game.IsKeyDownRightNow(Keys.LShiftKey) && Game.IsKeyDown(Keys.F8))
                {
                    // The bus stop and bus line forms receive the shared objects built in Start,
                    // so each opening works on the same instance.
                    new BusStop_Form(sdkBusStop).Show();
                }
                if (Game.IsKeyDownRightNow(Keys.LShiftKey) && Game.IsKeyDown(Keys.F10))
                {
                    new BusLine_Form(sdkBusLine).Show();
                }

                // Yield lets the frame advance, and without it this endless loop would block the
                // game.
                GameFiber.Yield();
            }
        }
    }

    public class SDKBusLine
    {
        public string sFileName { get; set; }
        public Classes.BusLines.BusLineData BusLineData { get; set; }

        public SDKBusLine(string FileN, Classes.BusLines.BusLineData BusLD)
        {
            sFileName = FileN;
            BusLineData = BusLD;
        }
    }

    public class SDKBusStop
    {
        public string sFileName { get; set; }
        public BusStopData bsdBusStopData { get; set; }

        public SDKBusStop(string FileName, BusStopData BusStD)
        {
            sFileName = FileName;
            bsdBusStopData = BusStD;
        }
    }

    public class SDKBusiness
    {
        public string sFileName { get; set; }
        public Business bBusiness { get; set; }

        public SDKBusiness(string FileName, Business Business)
        {
            sFileName = FileName;
            bBusiness = Business;
        }
    }
    /// <summary>
    /// Holds an editor's file name together with the Load being edited, in the same shape as the
    /// other SDK* pairs.
    /// </summary>
    public class SDKLoad
    {
        public string sFileName { get; set; }
        public Load lLoad { get; set; }

        public SDKLoad(string FileName, Load Load)
        {
            sFileName = FileName;
            lLoad = Load;
        }
    }
    public class SDKRepairShop
    {
        public string sFileName { get; set; }
        public RepairShop rsRepairShop { get; set; }

        public SDKRepairShop(string FileName, RepairShop RepairShop)
        {
            sFileName = FileName;
            rsRepairShop = RepairShop;
        }
    }
}
