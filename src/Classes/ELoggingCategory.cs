/*
 * Logging categories with explicit values 0 to 4, All being the last.
 */
using Rage;

namespace RAGE_Transportation.Classes
{
    #region Enumerators
    internal enum ELoggingCategory
    {
        EventRaised = 0,
        VehBaseCtor = 1,
        DriveableCtor = 2,
        BusinessCtor = 3,
        All = 4
    }
    #endregion
}
