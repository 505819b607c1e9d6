/*
 * Loads one company's vehicles from its Vehicles folder and finds which of them the player is
 * using. One constructor deserializes the vehicle objects directly. The other reads VehicleData
 * records, creates each vehicle by reflection from its Class name and remembers the file that
 * SaveVehicleData writes. Lookups match the player's current game vehicle, and the trailer
 * attached to it, against each wrapper's instance and then narrow by interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rage;
using RAGE_Transportation.Classes.Companies;
using System.Xml.Serialization;
using System.IO;
using RAGE_Transportation.Classes.Freight;

namespace RAGE_Transportation.Classes.Vehicles
{
    public class Vehicles
    {
        /// <summary>
        /// Maps each element name to a concrete vehicle type, so that the one list can hold mixed
        /// subclasses.
        /// </summary>
        [XmlArray("Vehicles")]
        [XmlArrayItem("BoxTruck", typeof(BoxTruck))]
        [XmlArrayItem("SmallBoxTruck", typeof(SmallBoxTruck))]
        [XmlArrayItem("SemiTruck", typeof(SemiTruck))]
        [XmlArrayItem("Trailer", typeof(Trailer))]
        [XmlArrayItem("Coach", typeof(Coach))]
        [XmlArrayItem("Bus", typeof(Bus))]
        private List<VehBase> _vehicles;        
        private List<VehicleData> _vehicleData;
        public string VehiclesFile { get; private set; }
        public Vehicles(string CompanyName)
        {
            // The folder path is the directory of PATHS.COMPANIES, then the company name, then
            // Vehicles.
            string CompanyDir = Path.GetDirectoryName(PATHS.COMPANIES) + "\\" + CompanyName + "\\Vehicles\\";
            Serialization.LoadAllXML(ref _vehicles, CompanyDir);
            Game.LogVerbose("[Vehicles] Loaded. | Count: " + _vehicles.Count + " |");
        }
        /// <summary>
        /// VehDataLoad only selects this overload; its value is not read.
        /// </summary>
        public Vehicles(string CompanyName, bool VehDataLoad)
        {
            string CompanyDir = Path.GetDirectoryName(PATHS.COMPANIES) + "\\" + CompanyName + "\\Vehicles\\";
            VehiclesFile = CompanyDir + "Vehicles.xml";
            Serialization.LoadAllXML(ref _vehicleData, CompanyDir);

            _vehicles = new List<VehBase>();
            foreach (VehicleData veh in _vehicleData)
            {
                Type type = Type.GetType("RAGE_Transportation.Classes.Vehicles." + veh.Class);
                // The type needs a public constructor taking a VehicleData; Class "Bus", for
                // example, resolves to RAGE_Transportation.Classes.Vehicles.Bus.
                _vehicles.Add(Activator.CreateInstance(type, veh) as VehBase);
            }

            Game.LogVerbose("[Vehicles] Loaded. | Count: " + _vehicles.Count + " |");
        }
        /// <summary>
        /// VehiclesFile is set only by the two-argument constructor.
        /// </summary>
        public void SaveVehicleData()
        {
            List<VehicleData> data = new List<VehicleData>();
            foreach (VehBase veh in _vehicles)
            {
                data.Add(veh.GetVehicleData());
            }
            Serialization.SaveToXML(data, VehiclesFile);
        }
        public IVehicle GetCurrentVehicle()
        {
            IVehicle veh = null;
            if (Game.LocalPlayer.Character.CurrentVehicle == null)
            {
                return veh;
            }

            // The whole list is scanned, so if several wrappers match, the last one wins.
            foreach (VehBase check in _vehicles)
            {
                if (Object.Equals(check.GetInstance(), Game.LocalPlayer.Character.CurrentVehicle))
                {
                    veh = check;
                }
            }
            return veh;
        }
        public ISemiTruck GetTractorOfTrailer(ITrailer trailer)
        {
            // GetInstance is null for a vehicle that was never spawned, which tows nothing.
            var tractor = _vehicles.FirstOrDefault(t => t.GetInstance()?.Trailer == trailer.GetInstance());
            // The cast yields null when the matching vehicle isn't a semi truck.
            return tractor as ISemiTruck;
        }
        public IDriveable GetCurrentDriveable()
        {
            IDriveable driveable = null;
            // Each GetCurrentVehicle call rescans the vehicle list.
            if ((GetCurrentVehicle() != null) && GetCurrentVehicle().VehAttributes.IsDriveable)
            {
                driveable = GetCurrentVehicle() as IDriveable;
            }
            return driveable;
        }

        public IMultiLoadableVeh GetCurrentMultiLoadable()
        {
            IMultiLoadableVeh multiLoadableVeh = null;
            // The trailer branch runs only when the player's vehicle isn't itself loadable, as
            // with a semi truck towing a trailer; a loadable vehicle that isn't multi-loadable
            // yields null without a trailer being checked.
            if ((GetCurrentVehicle() != null) && GetCurrentVehicle().VehAttributes.IsLoadable)
            {
                if (GetCurrentVehicle() is IMultiLoadableVeh)
                {
                    multiLoadableVeh = GetCurrentVehicle() as IMultiLoadableVeh;
                }
            }
            else if (GetCurrentTrailer() != null)
            {
                if (GetCurrentTrailer() is IMultiLoadableVeh)
                {
                    multiLoadableVeh = GetCurrentTrailer() as IMultiLoadableVeh;
                }
            }

            return multiLoadableVeh;
        }
        public ISingleLoadableVeh GetCurrentSingleLoadable()
        {
            ISingleLoadableVeh singleLoadableVeh = null;
            // Same precedence as GetCurrentMultiLoadable, applied to single-loadable vehicles.
            if ((GetCurrentVehicle() != null) && GetCurrentVehicle().VehAttributes.IsLoadable)
            {
                if (GetCurrentVehicle() is ISingleLoadableVeh)
                {
                    singleLoadableVeh = GetCurrentVehicle() as ISingleLoadableVeh;
                }
            }
            else if (GetCurrentTrailer() != null)
            {
                if (GetCurrentTrailer() is ISingleLoadableVeh)
                {
                    singleLoadableVeh = GetCurrentTrailer() as ISingleLoadableVeh;
                }
            }

            return singleLoadableVeh;
        }

        public ILoadable GetCurrentLoadable()
        {
            ILoadable loadable = null;
            // A loadable vehicle the player drives takes precedence over any trailer it tows.
            if (GetCurrentVehicle() != null && (GetCurrentVehicle().VehAttributes.IsLoadable))
            {
                loadable = GetCurrentVehicle() as ILoadable;
            }
            else if (GetCurrentTrailer() != null)
            {
                loadable = GetCurrentTrailer();
            }

            return loadable;
        }
        public IBusCoach GetCurrentBusOrCoach()
        {
            IBusCoach busOrCoach = null;
            var currVeh = GetCurrentVehicle();
            if ((currVeh != null) && (currVeh is IBusCoach))
            {
                busOrCoach = currVeh as IBusCoach;
            }
            return busOrCoach;
        }
        public ITrailer GetCurrentTrailer()
        {
            ITrailer veh = null;
            var currVeh = GetCurrentVehicle();
            // Null when the player has no vehicle, the vehicle isn't one of this company's, or it
            // tows nothing.
            if ((currVeh != null) && (currVeh.GetInstance() != null) && (currVeh.GetInstance().Trailer != null))
            {
                foreach (VehBase check in _vehicles)
                {
                    // The trailer must also be one of this company's vehicles and implement
                    // ITrailer, or the result stays null.
                    if (Object.Equals(check.GetInstance(), currVeh.GetInstance().Trailer))
                    {
                        veh = check as ITrailer;
                    }
                }
            }
            return veh;
        }
    }
}
