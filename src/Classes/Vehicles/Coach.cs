/*
 * A coach variant of BusCoBase that opens and closes only door index 0; everything else is
 * inherited.
 */
namespace RAGE_Transportation.Classes.Vehicles
{
    public class Coach : BusCoBase
    {
        public Coach(VehicleData data) : base(data)
        {

        }

        protected override void Doors(bool opened)
        {
            if (opened)
            {
                GetInstance().GetDoors()[0].Open();
            }
            else
            {
                GetInstance().GetDoors()[0].Close();
            }
        }
    }
}
