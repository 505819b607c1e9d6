/*
 * Cargo space holding several freights; each new freight takes a source, a destination business
 * and a requested percentage of space.
 */
using RAGE_Transportation.Classes.Freight;

namespace RAGE_Transportation.Classes.Vehicles.CargoSpace
{
    public interface IMultiCargoSpace : ICargoSpace
    {
        bool AddFreight(Load ld, Business source, Business dest, float reqPercent);
        void RemoveAtIndex(int index);
        void RemoveFreight(IFreight freight);
    }
}
