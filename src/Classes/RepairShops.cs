/*
 * Keeps all repair shops read from the XML folder and runs their per-tick work on a GameFiber.
 * Load reads the shops, creates each blip, starts the fiber and subscribes to the global dispose
 * event. Each loop pass shows a prompt for every active shop, opens the repair form when the
 * control is pressed, calls the shop's own Process and then yields. Stop deletes the blips and
 * aborts the fiber; the dispose event aborts it and clears _canRun.
 */
using System.Windows.Forms;
using Rage;
using System.Collections.Generic;
using RAGE_Transportation.UI;
using RAGE_Transportation.Classes;



namespace RAGE_Transportation.Classes
{
    public static class RepairShops
    {
        #region PROPERTIES

        private static List<RepairShop> _lRepairShops;
        public static List<RepairShop> RepairShopsList{get{return _lRepairShops;}}

        #endregion

        #region METHODS

        public static void Load()
        {
            Serialization.LoadAllXML<RepairShop>(ref _lRepairShops, PATHS.REPAIRSHOPS);
            Logging.Log("[RepairShops] Loaded. | Count: " + _lRepairShops.Count + " |", 2);
            foreach (RepairShop r in _lRepairShops)
            {
                r.CreateBlip();
            }
            // The loop runs on its own fiber so it can block in while(_canRun) without stopping
            // the caller.
            _process = GameFiber.StartNew(Process);
            DisposableResController.OnDisposeResources += DisposableResController_OnDisposeResources;
        }

        private static void DisposableResController_OnDisposeResources()
        {
            if (_process != null)
                _process.Abort();
            _canRun = false;
        }

        /// <summary>
        /// Needs a prior Load, since it aborts _process without a null check.
        /// </summary>
        public static void Stop()
        {
            foreach (RepairShop r in _lRepairShops)
            {
                r.DeleteBlip();
            }
            _process.Abort();
            _process = null;
        }

        private static GameFiber _process = null;
        private static bool _canRun = true;

        public static void Process()
        {
            while (_canRun)
            {
                foreach (RepairShop r in _lRepairShops)
                {
                    if (r.IsActive)
                    {
                        // The 200 ms subtitle is shown again on every pass while the shop stays
                        // active.
                        Game.DisplaySubtitle("To repair your vehicle press ~g~" + Keyboard.GetControlDescription(EAction.RepairShop), 200);
                        if (Keyboard.GetControlStatus(EAction.RepairShop))
                            new RepairShopForm(r).Show();
                    }
                    r.Process();
                }
                // Yielding hands control back to the game once per pass.
                GameFiber.Yield();
            }
        }

        #endregion

    }

}
