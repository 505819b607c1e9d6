/*
 * Wraps one saved company vehicle and streams its game entity in and out around the player. The
 * constructor copies the saved data into fields and starts a fiber that runs BaseProcess every
 * frame. An absent vehicle spawns once the player comes within the spawn distance, and a present
 * one despawns beyond it. While it is the player's vehicle, the loop watches health for damage
 * and, on each stats-timer tick, adds driven distance to the mileage and saves health, mileage and
 * dirt. Subclasses supply spawn and despawn conditions, post-spawn and post-despawn hooks and a
 * per-frame Process, and damage and mileage are published through events.
 */
using Rage;
using System.Xml.Serialization;
using System.Drawing;
using System.Timers;

namespace RAGE_Transportation.Classes.Vehicles
{
    public abstract class VehBase : IVehicle, IDisposableRes
    {
        //IVehicle
        public string PlateNumber;
        /// <summary>
        /// Used as the spawn position and, while nothing is spawned, as the position for distance
        /// checks.
        /// </summary>
        public SpawnPoint SpawnLocation;
        /// <summary>
        /// Kept between spawns: Despawn stores the entity's health here, and Spawn applies it cast
        /// to int.
        /// </summary>
        public float Health;
        /// <summary>
        /// Filled from the saved Tier, not from VehicleData.Class.
        /// </summary>
        public int Class;

        //VehBase
        protected Rage.Vehicle Instance;
        private Blip BlipLoaded;
        protected bool _prevState_InPlayersUse;
        /// <summary>
        /// Readings of Natives.GetDrivenDist divided by 1000; each save adds their difference to
        /// _mileage.
        /// </summary>
        protected float _prevDist, _currDist;
        protected Color ColBlipLoaded = Transportation.Configuration.COLOR_VEHICLE_LOADED_C;
        protected VehicleData _vehData;
        private bool _canRun = true;
        private VehicleAttributes _attributes;
        private Vehicles _parent;
        /// <summary>
        /// Held in kilometers; Mileage converts to miles only when the configured distance unit
        /// isn't KM.
        /// </summary>
        private float _mileage;
        private bool _prevState_IsPlayersVeh;
        private GameFiber _BaseProcess;
        /// <summary>
        /// Starts at 0, so the first damage check against a positive health only records that
        /// health.
        /// </summary>
        private int _iLastHealth;
        private Timer _timerStats;
        public event VehicleDamagedDelegate OnVehicleDamaged;
        public event VehicleMileageAdded OnVehicleMileageAdded;        
        protected event VehicleStatsTick OnVehStatsTick;
        /// <summary>
        /// Set by the stats timer's Elapsed handler and cleared by BaseProcess after it saves.
        /// </summary>
        private bool _saveParamsTimerDependend;

        public abstract bool IsPlayersVehicle { get; }
        protected abstract void PostSpawn();
        protected abstract void Process();
        protected abstract void PostDespawn();
        protected abstract bool AddDespawnConditions();
        protected abstract bool AddSpawnConditions();
        public string Model { get; protected set; }
        public bool IsSpawned => (Instance != null) && Instance.Exists();
        /// <summary>
        /// A fraction rather than a percentage: 750 of 1000 gives 0.75, and it is 0 when not
        /// spawned.
        /// </summary>
        public float HealthPercent => IsSpawned ? (float)Instance.Health / Instance.MaxHealth : 0;
        public float Mileage
        {
            get
            {
                return Transportation.Configuration.UNITS_DISTANCE == EDistanceUnits.KM ? _mileage : Functions.ConvertKilometersToMiles(_mileage);
            }
        }

        public VehicleAttributes VehAttributes => _attributes;

        /// <summary>
        /// The fiber is created here, before the subclass constructor has run its body, and the
        /// instance then registers itself for disposal.
        /// </summary>
        protected VehBase(VehicleData data)
        {
            Model = data.Model;
            SpawnLocation = data.Spawn;
            PlateNumber = data.LicensePlate;
            Health = data.Health;
            _mileage = data.DistanceDriven;
            Class = data.Tier;
            _vehData = data;
            _attributes = new VehicleAttributes(this);
            _BaseProcess = GameFiber.StartNew(BaseProcess);
            RegisterDisposableRes(this);
        }

        /// <summary>
        /// Each call deletes the previous loaded blip; turning it on places a new one at the
        /// vehicle's position at that moment.
        /// </summary>
        public void SetLoadedBlip(bool turnedOn)
        {
            if (turnedOn)
            {
                if ((BlipLoaded != null) && BlipLoaded.Exists())
                {
                    BlipLoaded.Delete();
                }
                BlipLoaded = new Blip(GetPosition());
                BlipLoaded.Color = ColBlipLoaded;
                Game.LogVerbose("[VehBase] BlipLoaded: on | Plt: " + PlateNumber + " |");
            }
            else
            {
                if ((BlipLoaded != null) && BlipLoaded.Exists())
                {
                    BlipLoaded.Delete();
                }
                Game.LogVerbose("[VehBase] BlipLoaded: off | Plt: " + PlateNumber + " |");
            }
        }

        private void RaiseVehicleStatsTick()
        {
            OnVehStatsTick?.Invoke();
        }
        public Vector3 GetPosition()
        {
            Vector3 Pos;
            // Exists() answers false on a null Instance, so before the first spawn this falls back
            // to SpawnLocation.
            if (Instance.Exists())
            {
                Pos = Instance.Position;
            }
            else
            {
                Pos = SpawnLocation.Position;
            }
            return Pos;
        }

        public Vehicle GetInstance()
        {
            return Instance;
        }

        public bool Spawn()
        {
            bool ifSpawned = false;

            // A subclass can veto the spawn through AddSpawnConditions, and nothing is created
            // then.
            if (!AddSpawnConditions())
            {
                return ifSpawned; //cancel, couldnt spawn.
            }

            Functions.ClearPosFromVehs(SpawnLocation.Position);
            Instance = new Vehicle(new Rage.Model(Model), SpawnLocation.Position);

            if ((Instance != null) && Instance.Exists())
            {
                Instance.Heading = SpawnLocation.Heading;
                Instance.LicensePlate = PlateNumber;
                Instance.Health = (int)Health;
                // Persistent so that the game keeps the entity until Despawn deletes it.
                Instance.MakePersistent();
                Instance.DirtLevel = _vehData.DirtLevel ?? 0;
                // Missing dirt and paint-fade values default to 0.
                Natives.SetVehiclePaintFade(Instance, _vehData.PaintFadeLevel ?? 0);

                // A new timer is made on every spawn, and the earlier one is disposed.
                _timerStats?.Dispose();
                _timerStats = new Timer(Transportation.Configuration.INTERVAL_VEHICLE_STATS);
                _timerStats.AutoReset = true;
                // Elapsed fires on a thread-pool thread, so the handler only sets a flag and
                // BaseProcess performs the save on the fiber.
                _timerStats.Elapsed += (sender, e) => { _saveParamsTimerDependend = true; };

                ifSpawned = true;
                Game.LogVerbose("[VehBase] Spawned. | M: " + Model + " | Plt: " + PlateNumber + " |");
                // PostSpawn runs only after the entity exists and its saved state has been
                // applied.
                PostSpawn();
            }
            return ifSpawned;
        }

        protected void BaseProcess()
        {
            bool stateSpawned = true;
            while (_canRun)
            {
                // spawn check
                var currSpawned = IsSpawned;
                if (currSpawned)
                {
                    if (currSpawned == stateSpawned)
                    {
                        // Damage checks and timed saves happen only while this is the player's
                        // vehicle.
                        if (IsPlayersVehicle)
                        {
                            CheckForDamage();

                            if (_saveParamsTimerDependend)
                            {
                                SaveVehicleParams();
                                _saveParamsTimerDependend = false;
                            }
                        }

                        // ifPlayersVeh check
                        if (Functions.HasStateChanged(ref _prevState_IsPlayersVeh, IsPlayersVehicle))
                        {
                            // Entering sets a fresh distance baseline and starts the stats timer;
                            // leaving saves once through StopSavingParams and stops the timer.
                            if (IsPlayersVehicle)
                            {
                                StartSavingParams();
                                _timerStats?.Start();
                            }
                            else
                            {
                                StopSavingParams();
                                _timerStats?.Stop();
                            }
                        }

                        // despawn if away
                        if (Vector3.Distance(Game.LocalPlayer.Character.Position, GetPosition()) > Transportation.Configuration.DIST_SPAWN_VEHICLES)
                        {
                            Despawn();
                        }
                    }
                }
                else
                {
                    // spawn if close
                    if (Vector3.Distance(Game.LocalPlayer.Character.Position, GetPosition()) < Transportation.Configuration.DIST_SPAWN_VEHICLES)
                    {
                        Spawn();
                    }
                }

                // The subclass Process runs on every iteration, spawned or not.
                Process();
                GameFiber.Yield();
            }
        }

        public bool Despawn()
        {
            bool ifDespawned = false;

            // The conditions hold for streaming only, not for Dispose.
            if (_canRun && !AddDespawnConditions())
            {
                return ifDespawned; //cancel, couldn't despawn.
            }

            if ((Instance != null) && Instance.Exists())
            {
                // A player inside is warped out before the entity is deleted.
                if (Instance == Game.LocalPlayer.Character.CurrentVehicle)
                {
                    Game.LocalPlayer.Character.Tasks.LeaveVehicle(LeaveVehicleFlags.WarpOut);
                }
                // Kept so the next spawn comes back as it was.
                Health = Instance.Health;
                _vehData.DirtLevel = Instance.DirtLevel;
                Instance.Delete();
                ifDespawned = true;
                Game.LogVerbose("[VehBase] Despawned. | M: " + Model + " | Plt: " + PlateNumber + " |");
                PostDespawn();
            }
            return ifDespawned;
        }
        protected virtual void StartSavingParams()
        {
            // Baseline for mileage: if the scaled reading is 12 on entering and 15 at the next
            // save, 3 is added.
            _prevDist = Natives.GetDrivenDist() / 1000;
        }
        protected void CheckForDamage()
        {
            if ((Instance == null) || !Instance.Exists())
                return;

            int curr = Instance.Health;
            // Only drops count: health 1000 then 940 raises the event with 60, while a repair just
            // updates the stored value.
            if (curr < _iLastHealth)
            {
                RaiseOnVehicleDamaged(_iLastHealth - curr); //raise event
            }
            _iLastHealth = curr;
        }
        protected void RaiseOnVehicleDamaged(int dmg)
        {
            OnVehicleDamaged?.Invoke(this, dmg);
            Game.LogVerbose("[VehBase] Damaged. | Model: " + Model + " | Dmg: " + dmg + " | Health: " + HealthPercent + " |");
        }
        protected virtual void SaveVehicleParams()
        {
            if (Instance == null)
                return;

            // Mileage handling
            _currDist = Natives.GetDrivenDist() / 1000;
            // Distance since the previous save; _prevDist then moves forward so that no stretch is
            // counted twice.
            var distDone = _currDist - _prevDist;
            _mileage += distDone;
            _prevDist = _currDist;

            // Serialization
            Serialization.SaveVehHealth(PlateNumber, Instance.Health);
            Serialization.SaveVehMileage(PlateNumber, _mileage);
            Serialization.SaveVehDirtLevel(PlateNumber, Instance.DirtLevel);

            // Raise the event 
            RaiseVehicleMileageAdded(distDone);
        }        
        protected virtual void StopSavingParams()
        {
            // Runs when the player leaves the vehicle, and saves as the timer does.
            SaveVehicleParams();
        }
        private void RaiseVehicleMileageAdded(float mileage)
        {
            OnVehicleMileageAdded?.Invoke(this, mileage);
        }
        public virtual void RegisterDisposableRes(IDisposableRes res)
        {
            DisposableResController.RegisterDisposableRes(res);
        }

        public virtual void Dispose()
        {
            if ((BlipLoaded != null) && BlipLoaded.Exists())
            {
                BlipLoaded.Delete();
            }
            // The flag is cleared before Despawn so the fiber loop ends and does not respawn the
            // vehicle, and Despawn skips its conditions.
            _canRun = false;
            _timerStats?.Dispose();
            Despawn();
            Game.LogVerbose("[VehBase] Disposed. | M: " + Model + " | Plt: " + PlateNumber + " |");
        }


        /// <summary>
        /// When the vehicle isn't spawned, the result keeps the VehicleData constructor defaults;
        /// colors are written as HTML color strings by ColorTranslator.ToHtml.
        /// </summary>
        public virtual VehicleData GetVehicleData()
        {
            VehicleData data = new VehicleData();
            if (IsSpawned)
            {
                data.Model = Model;
                data.DistanceDriven = 0f;
                data.Spawn = this.SpawnLocation;
                data.DirtLevel = Instance.DirtLevel;
                data.Health = Instance.Health;
                data.LicensePlate = Instance.LicensePlate;
                data.PrimaryColor = System.Drawing.ColorTranslator.ToHtml(Instance.PrimaryColor);
                data.SecondaryColor = System.Drawing.ColorTranslator.ToHtml(Instance.SecondaryColor);
                data.RadioStation = null;
            }
            return data;
        }
    }

    /// <summary>
    /// Answers vehicle capabilities by testing the parent's runtime type against interfaces, and
    /// each property is evaluated on every read.
    /// </summary>
    public class VehicleAttributes
    {
        private IVehicle _parent;
        public VehicleAttributes(IVehicle parentVehicle)
        {
            _parent = parentVehicle;
        }
        public bool IsDriveable => CheckIfImplements<IDriveable>(_parent);
        public bool IsLoadable => CheckIfImplements<ILoadable>(_parent);
        public bool IsMultiLoadable => CheckIfImplements<IMultiLoadableVeh>(_parent);
        public bool IsSingleLoadable => CheckIfImplements<ISingleLoadableVeh>(_parent);
        public bool IsTrailer => CheckIfImplements<ITrailer>(_parent);
        public bool IsSemiTruck => CheckIfImplements<ISemiTruck>(_parent);
        public bool IsBusOrCoach => CheckIfImplements<IBusCoach>(_parent);

        private static bool CheckIfImplements<T>(object veh) => veh is T;
    }
}
