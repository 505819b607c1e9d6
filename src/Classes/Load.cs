using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RAGE_Transportation;

using Rage;

namespace RAGE_Transportation.Classes
{
    /// <summary>
    /// Instance of this class will hold current loaded freight's data.
    /// </summary>
    public class Load
    {
        /// <summary>
        /// Name of the freight.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Price for kilometer distance.
        /// </summary>
        public float PriceForKM { get; set; }
        /// <summary>
        /// List of vehicles which are able to carry this load.
        /// </summary>
        [XmlArrayItem("VehicleModel")]
        public string[] Vehicles { get; set; }
        /// <summary>
        /// Maximal damage the load can make on the vehicle during transport.
        /// </summary>
        public float MaxDamage { get; set; }
        /// <summary>
        /// Parameter which will improve/worsen given damage during transport.
        /// </summary>
        public float Fragileness { get; set; }
        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned.
        /// </summary>
        [XmlArrayItem("Mission")]
        public List<string> MissionTypes { get; set; }
        /// <summary>
        /// List of possible freight's destitnations.
        /// </summary>
        [XmlIgnore]
        public List<Business> Destinations { get; private set; }

        #region Initializing
        /// <summary>
        /// The int price is stored into a float property, so a fractional price must be set through
        /// the property. Fragileness is reset to 1.
        /// </summary>
        public Load(string Name, int PriceForKM, string[] Vehicles, float MaxDmg) : this()
        {
            this.Name = Name;
            this.PriceForKM = PriceForKM;
            this.Vehicles = Vehicles;
            this.MaxDamage = MaxDmg;
            this.Fragileness = 1f;
        }
        /// <summary>
        /// Defaults: MaxDamage 100, PriceForKM 1, Fragileness 1 and no vehicles. Destinations is
        /// never assigned here.
        /// </summary>
        public Load()
        {
            Name = string.Empty;
            MaxDamage = 100f;
            PriceForKM = 1f;
            Fragileness = 1f;
            Vehicles = new string[] { };
        }
        #endregion Initializing

        /// <summary>
        /// Returns the first trailer model which can be
        /// loaded by this Load.
        /// </summary>
        /// <returns></returns>
        public string GetTrailer()
        {
            string output = string.Empty;
            List<string> trailers = new List<string>();
            foreach (string el in this.Vehicles)
            {
                // For example, Vehicles {"PACKER", "TANKER"} yields "TANKER"; a model counts only
                // when it exactly matches an entry in TRAILER_MODELS.
                if (Transportation.Configuration.TRAILER_MODELS.Contains(el)) trailers.Add(el);
            }
            // Returns null, not an empty string, when no vehicle is a trailer.
            return trailers.FirstOrDefault();
        }
        /// <summary>
        /// Returns the truck model for this Load; always empty.
        /// </summary>
        /// <returns></returns>
        public string GetTruck()
        {
            return string.Empty;
        }

        
    }
}
