using System;

namespace RAGE_Transportation.Classes.Freight
{
    /// <summary>
    /// Cargo with a load and delivery lifecycle, damage and map markers.
    /// </summary>
    public interface IFreight : IDisposable
    {
        void SetLoaded();
        void SetDelivered();
        float GetRequestedCapacity();
        void Process();
        /// <summary>
        /// Damage is given in the vehicle's health points.
        /// </summary>
        void AddDamage(int damage);
        void SetCheckptAndBlipState(bool ifTurnedOn);
        FreightBase GetInstanceOfBaseClass();
    }
}
