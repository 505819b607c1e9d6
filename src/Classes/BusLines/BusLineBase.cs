/*
 * Runs one bus route as a state machine on its own game fiber. Each pass handles the stop at the
 * head of the stop list: it waits for the player to open the doors there, swaps passengers through
 * the coach, and waits for the doors to close. Then it drops that stop and moves on. After the
 * last stop is closed it pays an income based on the passengers counted. Start must follow
 * construction. Cancel and Dispose stop the loop by clearing the shared run flag, which the fiber
 * reads before each pass. Subclasses change only how many riders leave and enter.
 */
using Rage;
using System.Collections.Generic;
using System.Linq;
using RAGE_Transportation.Classes.BusStops;
using RAGE_Transportation.Classes.Vehicles;

namespace RAGE_Transportation.Classes.BusLines
{
    public class BusLineBase : IBusLine, IDisposableRes
    {
        /// <summary>
        /// Phases of one stop. FinalizeStop loops back to InitStop until the served stop is the
        /// last one, then moves to FinalizeLine.
        /// </summary>
        private enum EState
        {
            InitStop,
            IsStopActive,
            ExecStop,
            FinalizeStop,
            FinalizeLine
        }

        private BusLineData _busLineData;
        private IBusCoach _parentVehicle;
        /// <summary>
        /// Stops still to serve, in route order. The first entry is always the current stop and is
        /// removed once closed, so a count of one means the last stop; CalcPassengers relies on
        /// this.
        /// </summary>
        protected List<IBusStop> _busStops;
        private GameFiber _gf;
        private int _maxPsgrs;
        private int _passengersLeaving;
        private int _passengersEntering;
        /// <summary>
        /// Sum of the passengers leaving at every stop, used for both the summary and the
        /// per-passenger pay.
        /// </summary>
        private int _passengersInTotal;
        private int _busStopsInTotal;
        private int _income;
        private bool _canRun;
        private EState state;

        public bool Completed { get; private set; }

        /// <summary>
        /// Resolves each stop ID in order and numbers its blip by route position (1, 2, 3 and so
        /// on) in the line's color.
        /// </summary>
        public BusLineBase(BusLineData data, IBusCoach parent)
        {
            _passengersInTotal = 0;
            _busStopsInTotal = 0;
            _passengersEntering = 0;
            _passengersLeaving = 0;
            _income = 0;
            _busLineData = data;
            _parentVehicle = parent;
            _busStops = new List<IBusStop>();

            foreach (int id in data.StopsIDs)
            {
                _busStops.Add(BusStops.BusStops.GetByID(id));
                _busStops.Last().ShowBlipNumbered(_busStops.Count, data.GetColor());
            }

            _busStopsInTotal = _busStops.Count;
            Game.LogVerbose("[BusLineBase] Created. | N: " + _busLineData.Name + " |");
            Game.LogVerbose("[BusLineBase] Bus stops count: " + _busStops.Count);
            _maxPsgrs = _parentVehicle.GetMaxPassengers();
            RegisterDisposableRes(this);
        }

        public void Start()
        {
            Completed = false;
            _canRun = true;
            state = EState.InitStop;
            Game.LogVerbose("[BusLineBase] Started. | N: " + _busLineData.Name + " |");
            _gf = new GameFiber(Process);
            _gf.Start();
        }

        /// <summary>
        /// The run flag is only read between passes of Process. This method also closes the doors,
        /// removes the current stop's waiting peds and hides every remaining blip.
        /// </summary>
        public void Cancel()
        {
            _canRun = false;
            Completed = true;
            _parentVehicle.SetDoorsState(false);
            _busStops.First().DespawnPeds();
            foreach (IBusStop stop in _busStops)
            {
                stop.DisableBlip();
            }
            Game.DisplayNotification("~r~Route cancelled.");
        }

        public string GetName()
        {
            return _busLineData.Name;
        }

        /// <summary>
        /// Each case does one step, and Yield hands control back to the game, so the waiting states
        /// are polled once per tick instead of blocking.
        /// </summary>
        private void Process()
        {
            while (_canRun)
            {
                switch (state)
                {
                    case EState.InitStop:
                        {
                            // Counts are worked out before arrival so that exactly that many peds
                            // are spawned to wait at the stop. The leavers are added to the total
                            // at this point, before the player reaches it.
                            CalcPassengers(_maxPsgrs, _parentVehicle.GetNrOfPassengersInside(), ref _passengersLeaving, ref _passengersEntering);
                            _passengersInTotal += _passengersLeaving;
                            IBusStop next = _busStops.First();
                            next.SpawnPeds(_passengersEntering);
                            next.SetRoute(true);
                            next.SetBlipScale(1.5f);
                            Game.DisplayNotification("Next stop: ~g~" + next.Name);
                            state = EState.IsStopActive;
                            break;
                        }
                    case EState.IsStopActive:
                        {
                            if (HasPlayerActivatedStop(_busStops.First()))
                            {
                                state = EState.ExecStop;
                            }
                            break;
                        }
                    case EState.ExecStop:
                        {
                            ActivateStop();
                            _parentVehicle.PassengersLeave(_passengersLeaving);
                            _parentVehicle.PassengersEnter(_busStops.First().GetPeds());
                            state = EState.FinalizeStop;
                            break;
                        }
                    case EState.FinalizeStop:
                        {
                            Game.DisplaySubtitle("Close the door by pressing ~g~" + Keyboard.GetControlDescription(EAction.ActivateBusStop), 200);
                            // The same action that opened the doors closes them. Until it is
                            // pressed, the prompt is shown again each tick.
                            if (Keyboard.GetControlStatus(EAction.ActivateBusStop))
                            {
                                _busStops.First().ResetStop();
                                _parentVehicle.SetDoorsState(false);
                                _busStops.First().DisableBlip();
                                // On the last stop the list keeps its final entry, so First still
                                // returns it afterwards. Otherwise the served stop is dropped and
                                // the next one becomes first.
                                if (_busStops.Count == 1)
                                {
                                    state = EState.FinalizeLine;
                                }
                                else
                                {
                                    _busStops.RemoveAt(0);
                                    state = EState.InitStop;
                                }
                            }
                            break;
                        }
                    case EState.FinalizeLine:
                        {
                            // Runs once: clearing the flag ends the loop after this pass's Yield.
                            _canRun = false;
                            Completed = true;
                            CalcIncome();
                            DisplaySummary();
                            Natives.AddCash(_income);
                            break;
                        }
                }
                GameFiber.Yield();
            }
        }

        private void CalcIncome()
        {
            // Example: a base of 100, 5 per passenger and 12 passengers in total give 100 + 5 × 12
            // = 160.
            _income = _busLineData.BasePayment + _busLineData.PaymentPerPassenger * _passengersInTotal;
        }

        private void DisplaySummary()
        {
            Game.DisplayNotification("Line: ~g~" + _busLineData.Name +
                "~s~~n~Stops: ~g~" + _busStopsInTotal +
                "~s~~n~Passengers: ~g~" + _passengersInTotal +
                "~s~~n~Income: ~g~$" + _income);
        }

        private bool HasPlayerActivatedStop(IBusStop stop)
        {
            bool activated = false;
            if (stop.IsActive(_parentVehicle.GetPosition()))
            {
                Game.DisplaySubtitle("Open the door by pressing ~g~" + Keyboard.GetControlDescription(EAction.ActivateBusStop), 200);
                if (Keyboard.GetControlStatus(EAction.ActivateBusStop))
                {
                    activated = true;
                }
            }
            return activated;
        }

        private void ActivateStop()
        {
            _parentVehicle.SetDoorsState(true);
        }

        /// <summary>
        /// At the last stop everyone inside leaves and nobody boards. Elsewhere Random.Next
        /// excludes its upper bound, so with 40 seats and 10 inside, 0 to 9 leave and 0 to 29
        /// enter. With nobody inside, Next(0, 0) gives 0 leavers.
        /// </summary>
        protected virtual void CalcPassengers(int maxPsgs, int inside, ref int leaving, ref int entering)
        {
            if (_busStops.Count == 1)
            {
                leaving = inside;
                entering = 0;
            }
            else
            {
                leaving = Transportation.RandomGenerator.Next(0, inside);
                entering = Transportation.RandomGenerator.Next(0, maxPsgs - inside);
            }
            Game.LogVerbose("[BusLineBase] Psgrs. | L: " + leaving + " | E: " + entering);
        }

        public void RegisterDisposableRes(IDisposableRes res)
        {
            DisposableResController.RegisterDisposableRes(res);
        }

        /// <summary>
        /// Unlike Cancel, this leaves the doors and Completed untouched. It hides the blips of
        /// unserved stops, then removes the current stop's peds.
        /// </summary>
        public virtual void Dispose()
        {
            _canRun = false;
            foreach (IBusStop stop in _busStops)
            {
                stop.DisableBlip();
            }
            _busStops.First().DespawnPeds();
        }
    }
}
