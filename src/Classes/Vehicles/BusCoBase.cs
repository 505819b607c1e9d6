/*
 * Shared behavior for buses and coaches that run bus lines. StartNewLine builds the current line
 * from line data and starts it. Process drops the line once it reports Completed, and while a line
 * is set the vehicle refuses to despawn and shows its loaded blip when the player leaves. The
 * passenger methods read seat counts from the spawned instance and move peds in and out, waiting
 * with GameFiber.Yield until each ped finishes; the bus-stop control can hurry a ped by warping
 * it. SetDoorsState switches the doors, hazard lights and handbrake together and keeps IsAtStop in
 * step.
 */
using RAGE_Transportation.Classes.Freight;
using RAGE_Transportation.Classes.BusLines;
using System;
using System.Collections.Generic;
using System.Linq;
using Rage;

namespace RAGE_Transportation.Classes.Vehicles
{
    /// <summary>
    /// Bus or coacher.
    /// Is base class for Bus and Coach classes
    /// </summary>
    public abstract class BusCoBase : DriveableBase, IBusCoach
    {
        /// <summary>
        /// Set only by SetDoorsState; true while the doors are open at a stop.
        /// </summary>
        public bool IsAtStop { get; private set; }
        /// <summary>
        /// Line types loaded from VehicleData and written back by GetVehicleData, so they survive a
        /// save.
        /// </summary>
        protected List<BusLineType> HandledLines { get; private set; }
        /// <summary>
        /// Null when no line is running; Process resets it to null once the line is completed.
        /// </summary>
        private IBusLine CurrentLine;

        protected BusCoBase(VehicleData data) : base(data)
        {
            OnVehicleLeft += BusCoBase_OnVehicleLeft;
            OnVehicleEntered += BusCoBase_OnVehicleEntered;
            HandledLines = data.HandledLines;
        }

        /// <summary>
        /// Each subclass chooses which door indices to open and close.
        /// </summary>
        protected abstract void Doors(bool opened);

        private void BusCoBase_OnVehicleEntered(IVehicle sender)
        {
            SetLoadedBlip(false);
        }

        private void BusCoBase_OnVehicleLeft(IVehicle sender)
        {
            if (CurrentLine != null)
            {
                SetLoadedBlip(true);
            }
        }

        public IBusLine GetCurrentLine()
        {
            return CurrentLine;
        }
        public List<BusLineType> GetTypesOfHandledLines()
        {
            return HandledLines;
        }
        /// <summary>
        /// The completed line is cleared before base.Process, so AddDespawnConditions allows
        /// despawn again from this tick on.
        /// </summary>
        protected override void Process()
        {
            if (CurrentLine != null && CurrentLine.Completed)
            {
                CurrentLine = null;
            }
            base.Process();
        }

        /// <returns>Nr of places left in the vehicle for passengers</returns>
        public int GetFreePassengersSeats()
        {
            int res = 0;
            if (IsSpawned)
            {
                res = Instance.FreePassengerSeatsCount;
            }
            return res;
        }
        public int GetMaxPassengers()
        {
            int res = 0;
            if (IsSpawned)
            {
                res = Instance.PassengerCapacity;
            }
            return res;
        }
        public int GetNrOfPassengersInside()
        {
            int res = 0;
            if (IsSpawned)
            {
                res = Instance.PassengerCount;
            }
            return res;
        }
        /// <summary>
        /// Does nothing when the vehicle is not spawned, so IsAtStop keeps its previous value.
        /// </summary>
        public void SetDoorsState(bool Opened)
        {
            if (IsSpawned)
            {
                if (Opened)
                {
                    Doors(true);
                    GetInstance().IndicatorLightsStatus = VehicleIndicatorLightsStatus.Both;
                    GetInstance().IsHandbrakeForced = true;
                    IsAtStop = true;
                }
                else
                {
                    Doors(false);
                    GetInstance().IndicatorLightsStatus = VehicleIndicatorLightsStatus.Off;
                    GetInstance().IsHandbrakeForced = false;
                    IsAtStop = false;
                }
            }
        }
        /// <summary>
        /// Removes up to no passengers, capped at the current count; for example, no = 5 with 3
        /// aboard gives lim = 3. The call blocks until each ped is out. It returns true whenever
        /// the vehicle is spawned, even if fewer peds left.
        /// </summary>
        public bool PassengersLeave(int no)
        {
            bool res = false;
            if (IsSpawned)
            {
                int lim = (no > Instance.Passengers.Length) ? Instance.Passengers.Length : no;
                for (int i = 0; i < lim; i++)
                {
                    // Reads the first entry again on each pass, because the ped handled in the
                    // previous pass has already left the vehicle.
                    Ped p = Instance.Passengers.First();
                    if (p != null && p.Exists())
                    {
                        Doors(true);
                        p.Tasks.LeaveVehicle(LeaveVehicleFlags.LeaveDoorOpen);

                        // Waits one fiber tick at a time. Pressing the bus-stop control reissues
                        // the exit as a warp, which ends the wait.
                        while (p.IsInVehicle(Instance, true))
                        {
                            if (Keyboard.GetControlStatus(EAction.ActivateBusStop))
                            {
                                Doors(true);
                                p.Tasks.LeaveVehicle(LeaveVehicleFlags.WarpOut);
                            }
                            GameFiber.Yield();
                        }
                        // The ped is dismissed and left wandering once outside.
                        p.Dismiss();
                        p.Tasks.Wander();
                    }
                }
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Transfers peds in the list parsed into the bus.
        /// If peds counted in the bus > 3 then the ped will be transfered by warpping;
        /// else he will be using the "TaskEnterVeh()" method.
        /// As for the data structure, it uses
        /// Bus :=  [ Driver | Passenger | Passenger | Passenger ]
        /// Returns FALSE everytime, so don't use it for something usefull (for now)
        /// </summary>
        public bool PassengersEnter(List<Ped> peds)
        {
            bool res = false;
            // Peds walk in while fewer than 4 passengers are inside, and are warped after that.
            // Example: with 2 aboard and 3 peds, the first ped walks in (2 aboard), the second
            // walks in (3 aboard), and the third finds 4 aboard and is warped.
            if (GetNrOfPassengersInside() < 4)
            {
                for (int i = 0; i < peds.Count(); i++)
                {
                    if (GetNrOfPassengersInside() < 4)
                    {
                        // The seat is whichever free passenger seat the instance reports at that
                        // moment.
                        TaskEnterVeh(peds[i], Instance, (int)Instance.GetFreePassengerSeatIndex());
                    }
                    else
                    {
                        WarpPeds(new List<Ped> { peds[i] });
                    }
                }
            }
            else
            {
                WarpPeds(peds);
            }
            return res;
        }
        private bool TaskEnterVeh(Ped ped, Vehicle veh, int seat)
        {
            ped.Tasks.EnterVehicle(veh, seat);
            // Polls every tick until the ped is in any vehicle. The bus-stop control lets the
            // player warp the ped in instead.
            while (!ped.IsInAnyVehicle(false))
            {
                if (Keyboard.GetControlStatus(EAction.ActivateBusStop))
                {
                    WarpPeds(new List<Ped> { ped });
                }
                GameFiber.Yield();
            }
            return true;
        }
        private void WarpPeds(List<Ped> peds)
        {
            foreach (var ped in peds)
            {
                // Stops at the first ped that finds no free seat; the remaining peds stay outside.
                if (Instance.GetFreePassengerSeatIndex() == null)
                {
                    break;
                }
                int seatIndex = (int)Instance.GetFreePassengerSeatIndex();
                if (ped != null && ped.Exists())
                {
                    ped.WarpIntoVehicle(Instance, seatIndex);
                }
            }
        }
        public void StartNewLine(BusLineData data)
        {
            // The line object is built by the BusLines factory from the data and this vehicle, and
            // is started at once.
            CurrentLine = BusLines.BusLines.GetLineFromData(data, this);
            CurrentLine.Start();
        }
        /// <summary>
        /// Despawn is allowed only while no line is assigned.
        /// </summary>
        protected override bool AddDespawnConditions()
        {
            bool res = true;
            if (CurrentLine != null)
            {
                res = false;
            }
            return res;
        }

        protected override bool AddSpawnConditions()
        {
            return true;
        }

        protected override void PostDespawn()
        {
            base.PostDespawn();
        }

        protected override void PostSpawn()
        {
            base.PostSpawn();
        }

        public override VehicleData GetVehicleData()
        {
            VehicleData res = base.GetVehicleData();
            // Saved data lists the lines the vehicle was loaded with.
            res.HandledLines = HandledLines;
            return res;
        }
    }
}
