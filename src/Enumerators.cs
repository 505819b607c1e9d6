using System;

namespace RAGE_Transportation
{
    public enum MoveDirection
    {
        Up,
        Down
    }

    /// <summary>
    /// The values are plain steps rather than bit flags: 3 equals Initializing | Idle, so do not
    /// test these members with HasFlag.
    /// </summary>
    [Flags]
    public enum EStatus
    {
        Off = 0,
        Initializing = 1,
        Idle = 2,
        ActiveJob = 3,
        Finalize = 4,
    }

    public enum ESpeedUnits
    {
        KPH,
        MPH
    }

    public enum EDistanceUnits
    {
        MI,
        KM
    }

    /// <summary>
    /// Each state covers two kinds of light because different vehicles have different light sets.
    /// </summary>
    public enum ELightsState
    {
        Off,

        /// <summary>
        /// Light Bar or Low Beams
        /// </summary>
        LowBeams,

        /// <summary>
        ///  Fog Lights or High Beams
        /// </summary>
        HighBeams
    }
    /// <summary>
    /// The values are the codes handed to the game for blip display.
    /// </summary>
    internal enum EBlipDisplayType
    {
        MinimapOnly = 3,
        MinimapRadar = 4
    }
}
