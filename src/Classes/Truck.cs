/*
 * Describes a truck: model, colours, spawn point, fuel and health values, serializable to XML.
 * CreateVehInstance spawns it at the spawn point's position and heading, applies both colours
 * through a native call and logs the result. The spawned vehicle is kept in CurrentInstance, which
 * is left out of the XML. NeedTrailer says whether the model is one of three tractor names.
 */
using Rage;
using Rage.Native;
using System.Xml.Serialization;

namespace RAGE_Transportation.Classes
{
    [System.Serializable]
    public class Truck
    {
        [XmlIgnore]
        public bool NeedTrailer
        {
            get
            {
                // Exact, case-sensitive comparison: "phantom" in lower case yields false.
                if (this.Model == "PHANTOM" || this.Model == "PACKER" || this.Model == "HAULER")
                    return true;
                return false;
            }
        }

        public string Model { get; set; }
        public int PrimaryCol { get; set; }
        public int SecondaryCol { get; set; }
        public SpawnPoint Spawn { get; set; }
        public int Fuel { get; set; }
        public float Health { get; set; }
        public float EngineHealth { get; set; }
        public float FuelTankHealth { get; set; }

        /// <summary>
        /// Set by CreateVehInstance; only this reference is used to delete the vehicle.
        /// </summary>
        [XmlIgnore]
        public Vehicle CurrentInstance { get; set; }

        public Truck() { }
        public Truck(string Model, SpawnPoint Spawn)
            : this()
        {
            this.Model = Model;
            this.Spawn = Spawn;
        }

        public void CreateVehInstance()
        {
            this.CurrentInstance = new Vehicle(new Model(this.Model), Spawn.Position);
            CurrentInstance.Heading = this.Spawn.Heading;
            // Colours are applied after spawning, through the SetVehicleColours native with the
            // stored indices.
            NativeFunction.Natives.SetVehicleColours(CurrentInstance, PrimaryCol, SecondaryCol);
            Game.LogVerbose("Truck spawned: " + Model + " | 1Col: " + PrimaryCol + " 2Col: " + SecondaryCol + " |");
        }

        public void DeleteVehInstance()
        {
            if (CurrentInstance.Exists())
            {
                CurrentInstance.Delete();
            }
        }


    }
}
