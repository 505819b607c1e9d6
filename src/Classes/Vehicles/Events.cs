/*
 * Event signatures for trailer attach and detach, vehicle entry and exit, damage with the amount
 * received, and mileage added.
 */
using Rage;

namespace RAGE_Transportation.Classes.Vehicles
{
    public delegate void TrailerAttachedDelegate(ITrailer trailer, ISemiTruck semiTruck);
    public delegate void TrailerDetachedDelegate(ITrailer trailer);

    public delegate void VehicleEnteredDelegate(IVehicle sender);
    public delegate void VehicleLeftDelegate(IVehicle sender);
    public delegate void VehicleDamagedDelegate(IVehicle sender, int damageReceived);
    public delegate void VehicleMileageAdded(IVehicle sender, float addedMileage);
}
