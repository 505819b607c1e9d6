/*
 * Events and readings of a drivable vehicle: entry, exit and mileage events, fuel and health as
 * percentages, speed and light states, plus refuelling and washing.
 */
using Rage;

namespace RAGE_Transportation.Classes.Vehicles
{
    public partial interface IDriveable : IVehicle, IDisposableRes
    {
        event VehicleEnteredDelegate OnVehicleEntered;
        event VehicleLeftDelegate OnVehicleLeft;
        event VehicleMileageAdded OnVehicleMileageAdded;

        float FuelTankHealthPercent { get; }
        float EngineHealthPercent { get; }
        float FuelLevelPercent { get; }
        float FuelLevel { get; set; }
        int Speed { get; }
        ELightsState HeadlightsStatus { get; }
        VehicleIndicatorLightsStatus IndicatorsStatus { get; }

        float Refuel(float unitsToAdd);
        void Wash();
    }
}
