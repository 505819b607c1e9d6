/*
 * A full-size box truck whose CargoSpaceMulti holds several freights at once. Its enter and leave
 * handlers are added after DriveableBase's own handlers on the same events, and they act only
 * while the truck is loaded. Leaving shows the vehicle's loaded blip and hides the cargo
 * checkpoint blip, and entering does the reverse. A loaded truck refuses to despawn, and spawning
 * is never refused. The cargo space is exposed both as the base ICargoSpace and as
 * IMultiCargoSpace, and freight and free-space queries are passed straight through to it.
 */
using System.Collections.Generic;
using Rage;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using RAGE_Transportation.Classes.Freight;

namespace RAGE_Transportation.Classes.Vehicles
{
    /// <summary>
    /// Represents a full size box truck.
    /// Allows multiple loads at the time
    /// </summary>
    public class BoxTruck : DriveableBase, IMultiLoadableVeh
    {
        private ICargoSpace _CargoSpace;

        public BoxTruck(VehicleData data) : base(data)
        {
            // The in-player-use state starts as false, so the first time the player is found in
            // the truck counts as a change.
            _prevState_InPlayersUse = false;
            // The cargo space receives this truck as its owner.
            _CargoSpace = new CargoSpaceMulti(this);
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
            if (_CargoSpace.IsLoaded())
            {
                _CargoSpace.SetCheckptBlipState(true);
                SetLoadedBlip(false);
            }
        }

        public List<IFreight> GetFreights()
        {
            return _CargoSpace.GetFreights();
        }
        public float GetPercentOfFreeSpace()
        {
            return _CargoSpace.GetPercentOfFreeSpace();
        }

        public IMultiCargoSpace GetCargoSpace()
        {
            // Uses an as cast, so a cargo space that did not implement IMultiCargoSpace would come
            // back as null.
            return _CargoSpace as IMultiCargoSpace;
        }
        
        public ICargoSpace GetBaseCargoSpace()
        {
            return _CargoSpace;
        }

        /// <summary>
        /// Returns true, meaning despawn is allowed, only when the cargo space is empty, so a truck
        /// carrying freight stays in the world.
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
