using Rage;

namespace RAGE_Transportation.Classes.Vehicles
{
    /// <summary>
    /// Contract for vehicles the player drives directly; trailers implement ITrailer instead.
    /// </summary>
    public interface IDriveable : IVehicle
    {
        #region Delegates and events
        public delegate void VehicleEnteredDelegate(IVehicle sender);
        event VehicleEnteredDelegate OnVehicleEntered;

        public delegate void VehicleLeftDelegate(IVehicle sender);
        event VehicleLeftDelegate OnVehicleLeft;
        #endregion

        #region Getters
        float EngineHealthPercent { get; }
        float FuelTankHealthPercent { get; }
        ELightsState HeadlightsStatus { get; }
        VehicleIndicatorLightsStatus IndicatorsStatus { get; }
        /// <summary>
        /// Settable so refueling and consumption can change fuel while the vehicle is spawned or
        /// despawned.
        /// </summary>
        float FuelLevel { get; set; }
        float FuelLevelPercent { get; }
        float FuelTankVolume { get; }
        int Speed { get; }
        #endregion

        #region Actions
        /// <param name="unitsToAdd">How many units should be added to the tank</param>
        /// <returns>Actual added units</returns>
        float Refuel(float unitsToAdd);
        void Wash();
        #endregion
    }
}
