/*
 * Wraps game native calls from RAGE Plugin Hook's NativeFunction for naming blips and setting how
 * they display, reading vehicle light state, changing single-player cash, reading driven distance,
 * and setting vehicle torque, paint fade and livery. Most calls go by native name, and three go by
 * a 64-bit hash held in a constant. The cash and distance methods build a per-character stat name
 * from the player model: player_zero maps to 0, player_one to 1, player_two to 2, and any other
 * model falls back to 0. Methods marked unsafe pass the addresses of locals so that the native can
 * write its results into them.
 */
using System;
using Rage;
using Rage.Native;

namespace RAGE_Transportation
{
    /// <summary>
    /// Class containing mod natives support.
    /// </summary>
    static internal class Natives
    {
        /// <summary>
        /// Sets the name of the blip.
        /// </summary>
        /// <param name="blip">Input blip.</param>
        /// <param name="name">Desired name.</param>
        public static void SetBlipsName(Blip blip, String name)
        {
            // The three text commands must run in this order: begin the blip-name command, add the
            // string component, then end it on the blip that receives the name.
            NativeFunction.CallByName<uint>("BEGIN_TEXT_COMMAND_SET_BLIP_NAME", "STRING");
            NativeFunction.CallByName<uint>("_ADD_TEXT_COMPONENT_STRING", name);
            NativeFunction.CallByName<uint>("END_TEXT_COMMAND_SET_BLIP_NAME", blip);
        }


        /// <summary>
        /// Sets the display state of the blip.
        /// </summary>
        /// <param name="blip">Desired blip reference.</param>
        /// <param name="displayType">Display state type.</param>
        public static void SetBlipDisplayType(Blip blip, EBlipDisplayType displayType)
        {
            NativeFunction.CallByName<uint>("SET_BLIP_DISPLAY", blip, (int)displayType);
        }

        /// <summary>
        /// Gets the lights state of the vehicle
        /// </summary>
        /// <param name="veh">Desired vehicle</param>
        /// <returns></returns>
        public static unsafe ELightsState LightsState(Vehicle veh)
        {
            ELightsState result = ELightsState.Off;
            bool lightOn = false;
            bool highBeamsOn = false;
            // The native writes both flags through the pointers, so the locals must stay as stack
            // variables whose address can be taken.
            NativeFunction.CallByName<int>("GET_VEHICLE_LIGHTS_STATE", veh, &lightOn, &highBeamsOn);
            // High beams only count when the lights are on, so lightOn false with highBeamsOn true
            // still gives Off.
            if (lightOn)
            {
                if (highBeamsOn)
                {
                    result = ELightsState.HighBeams;
                }
                else
                {
                    result = ELightsState.LowBeams;
                }
            }
            else
            {
                result = ELightsState.Off;
            }
            return result;
        }
        public static unsafe void AddCash(int amount)
        {
            // Gives, for example, "SP1_TOTAL_CASH" when the player model is player_one.
            String character = String.Format("SP{0}_TOTAL_CASH", Game.LocalPlayer.Character.Model.GetHashCode() == new Model("player_zero").GetHashCode() ? 0 : Game.LocalPlayer.Character.Model.GetHashCode() == new Model("player_one").GetHashCode() ? 1 : Game.LocalPlayer.Character.Model.GetHashCode() == new Model("player_two").GetHashCode() ? 2 : 0);
            int hash = Rage.Native.NativeFunction.CallByName<int>("GET_HASH_KEY", character);
            int curCash = 0;
            // Reads the current value into curCash through its address, and the boolean result is
            // not checked.
            Rage.Native.NativeFunction.CallByName<bool>("STAT_GET_INT", hash, &curCash, -1);
            // Writes back the sum with no clamping, so a negative amount subtracts: 500 with
            // amount -120 stores 380.
            Rage.Native.NativeFunction.CallByName<bool>("STAT_SET_INT", hash, curCash + amount, true);
        }
        public static unsafe float GetDrivenDist()
        {
            int ply = Game.LocalPlayer.Character.Model.GetHashCode();
            String character = String.Format("SP{0}_DIST_DRIVING_CAR", ply == new Model("player_zero").GetHashCode() ? 0 : ply == new Model("player_one").GetHashCode() ? 1 : ply == new Model("player_two").GetHashCode() ? 2 : 0);
            // Hashes the name through GetHash, which runs the same GET_HASH_KEY call that AddCash
            // makes inline.
            int hash = GetHash(character);
            float distance;
            // The native fills distance through its address and the value is returned as it is.
            Rage.Native.NativeFunction.CallByName<bool>("STAT_GET_FLOAT", hash, &distance, -1);
            return distance;
        }
        /// <summary>
        /// This native is reached by its hash rather than its name.
        /// </summary>
        const ulong _SET_VEHICLE_ENGINE_TORQUE_MULTIPLIER = 13086980938857091803UL;
        public static void SetVehicleTorqueMultiplier(Vehicle vehicle, float multiplier)
        {
            NativeFunction.CallByHash<int>(_SET_VEHICLE_ENGINE_TORQUE_MULTIPLIER, vehicle, multiplier);
        }
        const ulong _SET_VEHICLE_PAINT_FADE = 4250770462311716468UL;
        public static void SetVehiclePaintFade(Vehicle vehicle, float level)
        {
            NativeFunction.CallByHash<uint>(_SET_VEHICLE_PAINT_FADE, vehicle, level);
        }
        /// <summary>
        /// Turns a stat or model name into the game's integer hash through GET_HASH_KEY.
        /// </summary>
        public static int GetHash(String name)
        {
            return NativeFunction.CallByName<int>("GET_HASH_KEY",name);
        }
        const ulong SET_VEHICLE_LIVERY = 6971396915951620534UL;
        public static void SetVehicleLivery(Vehicle vehicle, int livery)
        {
            NativeFunction.CallByHash<uint>(SET_VEHICLE_LIVERY, vehicle, livery);
        }
        public static int GetVehicleLivery(Vehicle vehicle)
        {
            return NativeFunction.CallByName<int>("GET_VEHICLE_LIVERY", vehicle);
        }
        public static int GetVehicleLiveryCount(Vehicle vehicle)
        {
            return NativeFunction.CallByName<int>("GET_VEHICLE_LIVERY_COUNT", vehicle);
        }
    }
}
