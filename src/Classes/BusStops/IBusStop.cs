/*
 * A stop that spawns, lists and removes its waiting peds, reports whether a position counts as
 * being at it, and controls its map blip and GPS route.
 */
using Rage;
using System.Collections.Generic;
using System.Drawing;

namespace RAGE_Transportation.Classes.BusStops
{
    public interface IBusStop
    {
        string Name { get; }
        int ID { get; }
        bool IsActive(Vector3 position);
        void SpawnPeds(int amount);
        void DespawnPeds();
        void ResetStop();
        List<Ped> GetPeds();
        bool ArePedsSpawned();
        void ShowBlip(BlipSprite sprite, float blipScale);
        void ShowBlipNumbered(int number, Color color, float blipScale = 1f);
        void ShowBlip();
        void SetBlipScale(float scale);
        void DisableBlip();
        void SetRoute(bool On);


    }
}
