/*
 * Adds the fuel tank capacity getter to the partial drivable-vehicle interface.
 */
using Rage;

namespace RAGE_Transportation.Classes.Vehicles
{
    public partial interface IDriveable : IVehicle
    {
        #region Getters
        float FuelTankVolume { get; }
        #endregion
    }
}
