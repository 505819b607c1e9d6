using Rage;
using RAGE_Transportation.Classes.Vehicles;

namespace RAGE_Transportation.Classes.BusLines
{
    /// <summary>
    /// Trip line in which riders only board along the way and leave together at the final stop.
    /// </summary>
    public class BusLineTrip : BusLineBase
    {
        public BusLineTrip(BusLineData data, IBusCoach parent) : base(data, parent)
        {
        }

        /// <summary>
        /// Each earlier stop fills the seats left free by those already inside; all riders leave
        /// at the last stop.
        /// </summary>
        protected override void CalcPassengers(int maxPsgs, int inside, ref int leaving, ref int entering)
        {
            if (_busStops.Count == 1)
            {
                leaving = inside;
                entering = 0;
            }
            else
            {
                leaving = 0;
                entering = maxPsgs - inside;
            }
            Game.LogVerbose("[BusLineTrip] Calc passengers: L: " + leaving + " | E: " + entering);
        }
    }
}
