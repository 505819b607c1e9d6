/*
 * Shared cargo-space contract for adding, listing and removing freights, checkpoint and blip
 * state, and free-space percentage. The single variant adds a freight built from a load, a source
 * and a destination.
 */
using RAGE_Transportation.Classes.Freight;
using System.Collections.Generic;

namespace RAGE_Transportation.Classes.Vehicles.CargoSpace
{
    public interface ICargoSpace
    {
        bool AddFreight(IFreight freight);
        List<IFreight> GetFreights();
        void SetCheckptBlipState(bool ifOn);
        void SetNextBlipRoute();
        float GetPercentOfFreeSpace();
        bool IsLoaded();
        void RemoveFreight(IFreight freight);
    }

    public interface ISingleCargoSpace : ICargoSpace
    {
        bool AddFreight(Load ld, Business source, Business dest);
    }
}
