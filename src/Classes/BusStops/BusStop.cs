/*
 * Models a bus stop as a fixed position with a list of passenger spawn points, and keeps the peds
 * it spawns and an optional map blip. BusStop adds nothing to the abstract base, which copies its
 * setup from a BusStopData record. A stop counts as active when a given position lies within the
 * configured distance. SpawnPeds fills the spawn points in list order up to the requested amount,
 * but does nothing while any earlier ped still exists. DespawnPeds deletes those peds and starts a
 * new list. Each blip method deletes the current blip before it creates a new one.
 */
using Rage;
using System.Collections.Generic;
using System.Drawing;

namespace RAGE_Transportation.Classes.BusStops
{
    public class BusStop : BusStopBase
    {
        public BusStop(BusStopData data) : base(data)
        {

        }
    }
    public abstract class BusStopBase : IBusStop
    {
        public string Name { get; private set; }
        public int ID { get; private set; }

        SpawnPoint Position;
        List<SpawnPoint> PassangersPosition;
        List<Ped> Peds;
        Blip Blip;
        BlipSprite Sprite;

        public BusStopBase(BusStopData data)
        {
            this.Name = data.Name;
            this.ID = data.ID;

            // Only the Position of this SpawnPoint is read later, by IsActive and the blip
            // methods.
            this.Position = new SpawnPoint(0.0f, data.StopPosition);
            // The same list instance as in the data record is stored, so a change made through
            // either one is seen by both.
            this.PassangersPosition = data.PassengersPositions;
            this.Sprite = data.Sprite;
            this.Peds = new List<Ped>();
        }

        public bool IsActive(Vector3 position)
        {
            bool retValue = false;

            // The comparison is inclusive, so a position exactly DIST_BUSST_ACTIVE away still
            // counts as active.
            if (Vector3.Distance(position, Position.Position) <= Transportation.Configuration.DIST_BUSST_ACTIVE)
            {
                retValue = true;
            }

            return retValue;
        }

        public bool ArePedsSpawned()
        {
            if (Peds.Count == 0)
            {
                return false;
            }

            bool retValue = false;

            // Returns true as soon as one tracked ped still exists. If every tracked ped was
            // removed elsewhere, the result is false, and SpawnPeds may spawn again.
            foreach (Ped ped in Peds)
            {
                if (ped != null && ped.Exists())
                {
                    retValue = true;
                    break;
                }
            }

            return retValue;
        }

        public void ResetStop()
        {
            // Only forgets the tracked peds without deleting them, so they stay in the world and
            // no longer block SpawnPeds.
            Peds = new List<Ped>();
        }

        public void SpawnPeds(int amount)
        {
            if (ArePedsSpawned())
            {
                return;
            }

            if (PassangersPosition.Count == 0)
            {
                return;
            }

            if (amount == 0)
            {
                return;
            }

            // Uses the smaller of amount and the number of positions, e.g. 5 positions with amount
            // 3 gives 3, and 2 positions with amount 4 gives 2.
            int passPositions = (PassangersPosition.Count >= amount) ? amount : PassangersPosition.Count;

            for (int i = 0; i < passPositions; i++)
            {
                Ped ped = new Ped(PassangersPosition[i].Position);
                // A ped that failed to appear is skipped, so fewer peds than positions may end up
                // tracked.
                if (ped != null && ped.Exists())
                {
                    ped.Heading = PassangersPosition[i].Heading;
                    ped.KeepTasks = true;
                    Peds.Add(ped);
                }

                if (Peds.Count == amount)
                {
                    break;
                }
            }

            Game.LogVerbose("[BusStopBase] ID: " + ID + " | Spawned peds: " + Peds.Count + " |");
        }

        public void DespawnPeds()
        {
            if (!ArePedsSpawned())
            {
                return;
            }

            if (Peds.Count == 0)
            {
                return;
            }

            for (int i = 0; i < Peds.Count; i++)
            {
                if (Peds[i] != null && Peds[i].Exists())
                {
                    Peds[i].Delete();
                }
            }

            // A new list replaces the old one after deletion, so any list a caller got from
            // GetPeds still holds the deleted entries.
            Peds = new List<Ped>();
        }

        public List<Ped> GetPeds()
        {
            // Returns the live list rather than a copy, so callers see and can change the tracked
            // peds until ResetStop or DespawnPeds replaces it.
            return Peds;
        }

        public void ShowBlip(BlipSprite sprite, float blipScale = 1.0f)
        {
            DisableBlip();
            Blip = new Blip(Position.Position);
            Blip.Sprite = sprite;
            Blip.Scale = blipScale;
            Natives.SetBlipsName(Blip, this.Name);
        }

        /// <summary>
        /// Sets a number label and a colour but no sprite, unlike ShowBlip.
        /// </summary>
        public void ShowBlipNumbered(int number, Color color, float blipScale = 1f)
        {
            DisableBlip();
            Blip = new Blip(Position.Position);
            Blip.Scale = blipScale;
            Blip.NumberLabel = number;
            Blip.Color = color;
            Natives.SetBlipsName(Blip, this.Name);
        }

        public void ShowBlip()
        {
            // Uses the sprite from the data record, which defaults to BlipSprite.BusStop.
            ShowBlip(Sprite);
        }

        public void DisableBlip()
        {
            if (Blip != null)
            {
                if (Blip.Exists())
                {
                    Blip.Delete();
                }
            }
        }

        public void SetRoute(bool On)
        {
            if (Blip.Exists())
            {
                Blip.IsRouteEnabled = On;
            }
        }

        public void SetBlipScale(float scale)
        {
            if (Blip.Exists())
            {
                Blip.Scale = scale;
            }
        }
    }

    public class BusStopData
    {
        public string Name;
        public int ID;
        public Vector3 StopPosition;
        public List<SpawnPoint> PassengersPositions;
        public BlipSprite Sprite;

        /// <summary>
        /// With these defaults the passenger list is empty, so SpawnPeds returns without spawning
        /// anything.
        /// </summary>
        public BusStopData()
        {
            Name = "";
            ID = 0;
            StopPosition = Vector3.Zero;
            PassengersPositions = new List<SpawnPoint>();
            Sprite = BlipSprite.BusStop;
        }
    }
}
