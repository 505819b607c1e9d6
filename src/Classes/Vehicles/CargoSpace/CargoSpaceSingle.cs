/*
 * Cargo space for one freight: each add requests the full 100 percent, so it fits only while all
 * of the space is free.
 */
using Rage;

namespace RAGE_Transportation.Classes.Vehicles.CargoSpace
{
    public class CargoSpaceSingle : CargoSpaceBase, ISingleCargoSpace
    {
        public CargoSpaceSingle(ILoadable parentVeh) : base(parentVeh)
        {

        }
        public bool AddFreight(Load ld, Business source, Business dest)
        {
            return AddFreight(ld, source, dest, 100);
        }
    }
}
