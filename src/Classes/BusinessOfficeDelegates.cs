using RAGE_Transportation.Classes.Vehicles;

namespace RAGE_Transportation.Classes
{
    #region Delegates
    /// <summary>
    /// A delegate for leaving an office.
    /// </summary>
    /// <param name="leftOffice">Business which interior player left.</param>    
    public delegate void BusinessOfficeLeftDelegate(Business leftOffice);

    /// <summary>
    /// A delegate for entering an office.
    /// </summary>
    /// <param name="enteredBusiness">Business which interior player entered.</param>   
    public delegate void BusinessOfficeEnteredDelegate(Business enteredBusiness);
    #endregion
}
