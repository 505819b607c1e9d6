/*
 * Keeps every bus stop loaded from XML in one static list and answers queries on it: lookup by ID,
 * the stop the player is at, a free ID for a new stop, and showing or hiding all blips at once.
 * Load must run first; it replaces the list, and AddBusStop appends to it.
 */
using Rage;
using System.Collections.Generic;
using System.Linq;
using System;

namespace RAGE_Transportation.Classes.BusStops
{
    public static class BusStops
    {
        private static List<BusStopBase> _busStops;

        public static void Load()
        {
            List<BusStopData> busStopsData = new List<BusStopData>();
            _busStops = new List<BusStopBase>();

            Serialization.LoadAllXML<BusStopData>(ref busStopsData, PATHS.BUS_STOPS);

            foreach (BusStopData data in busStopsData)
            {
                _busStops.Add(new BusStop(data));
            }

            Game.LogVerbose("[BusStops] Loaded. | Count: " + busStopsData.Count + " |");
        }

        /// <summary>
        /// Returns a fresh list, so adding or removing entries in it leaves the stored stops
        /// unchanged.
        /// </summary>
        public static List<IBusStop> GetAllBusStops()
        {
            var list = new List<IBusStop>();
            if (_busStops.Count > 0)
            {
                for (int i = 0; i < _busStops.Count; i++)
                {
                    list.Add(_busStops[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Linear search over a copy of the stops. With duplicate IDs the earliest loaded stop
        /// wins, and null means no match.
        /// </summary>
        public static IBusStop GetByID(int ID)
        {
            IBusStop stop = null;

            List<IBusStop> list = GetAllBusStops();

            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].ID == ID)
                    {
                        stop = list[i];
                        break;
                    }
                }
            }

            return stop;
        }
        /// <summary>
        /// Does nothing until Load has created the list.
        /// </summary>
        public static void AddBusStop(BusStopData data)
        {
            if (_busStops != null)
            {
                _busStops.Add(new BusStop(data));
            }
        }
        public static int GetUniqueID()
        {
            var all = new List<int>();
            foreach (BusStopBase stop in _busStops)
            {
                all.Add(stop.ID);
            }
            // Gives the smallest non-negative ID not in use: with IDs 0, 1 and 3 it returns 2, and
            // with no stops it returns 0.
            return Enumerable.Range(0, Int32.MaxValue).Except(all).FirstOrDefault();
        }

        public static void SetAllBlipsStatus(bool On)
        {
            if (_busStops == null || _busStops.Count == 0) return;


            foreach (BusStopBase stop in _busStops)
            {
                if (On)
                {
                    // Here the blip number is the stop's own ID rather than a route position.
                    stop.ShowBlipNumbered(stop.ID, System.Drawing.Color.Red);
                }
                else
                {
                    stop.DisableBlip();
                }
            }

        }
        /// <summary>
        /// Tests the player character's position, not a vehicle's, and returns the first stop in
        /// load order that reports itself active, or null.
        /// </summary>
        public static IBusStop GetActiveStop()
        {
            if (_busStops == null || _busStops.Count == 0) return null;

            IBusStop tmp = null;
            for (int i = 0; i < _busStops.Count; i++)
            {
                if (_busStops[i].IsActive(Game.LocalPlayer.Character.Position))
                {
                    tmp = _busStops[i];
                    break;
                }
            }

            return tmp;
        }
    }
}
