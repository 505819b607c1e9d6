/*
 * Holds every Load read from the XML files under PATHS.LOADS in LoadsList and offers lookups over
 * it by name, vehicle model and mission type. Load() must run before any query, since each query
 * reads LoadsList directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rage;
using RAGE_Transportation.Classes;


namespace RAGE_Transportation.Classes
{
    public static class Loads
    {
        public static List<Load> LoadsList;

        #region METHODS

        public static void Load()
        {
            Serialization.LoadAllXML<Load>(ref LoadsList, PATHS.LOADS);
            Game.LogVerbose("[Loads] Loaded. | Count: " + LoadsList.Count + " |");
        }

        public static List<string> GetLoadsAsString()
        {
            List<string> loads = new List<string>();
            foreach (Load l in LoadsList)
            {
                loads.Add(l.Name);
            }
            return loads;
        }

        /// <summary>
        /// Returns the names of loads whose Vehicles list has an exact, case-sensitive match for
        /// the model string.
        /// </summary>
        public static List<string> GetLoadsForVehAsString(string vehModel)
        {
            List<string> loads = new List<string>();
            foreach (Load l in LoadsList)
            {
                if (l.Vehicles.Contains<string>(vehModel) == true)
                {
                    loads.Add(l.Name);
                }
            }
            return loads;
        }

        /// <summary>
        /// FindAll returns a new list, empty when no load lists the mission type.
        /// </summary>
        public static List<Load> GetByMission(string mission)
        {
            List<Load> list = LoadsList.FindAll(delegate(Load l)
            {
                return l.MissionTypes.Contains(mission);
            });
            return list;
        }

        /// <summary>
        /// Find returns the first load with that exact name, or the type's default when none
        /// matches.
        /// </summary>
        public static Load GetByName(string Name)
        {
            return LoadsList.Find(delegate(Load l)
                {
                    return l.Name == Name;
                }
            );
        }

        /// <summary>
        /// Same vehicle match as GetLoadsForVehAsString, but returns the Load objects.
        /// </summary>
        public static List<Load> GetByTrailer(string Model)
        {
            return LoadsList.FindAll(delegate(Load l)
                {
                    return l.Vehicles.Contains(Model);
                }
            );
        }

        #endregion
    }
}
