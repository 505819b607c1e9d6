/*
 * Drivable tractor unit exposing the trailer it pulls.
 */
using Rage;

namespace RAGE_Transportation.Classes.Vehicles
{
    public interface ISemiTruck : IDriveable, IVehicle, IDisposableRes
    {
        ITrailer Trailer { get; }
    }
}
