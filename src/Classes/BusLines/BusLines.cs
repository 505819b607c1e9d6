/*
 * Holds the route definitions read from XML and builds a running line from one of them. Callers
 * list definitions by type or find one by name, then GetLineFromData picks the line class matching
 * the definition's type and binds it to a coach. Load must run before any lookup, since lookups
 * walk _busLineData directly.
 */
using Rage;
using System.Collections.Generic;
using RAGE_Transportation.Classes.BusStops;
using RAGE_Transportation.Classes.Vehicles;

namespace RAGE_Transportation.Classes.BusLines
{
    public enum BusLineType
    {
        CityLine,
        IntercityLine,
        Trip
    }
    [System.Serializable]
    public class BusLineData
    {
        public string Name;
        public string Description;
        public BusLineType Type;
        public string Color;
        public BlipSprite BlipIcon;

        /// <summary>
        /// Each stop ID is written as its own StopID element inside the StopsIDs list element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem(ElementName = "StopID")]
        public List<int> StopsIDs;

        public int BasePayment;
        public int PaymentPerPassenger;

        /// <summary>
        /// The XML serializer calls this constructor first, so any field missing from the file
        /// keeps these defaults.
        /// </summary>
        public BusLineData()
        {
            Name = "";
            Description = "";
            Type = BusLineType.IntercityLine;
            Color = "Orange";
            BlipIcon = BlipSprite.GunShop;
            StopsIDs = new List<int>();
            BasePayment = 0;
            PaymentPerPassenger = 0;
        }
        /// <summary>
        /// Color holds a color name such as Orange. A name that FromName does not recognise yields
        /// a color that is not a known color.
        /// </summary>
        public System.Drawing.Color GetColor()
        {
            return System.Drawing.Color.FromName(Color);
        }
    }
    public static class BusLines
    {
        private static List<IBusLine> _busLines;
        public static List<BusLineData> _busLineData;
        private static GameFiber _process;
        private static bool _canRun = true;

        public static void Load()
        {
            Serialization.LoadAllXML<BusLineData>(ref _busLineData, PATHS.BUS_LINES);
        }

        private static void Process()
        {
            while (_canRun)   
            {
                GameFiber.Yield();
            }
        }

        /// <summary>
        /// Builds a new list of matches in load order; it is empty when no definition has that
        /// type.
        /// </summary>
        public static List<BusLineData> GetByType(BusLineType type)
        {
            var list = new List<BusLineData>();
            foreach (BusLineData data in _busLineData)
            {
                if (data.Type == type)
                {
                    list.Add(data);
                }
            }
            return list;
        }
        /// <summary>
        /// Returns the first definition whose name matches exactly (case-sensitive), or null when
        /// none does.
        /// </summary>
        public static BusLineData GetBusLineDataByName(string name)
        {
            BusLineData data = null;
            foreach (BusLineData d in _busLineData)
            {
                if (d.Name == name)
                {
                    data = d;
                    break;
                }
            }
            return data;
        }
        /// <summary>
        /// Returns null for a type value that has no case below.
        /// </summary>
        public static IBusLine GetLineFromData(BusLineData data, IBusCoach parent)
        {
            IBusLine line = null;
            switch (data.Type)
            {
                case (BusLineType.CityLine):
                    {
                        line = new BusLineCity(data, parent);
                        break;
                    }

                case (BusLineType.IntercityLine):
                    {
                        line = new BusLineIntercity(data, parent);
                        break;
                    }
                case (BusLineType.Trip):
                    {
                        line = new BusLineTrip(data, parent);
                        break;
                    }
            }
            return line;
        }

    }

}
