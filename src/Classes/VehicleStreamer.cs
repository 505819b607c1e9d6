/*
 * Keeps a company's trucks and trailers in the world only while the player is near the company's
 * player spawn point. The constructor marks the area with a red blip and starts a game fiber
 * running Process. Process is a two-state loop that checks the player's distance each tick. Moving
 * inside 180 units clears the spawn spots, creates any missing vehicles and removes the blip.
 * Moving back outside deletes the vehicles, except the one the player drives or tows, and restores
 * the blip. Stop tidies up and then clears CanExecute, which ends the loop.
 */
using RAGE_Transportation.Classes.Vehicles;
using Rage;
using System.Drawing;
using System.Windows.Forms;

namespace RAGE_Transportation.Classes
{
    public class VehicleStreamer
    {
        /// <summary>
        /// Records whether the company's vehicles are currently in the world, so Process creates or
        /// deletes them only once for each crossing of the distance threshold.
        /// </summary>
        private enum EStatus
        {
            NotSpawned,
            Spawned
        }
        /// <summary>
        /// Radius around the company's player spawn, compared with Vector3.Distance. The same value
        /// is used for spawning and for despawning, so there is no band between the two thresholds.
        /// </summary>
        private const float DISTANCE_TO_SPAWN = 180F;
        /// <summary>
        /// Map blip that is shown only while the vehicles are not spawned; a new one is created
        /// each time the state returns to NotSpawned.
        /// </summary>
        private Blip blipCompany;
        private Company CurrentComp { get; set; }
        /// <summary>
        /// Loop flag for Process. Once it is false, the fiber's while loop exits after its current
        /// pass.
        /// </summary>
        private bool CanExecute { get; set; }
        private EStatus status;

        /// <summary>
        /// All fields, including the initial blip, are set before GameFiber.StartNew, so the fiber
        /// never sees a half-built streamer.
        /// </summary>
        public VehicleStreamer(Company CurrentCompany)
        {
            this.CurrentComp = CurrentCompany;
            this.CanExecute = true;
            status = EStatus.NotSpawned;
            CreateAreaBlip();
            GameFiber.StartNew(Process);
        }

        /// <summary>
        /// Deletes vehicles first, then the blip, then clears the flag that ends Process. The
        /// vehicle the player is in or towing is kept.
        /// </summary>
        public void Stop()
        {
            DeleteVehicles();
            if (blipCompany != null && blipCompany.Exists())
            {
                blipCompany.Delete();
            }

            CanExecute = false;
        }

        /// <summary>
        /// Worked example: the player is at 150 units while NotSpawned, and 150 &lt; 180, so
        /// vehicles are created, the blip is removed and the state becomes Spawned. Later the
        /// player is at 200 units, and 200 &gt; 180, so the vehicles are deleted, the blip is
        /// recreated and the state becomes NotSpawned. At exactly 180 neither branch fires and the
        /// state stays the same.
        /// </summary>
        public void Process()
        {
            while (CanExecute)
            {
                switch (status)
                {
                    case EStatus.NotSpawned:
                        if (Vector3.Distance(Game.LocalPlayer.Character.Position, CurrentComp.PlayerSpawn.Position) < DISTANCE_TO_SPAWN)
                        {
                            CreateVehicles();
                            if (blipCompany != null && blipCompany.Exists())
                            {
                                blipCompany.Delete();
                            }
                            status = EStatus.Spawned;
                        }
                        break;
                    case EStatus.Spawned:
                        if (Vector3.Distance(Game.LocalPlayer.Character.Position, CurrentComp.PlayerSpawn.Position) > DISTANCE_TO_SPAWN)
                        {
                            DeleteVehicles();
                            CreateAreaBlip();
                            status = EStatus.NotSpawned;
                        }
                        break;
                }
                // Yielding on every pass hands control back to the game, so the loop runs once per
                // fiber tick instead of blocking it.
                GameFiber.Yield();
            }
        }

        /// <summary>
        /// Trucks the player is driving and trailers the player is towing are skipped, so leaving
        /// the area in a company vehicle does not remove it from under the player.
        /// </summary>
        private void DeleteVehicles()
        {
            foreach (var item in CurrentComp.CompanyTrucks)
            {
                if (!IsPlayersVehicle(item.CurrentInstance))
                {
                    item.DeleteVehInstance();
                }
            }
            foreach (var item in CurrentComp.CompanyTrailers)
            {
                if (!IsPlayersTrailer(item.Instance))
                {
                    item.DeleteVehInstance();
                }
            }            
        }

        /// <summary>
        /// Creates the vehicles spots around the company
        /// </summary>
        private void CreateVehicles()
        {
            // Every spawn spot is cleared before any vehicle is created. This keeps a truck that
            // was just created from being deleted by the 5-unit clear around a nearby spot.
            foreach (var item in CurrentComp.CompanyTrucks)
            {
                ClearPosFromVehs(item.Spawn.Position);
            }
            foreach (var item in CurrentComp.CompanyTrailers)
            {
                ClearPosFromVehs(item.Spawn.Position);
            }

            // Only entries without a live instance are created, so a vehicle that DeleteVehicles
            // kept because the player was using it is not duplicated.
            foreach (var item in CurrentComp.CompanyTrucks)
            {
                if (!(item.CurrentInstance != null && item.CurrentInstance.Exists()))
                {
                    item.CreateVehInstance();
                }
            }
            foreach (var item in CurrentComp.CompanyTrailers)
            {
                if (!(item.Instance != null && item.Instance.Exists()))
                {
                    item.CreateVehInstance();
                }
            }
        }

        /// <summary>
        /// Delete all the vehicles around the area specified
        /// </summary>
        /// <param name="pos">Center of the area</param>
        public void ClearPosFromVehs(Vector3 pos)
        {
            // Removes each world vehicle within 5 units of pos, with no exception for the player's
            // vehicle or the company's own vehicles.
            foreach (var veh in World.GetAllVehicles())
            {
                if (Vector3.Distance(veh.Position, pos) < 5)
                {
                    veh.Delete();
                    continue;
                }
            }
        }

        /// <summary>
        /// True only when the player sits in an existing vehicle equal to veh; false when the
        /// player is on foot.
        /// </summary>
        public bool IsPlayersVehicle(Vehicle veh)
        {
            bool res = false;
            if (Game.LocalPlayer.Character.CurrentVehicle != null)
            {
                if (Game.LocalPlayer.Character.CurrentVehicle.Exists())
                {
                    if (veh == Game.LocalPlayer.Character.CurrentVehicle)
                    {
                        res = true;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Like IsPlayersVehicle, but compares veh with the trailer attached to the player's
        /// current vehicle. It is false with no vehicle or no existing trailer.
        /// </summary>
        public bool IsPlayersTrailer(Vehicle veh)
        {
            bool res = false;
            if (Game.LocalPlayer.Character.CurrentVehicle != null)
            {
                if (Game.LocalPlayer.Character.CurrentVehicle.Exists())
                {
                    if (Game.LocalPlayer.Character.CurrentVehicle.Trailer != null)
                    {
                        if (Game.LocalPlayer.Character.CurrentVehicle.Trailer.Exists())
                        {
                            if (veh == Game.LocalPlayer.Character.CurrentVehicle.Trailer)
                            {
                                res = true;
                            }
                        }
                    }
                }
            }
            return res;
        }

        private void CreateAreaBlip()
        {
            // Creates a fresh blip each call; Process or Stop deletes the previous one before this
            // runs again.
            blipCompany = new Blip(CurrentComp.PlayerSpawn.Position);
            blipCompany.Color = Color.Red;
        }
    }
}
