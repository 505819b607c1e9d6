/*
 * GPS for semi trucks; all blip and route handling, and disposal registration, come from GPSBase.
 */
using Rage;

namespace RAGE_Transportation.Classes.Vehicles.GPS
{
    public class GPSSemiTruck : GPSBase
    {
        public override void SetRouteToClosestLoading()
        {

        }
        public override void SetRouteToClosestDestination()
        {            
            
        }
        public GPSSemiTruck() : base()
        {
        }
    }
}
