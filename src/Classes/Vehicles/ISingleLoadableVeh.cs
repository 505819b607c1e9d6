/*
 * Loadable vehicle whose cargo space takes a single freight.
 */
using RAGE_Transportation.Classes.Vehicles.CargoSpace;

namespace RAGE_Transportation.Classes.Vehicles
{
    public interface ISingleLoadableVeh : ILoadable, IVehicle, IDisposableRes
    {
        ISingleCargoSpace GetCargoSpace();
    }
}
