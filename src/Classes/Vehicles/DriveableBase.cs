/*
 * Base class for vehicles the player drives. It keeps colors, fuel level and tank volume outside
 * the spawned instance so PostSpawn can restore them, and it reads live values from the instance
 * while spawned. Process runs each tick while spawned: it detects the player getting in or out,
 * raises OnVehicleEntered or OnVehicleLeft, and then applies the torque multiplier and blinker
 * controls while the player drives. Mileage events burn fuel at the configured per-km rate.
 * GetVehicleData and SaveVehicleParams write the live state back for saving.
 */
using Rage;
using RAGE_Transportation.Classes.Companies;
using RAGE_Transportation.Classes.Freight;
using RAGE_Transportation.Classes.Vehicles;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using static RAGE_Transportation.Classes.Vehicles.IDriveable;

namespace RAGE_Transportation.Classes.Vehicles
{
    public abstract class DriveableBase : VehBase, IDriveable
    {
        #region Properties
        public Color PrimaryColor
        {
            get; private set;
        }
        public Color SecondaryColor
        {
            get; private set;
        }
        /// <summary>
        /// Ratio of engine health to MaxHealth, for example 500 / 1000 = 0.5. It is 0 when the
        /// vehicle is not spawned.
        /// </summary>
        public float EngineHealthPercent
        {
            get
            {
                if (IsSpawned)
                {
                    return Instance.EngineHealth / Instance.MaxHealth;
                }
                return 0F;
            }

        }
        public float FuelTankHealthPercent
        {
            get
            {
                if (IsSpawned)
                {
                    return Instance.FuelTankHealth / Instance.MaxHealth;
                }
                return 0F;
            }
        }
        public ELightsState HeadlightsStatus
        {
            get
            {
                if (IsSpawned)
                {
                    return Natives.LightsState(Instance);
                }
                return ELightsState.Off;
            }
        }
        /// <summary>
        /// Returns the state tracked by Indicators, not the instance's own lights, so hazards set
        /// directly on the instance elsewhere do not show here.
        /// </summary>
        public VehicleIndicatorLightsStatus IndicatorsStatus
        {
            get
            {
                if (IsSpawned)
                {
                    return _indicatorStatus;
                }
                return VehicleIndicatorLightsStatus.Off;
            }
        }
        /// <summary>
        /// The getter returns the live instance value when spawned and the cached _fuelLevel
        /// otherwise. The setter always updates the cache and also updates the instance when
        /// spawned.
        /// </summary>
        public float FuelLevel
        {
            get
            {
                if (IsSpawned)
                {
                    return Instance.FuelLevel;
                }
                else
                {
                    return _fuelLevel;
                }
            }
            set
            {
                _fuelLevel = value;
                if (IsSpawned)
                {
                    Instance.FuelLevel = value;
                }
            }
        }
        /// <summary>
        /// Example: 30 units in a 60-unit tank gives 0.5.
        /// </summary>
        public float FuelLevelPercent
        {
            get
            {
                return FuelLevel / FuelTankVolume;
            }
        }
        public float FuelTankVolume { get; private set; }
        /// <summary>
        /// Rounded km/h or truncated mph depending on the configured units; 0 when not spawned.
        /// </summary>
        public int Speed
        {
            get
            {
                if (IsSpawned == false)
                {
                    return 0;
                }
                if (Transportation.Configuration.UNITS_SPEED == ESpeedUnits.KPH)
                {
                    return Rage.MathHelper.ConvertMetersPerSecondToKilometersPerHourRounded(Instance.Speed);
                }
                else
                {
                    return (int)Rage.MathHelper.ConvertMetersPerSecondToMilesPerHour(Instance.Speed);
                }
            }
        }
        #endregion

        #region Events
        public event VehicleEnteredDelegate OnVehicleEntered;
        public event VehicleLeftDelegate OnVehicleLeft;
        #endregion

        public override bool IsPlayersVehicle
        {
            get { return IsSpawned && Game.LocalPlayer.Character.CurrentVehicle == Instance; }
        }

        /// <summary>
        /// Applied every tick in Process while the player drives; 1F is the neutral value.
        /// </summary>
        public float TORQUE_MULTIPLIER = 1F;

        private VehicleIndicatorLightsStatus _indicatorStatus;
        private float _engineHealthPercent;
        private float _fuelTankHealthPercent;
        private float _dirtLevel;
        private float _paintFadeLevel;
        private float _fuelLevel;
        private bool _canRun;
        private bool _executeCheck;
        private System.Timers.Timer _timer;

        /// <summary>
        /// Missing saved values fall back to defaults: 1000 for both health values, 100 for fuel,
        /// and 0 for dirt and paint fade. Colors are parsed as HTML color strings. Tank volume is
        /// read from the handling data for Model.
        /// </summary>
        public DriveableBase(VehicleData data) : base(data)
        {
            PrimaryColor = ColorTranslator.FromHtml(data.PrimaryColor);
            SecondaryColor = ColorTranslator.FromHtml(data.SecondaryColor);
            _fuelTankHealthPercent = data.FuelTankHealth.GetValueOrDefault(1000F);
            _engineHealthPercent = data.EngineHealth.GetValueOrDefault(1000F);
            _fuelLevel = data.FuelLevel.GetValueOrDefault(100F);
            _dirtLevel = data.DirtLevel.GetValueOrDefault(0F);
            _paintFadeLevel = data.PaintFadeLevel.GetValueOrDefault(0F);
            HandlingData hd = HandlingData.GetByName(Model);
            FuelTankVolume = hd.PetrolTankVolume;
            _indicatorStatus = VehicleIndicatorLightsStatus.Off;
            OnVehicleEntered += DriveableBase_OnVehicleEntered;
            OnVehicleLeft += DriveableBase_OnVehicleLeft;
            OnVehicleMileageAdded += DriveableBase_OnVehicleMileageAdded;
            RegisterDisposableRes(this);
        }

        /// <param name="unitsToAdd">How many units should be added to the tank</param>
        /// <returns>Actual added units</returns>
        public float Refuel(float unitsToAdd)
        {
            // Worked example: with a 60-unit tank at 50, adding 20 gives maxToAdd = 10 and realAdd
            // = 10, so the level becomes 60 and the method returns 10. A full tank returns 0
            // without changing anything.
            if (FuelLevel >= FuelTankVolume)
            {
                return 0F;
            }

            float maxToAdd = FuelTankVolume - FuelLevel;
            float realAdd = unitsToAdd <= maxToAdd ? unitsToAdd : maxToAdd;
            FuelLevel += realAdd;
            Game.LogVerbose($"MaxToAdd:{maxToAdd}, unitsToAdd: {unitsToAdd}, calc u: {realAdd}, curr FL: {FuelLevel}");
            return realAdd;
        }

        public void Wash()
        {
            Instance.Wash();
        }

        private void DriveableBase_OnVehicleMileageAdded(IVehicle sender, float addedMileage)
        {
            // Subtracts the added mileage times the configured rate; for example, 2 at 0.3 per km
            // removes 0.6 units.
            FuelLevel -= addedMileage * Transportation.Configuration.FUEL_CONSUMPTION_PER_KM;
        }

        private void DriveableBase_OnVehicleLeft(IVehicle sender)
        {
            _indicatorStatus = VehicleIndicatorLightsStatus.Off;
        }

        protected override void SaveVehicleParams()
        {
            base.SaveVehicleParams();
            // The fuel level is saved under the plate number after the base parameters.
            Serialization.SaveVehFuelLevel(PlateNumber, FuelLevel);
        }

        private void DriveableBase_OnVehicleEntered(IVehicle sender)
        {
            // Restores the saved radio station, or ClassicRockLegendaryStations when none is
            // stored.
            Instance.RadioStation = _vehData.RadioStation.GetValueOrDefault(RadioStation.ClassicRockLegendaryStations);
        }


        private void RaiseVehicleEnteredEvent()
        {
            // The null check skips raising the event when there are no subscribers; the same
            // applies to the left event.
            if (OnVehicleEntered != null)
            {
                OnVehicleEntered(this);
            }
            Game.LogVerbose("[DriveableBase] Entered. | M: " + Model + " | Plt: " + PlateNumber + " |");
        }

        private void RaiseVehicleLeftEvent()
        {
            if (OnVehicleLeft != null)
            {
                OnVehicleLeft(this);
            }
            Game.LogVerbose("[DriveableBase] Left. | M: " + Model + " | Plt: " + PlateNumber + " |");
        }

        protected override void Process()
        {
            if (IsSpawned == false)
            {
                return;
            }

            bool curPlayersState = IsPlayersVehicle;  //  <=== ONLY 1 CALL PER ITERATION TO CACHE THE RESULT!
            // Events fire only when the player-use state changes, so getting in raises one entered
            // event rather than one every tick.
            if (Functions.HasStateChanged(ref _prevState_InPlayersUse, curPlayersState))
            {
                if (curPlayersState)
                {
                    RaiseVehicleEnteredEvent();
                }
                else
                {
                    RaiseVehicleLeftEvent();
                }
            }
            // Torque and blinker input are applied only while the player is in this vehicle.
            if (IsPlayersVehicle)
            {
                Natives.SetVehicleTorqueMultiplier(Instance, TORQUE_MULTIPLIER);
                Indicators();
            }
        }

        /// <summary>
        /// Each blinker control toggles its own side. Pressing right while right is on turns the
        /// lights off, and pressing right while left is on switches to right. If both controls read
        /// true in the same tick, the left check runs last and decides the result.
        /// </summary>
        private void Indicators()
        {
            if (Keyboard.GetControlStatus(EAction.RightBlinker))
            {
                if (IndicatorsStatus != VehicleIndicatorLightsStatus.RightOnly)
                {
                    Instance.IndicatorLightsStatus = VehicleIndicatorLightsStatus.RightOnly;
                    _indicatorStatus = VehicleIndicatorLightsStatus.RightOnly;
                }
                else
                {
                    Instance.IndicatorLightsStatus = VehicleIndicatorLightsStatus.Off;
                    _indicatorStatus = VehicleIndicatorLightsStatus.Off;
                }
            }
            if (Keyboard.GetControlStatus(EAction.LeftBlinker))
            {
                if (IndicatorsStatus != VehicleIndicatorLightsStatus.LeftOnly)
                {
                    Instance.IndicatorLightsStatus = VehicleIndicatorLightsStatus.LeftOnly;
                    _indicatorStatus = VehicleIndicatorLightsStatus.LeftOnly;
                }
                else
                {
                    Instance.IndicatorLightsStatus = VehicleIndicatorLightsStatus.Off;
                    _indicatorStatus = VehicleIndicatorLightsStatus.Off;
                }
            }
        }

        /// <summary>
        /// Restores the colors and the cached fuel level onto the freshly spawned instance.
        /// </summary>
        protected override void PostSpawn()
        {
            Instance.PrimaryColor = PrimaryColor;
            Instance.SecondaryColor = SecondaryColor;
            Instance.FuelLevel = _fuelLevel;
        }

        protected override void PostDespawn()
        {

        }

        /// <summary>
        /// Reads from Instance, so it needs a spawned vehicle. Class is set to the runtime type
        /// name, for example Bus or SemiTruck.
        /// </summary>
        public override VehicleData GetVehicleData()
        {
            VehicleData res = base.GetVehicleData();
            res.EngineHealth = Instance.EngineHealth;
            res.FuelTankHealth = Instance.FuelTankHealth;
            res.FuelLevel = Instance.FuelLevel;
            res.RadioStation = Instance.RadioStation;
            res.Class = this.GetType().Name;
            return res;
        }

        public override void Dispose()
        {
            // Stops the timer if there is one, then clears the run flag, after the base disposal.
            base.Dispose();
            _timer?.Stop();
            _canRun = false;
        }
    }
}
