/*
 * Actions the mod binds to controls; BusLineBase uses ActivateBusStop both to open and to close
 * the coach doors.
 */
using System.Windows.Forms;
using Rage;

namespace RAGE_Transportation.Classes
{
    public enum EAction
    {
        ActivateMod,
        CompanyMenu,
        MainMenu,
        AttachTrailer,
        LoadUnload,
        CancelLoad,
        RepairShop,
        SeeLoadInfo,
        ActivateBusStop,
        RightBlinker,
        LeftBlinker
    }
}
