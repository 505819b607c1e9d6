using System;
using System.Xml.Serialization;

using Rage;

namespace RAGE_Transportation.Classes
{
    /// <summary>
    /// Company Class containing company's lorry information
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "Company")]
    public class Company
    {
        #region Fields
        /// <summary>
        /// Name of the company
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Player spawning position
        /// </summary>
        public SpawnPoint PlayerSpawn { get; set; }
        /// <summary>
        /// Camera spawning position
        /// </summary>
        public SpawnPoint CameraSpawn { get; set; }
        /// <summary>
        /// Company trucks
        /// </summary>
        [XmlElement(ElementName = "Truck")]
        public Truck[] CompanyTrucks { get; set; }
        /// <summary>
        /// Company trailers
        /// </summary>
        [XmlElement(ElementName = "Trailer")]
        public Trailer[] CompanyTrailers { get; set; }
        #endregion Fields

        #region Constructor/Destructor
        /// <summary>
        /// Required by XmlSerializer. Each Truck and Trailer element sits directly under Company,
        /// with no wrapping element.
        /// </summary>
        public Company()
        {
           
        }
        /// <summary>
        /// Chains to the parameterless constructor; the argument is not stored.
        /// </summary>
        public Company(string Name) : this()
        {
            
        }
        ~Company()
        {
           
        }
        #endregion Constructor/Destructor
    }
}
