/*
 * Loads company definitions from XML files into Company objects and starts the first one, which
 * CurrentCompany returns. Load must run before CurrentCompany or GetCompanies are used, and each
 * call rebuilds the list. Company.Start creates the company's Vehicles collection and a coloured
 * blip at the player spawn. Dispose, reached through the registration made in the constructor,
 * deletes that blip.
 */
using System;
using Rage;
using System.Collections.Generic;
using System.Drawing;
using RAGE_Transportation.Classes.Vehicles;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using RAGENativeUI;

namespace RAGE_Transportation.Classes.Companies
{
    public static class Companies
    {
        [XmlArray(ElementName = "Companies"), XmlArrayItem(ElementName = "Company")]
        static List<Company> _companies;
        static List<CompanyData> _compData;

        /// <summary>
        /// FirstOrDefault returns null while the list is empty.
        /// </summary>
        public static Company CurrentCompany { get => _companies.FirstOrDefault(); }

        public static void Load()
        {
            _companies = new List<Company>();
            // Reads every CompanyData XML file found directly in the folder that contains
            // PATHS.COMPANIES, without searching subfolders.
            Serialization.LoadAllXML<CompanyData>(ref _compData, System.IO.Path.GetDirectoryName(PATHS.COMPANIES), SearchOption.TopDirectoryOnly);

            foreach (CompanyData data in _compData)
            {
                _companies.Add(new Company(data));
                Game.LogVerbose("[Companies] Company loaded. | Name: " + data.Name + " |");
            }

            // Only the first company is started. Other companies get no vehicles or blip until
            // Start is called on them.
            CurrentCompany.Start();
        }

        public static List<Company> GetCompanies()
        {
            return _companies;
        }

        public static List<IVehicle> GetAllVehicles()
        {
            return null;
        }
    }

    public class Company : IDisposableRes
    {
        public string Name { get; private set; }
        public SpawnPoint PlayerSpawn { get; private set; }
        public SpawnPoint CameraSpawn { get; private set; }
        Blip _blip;
        BlipSprite _blipIcon;

        /// <summary>
        /// Stays null until Start runs.
        /// </summary>
        public Vehicles.Vehicles Vehicles { get { return _vehicles; } }
        Vehicles.Vehicles _vehicles;
        public Color CompanyColor { get; private set; }

        public Company(CompanyData data)
        {
            Name = data.Name;
            PlayerSpawn = data.PlayerSpawn;
            CameraSpawn = data.CameraSpawn;
            _blipIcon = data.BlipIcon;
            // Parses an HTML colour string, e.g. "#FF0000" gives ARGB 255,255,0,0; named colours
            // such as "Red" are accepted too.
            CompanyColor = ColorTranslator.FromHtml(data.CompanyColor);

            RegisterDisposableRes(this);
        }

        public void Start()
        {
            _vehicles = new Vehicles.Vehicles(Name, true);

            _blip = new Blip(PlayerSpawn.Position);
            _blip.Sprite = _blipIcon;
            _blip.Color = CompanyColor;
        }

        public void SetRouteStatus(bool status)
        {
            // Does nothing before Start has created the blip.
            if (_blip != null)
            {
                _blip.IsRouteEnabled = status;
            }
        }

        public void RegisterDisposableRes(IDisposableRes res)
        {
            DisposableResController.RegisterDisposableRes(res);
        }

        public void Dispose()
        {
            // Checks Exists as well as null, because the game may already have removed the blip.
            if (_blip != null && _blip.Exists())
            {
                _blip.Delete();
            }
        }
    }

    [Serializable]
    [XmlType(TypeName = "CompanyData")]
    public class CompanyData
    {
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }

        [XmlElement(ElementName = "PlayerSpawn")]
        public SpawnPoint PlayerSpawn { get; set; }

        /// <summary>
        /// The camera spawn is stored in XML under the element name CameraPos, not CameraSpawn.
        /// </summary>
        [XmlElement(ElementName = "CameraPos")]
        public SpawnPoint CameraSpawn { get; set; }

        [XmlElement(ElementName = "BlipIcon")]
        public BlipSprite BlipIcon { get; set; }

        [XmlElement(ElementName = "CompanyColor")]
        public string CompanyColor { get; set; }
    }
}
