/*
 * Base vehicle contract: the game vehicle instance, position, model, attributes, health
 * percentage, mileage, stored vehicle data and a damage event carrying the amount.
 */
using Rage;

namespace RAGE_Transportation.Classes.Vehicles
{
    public interface IVehicle : IDisposableRes
    {
        #region Methods

        Vehicle GetInstance();

        Vector3 GetPosition();

        #endregion

        #region Properties

        string Model { get; }

        VehicleAttributes VehAttributes { get; }

        #endregion

        #region Events

        event VehicleDamagedDelegate OnVehicleDamaged;

        #endregion
        float HealthPercent { get; }
        VehicleData GetVehicleData();
        float Mileage { get; }
    }
}
