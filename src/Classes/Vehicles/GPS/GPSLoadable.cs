/*
 * GPS for loadable vehicles; all blip and route handling, and disposal registration, come from
 * GPSBase.
 */
using Rage;

namespace RAGE_Transportation.Classes.Vehicles.GPS
{
    public class GPSLoadable : GPSBase
    {
        public override void SetRouteToClosestLoading()
        {

        }
        public override void SetRouteToClosestDestination()
        {            

        }
        public GPSLoadable() : base()
        {
        }
    }
}
