/*
 * A bus whose Doors opens or closes the first two doors, indices 0 and 1, of the spawned vehicle.
 * All passenger and line behavior comes from BusCoBase.
 */
using Rage;

namespace RAGE_Transportation.Classes.Vehicles
{
    public class Bus : BusCoBase
    {
        public Bus(VehicleData data) : base(data)
        {

        }

        protected override void Doors(bool opened)
        {
            if (opened)
            {
                GetInstance().GetDoors()[0].Open();
                GetInstance().GetDoors()[1].Open();
            }
            else
            {
                GetInstance().GetDoors()[0].Close();
                GetInstance().GetDoors()[1].Close();
            }
        }
    }
}
