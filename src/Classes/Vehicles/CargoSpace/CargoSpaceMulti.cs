/*
 * Cargo space for several freights: it makes the base's protected add public with a caller-chosen
 * percentage, so the freights share the 100 percent.
 */
using System;
using System.Linq;
using Rage;
using RAGE_Transportation.Classes.Freight;

namespace RAGE_Transportation.Classes.Vehicles.CargoSpace
{
    public class CargoSpaceMulti : CargoSpaceBase, IMultiCargoSpace
    {        
        public CargoSpaceMulti(ILoadable parentVehicle) : base(parentVehicle)
        {
            
        }
        public bool AddFreight(Load ld, Business source, Business dest, float reqSpace)
        {
            return base.AddFreight(ld, source, dest, reqSpace);
        }
    }
}
