/*
 * Holds an engine's name with its torque and power multipliers.
 */
namespace RAGE_Transportation.Classes.VehicleParts.Engines
{
    class Engine
    {
        string Name;

        float TorqueMultiplier;
        float PowerMultiplier;

        public Engine()
        {
        }
    }
}
