using System;
using System.Linq;
using Rage;
using RAGE_Transportation.Classes.Freight;

namespace RAGE_Transportation.Classes.Vehicles.CargoSpace
{
    /// <summary>
    /// A cargo space that can hold several freights, each taking part of the capacity.
    /// </summary>
    public class CargoSpaceMulti : CargoSpaceBase, IMultiCargoSpace
    {        
        public CargoSpaceMulti(ILoadable parentVehicle) : base(parentVehicle)
        {
            
        }
        public bool AddFreight(Load ld, Business source, Business dest, float reqSpace)
        {
            return base.AddFreight(ld, source, dest, reqSpace);
        }
        public void RemoveAtIndex(int index)
        {
            Game.LogVerbose("[CargoSpaceMulti] Attempting to remove freight at index: " + index);
            // Out-of-range indexes are ignored. This also covers IndexOf returning -1 for an
            // unknown freight.
            if (index >= 0 && index < _freights.Count)
            {
                // The freight is disposed before it is removed from the list.
                _freights[index].Dispose();
                _freights.RemoveAt(index);
                Game.LogVerbose("[CargoSpaceMulti] Freight at index: " + index + " removed.");
            }
        }
        public void RemoveFreight(IFreight freight)
        {
            RemoveAtIndex(this._freights.IndexOf(freight));
        }
    }
}
