/*
 * Paths relative to the process working directory, all under the plugin's own folder. Entries
 * ending in a backslash are folders scanned for XML files, such as LOADS and REPAIRSHOPS; the
 * others name single files.
 */
using Rage;

namespace RAGE_Transportation.Classes
{
    public static class PATHS
    {
        public static readonly string BUSINESSES = ".\\Plugins\\RAGE_Transportation\\Businesses\\";
        public static readonly string LOADS = ".\\Plugins\\RAGE_Transportation\\Loads\\";
        public static readonly string REPAIRSHOPS = ".\\Plugins\\RAGE_Transportation\\RepairShops\\";
        public static readonly string COMPANIES = ".\\Plugins\\RAGE_Transportation\\Companies\\Companies.xml";
        public static readonly string CONTROLS = ".\\Plugins\\RAGE_Transportation\\Config\\Controls.xml";
        public static readonly string CONFIGURATION = ".\\Plugins\\RAGE_Transportation\\Config\\Configuration.xml";
        public static readonly string BUS_STOPS = ".\\Plugins\\RAGE_Transportation\\BusStops\\";
        public static readonly string BUS_LINES = ".\\Plugins\\RAGE_Transportation\\BusLines\\";
        public static readonly string GAS_STATIONS = ".\\Plugins\\RAGE_Transportation\\GasStations\\";

        /// <summary>
        /// Appended to by Logging.LogPerformance only when LOG_PERFORMANCE is enabled.
        /// </summary>
        public static readonly string LOG_PERFORMANCE = ".\\Plugins\\RAGE_Transportation\\Logs\\Performance.txt";
    }

}
