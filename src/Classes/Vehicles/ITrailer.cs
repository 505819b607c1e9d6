/*
 * Loadable trailer that reports its tractor, whether it is the player's, and attach and detach
 * events.
 */
using Rage;

namespace RAGE_Transportation.Classes.Vehicles
{
    public interface ITrailer : IVehicle, IDisposableRes, ILoadable
    {
        ISemiTruck GetTractor();
        bool IsPlayersTrailer { get; }
        event TrailerAttachedDelegate OnTrailerAttached;
        event TrailerDetachedDelegate OnTrailerDetached;
    }
}
