/*
 * Holds the tunable settings as public fields whose initializers are the defaults. XmlSerializer
 * builds an instance through the parameterless constructor and overwrites only the elements
 * present in the XML, so anything omitted keeps the value shown here. Colors are stored as strings
 * and turned into Color values on each read of the matching _C property. ConfigurationDefault
 * repeats the same defaults, with Color-typed fields in place of the strings.
 */
using System.Xml.Serialization;
using System.Drawing;

using Rage;

namespace RAGE_Transportation.Classes
{
    public class Configuration
    {
        /// <summary>
        /// These two have no initializer, so they start as the enum's zero value and false.
        /// </summary>
        public ESpeedUnits UNITS_SPEED;
        public bool LOG_PERFORMANCE;
        public bool DRAW_BAR_SPEED = true;
        public bool DRAW_BAR_HEALTH = true;
        public bool DRAW_BAR_FUEL = true;
        public bool DRAW_BAR_ODO = true;
        public bool DRAW_BAR_CONTROLS = true;
        public EDistanceUnits UNITS_DISTANCE = EDistanceUnits.KM;
        /// <summary>
        /// These are plain floats with no range check here, so values read from XML are used
        /// exactly as written.
        /// </summary>
        public float FUEL_CONSUMPTION_PER_KM = 1.5f;
        public float TRUCK_TO_TRAILER_DMG_RATIO = 0.3f;
        public float INTERVAL_VEHICLE_STATS = 5000;
        public float INTERVAL_CONTROLS_BLINKING = 500;
        public float DIST_SPAWN_VEHICLES = 180;
        public float FREIGHT_CHECKPOINT_ACTIVE = 10;
        public float FREIGHT_CHECKPOINT_RADIUS = 10;
        public float DIST_CHANGE_BLIP_DISPLAY_TYPE = 500f;
        public float DIST_BUSST_ACTIVE = 5f;        
        public float DIST_RS_ACTIVE = 10f;
        public float DIST_GS_ACTIVE = 5f;
        public float DIST_BUSINESS_CLOSE = 50f; //Distance in what is show businesses blip on minimap.
        public float DIST_BUSINESS_ACTIVE = 1.5f;
        /// <summary>
        /// Each string goes through ColorTranslator.FromHtml, which accepts a known color name such
        /// as "Orange" or an HTML hex value, so "#FF8000" gives red 255, green 128 and blue 0.
        /// </summary>
        public string COLOR_FREIGHT_SOURCE = "Orange";
        public string COLOR_FREIGHT_DESTINATION = "Green";
        public string COLOR_BLIP_BUSINESS = "Gold";
        public string COLOR_BLIP_GAS_STATION = "Orange";
        public string COLOR_GPS = "BlueViolet";
        public string COLOR_VEHICLE_LOADED = "Blue";
        /// <summary>
        /// XmlIgnore keeps these derived values out of the XML. Each getter parses the string
        /// again, so a change to the string field shows up on the next read.
        /// </summary>
        [XmlIgnore]
        public Color COLOR_FREIGHT_SOURCE_C { get { return ColorTranslator.FromHtml(COLOR_FREIGHT_SOURCE); } }
        [XmlIgnore]
        public Color COLOR_FREIGHT_DESTINATION_C { get { return ColorTranslator.FromHtml(COLOR_FREIGHT_DESTINATION); } }
        [XmlIgnore]
        public Color COLOR_BLIP_BUSINESS_C { get { return ColorTranslator.FromHtml(COLOR_BLIP_BUSINESS); } }
        [XmlIgnore]
        public Color COLOR_BLIP_GAS_STATION_C { get { return ColorTranslator.FromHtml(COLOR_BLIP_GAS_STATION); } }
        [XmlIgnore]
        public Color COLOR_GPS_C { get { return ColorTranslator.FromHtml(COLOR_GPS); } }
        [XmlIgnore]
        public Color COLOR_VEHICLE_LOADED_C { get { return ColorTranslator.FromHtml(COLOR_VEHICLE_LOADED); } }

        public float BLIP_SCALE_REPAIR = 2f;
        public float BLIP_SCALE_BUSINESS = 0.5f;
        public float BLIP_SCALE_GASSTATION = 0.75f;
        public float BLIP_SCALE_BUSSTOP_ANY = 1.5f;
        public float BLIP_SCALE_BUSSTOP_NEXT = 2.5f;

        #region Trailers
        /// <summary>
        /// Load.GetTrailer keeps only the vehicle models that appear in this array, using an exact,
        /// case-sensitive match. An array read from XML replaces this default as a whole rather
        /// than adding to it.
        /// </summary>
        public string[] TRAILER_MODELS = new string[] { "TRAILERS", "TANKER", "DOCKTRAILER", "TRAILERLOGS" };
        #endregion Trailers

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances.
        /// </summary>
        public Configuration()
        {

        }
    }
    /// <summary>
    /// Has the same field names and default values as Configuration, but the six colors are
    /// System.Drawing.Color values instead of name strings, so no FromHtml conversion applies and
    /// no _C properties exist.
    /// </summary>
    public class ConfigurationDefault
    {
        public ESpeedUnits UNITS_SPEED;
        public bool LOG_PERFORMANCE;
        public bool DRAW_BAR_SPEED = true;
        public bool DRAW_BAR_HEALTH = true;
        public bool DRAW_BAR_FUEL = true;
        public bool DRAW_BAR_ODO = true;
        public bool DRAW_BAR_CONTROLS = true;
        public EDistanceUnits UNITS_DISTANCE = EDistanceUnits.KM;
        public float FUEL_CONSUMPTION_PER_KM = 1.5f;
        public float DIST_SPAWN_VEHICLES = 180;
        public float FREIGHT_CHECKPOINT_ACTIVE = 10;
        public float DIST_CHANGE_BLIP_DISPLAY_TYPE = 500f;
        public float DIST_BUSST_ACTIVE = 5f;
        public float DIST_RS_ACTIVE = 10f;
        public float DIST_GS_ACTIVE = 5f;
        public float DIST_BUSINESS_CLOSE = 50f; //Distance in what is show businesses blip on minimap.
        public float DIST_BUSINESS_ACTIVE = 1.5f;
        public Color COLOR_FREIGHT_SOURCE = Color.Orange;
        public Color COLOR_FREIGHT_DESTINATION = Color.Green;
        public Color COLOR_BLIP_BUSINESS = Color.Gold;
        public Color COLOR_BLIP_GAS_STATION = Color.Orange;
        public Color COLOR_GPS = Color.BlueViolet;
        public Color COLOR_VEHICLE_LOADED = Color.Blue;

        public float BLIP_SCALE_REPAIR = 2f;
        public float BLIP_SCALE_BUSINESS = 0.5f;
        public float BLIP_SCALE_GASSTATION = 0.75f;
        public float BLIP_SCALE_BUSSTOP_ANY = 1.5f;
        public float BLIP_SCALE_BUSSTOP_NEXT = 2.5f;

        public float TRUCK_TO_TRAILER_DMG_RATIO = 0.3f;
        public float INTERVAL_VEHICLE_STATS = 5000;
        public float INTERVAL_CONTROLS_BLINKING = 500;
        public float FREIGHT_CHECKPOINT_RADIUS = 10;

        #region Trailers
        public string[] TRAILER_MODELS = new string[] {"TRAILERS","TANKER", "DOCKTRAILER", "TRAILERLOGS"};
        #endregion Trailers
    }
}
