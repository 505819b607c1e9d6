/*
 * Vehicle exposing its cargo space through the shared ICargoSpace contract.
 */
using RAGE_Transportation.Classes.Vehicles.CargoSpace;

namespace RAGE_Transportation.Classes.Vehicles
{
    public interface ILoadable : IVehicle, IDisposableRes
    {
        ICargoSpace GetBaseCargoSpace();

    }

}
