/*
 * Tracks one freight job from pickup to payment, using a game fiber that runs a small state
 * machine. Each freight places a numbered checkpoint and blip at the loading business's trailer
 * location and waits there for the player to load. It then moves the markers to the destination
 * and polls the subclass's CheckIfDelivered until it reports success. On delivery, income is
 * computed from the distance driven, the requested share of vehicle capacity and the load's price
 * per kilometre, unless damage exceeded the load's limit. FreightDelivery loads and unloads on a
 * key press. FreightDeliverTrailer counts as delivered when its trailer is detached near the
 * destination. MissionDeliverTrailer spawns a trailer carrying an already loaded trailer freight
 * and removes the trailer once that freight is delivered.
 */
using Rage;
using RAGE_Transportation.Classes.Vehicles;
using RAGE_Transportation.Classes.Vehicles.CargoSpace;
using System;
using System.Drawing;

namespace RAGE_Transportation.Classes.Freight
{
    public abstract class FreightBase : IFreight, IDisposableRes
    {
        protected IVehicle ParentVehicle;
        protected ICargoSpace ParentCargoSpace;

        /// <summary>
        /// Kilometre reading taken at loading, or for trailers at the first hitch. It is protected
        /// so FreightDeliverTrailer can set it again.
        /// </summary>
        protected float DistInit;
        private float DistEnd;
        private float DistDriven;
        private int Income;
        private Blip Blip;
        private bool _bRouteActive;
        private Checkpoint _Checkpoint;
        private GameFiber _process;
        private bool _canRun = true;
        private EState _State;

        public Load Load { get; private set; }
        public Business BussLoadingPoint { get; private set; }
        public Business BussDestination { get; private set; }
        public float PercentOfVehCapacity { get; private set; }
        public int PercentOfLdDamage { get; private set; }
        public bool Loaded { get; private set; }
        public bool Delivered { get; private set; }
        public int Number { get; private set; }

        /// <summary>
        /// States advance only in declared order. CheckLdCond and CheckDlivCond stay in place,
        /// re-checked each frame, until their test passes.
        /// </summary>
        private enum EState
        {
            InitLoad,
            CheckLdCond,
            Load,
            Drive,
            CheckDlivCond,
            Delivered,
        }

        public FreightBase(Load ld, Business source, Business dest, float reqPercent, int no, IVehicle loadedVeh, ICargoSpace parent)
        {
            Load = ld;
            BussLoadingPoint = source;
            BussDestination = dest;
            Number = no;
            //
            ParentVehicle = loadedVeh;
            ParentCargoSpace = parent;
            //
            Loaded = false;
            // Starting at InitLoad makes the first fiber pass place the source markers.
            _State = EState.InitLoad;
            PercentOfLdDamage = 0;
            PercentOfVehCapacity = reqPercent;
            //

            _process = new GameFiber(Process);
            // The base constructor runs before any subclass constructor body, so the fiber is
            // started before FreightDeliverTrailer subscribes to its trailer events.
            _process.Start();

            
        
            RegisterDisposableRes(this);
        }

        public void Process()
        {
            while (_canRun)
            {
                // Handles one state per pass and then yields, so a full job takes at least one
                // frame per state.
                switch (_State)
                {
                    case EState.InitLoad:
                        SetCheckptAndBlipState(true);
                        //
                        _State = EState.CheckLdCond;
                        break;
                    // CheckIfLoaded returns true at once when Loaded is already set, e.g. after
                    // MissionDeliverTrailer calls SetLoaded. The machine then moves straight to
                    // Load and calls SetLoaded a second time.
                    case EState.CheckLdCond:
                        if (CheckIfLoaded())
                        {
                            _State = EState.Load;
                        }
                        break;
                    case EState.Load:
                        SetLoaded();
                        _State = EState.Drive;
                        break;
                    // Drive does no work of its own and passes to the delivery check on the next
                    // pass.
                    case EState.Drive:
                        _State = EState.CheckDlivCond;
                        break;
                    case EState.CheckDlivCond:
                        if (CheckIfDelivered())
                        {
                            _State = EState.Delivered;
                        }
                        break;
                    // SetDelivered pays out once, and then the loop ends and the fiber is aborted.
                    case EState.Delivered:
                        SetDelivered();
                        _canRun = false;
                        _process.Abort();
                        break;
                }
                GameFiber.Yield();
            }

        }

        public float GetRequestedCapacity()
        {
            return PercentOfVehCapacity;
        }

        public ICargoSpace GetParentCargoSpace()
        {
            return ParentCargoSpace;
        }

        public virtual void SetLoaded()
        {
            Loaded = true;

            // Divides the reading by 1000, e.g. 12500 becomes 12.5, matching the kilometre units
            // used by ShowDelivered and CountIncome.
            DistInit = Natives.GetDrivenDist() / 1000.0f;

            // Switching off and back on moves the markers from source to destination, because
            // Loaded is now true.
            SetCheckptAndBlipState(false);
            SetCheckptAndBlipState(true);
        }

        public Vector3 GetBlipPosition()
        {
            // Gives Vector3.Zero when no blip exists, e.g. after delivery.
            Vector3 retValue = Vector3.Zero;

            if (Blip != null && Blip.Exists())
            {
                retValue = Blip.Position;
            }

            return retValue;
        }

        public Vector3 GetCurrentDestinationPosition()
        {
            Vector3 retValue = Vector3.Zero;

            // The result points at the office location, while the markers are placed at the
            // trailer location.
            if (!Loaded)
            {
                retValue = BussLoadingPoint.OfficeLoc.Position;
            }
            else
            {
                retValue = BussDestination.OfficeLoc.Position;
            }

            return retValue;
        }

        protected bool CheckIfLoaded()
        {
            bool retValue = false;

            if (!Loaded)
            {
                // The prompt shows only within FREIGHT_CHECKPOINT_ACTIVE of the loading trailer
                // location. It is re-shown each frame for 200 ms, so it disappears soon after the
                // player leaves.
                if (Vector3.Distance(ParentVehicle.GetPosition(), BussLoadingPoint.TrailerLoc.Position) <= Transportation.Configuration.FREIGHT_CHECKPOINT_ACTIVE)
                {
                    Game.DisplaySubtitle("Load by pressing ~g~" + Keyboard.GetControlDescription(EAction.LoadUnload), 200);
                    if (Keyboard.GetControlStatus(EAction.LoadUnload))
                    {
                        retValue = true;
                    }
                }
            }
            else
            {
                retValue = true;
            }

            return retValue;
        }

        public void SetDelivered()
        {
            Delivered = true;

            SetCheckptAndBlipState(false);

            DistEnd = Natives.GetDrivenDist() / 1000.0f;
            // E.g. DistInit 12.5 and DistEnd 40.0 give DistDriven 27.5.
            DistDriven = DistEnd - DistInit;

            // The cast truncates, e.g. 123.9 becomes 123.
            Income = (int)CountIncome();

            ShowDelivered(Load.Name, Income, DistDriven);
            Natives.AddCash(Income);
        }

        private void ShowDelivered(string LoadName, int income, float dist)
        {
            string StrDistance;
            if (Transportation.Configuration.UNITS_DISTANCE == EDistanceUnits.KM)
            {
                // Rounds to two decimals and replaces a comma with a dot, so cultures that use a
                // decimal comma still show a dot.
                StrDistance = Math.Round(dist, 2).ToString().Replace(",", ".") + " km";
            }
            else
            {
                StrDistance = Math.Round(Functions.ConvertKilometersToMiles(dist), 2).ToString().Replace(",", ".") + " mi";
            }

            Game.DisplayNotification("You delivered the load: ~g~" + LoadName +
                "~n~~s~Income: ~g~$" + income.ToString() + "~n~~s~Driven distance: ~g~" + StrDistance);
        }

        public void SetCheckptAndBlipState(bool ifTurnedOn)
        {
            if (ifTurnedOn)
            {
                // Both branches delete the existing checkpoint and blip before creating new ones,
                // so repeated calls do not leave duplicate markers.
                if (Loaded)
                {
                    if (_Checkpoint != null && _Checkpoint.Exists())
                    {
                        _Checkpoint.Delete();
                    }

                    if (Blip != null && Blip.Exists())
                    {
                        Blip.Delete();
                    }

                    _Checkpoint = CreateDestCheckPt(BussDestination.TrailerLoc.Position);
                    Blip = CreateDestBlip(BussDestination.TrailerLoc.Position, Number);
                }
                else
                {
                    if (_Checkpoint != null && _Checkpoint.Exists())
                    {
                        _Checkpoint.Delete();
                    }

                    if (Blip != null && Blip.Exists())
                    {
                        Blip.Delete();
                    }

                    _Checkpoint = CreateSourceCheckPt(BussLoadingPoint.TrailerLoc.Position);
                    Blip = CreateSourceBlip(BussLoadingPoint.TrailerLoc.Position, Number);
                }
            }
            else
            {
                if (_Checkpoint != null && _Checkpoint.Exists())
                {
                    _Checkpoint.Delete();
                }

                if (Blip != null && Blip.Exists())
                {
                    Blip.Delete();
                }
            }
        }

        private Checkpoint CreateSourceCheckPt(Vector3 position)
        {
            return new Checkpoint(position, (Transportation.Configuration.FREIGHT_CHECKPOINT_RADIUS), Transportation.Configuration.COLOR_FREIGHT_SOURCE_C);
        }

        private Checkpoint CreateDestCheckPt(Vector3 position)
        {
            return new Checkpoint(position, (Transportation.Configuration.FREIGHT_CHECKPOINT_RADIUS), Transportation.Configuration.COLOR_FREIGHT_DESTINATION_C);
        }

        private Blip CreateSourceBlip(Vector3 position, int no)
        {
            return new Blip(position)
            {
                Color = Transportation.Configuration.COLOR_FREIGHT_SOURCE_C,
                NumberLabel = no
            };
        }

        private Blip CreateDestBlip(Vector3 position, int no)
        {
            return new Blip(position)
            {
                Color = Transportation.Configuration.COLOR_FREIGHT_DESTINATION_C,
                NumberLabel = no
            };
        }

        public bool GetRouteState()
        {
            bool retValue = false;

            if (Blip.Exists())
            {
                retValue = _bRouteActive;
            }
            return retValue;
        }

        public void SetRouteState(bool isActive)
        {
            if (Blip.Exists())
            {
                Blip.IsRouteEnabled = isActive;
                _bRouteActive = isActive;
            }
        }

        public float CountIncome()
        {
            float retValue = 0.0f;

            // A MaxDamage of 0 turns the cutoff off. Otherwise damage strictly above MaxDamage
            // pays nothing.
            if (Load.MaxDamage != 0 && PercentOfLdDamage > Load.MaxDamage)
            {
                retValue = 0;
            }
            else
            {
                // E.g. capacity 50, DistDriven 27.5 and PriceForKM 4 give 0.5 × 27.5 × 4 = 55.
                retValue = (PercentOfVehCapacity / 100) * DistDriven * Load.PriceForKM;
            }

            return retValue;
        }

        public void AddDamage(int damage)
        {
            // Damage taken before loading is ignored.
            if (!Loaded)
            {
                return;
            }

            float percentDamage;
            int loadDamage = 0;

            // Once damage reaches 100, further hits are ignored.
            if (PercentOfLdDamage < 100)
            {

                // E.g. 150 damage points give 15 percent, and with Fragileness 0.5 that is 7.5,
                // which rounds away from zero to 8.
                percentDamage = CalcPercentDmg(damage);
                loadDamage = DamageModfiedWFragileness(percentDamage);
                if (loadDamage > 0)
                {
                    PercentOfLdDamage += loadDamage;

                    // Clamped so that a large hit cannot push the total past 100.
                    if (PercentOfLdDamage > 100)
                    {
                        PercentOfLdDamage = 100;
                    }

                    if (PercentOfLdDamage < 100)
                    {
                        ShowDamaged(loadDamage);
                    }
                    else
                    {
                        ShowDestroyed();
                    }
                }
            }
        }

        private int DamageModfiedWFragileness(float percentDamage)
        {
            return Convert.ToInt32(Math.Round(((percentDamage) * Load.Fragileness), MidpointRounding.AwayFromZero));
        }

        private float CalcPercentDmg(int damagePoints)
        {
            return (damagePoints / 1000.0f) * 100.0f;
        }

        protected void ShowDamaged(int damage)
        {
            Game.DisplayNotification("~g~" + Load.Name + "~n~~s~" +
                "Load damaged: ~r~+" + damage + "%" +
                "~n~~s~Current load damage: ~r~" + PercentOfLdDamage + "%");
        }

        protected void ShowDestroyed()
        {
            Game.DisplayNotification("~g~" + Load.Name + "~n~~s~" +
                "Load damaged beyond recognition!");
        }

        public FreightBase GetInstanceOfBaseClass()
        {
            return this;
        }

        public void RegisterDisposableRes(IDisposableRes res)
        {
            DisposableResController.RegisterDisposableRes(res);
        }

        public void Dispose()
        {
            // The fiber loop exits the next time it checks _canRun.
            _canRun = false;
            SetCheckptAndBlipState(false);
            if (Blip != null && Blip.Exists())
            {
                Blip.Delete();
            }
            

            if (_Checkpoint != null)
            {
                _Checkpoint.Delete();
            }
        }

        protected abstract bool CheckIfDelivered();
    }

    public class FreightDeliverTrailer : FreightBase
    {
        private bool bReadyToSetDelivered;

        /// <summary>
        /// Attaching the trailer sets the start distance again, and detaching it near the
        /// destination arms delivery.
        /// </summary>
        public FreightDeliverTrailer(Load ld, Business source, Business dest, float reqPercent, int no, IVehicle loadedVeh, ICargoSpace parent) : base(ld, source, dest, reqPercent, no, loadedVeh, parent)
        {
            (loadedVeh as ITrailer).OnTrailerDetached += FreightDeliverTrailer_OnTrailerDetached;
            (loadedVeh as ITrailer).OnTrailerAttached += FreightDeliverTrailer_OnTrailerAttached;
        }

        /// <summary>
        /// The trailer is spawned loaded, but the distance is counted from its first hitch, so the
        /// drive to fetch it is not paid.
        /// </summary>
        private void FreightDeliverTrailer_OnTrailerAttached(RAGE_Transportation.Classes.Vehicles.ITrailer trailer, ISemiTruck semiTruck)
        {
            // Unsubscribing here means that later re-hitches do not move the start point again.
            trailer.OnTrailerAttached -= FreightDeliverTrailer_OnTrailerAttached;
            DistInit = Natives.GetDrivenDist() / 1000.0f;
        }

        private void FreightDeliverTrailer_OnTrailerDetached(RAGE_Transportation.Classes.Vehicles.ITrailer trailer)
        {
            // Uses a fixed radius of 10 rather than a configured one. A trailer detached farther
            // away leaves the flag false, so it must be hitched and dropped again closer.
            if (Vector3.Distance(trailer.GetPosition(), BussDestination.TrailerLoc.Position) <= 10.0f)
            {
                bReadyToSetDelivered = true;
            }
        }

        protected override bool CheckIfDelivered()
        {
            if (Vector3.Distance(ParentVehicle.GetPosition(), BussDestination.TrailerLoc.Position) <= 10.0f)
            {
                Game.DisplaySubtitle("Detach the trailer.", 200);
            }
            // The subtitle is only a prompt. Delivery depends only on the flag set by the detach
            // handler.
            return bReadyToSetDelivered;
        }

        public override void SetLoaded()
        {
            base.SetLoaded();
            // Removes the destination markers that base.SetLoaded just created, so this freight
            // shows none of its own. MissionDeliverTrailer shows the trailer's loaded blip
            // instead.
            SetCheckptAndBlipState(false);
        }
    }

    public class MissionDeliverTrailer
    {
        private Vehicles.Trailer _trailer;
        private SpawnPoint _spTrailer;
        private GameFiber _gfProcess;
        private EState _eState;
        private bool _bCanProcessRun = true;

        private enum EState
        {
            WaitingForDelivery,
            Delivered,
            Despawned,
            Off
        }

        public MissionDeliverTrailer(Load ld, Business source, Business dest)
        {
            _spTrailer = source.TrailerLoc;
            CreateTrailer(ld);

            // Requests 100 percent of capacity, so the full price per kilometre is paid, and uses
            // label number 0.
            IFreight Frgt = new FreightDeliverTrailer(ld, source, dest, 100.0f, 0, _trailer, (_trailer as IMultiLoadableVeh).GetCargoSpace());
            (_trailer as IMultiLoadableVeh).GetCargoSpace().AddFreight(Frgt);
            (_trailer as IMultiLoadableVeh).GetCargoSpace().GetFreights()[0].SetLoaded();
            // SetLoaded was called just above, so the trailer starts out loaded and the freight
            // fiber skips the loading prompt.
            _trailer.SetLoadedBlip(true);

            _gfProcess = new GameFiber(Process);
            _gfProcess.Start();
        }

        private void CreateTrailer(Load ld)
        {
            VehicleData data = new VehicleData();
            data.Model = ld.GetTrailer();
            data.Spawn = _spTrailer;
            data.Class = "Trailer";

            _trailer = new Vehicles.Trailer(data);
        }

        private void Process()
        {
            while (_bCanProcessRun)
            {
                // Polls the Delivered flag of the first freight each frame.
                if (((_trailer as IMultiLoadableVeh).GetCargoSpace().GetFreights()[0] as FreightBase).Delivered)
                {
                    // The trailer is despawned and its blip removed before disposal, and the
                    // reference is then cleared.
                    _trailer.Despawn();
                    _trailer.SetLoadedBlip(false);
                    _trailer.Dispose();
                    _trailer = null;
                    //
                    _bCanProcessRun = false;
                    _gfProcess.Abort();
                    Game.LogVerbose("[MissionDeliverTrailer] Delivered.");
                }

                GameFiber.Yield();
            }
        }
    }

    public class FreightDelivery : FreightBase, IFreight
    {
        public FreightDelivery(Load ld, Business source, Business dest, float reqPercent, int no, IVehicle loadedVeh, ICargoSpace _parentCargoSpace) : base(ld, source, dest, reqPercent, no, loadedVeh, _parentCargoSpace)
        {
        }

        protected override bool CheckIfDelivered()
        {
            bool retValue = false;

            // Delivery needs the vehicle within FREIGHT_CHECKPOINT_ACTIVE of the destination
            // trailer location and the load/unload control pressed in that same frame.
            if (Vector3.Distance(ParentVehicle.GetPosition(), BussDestination.TrailerLoc.Position) <= Transportation.Configuration.FREIGHT_CHECKPOINT_ACTIVE)
            {
                Game.DisplaySubtitle("Unload by pressing ~g~" + Keyboard.GetControlDescription(EAction.LoadUnload), 200);
                if (Keyboard.GetControlStatus(EAction.LoadUnload))
                {
                    retValue = true;
                }
            }

            return retValue;
        }
    }
}
