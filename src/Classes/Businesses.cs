using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

using Rage;

namespace RAGE_Transportation.Classes
{
    /// <summary>
    /// Serialized with XmlSerializer. The map blip sits at Position, and ProductsIDs and DemandIDs
    /// hold the IDs of the loads this business produces and accepts.
    /// </summary>
    public class Business
    {
        public string Name { get; set; }
        public SpawnPoint Position { get; set; }
        public SpawnPoint TruckSpawn { get; set; }
        /// <summary>
        /// XmlElement on an array writes each ID as a repeated sibling element (ProductID,
        /// DemandID) with no wrapping array element.
        /// </summary>
        [XmlElement("ProductID")]
        public string[] ProductsIDs { get; set; }
        [XmlElement("DemandID")]
        public string[] DemandIDs { get; set; }
        public BlipSprite BlipSprite { get; set; }

        /// <summary>
        /// Runtime state only, so it is not written to XML.
        /// </summary>
        [XmlIgnore]
        public bool IsBlipped { get; private set; }   

        #region Initializing
        /// <summary>
        /// Chains to the parameterless constructor, then overwrites every field. Passing null
        /// arrays replaces the empty defaults.
        /// </summary>
        public Business(string Name, SpawnPoint Position, SpawnPoint TruckSpawn, string[] ProdIDs, string[] DemandIDs, BlipSprite BlipSprite) : this()
        {
            this.Name = Name;
            this.Position = Position;
            this.TruckSpawn = TruckSpawn;
            this.ProductsIDs = ProdIDs;
            this.DemandIDs = DemandIDs;
            this.BlipSprite = BlipSprite;
        }
        /// <summary>
        /// Required by XmlSerializer. A new Business starts with empty ID arrays rather than null.
        /// </summary>
        public Business()
        {
            ProductsIDs = new string[0];
            DemandIDs = new string[0];
            TruckSpawn = new SpawnPoint();            
        }
        #endregion Initializing

        #region Blip

        #region Fields
        private Blip _blip;
        private bool _bFlasherState;
        #endregion Fields

        /// <summary>
        /// Creates a blip only when none exists and deletes only when one does, so repeated calls
        /// neither stack nor double-delete blips. Every call is logged.
        /// </summary>
        public void SetBlipStatus(bool state)
        {
            Game.LogTrivial("[Businesses] " + Name + " Blip Status set to " + state.ToString() + ".");
            if (state == true)
            {
                if (!IsBlipped)
                {
                    // Colour and scale are read from configuration when the blip is created; later
                    // configuration changes don't affect an existing blip.
                    _blip = new Blip(Position) { Color = Transportation.Configuration.COLOR_BLIP_BUSINESS_C, Scale = Transportation.Configuration.BLIP_SCALE_BUSINESS };
                    _blip.Sprite = BlipSprite;
                    IsBlipped = true;
                }
            }
            else
            {
                if (IsBlipped)
                {
                    _blip.Delete();
                    IsBlipped = false;
                }
            }


        }
        /// <summary>
        /// Each call swaps between DeepSkyBlue and the configured business colour, so the flash
        /// rate is the caller's call rate. Does nothing without a blip.
        /// </summary>
        public void FlashBlip()
        {
            if (IsBlipped)
            {
                if (_bFlasherState)
                {
                    _blip.Color = System.Drawing.Color.DeepSkyBlue;
                    _bFlasherState = false;
                }
                else
                {
                    _blip.Color = Transportation.Configuration.COLOR_BLIP_BUSINESS_C;
                    _bFlasherState = true;
                }
            }
        }
        #endregion Blip

        #region Processing

        private bool _close;
        /// <summary>
        /// Runs every tick from Businesses.Process. _close makes the log and the event subscription
        /// happen once per entry into or exit from DIST_BUSINESS_CLOSE (50 by default), not once
        /// per tick.
        /// </summary>
        public void Process()
        {
            if (Position.DistanceTo(Game.LocalPlayer.Character) <= Transportation.Configuration.DIST_BUSINESS_CLOSE)
            {
                if (_close == false)
                {
                    Game.LogTrivial("[Business] Close to Business: " + Name);
                    _close = true;
                    // While close, a global dispose also clears this blip. The handler is removed
                    // on leaving, so it is never added twice.
                    DisposableResController.OnDisposeResources += ClearBlip;
                }
            }
            else
            {
                if (_close == true)
                {
                    Game.LogTrivial("[Business] No Business close.");
                    _close = false;
                    DisposableResController.OnDisposeResources -= ClearBlip;
                    ClearBlip();
                }
            }
        }

        #endregion Processing

        #region Cleanup

        /// <summary>
        /// Only deletes a blip that still exists in the game.
        /// </summary>
        public void ClearBlip()
        {
            if (_blip.Exists())
            {
                _blip.Delete();
            }
        }
        #endregion Cleanup
    }


    /// <summary>
    /// Static registry of all businesses loaded from XML, plus a fiber that runs each one's
    /// proximity check.
    /// </summary>
    public static class Businesses
    {
        #region Static methods
        private static List<Business> lBusinesses;
        public static void Load()
        {
            // The list must be filled before the fiber starts iterating it.
            Serialization.LoadAllXML(ref lBusinesses, PATHS.BUSINESSES);
            processLoop = true;
            _gfProcess = new GameFiber(Process);
            _gfProcess.Start();

            // A global dispose both aborts the fiber and clears processLoop.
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
            // Every tick checks the player's distance to every business.
            while(processLoop)
            {
                foreach (Business b in lBusinesses)
                {
                    b.Process();
                }
                GameFiber.Yield();
            }
        }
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
            // StreamWriter overwrites the file at PATHS.BUSINESSES with the whole list.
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
            // Returns the live list, so changes to it affect the registry and the next Save.
            return lBusinesses;
        }
        /// <summary>
        /// Returns specific Business.
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public static Business GetByName(string sName)
        {
            // Exact, case-sensitive match. Returns null when nothing matches, or the first match
            // when names repeat.
            return lBusinesses.Find(b => b.Name == sName);
        }
        /// <summary>
        /// Returns list of businesses that are producing Load (sLoadID).
        /// </summary>
        /// <param name="LoadID"></param>
        /// <returns></returns>
        public static List<Business> GetLoadProducers(string LoadID)
        {
            // Returns an empty list when no business produces the load.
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
            // Names come back in list order. A name appears twice if two businesses share it.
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
