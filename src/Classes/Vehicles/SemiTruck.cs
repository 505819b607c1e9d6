/*
 * A tractor unit for towing trailers. It adds nothing to DriveableBase's driving behavior and
 * never blocks spawning or despawning. Trailers link to it through their own attach handling,
 * which subscribes to this truck's damage events while it is hitched.
 */
using RAGE_Transportation.Classes.BusLines;
using System;

namespace RAGE_Transportation.Classes.Vehicles
{
    /// <summary>
    /// Tractor used for towing trailers
    /// </summary>
    public class SemiTruck : DriveableBase, ISemiTruck
    {
        [Obsolete("NOT IMPLEMENTED", true)]
        public ITrailer Trailer { get; }

        public SemiTruck(VehicleData data) : base(data)
        {

        }

        protected override void Process()
        {
            base.Process();
        }

        protected override bool AddDespawnConditions()
        {
            return true;
        }

        protected override bool AddSpawnConditions()
        {
            return true;
        }

        protected override void PostSpawn()
        {
            base.PostSpawn();
        }

        protected override void PostDespawn()
        {
            base.PostDespawn();
        }
    }
}
