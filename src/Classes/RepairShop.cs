/*
 * Describes a repair location read from XML: name, position, prices and blip sprite. CreateBlip
 * shows it on the map. Process, called from the RepairShops loop, switches the blip between
 * minimap-only and radar display when the player crosses the display-change distance. IsActive
 * says whether the player, with a current company vehicle, is within repair range. Each instance
 * registers for disposal, and Dispose removes its blip.
 */
using Rage;
using System.Xml.Serialization;
using RAGE_Transportation.UI;
using RAGE_Transportation.Classes.Companies;
namespace RAGE_Transportation.Classes
{
    public class RepairShop : IDisposableRes
    {
        #region PROPERTIES

        public string Name { get; set; }
        public Rage.Vector3 Position { get; set; }
        public int PriceHealth { get; set; }
        public int PriceEngineHealth { get; set; }
        public int PriceFuelTankHealth { get; set; }
        public BlipSprite Sprite { get; set; }
        /// <summary>
        /// Runtime handle only; left out of the XML.
        /// </summary>
        [XmlIgnore]
        public Blip Blip { get; set; }
        #endregion

        #region METHODS

        /// <summary>
        /// Needs both a non-null current company vehicle and a distance at most DIST_RS_ACTIVE;
        /// unlike the Business checks, the bound is inclusive.
        /// </summary>
        public bool IsActive
        {
            get
            {
                bool ret = false;
                if (Companies.Companies.CurrentCompany.Vehicles.GetCurrentDriveable() != null)
                    if (Vector3.Distance(Game.LocalPlayer.Character.Position, this.Position) <= Transportation.Configuration.DIST_RS_ACTIVE)
                        ret = true;
                return ret;
            }
        }

        public void CreateBlip()
        {
            // An existing live blip is reused and only its settings are applied again, so repeated
            // calls do not add blips.
            if(this.Blip == null || !this.Blip.Exists())
                this.Blip = new Blip(this.Position);
            this.Blip.Sprite = this.Sprite;
            this.Blip.Scale = Transportation.Configuration.BLIP_SCALE_REPAIR;
            this.Blip.Order = 2;
            Natives.SetBlipsName(this.Blip, "Repair shop");
            Natives.SetBlipDisplayType(this.Blip, EBlipDisplayType.MinimapOnly);
        }

        public void DeleteBlip()
        {
            if (this.Blip != null)
            {
                if(this.Blip.Exists())
                    this.Blip.Delete();
            }
        }

        /// <summary>
        /// Starts false, so the first Process call with the player near switches the blip to
        /// MinimapRadar.
        /// </summary>
        private bool _prevState_Close = false;
        public void Process()
        {
            bool displayRadar = Vector3.Distance(Game.LocalPlayer.Character.Position, this.Position) < Transportation.Configuration.DIST_CHANGE_BLIP_DISPLAY_TYPE;
            if (Functions.HasStateChanged(ref _prevState_Close, displayRadar))
            {
                if (displayRadar)
                {

                    if (this.Blip != null)
                    {
                        if (this.Blip.Exists())
                            Natives.SetBlipDisplayType(this.Blip, EBlipDisplayType.MinimapRadar);
                    }
                }
                else
                {
                    if (this.Blip != null)
                    {
                        if (this.Blip.Exists())
                            Natives.SetBlipDisplayType(this.Blip, EBlipDisplayType.MinimapOnly);
                    }
                }
            }
        }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Parameterless form for XmlSerializer; it sets defaults of 1 for each price and the
        /// Garage sprite, then registers for disposal.
        /// </summary>
        public RepairShop()
        {
            this.Name = string.Empty;
            this.Position = Vector3.Zero;
            this.PriceEngineHealth = 1;
            this.PriceFuelTankHealth = 1;
            this.PriceHealth = 1;
            this.Sprite = BlipSprite.Garage;
            RegisterDisposableRes(this);
        }

        /// <summary>
        /// Chained to this(), so registration happens once, before the given values replace the
        /// defaults.
        /// </summary>
        public RepairShop(string Name, Vector3 Pos, BlipSprite Icon = BlipSprite.Garage)
            : this()
        {
            this.Name = Name;
            this.Position = Pos;
            this.Sprite = Icon;
            this.PriceHealth = 1;
            this.PriceEngineHealth = 1;
            this.PriceFuelTankHealth = 1;
        }

        #endregion

        public void RegisterDisposableRes(IDisposableRes res)
        {
            DisposableResController.RegisterDisposableRes(res);
        }

        /// <summary>
        /// Removes only the blip; the object stays in RepairShopsList.
        /// </summary>
        public void Dispose()
        {
            if (this.Blip != null)
            {
                if(this.Blip.Exists())
                    this.Blip.Delete();
            }
        }
    }
}
