/*
 * Loadable vehicle whose cargo space takes several freights at once.
 */
using RAGE_Transportation.Classes.Vehicles.CargoSpace;

namespace RAGE_Transportation.Classes.Vehicles
{
    public interface IMultiLoadableVeh : ILoadable, IVehicle, IDisposableRes
    {
        IMultiCargoSpace GetCargoSpace();
    }
}
