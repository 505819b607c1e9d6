// Stand-in for the host's SDK (RAGE Plugin Hook): the game's native functions that the plug-in
// calls, by name, by hash or through the dynamic Natives object, each acting on the headless world.
using System;
using System.Dynamic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Rage.Native
{
    public unsafe struct NativeArgument
    {
        internal object Value;
        internal IntPtr Pointer;
        public static implicit operator NativeArgument(int v) => new NativeArgument { Value = v };
        public static implicit operator NativeArgument(uint v) => new NativeArgument { Value = v };
        public static implicit operator NativeArgument(float v) => new NativeArgument { Value = v };
        public static implicit operator NativeArgument(bool v) => new NativeArgument { Value = v };
        public static implicit operator NativeArgument(string v) => new NativeArgument { Value = v };
        public static implicit operator NativeArgument(Entity v) => new NativeArgument { Value = v };
        public static implicit operator NativeArgument(Blip v) => new NativeArgument { Value = v };
        public static implicit operator NativeArgument(int* v) => new NativeArgument { Pointer = (IntPtr)v };
        public static implicit operator NativeArgument(float* v) => new NativeArgument { Pointer = (IntPtr)v };
        public static implicit operator NativeArgument(bool* v) => new NativeArgument { Pointer = (IntPtr)v };
        internal void Write(int v) { *(int*)Pointer = v; }
        internal void Write(float v) { *(float*)Pointer = v; }
        internal void Write(bool v) { *(bool*)Pointer = v; }
    }

    public static class NativeFunction
    {
        private static string _blipName;

        /// <summary>Natives called by their name in Pascal case, e.g. Natives.FlashMinimapDisplay().</summary>
        public static dynamic Natives { get; } = new NativeInvoker();

        public static T CallByName<T>(string name, params NativeArgument[] args) => Convert<T>(Call(name, args));

        public static T CallByHash<T>(ulong hash, params NativeArgument[] args)
        {
            switch (hash)
            {
                case 13086980938857091803UL: return Convert<T>(Call("_SET_VEHICLE_ENGINE_TORQUE_MULTIPLIER", args));
                case 4250770462311716468UL: return Convert<T>(Call("_SET_VEHICLE_PAINT_FADE", args));
                case 6971396915951620534UL: return Convert<T>(Call("SET_VEHICLE_LIVERY", args));
                // Only three hashes are mapped here, and any other hash throws
                // NotSupportedException in this stub, whereas RAGE Plugin Hook passes any hash on
                // to the game's native.
                default: throw new NotSupportedException("Native 0x" + hash.ToString("X16") + " is not in this world.");
            }
        }

        /// <summary>The game's hash of a name (one-at-a-time, lower case).</summary>
        internal static uint Joaat(string text)
        {
            uint h = 0;
            foreach (char c in text.ToLowerInvariant())
            {
                h += c;
                h += h << 10;
                h ^= h >> 6;
            }
            h += h << 3;
            h ^= h >> 11;
            h += h << 15;
            return h;
        }

        private static T Convert<T>(object result)
        {
            if (result == null) return default(T);
            return (T)System.Convert.ChangeType(result, typeof(T));
        }

        private static object Call(string name, NativeArgument[] a)
        {
            switch (name)
            {
                case "GET_HASH_KEY": return unchecked((int)Joaat((string)a[0].Value));
                case "STAT_GET_INT": a[1].Write(World.StatInt(Hash(a[0]))); return true;
                case "STAT_GET_FLOAT": a[1].Write(World.StatFloat(Hash(a[0]))); return true;
                case "STAT_SET_INT": World.Stats[Hash(a[0])] = (int)a[1].Value; return true;
                case "BEGIN_TEXT_COMMAND_SET_BLIP_NAME": _blipName = ""; return null;
                case "_ADD_TEXT_COMPONENT_STRING": _blipName += (string)a[0].Value; return null;
                case "END_TEXT_COMMAND_SET_BLIP_NAME": ((Blip)a[0].Value).Name = _blipName; return null;
                case "SET_BLIP_DISPLAY": ((Blip)a[0].Value).Display = (int)a[1].Value; return null;
                case "GET_VEHICLE_LIGHTS_STATE":
                    Vehicle lit = (Vehicle)a[0].Value;
                    a[1].Write(lit.LightsOn);
                    a[2].Write(lit.HighBeamsOn);
                    return 1;
                case "_SET_VEHICLE_ENGINE_TORQUE_MULTIPLIER": ((Vehicle)a[0].Value).TorqueMultiplier = (float)a[1].Value; return null;
                case "_SET_VEHICLE_PAINT_FADE": ((Vehicle)a[0].Value).PaintFade = (float)a[1].Value; return null;
                case "SET_VEHICLE_LIVERY": ((Vehicle)a[0].Value).Livery = (int)a[1].Value; return null;
                case "GET_VEHICLE_LIVERY": return ((Vehicle)a[0].Value).Livery;
                // Gives a fixed 1 for every vehicle in this stub, while the game returns the
                // livery count for that vehicle.
                case "GET_VEHICLE_LIVERY_COUNT": return 1;
                case "SET_VEHICLE_COLOURS":
                    Vehicle veh = (Vehicle)a[0].Value;
                    veh.PrimaryColor = Color((int)a[1].Value);
                    veh.SecondaryColor = Color((int)a[2].Value);
                    return null;
                // DRAW_MARKER and FLASH_MINIMAP_DISPLAY do nothing in this stub, unlike the game,
                // which draws the marker or flashes the minimap.
                case "DRAW_MARKER": return null;
                case "FLASH_MINIMAP_DISPLAY": return null;
                default: throw new NotSupportedException("Native " + name + " is not in this world.");
            }
        }

        private static uint Hash(NativeArgument a) => unchecked((uint)System.Convert.ToInt32(a.Value));
        private static System.Drawing.Color Color(int index) => System.Drawing.Color.FromKnownColor((System.Drawing.KnownColor)(28 + Math.Abs(index) % 140));

        private class NativeInvoker : DynamicObject
        {
            public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
            {
                string name = Regex.Replace(binder.Name, "(?<=[a-z0-9])([A-Z])", "_$1").ToUpperInvariant();
                NativeArgument[] native = args.Select(o => new NativeArgument { Value = o }).ToArray();
                result = Call(name, native);
                return true;
            }
        }
    }
}
