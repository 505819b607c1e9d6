/*
 * Keeps the game's businesses in one static list that Load fills from XML, a game fiber ticks, and
 * Save writes back. Load must run first because it assigns the list, sets the loop flag and starts
 * the fiber, and every other method reads that list. The fiber calls Process on every business
 * until the dispose event aborts it. The lookups filter the same live list by name, or by a load
 * ID found in each business's product or demand IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

using Rage;

namespace RAGE_Transportation.Classes
{
    public static class Businesses
    {
        #region Static methods
        private static List<Business> lBusinesses;
        public static void Load()
        {
            // The list is passed by ref so the loader can assign the field itself, and the count
            // logged below is read from that result.
            Serialization.LoadAllXML(ref lBusinesses, PATHS.BUSINESSES);
            // The flag must be true before the fiber starts, or the while loop in Process would
            // exit on its first check.
            processLoop = true;
            _gfProcess = new GameFiber(Process);
            _gfProcess.Start();

            // Ties the fiber's lifetime to the shared disposal event, so raising it stops the
            // per-tick processing.
            DisposableResController.OnDisposeResources += DisposableResController_OnDisposeResources;

            Logging.Log("[Businesses] Loaded. | Count: " + lBusinesses.Count + " |", 2);
        }

        private static void DisposableResController_OnDisposeResources()
        {
            if (_gfProcess != null)
            {
                _gfProcess.Abort();
            }
            processLoop = false;
        }

        private static GameFiber _gfProcess;
        private static bool processLoop;
        private static void Process()
        {
            while(processLoop)
            {
                foreach (Business b in lBusinesses)
                {
                    // Each business gets one Process call per pass, and Yield then hands control
                    // back so the game advances a frame before the next pass.
                    b.Process();
                }
                GameFiber.Yield();
            }
        }
        /// <summary>
        /// Both branches pass the same value on to every business, so this acts like calling
        /// SetBlipStatus(state) on each one.
        /// </summary>
        public static void SetStateAllBlips(bool state)
        {
            if (state)
            {
                foreach (Business b in lBusinesses)
                {                    
                        b.SetBlipStatus(true);                   
                }
            }
            else
            {
                foreach (Business b in lBusinesses)
                {
                    
                        b.SetBlipStatus(false);
                   
                }
            }
        }
        /// <summary>
        /// Method which will save all Businesses
        /// </summary>
        public static void Save()
        {
            XmlSerializer Serializer;
            Serializer = new XmlSerializer(typeof(List<Business>));
            // A StreamWriter opened on a path overwrites the file, so the whole list replaces the
            // old contents as one List<Business> document.
            using (TextWriter tw = new StreamWriter(PATHS.BUSINESSES))
            {
                Serializer.Serialize(tw, lBusinesses);
            }
        }
        /// <summary>
        /// Returns list of all Businesses
        /// </summary>
        /// <returns></returns>
        public static List<Business> GetAll()
        {
            // Returns the live list, not a copy, so changes made by callers are seen by Process
            // and by Save.
            return lBusinesses;
        }
        /// <summary>
        /// Returns specific Business.
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public static Business GetByName(string sName)
        {
            // Uses an exact, case-sensitive string match and returns the first business with that
            // name, or null when none matches.
            return lBusinesses.Find(b => b.Name == sName);
        }
        /// <summary>
        /// Returns list of businesses that are producing Load (sLoadID).
        /// </summary>
        /// <param name="LoadID"></param>
        /// <returns></returns>
        public static List<Business> GetLoadProducers(string LoadID)
        {
            // FindAll returns a new list in stored order, and the list is empty when no business
            // lists the ID.
            return lBusinesses.FindAll(b => b.ProductsIDs.Contains(LoadID));
        }
        /// <summary>
        /// Returns list of businesses that are accepting Load (sLoadID).
        /// </summary>
        /// <param name="LoadID"></param>
        /// <returns></returns>
        public static List<Business> GetLoadAcceptors(string LoadID)
        {
            return lBusinesses.FindAll(b => b.DemandIDs.Contains(LoadID));
        }
        /// <summary>
        /// Returns list of businesses that are producing Load (sLoadID).
        /// </summary>
        /// <param name="LoadID"></param>
        /// <returns></returns>
        public static List<string> GetLoadProducersAsString(string LoadID)
        {
            List<string> result = new List<string>();
            // Uses the same filter as GetLoadProducers but keeps only the names, and
            // GetLoadAcceptorsAsString does the same with DemandIDs.
            foreach (Business b in lBusinesses.FindAll(b => b.ProductsIDs.Contains(LoadID)))
            {
                result.Add(b.Name);
            }
            return result;
        }
        /// <summary>
        /// Returns list of businesses that are accepting Load (sLoadID).
        /// </summary>
        /// <param name="LoadID"></param>
        /// <returns></returns>
        public static List<string> GetLoadAcceptorsAsString(string LoadID)
        {
            List<string> result = new List<string>();
            foreach (Business b in lBusinesses.FindAll(b => b.DemandIDs.Contains(LoadID)))
            {
                result.Add(b.Name);
            }
            return result;
        }
        #endregion Static methods
    }
}
