/*
 * Wheel positions named by axle and side (three axles of two wheels each), with a per-wheel record
 * of wheel and tire health.
 */
using Rage;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;

namespace RAGE_Transportation.Classes.Vehicles
{
    public enum WheelName
    {
        Ax1_L,
        Ax1_R,
        Ax2_L,
        Ax2_R,
        Ax3_L,
        Ax3_R
    }
    public struct Wheel
    {
        public WheelName WheelName;
        public float WheelHealth;
        public float TireHealth;
    }
}
