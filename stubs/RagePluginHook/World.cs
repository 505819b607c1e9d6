// Stand-in for the host's SDK (RAGE Plugin Hook): a small headless game world with the entities,
// blips and checkpoints the plug-in uses. Only the members the plug-in calls, written from its calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rage.Native;

namespace Rage
{
    public struct Vector3
    {
        public float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
        public static Vector3 Zero => new Vector3(0, 0, 0);
        public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static bool operator ==(Vector3 a, Vector3 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object obj) => obj is Vector3 v && v == this;
        public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "X:{0} Y:{1} Z:{2}", X, Y, Z);
    }

    public struct Model
    {
        public string Name { get; }
        public Model(string name) { Name = (name ?? "").ToUpperInvariant(); }
        public override int GetHashCode() => (int)NativeFunction.Joaat(Name);
        public override bool Equals(object obj) => obj is Model m && m.Name == Name;
        public override string ToString() => Name;
    }

    /// <summary>Anything that can be deleted from the world.</summary>
    public interface IDeletable
    {
        bool IsValid();
        void Delete();
    }

    public static class ExistsExtension
    {
        /// <summary>False on a null reference or on a deleted object.</summary>
        public static bool Exists(this IDeletable obj) => obj != null && obj.IsValid();
    }

    public abstract class Entity : IDeletable
    {
        protected bool _deleted;
        public Vector3 Position { get; set; }
        public float Heading { get; set; }
        public Model Model { get; protected set; }
        public int Health { get; set; } = 1000;
        public int MaxHealth { get; set; } = 1000;
        public bool IsValid() => !_deleted;
        public virtual void Delete() { _deleted = true; }
        /// <summary>
        /// MakePersistent and Dismiss do nothing in this stub, while in RAGE Plugin Hook they keep
        /// the entity or hand it back to the game's cleanup.
        /// </summary>
        public void MakePersistent() { }
        public void Dismiss() { }
        public virtual void Detach() { }
    }

    public enum VehicleIndicatorLightsStatus { Off, LeftOnly, RightOnly, Both }
    public enum LeaveVehicleFlags { None = 0, WarpOut = 16, LeaveDoorOpen = 256 }
    public enum RadioStation { LosSantosRockRadio, NonStopPopFM, RadioLosSantos, ChannelX, WestCoastTalkRadio, RebelRadio, SoulwaxFM, EastLosFM, WestCoastClassics, BlaineCountyRadio, TheBlueArk, WorldWideFM, FlyloFM, TheLowdown, RadioMirrorPark, Space, VinewoodBoulevardRadio, SelfRadio, TheLab, BlondedLosSantos, LosSantosUndergroundRadio, ClassicRockLegendaryStations = 30, Channel9_PunkRock = 31, Off = 255 }

    public class VehicleDoor
    {
        private readonly Vehicle _veh;
        private readonly int _index;
        internal VehicleDoor(Vehicle veh, int index) { _veh = veh; _index = index; }
        public bool IsOpen { get; private set; }
        public void Open() { Set(true); }
        public void Close() { Set(false); }
        private void Set(bool open)
        {
            if (IsOpen != open)
                Game.Print("WORLD", _veh.LicensePlate + ": door " + _index + (open ? " open" : " closed"));
            IsOpen = open;
        }
    }

    public class Vehicle : Entity
    {
        private readonly VehicleDoor[] _doors;
        private readonly Ped[] _seats;
        private VehicleIndicatorLightsStatus _indicators;
        public Vehicle(Model model, Vector3 position) : this(model, position, 0f) { }
        public Vehicle(Model model, Vector3 position, float heading)
        {
            Model = model;
            Position = position;
            Heading = heading;
            EngineHealth = 1000;
            FuelTankHealth = 1000;
            FuelLevel = 100;
            LicensePlate = "";
            // Every vehicle gets four doors here, whatever its model, while in the game the number
            // of doors depends on the model.
            _doors = Enumerable.Range(0, 4).Select(i => new VehicleDoor(this, i)).ToArray();
            // The seat count comes from a fixed table keyed by model name, not from the model's
            // own data as in the game.
            _seats = new Ped[World.PassengerCapacityOf(model.Name)];
            World.Vehicles.Add(this);
        }
        public string LicensePlate { get; set; }
        public float EngineHealth { get; set; }
        public float FuelTankHealth { get; set; }
        public float FuelLevel { get; set; }
        public float DirtLevel { get; set; }
        public float Speed { get; set; }
        public int CurrentGear { get; set; } = 1;
        public Color PrimaryColor { get; set; } = Color.White;
        public Color SecondaryColor { get; set; } = Color.White;
        public RadioStation RadioStation { get; set; }
        public bool IsHandbrakeForced { get; set; }
        internal bool LightsOn { get; set; }
        internal bool HighBeamsOn { get; set; }
        internal float TorqueMultiplier { get; set; } = 1f;
        internal float PaintFade { get; set; }
        internal int Livery { get; set; }
        public VehicleIndicatorLightsStatus IndicatorLightsStatus
        {
            get { return _indicators; }
            set
            {
                if (_indicators != value) Game.Print("WORLD", LicensePlate + ": indicators " + value);
                _indicators = value;
            }
        }
        public Vehicle Trailer { get; internal set; }
        internal Vehicle Tractor { get; set; }
        public bool HasTrailer => Trailer.Exists();
        public Ped Driver { get; internal set; }
        public int PassengerCapacity => _seats.Length;
        public Ped[] Passengers => _seats.Where(p => p != null).ToArray();
        public int PassengerCount => Passengers.Length;
        public int FreePassengerSeatsCount => PassengerCapacity - PassengerCount;
        public VehicleDoor[] GetDoors() => _doors;
        public int? GetFreePassengerSeatIndex()
        {
            for (int i = 0; i < _seats.Length; i++)
                if (_seats[i] == null) return i;
            return null;
        }
        internal bool Seat(Ped ped, int seat)
        {
            if (seat < 0) { Driver = ped; return true; }
            if (seat >= _seats.Length || _seats[seat] != null)
            {
                int? free = GetFreePassengerSeatIndex();
                if (free == null) return false;
                seat = free.Value;
            }
            _seats[seat] = ped;
            return true;
        }
        internal void Unseat(Ped ped)
        {
            if (Driver == ped) Driver = null;
            for (int i = 0; i < _seats.Length; i++)
                if (_seats[i] == ped) _seats[i] = null;
        }
        public void Wash() { DirtLevel = 0f; }
        public override void Detach()
        {
            if (Tractor != null) { Tractor.Trailer = null; Tractor = null; }
            else if (Trailer != null) { Trailer.Tractor = null; Trailer = null; }
        }
        public override void Delete()
        {
            if (_deleted) return;
            Detach();
            foreach (Ped p in Passengers.Concat(new[] { Driver }).Where(p => p != null).ToList())
                p.LeaveNow();
            base.Delete();
            World.Vehicles.Remove(this);
        }
    }

    public class Ped : Entity
    {
        private Vehicle _vehicle;
        public Ped(Vector3 position) : this(new Model("A_M_Y_BUSINESS_01"), position, 0f) { }
        public Ped(Model model, Vector3 position, float heading)
        {
            Model = model;
            Position = position;
            Heading = heading;
            Tasks = new TaskInvoker(this);
            World.Peds.Add(this);
        }
        public bool KeepTasks { get; set; }
        public TaskInvoker Tasks { get; }
        public Vehicle CurrentVehicle => _vehicle.Exists() ? _vehicle : null;
        public bool IsInAnyVehicle(bool atGetIn) => CurrentVehicle != null || (atGetIn && Tasks.Entering != null);
        public bool IsInVehicle(Vehicle vehicle, bool atGetIn) => vehicle != null && (CurrentVehicle == vehicle || (atGetIn && Tasks.Entering == vehicle));
        public void WarpIntoVehicle(Vehicle vehicle, int seat)
        {
            LeaveNow();
            Tasks.Clear();
            if (vehicle.Seat(this, seat))
            {
                _vehicle = vehicle;
                Position = vehicle.Position;
            }
        }
        internal void LeaveNow()
        {
            if (_vehicle == null) return;
            _vehicle.Unseat(this);
            Position = _vehicle.Position + new Vector3(2f, 0f, 0f);
            _vehicle = null;
        }
        public override void Delete()
        {
            if (_deleted) return;
            LeaveNow();
            base.Delete();
            World.Peds.Remove(this);
        }
    }

    /// <summary>Tasks take a number of frames to complete unless they are warps.</summary>
    public class TaskInvoker
    {
        /// <summary>
        /// Entering and leaving take a fixed number of ticks in this stub, while in the game the
        /// time depends on the animation and the ped's path.
        /// </summary>
        internal const int FramesToEnter = 90, FramesToLeave = 45;
        private readonly Ped _ped;
        private int _framesLeft;
        private bool _leaving, _wandering;
        private int _seat;
        internal Vehicle Entering { get; private set; }
        internal TaskInvoker(Ped ped) { _ped = ped; }
        internal void Clear() { Entering = null; _leaving = false; _wandering = false; }
        public void EnterVehicle(Vehicle vehicle, int seat)
        {
            Clear();
            Entering = vehicle;
            _seat = seat;
            _framesLeft = FramesToEnter;
        }
        public void LeaveVehicle(LeaveVehicleFlags flags)
        {
            Clear();
            if (flags.HasFlag(LeaveVehicleFlags.WarpOut)) { _ped.LeaveNow(); return; }
            _leaving = true;
            _framesLeft = FramesToLeave;
        }
        public void Wander() { Clear(); _wandering = true; }
        internal void Tick()
        {
            // Wandering only slides the ped 0.02 along X on each tick here, unlike the game's
            // wander task, which walks the ped through the streets.
            if (_wandering) { _ped.Position += new Vector3(0.02f, 0f, 0f); return; }
            if (Entering == null && !_leaving) return;
            if (--_framesLeft > 0) return;
            if (_leaving) { _leaving = false; _ped.LeaveNow(); }
            else
            {
                Vehicle veh = Entering;
                Entering = null;
                if (veh.Exists()) _ped.WarpIntoVehicle(veh, _seat);
            }
        }
    }

    public class Player
    {
        /// <summary>
        /// Each Player makes its own new ped at the origin in this stub, rather than giving the
        /// game's existing player ped.
        /// </summary>
        public Ped Character { get; } = new Ped(new Model("player_zero"), Vector3.Zero, 0f);
    }

    public enum BlipSprite
    {
        Standard = 1, BigBlip = 2, PoliceOfficer = 3, Garage = 50, GunShop = 110, Grapple = 111, BusStop = 513,
        GasStation = 361, Repair = 402, Truck = 477, Trailer = 479, Business = 475, Warehouse = 473
    }

    public class Blip : IDeletable
    {
        private bool _deleted;
        private bool _route;
        public Blip(Vector3 position)
        {
            Position = position;
            Color = Color.White;
            Scale = 1f;
            Sprite = BlipSprite.Standard;
            Name = "";
            Display = 2;
            World.Blips.Add(this);
        }
        public Vector3 Position { get; set; }
        public Color Color { get; set; }
        public Color RouteColor { get; set; }
        public float Scale { get; set; }
        public BlipSprite Sprite { get; set; }
        public int NumberLabel { get; set; } = -1;
        public int Order { get; set; }
        public string Name { get; internal set; }
        internal int Display { get; set; }
        public bool IsRouteEnabled
        {
            get { return _route; }
            set
            {
                if (value && !_route) Game.Print("WORLD", "route set to " + Position);
                _route = value;
            }
        }
        public bool IsValid() => !_deleted;
        public void Delete() { _deleted = true; World.Blips.Remove(this); }
        public override string ToString()
        {
            return "blip " + (Name == "" ? "" : "'" + Name + "' ") + "at " + Position + " sprite " + Sprite + " colour " + (Color.IsNamedColor ? Color.Name : ColorTranslator.ToHtml(Color))
                + " scale " + Scale + (NumberLabel >= 0 ? " number " + NumberLabel : "") + (Display == 3 ? " map-only" : Display == 4 ? " radar" : "") + (IsRouteEnabled ? " ROUTE" : "");
        }
    }

    public class Checkpoint : IDeletable
    {
        private bool _deleted;
        public Checkpoint(Vector3 position, float radius, Color color)
        {
            Position = position;
            Radius = radius;
            Color = color;
            World.Checkpoints.Add(this);
        }
        public Vector3 Position { get; }
        public float Radius { get; }
        public Color Color { get; }
        public bool IsValid() => !_deleted;
        public void Delete() { _deleted = true; World.Checkpoints.Remove(this); }
        public override string ToString() => "checkpoint at " + Position + " radius " + Radius + " colour " + Color.Name;
    }

    public class HandlingData
    {
        public float PetrolTankVolume { get; private set; }
        public static HandlingData GetByName(string name)
        {
            // Tank volumes come from a fixed table keyed by name here (100, 80 or 65), whereas the
            // game reads them from each vehicle's handling data.
            switch ((name ?? "").ToUpperInvariant())
            {
                case "BUS": case "COACH": case "PACKER": case "PHANTOM": case "HAULER": return new HandlingData { PetrolTankVolume = 100f };
                case "MULE": case "POUNDER": case "BENSON": return new HandlingData { PetrolTankVolume = 80f };
                default: return new HandlingData { PetrolTankVolume = 65f };
            }
        }
    }

    public static class MathHelper
    {
        public static int ConvertMetersPerSecondToKilometersPerHourRounded(float mps) => (int)Math.Round(mps * 3.6f);
        public static float ConvertMetersPerSecondToMilesPerHour(float mps) => mps * 2.2369363f;
    }

    /// <summary>The world's state: what exists, the keys of this frame, the stats.</summary>
    public static class World
    {
        internal static readonly List<Vehicle> Vehicles = new List<Vehicle>();
        internal static readonly List<Ped> Peds = new List<Ped>();
        internal static readonly List<Blip> Blips = new List<Blip>();
        internal static readonly List<Checkpoint> Checkpoints = new List<Checkpoint>();
        internal static readonly Dictionary<uint, object> Stats = new Dictionary<uint, object>();
        public static Vehicle[] GetAllVehicles() => Vehicles.ToArray();

        internal static int PassengerCapacityOf(string model)
        {
            switch (model)
            {
                case "BUS": return 15;
                case "COACH": return 9;
                case "TRAILERS": case "TRAILERS2": case "TANKER": case "DOCKTRAILER": case "TRAILERLOGS": return 0;
                default: return 1;
            }
        }

        /// <summary>Moves the player, with the vehicle they drive and its trailer; driving grows the driven-distance stat.</summary>
        internal static void MovePlayer(Vector3 to)
        {
            Ped player = Game.LocalPlayer.Character;
            Vehicle veh = player.CurrentVehicle;
            if (veh == null) { player.Position = to; return; }
            Vector3 delta = to - veh.Position;
            float metres = Vector3.Distance(to, veh.Position);
            veh.Position = to;
            veh.DirtLevel = Math.Min(15f, veh.DirtLevel + metres / 1000f);
            foreach (Ped p in veh.Passengers) p.Position = to;
            player.Position = to;
            if (veh.Trailer.Exists()) veh.Trailer.Position += delta;
            uint hash = NativeFunction.Joaat("SP" + Game.CharacterIndex + "_DIST_DRIVING_CAR");
            Stats[hash] = StatFloat(hash) + metres;
        }

        internal static float StatFloat(uint hash) => Stats.TryGetValue(hash, out object v) ? Convert.ToSingle(v) : 0f;
        internal static int StatInt(uint hash) => Stats.TryGetValue(hash, out object v) ? Convert.ToInt32(v) : 0;
        internal static int Cash => StatInt(NativeFunction.Joaat("SP" + Game.CharacterIndex + "_TOTAL_CASH"));

        internal static Vehicle ByPlate(string plate) => Vehicles.FirstOrDefault(v => string.Equals(v.LicensePlate, plate, StringComparison.OrdinalIgnoreCase));

        /// <summary>Hitches the nearest trailer within 20 m to the player's vehicle, when it is a tractor.</summary>
        internal static bool Attach()
        {
            Vehicle veh = Game.LocalPlayer.Character.CurrentVehicle;
            if (veh == null || !new[] { "PACKER", "PHANTOM", "HAULER" }.Contains(veh.Model.Name)) return false;
            Vehicle trailer = Vehicles.Where(v => v != veh && v.Tractor == null && v.PassengerCapacity == 0 && Vector3.Distance(v.Position, veh.Position) < 20f)
                .OrderBy(v => Vector3.Distance(v.Position, veh.Position)).FirstOrDefault();
            if (trailer == null) return false;
            veh.Detach();
            veh.Trailer = trailer;
            trailer.Tractor = veh;
            return true;
        }

        internal static void Damage(int amount)
        {
            Vehicle veh = Game.LocalPlayer.Character.CurrentVehicle;
            if (veh == null) return;
            veh.Health = Math.Max(0, veh.Health - amount);
            veh.EngineHealth = Math.Max(0, veh.EngineHealth - amount);
            veh.FuelTankHealth = Math.Max(0, veh.FuelTankHealth - amount);
        }

        internal static void TickTasks()
        {
            foreach (Ped p in Peds.ToList()) p.Tasks.Tick();
        }
    }
}
