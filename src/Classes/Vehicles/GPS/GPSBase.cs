/*
 * Keeps at most one route blip: every route method ends in CreateBlip, which deletes the current
 * blip and then places a new one at the target with route drawing on in the configured GPS color.
 * Targets are the current company's player spawn, a given point, the nearest repair shop or
 * business, a business by name, or the nearest freight blip of the current loadable vehicle.
 * Nearest-target searches are linear scans from the player's position that keep the earlier item
 * on ties. The constructor registers the instance for disposal, and Dispose deletes the blip.
 */
using System.Collections.Generic;
using Rage;
using Rage.Native;

namespace RAGE_Transportation.Classes.Vehicles.GPS
{
    /// <summary>
    /// GPSBase class. Contains the basic methods to work with GPS.
    /// </summary>
    public abstract class GPSBase : IDisposableRes
    {
        private Blip _blip;
        private BlipSprite _blipSprite;
        private Vector3 _position;
        private string _currentGPSPOI;                
        /// <summary>
        /// Per-vehicle route hooks that each subclass supplies.
        /// </summary>
        public abstract void SetRouteToClosestLoading();
        public abstract void SetRouteToClosestDestination();        
        public GPSBase()
        {
            RegisterDisposableRes(this);
        }
        public void SetRouteToCurrentCompany()
        {            
            CreateBlip(Companies.Companies.CurrentCompany.PlayerSpawn.Position);
        }
        public void SetRouteToPoint(Vector3 loc)
        {
            CreateBlip(loc);
        }
        private void CreateBlip(Vector3 pos)
        {            
            TurnOff();
            _blip = new Blip(pos);
            _blip.RouteColor = Transportation.Configuration.COLOR_GPS_C;
            // Scale 0 gives the marker no size while the route stays enabled.
            _blip.Scale = 0f;
            _blip.IsRouteEnabled = true;
        }
        public void SetRouteToClosestRepairShop()
        {
            List<RepairShop> locs = RepairShops.RepairShopsList;
            // Element 0 is indexed directly, so the shop list must hold at least one entry.
            float smallestDistanceVal = Vector3.Distance(Game.LocalPlayer.Character.Position, locs[0].Position);
            RepairShop closest = locs[0];

            for (int i = 1; i < locs.Count; i++)
            {
                var dist = Vector3.Distance(Game.LocalPlayer.Character.Position, locs[i].Position);
                if (dist < smallestDistanceVal)
                {
                    smallestDistanceVal = dist;
                    closest = locs[i];
                }
            }

            CreateBlip(closest.Position);
        }
        public void SetRouteToClosestBusiness()
        {
            List<Business> locs = Businesses.GetAll();
            // Nearness is judged by each business's trailer location, but the route goes to the
            // chosen business's office location.
            float smallestDistanceVal = Vector3.Distance(Game.LocalPlayer.Character.Position, locs[0].TrailerLoc.Position);
            Business closest = locs[0];

            for (int i = 1; i < locs.Count; i++)
            {
                var dist = Vector3.Distance(Game.LocalPlayer.Character.Position, locs[i].TrailerLoc.Position);
                if (dist < smallestDistanceVal)
                {
                    smallestDistanceVal = dist;
                    closest = locs[i];
                }
            }

            CreateBlip(closest.OfficeLoc.Position);
        }
        public void SetRouteToBusinessByName(string name)
        {
            var destBusiness = Businesses.GetByName(name);            
            CreateBlip(destBusiness.OfficeLoc.Position);
        }
        public void TurnOff()
        {
            // The field still refers to the deleted blip afterwards; the Exists check keeps a
            // second call from deleting it again.
            if ((_blip != null) && _blip.Exists())
            {
                _blip.Delete();
            }            
        }
        public void ToClosestLoadingOrDest()
        {
            // Follows the current company's current loadable vehicle to its cargo list.
            var locs = Companies.Companies.CurrentCompany.Vehicles.GetCurrentLoadable().GetBaseCargoSpace().GetFreights();
            
            if (locs.Count == 0) 
            {
                // With no freight, the existing route is left as it was.
                return;
            }

            var smallestDistanceVal = Vector3.Distance(Game.LocalPlayer.Character.Position, locs[0].GetInstanceOfBaseClass().GetBlipPosition());
            var closest = locs[0];

            for (int i = 1; i < locs.Count; i++)
            {
                var dist = Vector3.Distance(Game.LocalPlayer.Character.Position, locs[i].GetInstanceOfBaseClass().GetBlipPosition());
                if (dist < smallestDistanceVal)
                {
                    smallestDistanceVal = dist;
                    closest = locs[i];
                }
            }

            CreateBlip(closest.GetInstanceOfBaseClass().GetBlipPosition());
        }

        public void RegisterDisposableRes(IDisposableRes res)
        {
            DisposableResController.RegisterDisposableRes(res);
        }

        public void Dispose()
        {
            if ((_blip != null) && _blip.Exists())
            {
                _blip.Delete();
            }
        }
    }
}
