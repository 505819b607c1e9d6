/*
 * Holds the freights carried by one loadable vehicle, admitting each only if its requested
 * percentage fits the space left, and numbering new deliveries with the lowest unused number. The
 * constructor starts a game fiber that each frame drops delivered entries and, while the load-info
 * control is active and the player sits in this vehicle, shows a notification per freight. It also
 * subscribes to the vehicle's damage event and passes each damage amount on to every freight.
 * Dispose stops the fiber and unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rage;
using RAGE_Transportation.Classes.Freight;

namespace RAGE_Transportation.Classes.Vehicles.CargoSpace
{
    public abstract class CargoSpaceBase : ICargoSpace, IDisposableRes
    {
        private ILoadable _Vehicle;
        /// <summary>
        /// Shared with subclasses and handed out as-is by GetFreights, so any outside change alters
        /// this list.
        /// </summary>
        protected List<IFreight> _freights;
        private GameFiber _process;
        private bool _canRun = true;

        /// <summary>
        /// The list exists before the fiber starts, since Process reads it.
        /// </summary>
        protected CargoSpaceBase(ILoadable veh)
        {
            _freights = new List<IFreight>();
            _Vehicle = veh;

            _process = new GameFiber(Process);
            _process.Start();

            RegisterDisposableRes(this);
            _Vehicle.OnVehicleDamaged += CargoSpaceBase_OnVehicleDamaged;
        }
        /// <summary>
        /// Every freight receives the whole damage amount rather than a share, and zero or negative
        /// amounts are ignored.
        /// </summary>
        private void CargoSpaceBase_OnVehicleDamaged(IVehicle sender, int damageReceived)
        {
            if ((_freights.Count > 0) && (damageReceived > 0))
            {
                foreach (var ld in _freights)
                {
                    ld.AddDamage(damageReceived);
                }
            }
        }
        public void SetCheckptBlipState(bool ifOn)
        {
            if (_freights.Count > 0)
            {
                foreach (var ld in _freights)
                {
                    ld.SetCheckptAndBlipState(ifOn);
                }

                Game.LogVerbose("[CargoSpaceBase] | Checkpt and Blip state: " + ifOn.ToString() + " |");
            }
        }
        public void SetNextBlipRoute()
        {
            if (_freights.Count == 0)
            {
                return;
            }
            for (int i = 0; i < _freights.Count; i++)
            {
            }
        }
        private void Process()
        {
            while (_canRun)
            {
                // Runs on its own fiber every frame, drops delivered or non-FreightBase entries
                // and answers the load info key.
                RemoveDelivered();
                CheckKeys();
                GameFiber.Yield();
            }
        }
        private void CheckKeys()
        {
            // Notifications appear only while the player's current game vehicle is this space's
            // vehicle instance, and each freight gets its own.
            if (Keyboard.GetControlStatus(EAction.SeeLoadInfo))
            {
                if ((Game.LocalPlayer.Character.CurrentVehicle != null) && (_Vehicle.GetInstance() != null))
                {
                    if (Game.LocalPlayer.Character.CurrentVehicle == _Vehicle.GetInstance())
                    {
                        foreach (var ld in _freights)
                        {
                            var freight = ld as FreightBase;
                            Game.DisplayNotification("Load: " + freight.Load.Name + "~n~" +
                                                     "Source: " + freight.BussLoadingPoint.Name + "~n~" +
                                                     "Destination: " + freight.BussDestination.Name + "~n~" +
                                                     "Status: " + freight.Loaded.ToString() + "~n~" +
                                                     "Damage: " + freight.PercentOfLdDamage + "%");
                        }
                    }
                }
            }
        }
        private void RemoveDelivered()
        {
            for (int i = 0; i < _freights.Count; i++)
            {
                var freight = _freights[i] as FreightBase;
                if (freight == null || freight.Delivered)
                {
                    _freights.RemoveAt(i);
                    // Steps back so the element that shifted into slot i after RemoveAt is checked
                    // too; with [A delivered, B], B moves to 0 and is examined next.
                    i--;
                    Game.LogVerbose("[CargoSpaceBase] Delivered freight removed.");
                }
            }
        }
        /// <summary>
        /// Accepts when the request is at most the free percentage: with 25 free, a request of 25
        /// fits and one of 30 is refused.
        /// </summary>
        public bool AddFreight(IFreight freight)
        {
            bool ifAdded = false;
            if (freight.GetRequestedCapacity() <= GetPercentOfFreeSpace())
            {
                _freights.Add(freight);
                ifAdded = true;
                Game.LogVerbose("[CargoSpaceBase] Freight added. | Requested space: " + freight.GetRequestedCapacity() + " | Space left: " + GetPercentOfFreeSpace() + " |");
            }
            else
            {
                ifAdded = false;
                Game.LogVerbose("[CargoSpaceBase] Freight refused. | Requested space: " + freight.GetRequestedCapacity() + " | Space left: " + GetPercentOfFreeSpace() + " |");
            }
            return ifAdded;
        }

        protected bool AddFreight(Load ld, Business source, Business dest, float reqPercent)
        {
            // The free number is taken before the new freight is added, so it differs from every
            // number already in the list.
            FreightDelivery freight = new FreightDelivery(ld, source, dest, reqPercent, GetFreeIndex(), _Vehicle, this);            
            return AddFreight(freight);
        }
        public void RemoveAtIndex(int index)
        {
            Game.LogVerbose("[CargoSpaceMulti] Attempting to remove freight at index: " + index);
            // Out-of-range indexes are ignored, including the -1 that RemoveFreight passes for a
            // freight not in the list.
            if (index >= 0 && index < _freights.Count)
            {
                _freights[index].Dispose();
                _freights.RemoveAt(index);
                Game.LogVerbose("[CargoSpaceMulti] Freight at index: " + index + " removed.");
            }
        }
        public void RemoveFreight(IFreight freight)
        {
            RemoveAtIndex(this._freights.IndexOf(freight));
        }
        public List<IFreight> GetFreights()
        {
            return _freights;
        }
        public bool IsLoaded()
        {
            bool ifLoaded = false;
            if (_freights.Count > 0)
            {
                ifLoaded = true;
            }
            return ifLoaded;
        }
        protected int GetFreeIndex()
        {
            int value = 0;
            if (_freights.Count == 0) //empty
            {
                value = 0;
            }
            else //not empty
            {
                List<int> reservedVals = new List<int>();
                foreach (FreightBase ld in _freights)
                {
                    reservedVals.Add(ld.Number);
                }
                // Except and FirstOrDefault are lazy, so numbers are produced only up to the first
                // gap: reserved {0, 1, 3} gives 2, and reserved {0, 1, 2} gives 3.
                value = Enumerable.Range(0, int.MaxValue).Except(reservedVals).FirstOrDefault();
            }
            return value;
        }
        public float GetPercentOfFreeSpace()
        {
            float percentFull = 0;
            foreach (IFreight ld in _freights)
            {
                percentFull += ld.GetRequestedCapacity();
            }
            // Requested percentages are summed and taken from 100, so freights of 30 and 45 leave
            // 25.
            percentFull = 100-percentFull;
            return percentFull;
        }
        public void RegisterDisposableRes(IDisposableRes resource)
        {
            DisposableResController.RegisterDisposableRes(resource);
        }

        public void Dispose()
        {
            _process?.Abort();
            _canRun = false;
            // Unsubscribing stops damage from reaching the freights after disposal.
            _Vehicle.OnVehicleDamaged -= CargoSpaceBase_OnVehicleDamaged;
        }
    }
}
