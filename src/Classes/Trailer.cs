/*
 * Describes a trailer by model, health and spawn point, serializable to XML. CreateVehInstance
 * spawns the vehicle at the spawn position and heading and keeps it in Instance, which is left out
 * of the XML.
 */
using Rage;
using System.Xml.Serialization;

namespace RAGE_Transportation.Classes
{
    [System.Serializable]
    public class Trailer
    {

        public string Model { get; set; }
        public int Health { get; set; }
        public SpawnPoint Spawn { get; set; }

        [XmlIgnore]
        public Vehicle Instance { get; set; }

        public Trailer(string Model, SpawnPoint Position)
            :this()
        {
            this.Model = Model;
            this.Spawn = Position;
        }

        public Trailer() { }

        public void CreateVehInstance()
        {
            // The model is built from its name string.
            this.Instance = new Vehicle(new Model(Model), Spawn.Position);
            Instance.Heading = Spawn.Heading;
        }

        /// <summary>
        /// Deletes the spawned vehicle only while it still exists in the game.
        /// </summary>
        public void DeleteVehInstance()
        {
            if (Instance.Exists())
            {
                Instance.Delete();
            }
        }
    }
}
