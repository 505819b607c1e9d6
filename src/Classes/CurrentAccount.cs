using System.Xml.Serialization;

using Rage;

namespace RAGE_Transportation.Classes
{
    /// <summary>
    /// Instance of this class hold the current accound data,
    /// like Stats, Money, Trucker, Truck, etc..
    /// </summary>
    public class CurrentAccount
    {
        /// <summary>
        /// Current by player choosen trucker. 
        /// Empty Trucker when player is not having any account created.
        /// Destinations are empty when lorry (truck + trailer) is not assigned.
        /// </summary>
        public Trucker CurrentTrucker { get; set; }
        /// <summary>
        /// Current by player choosen truck.
        /// </summary>
        public Truck CurrentTruck { get; set; }
        /// <summary>
        /// Current by player choosen trailer.
        /// </summary>
        public Trailer CurrentTrailer { get; set; }

        public CurrentAccount()
        {            
            // A new account always has a placeholder trucker, never null. The truck and trailer
            // start null.
            CurrentTrucker = new Trucker("John", string.Empty, string.Empty, 0);
        }
    }
}
