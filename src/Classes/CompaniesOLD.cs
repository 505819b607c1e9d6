using System.Collections.Generic;
using System.IO;
using System.Linq;

using Rage;

namespace RAGE_Transportation.Classes
{
    /// <summary>
    /// Class which will help manage the companies
    /// </summary>
    public static class CompaniesOLD
    {
        /// <summary>
        /// Container for the companies
        /// </summary>
        static List<Company> _companies;
        
        /// <summary>
        /// Loads all companies from the XML files
        /// </summary>
        public static void Load()
        {
            List<Company> deserializerContainer = new List<Company>();
            // Loads every file in the directory containing PATHS.COMPANIES, not only that one
            // file.
            Serialization.LoadAllXML(ref _companies, Path.GetDirectoryName(PATHS.COMPANIES));

            // Each loaded company is logged verbosely.
            foreach (Company company in _companies)
            {
                Game.LogVerbose("[Company] " + company.Name + " loaded.");
            }
        }
        public static List<Company> GetCompanies()
        {
           return _companies;
        }
    }    
}
