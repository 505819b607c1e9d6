/*
 * Bus line with the base behaviour unchanged; GetLineFromData creates it for CityLine definitions.
 */
using RAGE_Transportation.Classes.Vehicles;

namespace RAGE_Transportation.Classes.BusLines
{
    public class BusLineCity : BusLineBase
    {
        public BusLineCity(BusLineData data, IBusCoach parent) : base(data, parent)
        {
        }
    }
}
