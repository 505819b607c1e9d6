/*
 * Holds three prompt strings, for loading and for opening and closing doors, as public fields with
 * an empty constructor; nothing here fills them.
 */
using System.Windows.Forms;
using Rage;
using RAGE_Transportation.UI;

using System.Xml.Serialization;

namespace RAGE_Transportation.Classes
{
    class Texts
    {
        public string PRESS_TO_LOAD;
        public string PRESS_TO_OPEN_DOORS;
        public string PRESS_TO_CLOSE_DOORS;

        public Texts()
        { }
    }
}
