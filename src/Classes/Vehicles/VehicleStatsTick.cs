/*
 * Parameterless callback type for vehicle statistics updates.
 */
using RAGE_Transportation.Classes.Vehicles.CargoSpace;

namespace RAGE_Transportation.Classes.Vehicles
{
    #region Delegates
    public delegate void VehicleStatsTick();
    #endregion

}
