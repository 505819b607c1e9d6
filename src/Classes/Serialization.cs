using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using RAGE_Transportation.Classes.Vehicles;

namespace RAGE_Transportation.Classes
{
    /// <summary>
    /// Reads and writes the mod's data files. A data folder holds .xml files, each with a list of
    /// records as XmlSerializer writes it; the paths of PATHS use backslashes.
    /// </summary>
    public static class Serialization
    {
        private static string Local(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public static T LoadItemFromXML<T>(string path)
        {
            using (StreamReader reader = new StreamReader(Local(path)))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>
        /// Fills the list with the records of every .xml file under the folder; a missing folder
        /// gives an empty list.
        /// </summary>
        public static void LoadAllXML<T>(ref List<T> list, string dir, SearchOption option = SearchOption.AllDirectories)
        {
            list = new List<T>();
            if (!Directory.Exists(Local(dir)))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(Local(dir), "*.xml", option).OrderBy(f => f))
            {
                list.AddRange(LoadItemFromXML<List<T>>(file));
            }
        }

        public static void SaveToXML<T>(List<T> list, string path)
        {
            string file = Local(path);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            using (StreamWriter writer = new StreamWriter(file))
            {
                new XmlSerializer(typeof(List<T>)).Serialize(writer, list);
            }
        }

        /// <summary>
        /// Adds the item to the list in the named file of the folder, creating both when absent.
        /// </summary>
        public static void AppendToXML<T>(T item, string dir, string fileName)
        {
            string path = Path.Combine(Local(dir), fileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? fileName : fileName + ".xml");
            List<T> list = File.Exists(path) ? LoadItemFromXML<List<T>>(path) : new List<T>();
            list.Add(item);
            SaveToXML(list, path);
        }

        public static Dictionary<EAction, EControl> DeserializeControls()
        {
            return LoadItemFromXML<List<ControlsSerializeAdapter>>(PATHS.CONTROLS)
                .ToDictionary(c => c.Action, c => new EControl(c.Key, c.Modifier, c.ControllerBtn));
        }

        public static void SerializeControls(Dictionary<EAction, EControl> controls)
        {
            SaveToXML(controls.Select(c => new ControlsSerializeAdapter(c.Key, c.Value.Key, c.Value.Modifier, c.Value.ControllerBtn)).ToList(), PATHS.CONTROLS);
        }

        public static void SaveVehHealth(string plate, int health)
        {
            UpdateVehicleData(plate, data => data.Health = health);
        }

        public static void SaveVehMileage(string plate, float mileage)
        {
            UpdateVehicleData(plate, data => data.DistanceDriven = mileage);
        }

        public static void SaveVehDirtLevel(string plate, float dirtLevel)
        {
            UpdateVehicleData(plate, data => data.DirtLevel = dirtLevel);
        }

        public static void SaveVehFuelLevel(string plate, float fuelLevel)
        {
            UpdateVehicleData(plate, data => data.FuelLevel = fuelLevel);
        }

        /// <summary>
        /// Changes the record with this plate in the company vehicle files under
        /// Companies/*/Vehicles/ and writes that file back.
        /// </summary>
        private static void UpdateVehicleData(string plate, Action<VehicleData> change)
        {
            string companies = Path.GetDirectoryName(Local(PATHS.COMPANIES));
            foreach (string dir in Directory.GetDirectories(companies).Select(d => Path.Combine(d, "Vehicles")).Where(Directory.Exists))
            {
                foreach (string file in Directory.GetFiles(dir, "*.xml"))
                {
                    List<VehicleData> records = LoadItemFromXML<List<VehicleData>>(file);
                    VehicleData record = records.FirstOrDefault(r => r.LicensePlate == plate);
                    if (record != null)
                    {
                        change(record);
                        SaveToXML(records, file);
                        return;
                    }
                }
            }
        }
    }
}
