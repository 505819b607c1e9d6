/*
 * Base class for trailers the player tows with a company semi truck. Each tick, Process checks
 * whether the player's current vehicle is towing this trailer. On a change it raises
 * OnTrailerAttached when that vehicle is one of the company's semi trucks, and detaches the
 * trailer otherwise. On unhitching it raises OnTrailerDetached when a truck was recorded. While
 * attached, the trailer listens to the truck's damage events and passes on a configured share as
 * its own damage, and the blips switch between the loaded-vehicle blip and the cargo checkpoint
 * blip. Subclasses must set _cargoSpace, which these handlers use.
 */
using System;
using System.Collections.Generic;
using Rage;
using RAGE_Transportation.Classes.Companies;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using RAGE_Transportation.Classes.Freight;
using static RAGE_Transportation.Classes.Vehicles.ITrailer;

namespace RAGE_Transportation.Classes.Vehicles
{
    public abstract class TrailerBase : VehBase, ITrailer
    {
        protected Blip BlipLoaded;
        protected List<IFreight> _freights;
        protected ICargoSpace _cargoSpace;
        /// <summary>
        /// Truck recorded on attach. Detach unsubscribes from its damage event, and Process raises
        /// detach only when it is set.
        /// </summary>
        private ISemiTruck _lastSemiTruck;

        public event TrailerAttachedDelegate OnTrailerAttached;
        public event TrailerDetachedDelegate OnTrailerDetached;

        /// <summary>
        /// Compares Instance with the trailer of the player's current vehicle; false when on foot
        /// or when no trailer is hitched.
        /// </summary>
        public bool IsPlayersTrailer
        {
            get
            {
                bool res = false;
                if (Instance != null)
                {
                    if (Game.LocalPlayer.Character.CurrentVehicle == null || Game.LocalPlayer.Character.CurrentVehicle.Trailer == null)
                    {
                        return res;
                    }

                    if (object.Equals(Game.LocalPlayer.Character.CurrentVehicle.Trailer, Instance))
                    {
                        res = true;
                    }
                }
                return res;
            }
        }
        /// <summary>
        /// Same check, but also false when the trailer is not spawned.
        /// </summary>
        public override bool IsPlayersVehicle
        {
            get
            {
                if (IsSpawned == false)
                {
                    return false;
                }
                if (Game.LocalPlayer.Character.CurrentVehicle?.Trailer == Instance)
                {
                    return true;
                }
                return false;
            }
        }

        public TrailerBase(VehicleData data) : base(data)
        {
            // Subscribes the trailer's own handlers, so they run whenever the attach and detach
            // events are raised.
            SubscribeEvents();
        }
        private void SubscribeEvents()
        {
            OnTrailerAttached += TrailerBase_OnTrailerAttached;
            OnTrailerDetached += TrailerBase_OnTrailerDetached;
        }

        private void TrailerBase_OnTrailerDetached(ITrailer trailer)
        {
            // On detach, a loaded trailer shows its loaded blip and hides the checkpoint blip, and
            // the trailer then stops listening to the last truck's damage.
            if (_cargoSpace.IsLoaded())
            {
                SetLoadedBlip(true);
                _cargoSpace.SetCheckptBlipState(false);
            }
            _lastSemiTruck.OnVehicleDamaged -= SemiTruck_OnVehicleDamaged;
        }

        private void TrailerBase_OnTrailerAttached(ITrailer trailer, ISemiTruck semiTruck)
        {            
            // The loaded blip is hidden whether or not the trailer is loaded, and the checkpoint
            // blip is shown only when loaded. The truck is then recorded and its damage is
            // forwarded.
            SetLoadedBlip(false);
            if (_cargoSpace.IsLoaded())
            {
                _cargoSpace.SetCheckptBlipState(true);
            }
            _lastSemiTruck = semiTruck;
            semiTruck.OnVehicleDamaged += SemiTruck_OnVehicleDamaged;
        }

        private void SemiTruck_OnVehicleDamaged(IVehicle sender, int damageReceived)
        {
            // Example: 100 damage at a ratio of 0.5 gives 50. The int cast truncates, so 3 at 0.25
            // gives 0.
            int s = (int)(damageReceived * Transportation.Configuration.TRUCK_TO_TRAILER_DMG_RATIO);
            RaiseOnVehicleDamaged(s);
            Game.LogVerbose("[TrailerBase] Truck damage forwarded. | Dmg: " + s + " |");
        }
        public ICargoSpace GetBaseCargoSpace()
        {
            return _cargoSpace as ICargoSpace;
        }

        public ISemiTruck GetTractor()
        {
            // Looks the tractor up through the current company's vehicle collection.
            return Companies.Companies.CurrentCompany.Vehicles.GetTractorOfTrailer(this);
        }

        private void RaiseTrailerAttachedEvent(ISemiTruck semiTruck)
        {
            if (OnTrailerAttached != null)
            {
                OnTrailerAttached(this, semiTruck);
            }
            Game.LogVerbose("[TrailerBase] Attached. | M: " + Model + " | Plt: " + PlateNumber + " |");
        }
        private void RaiseTrailerDetached()
        {
            if (OnTrailerDetached != null)
            {
                OnTrailerDetached(this);
            }
            Game.LogVerbose("[TrailerBase] Detached. | M: " + Model + " | Plt: " + PlateNumber + " |");
        }

        protected override void Process()
        {
            bool tru = true;  //  Just to remove "magic value" warnings :)
            bool curPlayersState = IsPlayersTrailer;  //  <=== ONLY 1 CALL PER ITERATION TO CACHE THE RESULT!
            // Acts only when the towing state changes, so each attach or detach is handled once.
            if (Functions.HasStateChanged(ref _prevState_InPlayersUse, curPlayersState))
            {
                if (curPlayersState)
                {
                    if (curPlayersState == tru)
                    {
                        // Looked up in the company's vehicle list; a vehicle that is not a company
                        // semi truck falls to the else branch.
                        var curVeh = Companies.Companies.CurrentCompany.Vehicles.GetCurrentVehicle();
                        if (curVeh is ISemiTruck)
                        {
                            RaiseTrailerAttachedEvent(curVeh as ISemiTruck);
                        }
                        else
                        {
                            // A trailer hitched to a vehicle that is not one of the company's semi
                            // trucks is dropped immediately.
                            Instance.Detach();
                            Game.LogVerbose("[TrailerBase] Attempt to n attach a non-company truck.");
                        }
                    }
                }
                else
                {
                    // Detach is raised only when an attach was recorded earlier.
                    if (_lastSemiTruck != null)
                    {
                        RaiseTrailerDetached();
                    }
                }
            }
        }

    }
}
