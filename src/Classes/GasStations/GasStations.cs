/*
 * Loads all gas stations from XML, gives each one a blip, and runs them from a single fiber that
 * calls each station's Process once per frame. A FrameRender handler processes the menu pool
 * separately. Load must be called first. When shared resources are disposed, the render handler is
 * removed and the fiber is stopped.
 */
using RAGE_Transportation.Classes.Companies;
using Rage;
using RAGENativeUI;
using System.Collections.Generic;

namespace RAGE_Transportation.Classes.GasStations
{
    public static class GasStations
    {
        static List<GasStation> _gasStations;
        static GameFiber _process;
        static bool _canRun;
        static bool _prevState;
        static MenuPool _menuPool;
        static UIMenu _menu;

        public static void SaveNewGS()
        {
            GasStation newGasStation = new GasStation();
            newGasStation.Name = "RON Murrieta Heights";
            newGasStation.Position = new Vector3(1213.2057f, -1408.122f, 34.671288f);
            // Writes a single sample station as NewGS.xml under PATHS.GAS_STATIONS, the same
            // location Load reads from.
            Serialization.SaveToXML<GasStation>(new List<GasStation>() { newGasStation }, PATHS.GAS_STATIONS + "NewGS.xml");
        } 

        public static void Load()
        {
            // Resets the state so that Load can run again after a dispose.
            _prevState = default(bool);
            _canRun = true;
            _menuPool = new MenuPool();

            Serialization.LoadAllXML<GasStation>(ref _gasStations, PATHS.GAS_STATIONS);

            foreach (GasStation gasStation in _gasStations)
            {
                gasStation.CreateBlip();
            }

            // Menu processing is tied to the render event, apart from the fiber that runs the
            // station logic.
            Game.FrameRender += Game_FrameRender;

            _process = new GameFiber(Process);
            _process.Start();
            DisposableResController.OnDisposeResources += DisposableResController_OnDisposeResources;
            Game.LogVerbose("[GasStations] Loaded. | Count: " + _gasStations.Count + " |");
        }

        /// <summary>
        /// Stops the fiber and the menu processing when shared resources are disposed.
        /// </summary>
        private static void DisposableResController_OnDisposeResources()
        {
            Game.FrameRender -= Game_FrameRender;
            _process?.Abort();
            // Clearing _canRun also ends the loop if the fiber is still running its current pass.
            _canRun = false;
        }

        private static void Game_FrameRender(object sender, GraphicsEventArgs e)
        {
            _menuPool?.ProcessMenus();
        }

        public static void Process()
        {
            while (_canRun)
            {
                // Walks the list filled by Load. Each station's Process reacts only to its own
                // state changes.
                foreach (GasStation gasStation in _gasStations)
                {
                    gasStation.Process();
                }
                GameFiber.Yield();
            }
        }
    }
}
