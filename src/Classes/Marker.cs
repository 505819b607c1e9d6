/*
 * An empty class with only a parameterless constructor; it holds no data or behaviour.
 */
using Rage;
using System.Xml.Serialization;

namespace RAGE_Transportation.Classes
{
    public class Marker
    {
        public Marker()
        { }
    }
}
