/*
 * Bus line with the base behaviour unchanged; GetLineFromData creates it for IntercityLine
 * definitions.
 */
using RAGE_Transportation.Classes.Vehicles;

namespace RAGE_Transportation.Classes.BusLines
{
    public class BusLineIntercity : BusLineBase
    {
        public BusLineIntercity(BusLineData data, IBusCoach parent) : base(data, parent)
        {
        }
    }
}
