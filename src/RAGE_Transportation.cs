/*
 * Starts the plugin and drives its lifecycle. Main loads the configuration, keyboard shortcuts,
 * menu controller, random generator and the static data for bus stops, bus lines, businesses and
 * loads. It then starts Process on its own GameFiber and shows a subtitle naming the main-menu
 * key. Process is a state machine on Status: StartMod sets Initializing, and the next loop pass
 * loads companies, gas stations, blips, GPS, menu hosts, repair shops and bars, then moves to
 * Idle; StopMod sets Finalize, which stops repair shops, disposes resources and moves to Off. The
 * file also holds small helpers for change detection, clearing vehicles, unit conversion, list
 * reordering, blip naming, a trucker record and float formatting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Rage;
using Rage.Attributes;
using Rage.ConsolePrompting;
using Rage.Forms;

namespace RAGE_Transportation
{
    /// <summary>
    /// Main class of RAGE_Transportation
    /// </summary>
    internal static class Transportation
    {
        /// <summary>
        /// Plain wrapper over _status, which Process reads on every loop pass and StartMod and
        /// StopMod write.
        /// </summary>
        public static EStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Object containing information about the configuration of the mod.
        /// </summary>
        public static Classes.Configuration Configuration { get; private set; }
        internal static System.Random RandomGenerator { get; private set; }
        public static UI.Menus.Controller menuController { get; private set; }
        internal static UI.Menu.BusinessMenu.BusinessMenuHost businessMenuHost { get; private set; }
        internal static UI.GasStation.GasStationMenuHost gasStationMenuHost { get; private set; }
        public static Classes.Vehicles.GPS.GPSSemiTruck gpsSemi;

        /// <summary>
        /// Starting point of the program.
        /// Used to load information about the mod and display the welcoming message
        /// </summary>
        private static void Main()
        {
            // Reads the file version of the running assembly so that it can be written to the log.
            string version = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
            Game.LogVerbose("[Main] Init. | Version: " + version + " |");
            // Configuration is loaded first, before the keyboard shortcuts, menus and data below
            // are set up.
            Configuration = Classes.Serialization.LoadItemFromXML<Classes.Configuration>(Classes.PATHS.CONFIGURATION);
            Classes.Keyboard.LoadConfig();//Load the shortcuts for the keyboard
            menuController = new UI.Menus.Controller();
            RandomGenerator = new System.Random();

            // This data is loaded once at plugin start, while companies and gas stations wait
            // until StartMod puts the plugin in Initializing.
            Classes.BusStops.BusStops.Load();
            Classes.BusLines.BusLines.Load();
            Classes.Businesses.Load();
            Classes.Loads.Load();

            // Process runs on its own fiber, so Main returns while the loop keeps polling Status.
            GameFiber.StartNew(new ThreadStart(Process));
            // The subtitle stays on screen for 5000 ms.
            Game.DisplaySubtitle("Display the main menu by pressing ~g~" + Classes.Keyboard.GetControlDescription(Classes.EAction.MainMenu), 5000);
        }
        /// <summary>
        /// Only sets the flag, and the loading happens on the next pass of Process.
        /// </summary>
        public static void StartMod()
        {
            Status = EStatus.Initializing;
        }
        public static void StopMod()
        {
            Status = EStatus.Finalize;
        }
        private static bool _canRun = true;
        private static EStatus _status = EStatus.Off;
        private static void Process()
        {
            while (_canRun)
            {
                Dev();
                // Idle has no case and so does nothing; only Initializing and Finalize do work,
                // and each one moves to another state so that its work runs for a single pass.
                switch (Status)
                {
                    case EStatus.Initializing://When the plugin is just loaded
                        Classes.Companies.Companies.Load();//Load companies
                        Classes.GasStations.GasStations.Load();//Load gas stations
                        Classes.Businesses.SetStateAllBlips(true);//Write blips
                        gpsSemi = new Classes.Vehicles.GPS.GPSSemiTruck();//Load GPS
                        businessMenuHost = new UI.Menu.BusinessMenu.BusinessMenuHost();//Load business menu
                        gasStationMenuHost = new UI.GasStation.GasStationMenuHost();//Load gas station meu
                        Classes.RepairShops.Load();
                        UI.Bars.Bars.Load();
                        // Leaving Initializing here keeps the loads from running again on every
                        // frame.
                        Status = EStatus.Idle;//Set status to idle
                        break;
                    case EStatus.Finalize://When the plugin is finalized
                        Classes.RepairShops.Stop();
                        // Runs after RepairShops.Stop so that repair shops are stopped before
                        // resources are disposed.
                        Classes.DisposableResController.DisposeAll();
                        Status = EStatus.Off;
                        break;
                    case EStatus.Off:
                        break;
                }
                // Hands control back to the game each pass, and without it this loop would block
                // the game thread.
                GameFiber.Yield();
            }
        }
        /// <summary>
        /// The attribute registers the method as a command in the RAGE Plugin Hook console.
        /// </summary>
        [ConsoleCommand]
        private static void Command_sdkstart()
        {
            SDK.SDK.Start();
        }
        [ConsoleCommand]
        private static void Command_sdkstop()
        {
            SDK.SDK.Stop();
        }

        private static void Dev()
        {
            if (Game.IsKeyDown(Keys.F10))
            {
            }
            if (Game.IsKeyDown(Keys.F11))
            {
            }
        }
    }

    /// <summary>
    /// Class containing extra functions
    /// </summary>
    internal static class Functions
    {
        /// <summary>
        /// Provides logic to compare the current and previous boolean values.
        /// </summary>
        /// <param name="previous">Previous boolean value.</param>
        /// <param name="current">Current boolean value.</param>
        /// <returns>Returns true if the boolean has changed.</returns>
        public static bool HasStateChanged(ref bool previous, bool current)
        {
            // Returns true and copies current into previous only when they differ: with previous
            // false and current true it returns true and sets previous to true, and a second call
            // with true then returns false.
            bool Changed = false;

            if (current == previous)
            {
                Changed = false;
            }
            else
            {
                Changed = true;
                previous = current;//set the previous value to the new value
            }

            return Changed;
        }
        /// <summary>
        /// Provides logic to compare the current and previous type values.
        /// </summary>
        /// <typeparam name="T">Generic input and output type.</typeparam>
        /// <param name="previous">Previous <see cref="object"/> value.</param>
        /// <param name="current">Current <see cref="object"/> value.</param>
        /// <returns>Returns true if the selected value has changed.</returns>
        public static bool HasStateChangedG<T>(ref T previous, T current)
        {
            bool changed = false;

            // object.Equals treats two nulls as equal and compares value types after boxing, so it
            // works for any T, null included.
            if (object.Equals(current, previous))
            {
                changed = false;
            }
            else
            {
                changed = true;
                previous = current;//set the previous value to the new value
            }

            return changed;
        }
        public static void ClearPosFromVehs(Vector3 pos)
        {
            // Checks every vehicle in the world and deletes each one within 3 units of pos, with
            // no exception for the player's vehicle.
            Vehicle[] vehs = World.GetAllVehicles();
            foreach (Vehicle veh in vehs)
            {
                if (Vector3.Distance(veh.Position, pos) < 3.0f)
                {
                    veh.Delete();
                }
            }
        }
        public static float ConvertKilometersToMiles(float kilometers)
        {
            // There are 1.609344 km in a mile, so 16.09344 km gives 10 miles.
            return kilometers / 1.609344f;
        }
    }
    /// <summary>
    /// Pairs a heading with a position, and Zero gives heading 0 at the world origin.
    /// </summary>
    public struct SpawnPoint
    {
        public float Heading;
        public Vector3 Position;
        public SpawnPoint(float Heading, Vector3 Position)
        {
            this.Heading = Heading;
            this.Position = Position;
        }

        public static SpawnPoint Zero
        {
            get
            {
                return new SpawnPoint(0.0f, Vector3.Zero);
            }
        }
    }
    public static class ListExtensions
    {
        /// <summary>
        /// Swaps the item with its neighbour: Up swaps with index - 1, and any other direction
        /// swaps with index + 1. With [a,b,c] and index 1, Up gives [b,a,c]. There are no bounds
        /// checks, so index 0 with Up or the last index going down fails in the list indexer.
        /// </summary>
        public static void Move<T>(this IList<T> list, int iIndexToMove, MoveDirection direction)
        {
            if (direction == MoveDirection.Up)
            {
                T b = list[iIndexToMove - 1];
                list[iIndexToMove - 1] = list[iIndexToMove];
                list[iIndexToMove] = b;
            }
            else
            {
                T b = list[iIndexToMove + 1];
                list[iIndexToMove + 1] = list[iIndexToMove];
                list[iIndexToMove] = b;
            }
        }
    }
    public static class BlipExtensions
    {
        /// <summary>
        /// Extension form of Natives.SetBlipsName, so a blip can be named with blip.SetName(name).
        /// </summary>
        public static void SetName(this Blip blip, String name)
        {
            Natives.SetBlipsName(blip, name);
        }
    }
    /// <summary>
    /// Serializable record of a trucker; its properties can only be set inside the class, and
    /// DistanceDriven grows only through AddDrivenDistance.
    /// </summary>
    [Serializable]
    public class Trucker
    {
        public String Name { get; private set; }
        public String Skin { get; private set; }
        public String CompanyID { get; private set; }
        public int Score { get; private set; }
        public float DistanceDriven { get; private set; }
        public bool UseMilesInsteadOfKms { get; set; }
        public Trucker(String Name, String Skin, String CompanyID, int Score)
        {
            this.Name = Name;
            this.Skin = Skin;
            this.CompanyID = CompanyID;
            this.Score = Score;
        }
        public Trucker()
        {
        }
        private bool SaveNewTrucker(String Name, String Skin, String CompanyID)
        {
            return false;
        }
        private bool SaveThisTrucker()
        {
            return false;
        }
        private bool LoadExistingTrucker(String Name)
        {
            return false;
        }
        public void AddDrivenDistance(float DistanceToAdd)
        {
            DistanceDriven += DistanceToAdd;
        }
        ~Trucker()
        {
        }
    }
    public static class FloatExtension
    {
        public static String ToStringWithDot(this float no)
        {
            // ToString uses the current culture, so a comma decimal separator becomes a dot: "3,5"
            // becomes "3.5". Only commas are replaced.
            return no.ToString().Replace(",", ".");
        }
    }
}
