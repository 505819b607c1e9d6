/*
 * A box truck with a single-load cargo space. Unlike BoxTruck, entering always hides the vehicle's
 * loaded blip, whether loaded or not, and then shows the cargo checkpoint blip only when loaded.
 * Leaving while loaded shows the loaded blip and hides the checkpoint blip. Despawn is refused
 * while loaded.
 */
using System;
using Rage;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using System.Xml.Serialization;

namespace RAGE_Transportation.Classes.Vehicles
{
    /// <summary>
    /// Small box truck class.
    /// Allows only 1 load at a time
    /// </summary>
    [Serializable]
    public class SmallBoxTruck : DriveableBase, ISingleLoadableVeh
    {
        /// <summary>
        /// Excluded from XML serialization; the constructor builds a new cargo space each time.
        /// </summary>
        [XmlIgnore]
        public ISingleCargoSpace _CargoSpace;

        public SmallBoxTruck(VehicleData data) : base(data)
        {
            _CargoSpace = new CargoSpaceSingle(this);
            OnVehicleEntered += BoxTruck_OnVehicleEntered;
            OnVehicleLeft += BoxTruck_OnVehicleLeft;
        }

        private void BoxTruck_OnVehicleLeft(IVehicle sender)
        {
            if (_CargoSpace.IsLoaded())
            {
                SetLoadedBlip(true);
                _CargoSpace.SetCheckptBlipState(false);
            }
        }

        private void BoxTruck_OnVehicleEntered(IVehicle sender)
        {
            SetLoadedBlip(false);
            if (_CargoSpace.IsLoaded())
            {
                _CargoSpace.SetCheckptBlipState(true);
            }
        }

        public ISingleCargoSpace GetCargoSpace()
        {
            return _CargoSpace;
        }

        public ICargoSpace GetBaseCargoSpace()
        {
            return _CargoSpace;
        }

        /// <summary>
        /// Returns true, meaning despawn is allowed, only while nothing is loaded.
        /// </summary>
        protected override bool AddDespawnConditions()
        {
            bool res = false;
            if (_CargoSpace.IsLoaded())
            {
                res = false;
            }
            else
            {
                res = true;
            }
            return res;
        }

        protected override bool AddSpawnConditions()
        {
            return true;
        }

        protected override void Process()
        {
            base.Process();
        }
    }
}
