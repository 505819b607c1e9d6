/*
 * Coach side of a bus line: seat counts, passenger exchange, door state, position, the line types
 * it accepts, and starting or reading its current line. BusLineBase calls these at each stop.
 */
using RAGE_Transportation.Classes.BusLines;
using System.Collections.Generic;

namespace RAGE_Transportation.Classes.Vehicles
{
    public interface IBusCoach
    {
        int GetMaxPassengers();
        int GetFreePassengersSeats();
        int GetNrOfPassengersInside();
        bool PassengersLeave(int amount);
        bool PassengersEnter(List<Rage.Ped> peds);
        List<BusLineType> GetTypesOfHandledLines();
        Rage.Vector3 GetPosition();
        void SetDoorsState(bool Opened);
        void StartNewLine(BusLineData data);
        IBusLine GetCurrentLine();
        bool IsAtStop { get; }
    }
}
