/*
 * A concrete trailer that creates a multi-freight cargo space and stores it in TrailerBase's
 * shared field, so the base attach and detach handlers act on it. Spawning is never blocked, and
 * nothing extra happens after spawn or despawn.
 */
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using RAGE_Transportation.Classes.Freight;
using System;
using System.Xml.Serialization;

namespace RAGE_Transportation.Classes.Vehicles
{
    [Serializable]
    public class Trailer : TrailerBase, IMultiLoadableVeh
    {
        public Trailer(VehicleData data) : base(data)
        {
            _cargoSpace = new CargoSpaceMulti(this);
        }
        public IMultiCargoSpace GetCargoSpace()
        {
            // Uses an as cast, so a cargo space that did not implement IMultiCargoSpace would come
            // back as null.
            return _cargoSpace as IMultiCargoSpace;
        }

        protected override void Process()
        {
            base.Process();
        }

        protected override bool AddSpawnConditions()
        {
            return true;
        }

        protected override bool AddDespawnConditions()
        {
            // Like the box trucks, a trailer with freight stays spawned.
            return !_cargoSpace.IsLoaded();
        }

        protected override void PostSpawn()
        {
        }

        protected override void PostDespawn()
        {
        }
    }
}
