/*
 * Represents one gas station read from XML through its public fields, with the blip excluded from
 * serialisation. It owns the station's blip and the per-frame logic that opens the gas station
 * menu when the player comes near with a current company vehicle, and closes it when the player
 * leaves. GasStations calls Process every frame. Process acts only when a stored previous-state
 * flag differs from the current value, so the menu and the blip display type switch once per
 * change instead of every frame.
 */
using RAGE_Transportation.Classes.Companies;
using RAGE_Transportation.Classes.Vehicles;
using RAGENativeUI;
using Rage;
using System.Xml.Serialization;

namespace RAGE_Transportation.Classes.GasStations
{
   public class GasStation : IDisposableRes
    {
        public string Name;
        public float PricePerUnit;
        public int PricePerWash;
        public Vector3 Position;
        public BlipSprite Sprite;
        [XmlIgnore]
        Blip _blip;

        bool _prevState_IsActive, _prevState_ChangeDisplayType;

        public bool IsActive
        {
            get
            {
                bool retValue = false;

                // Active only when the current company has a current driveable vehicle and the
                // player is within DIST_GS_ACTIVE, inclusive.
                if (Companies.Companies.CurrentCompany.Vehicles.GetCurrentDriveable() != null)
                {
                    if (Vector3.Distance(Game.LocalPlayer.Character.Position,this.Position) <= Transportation.Configuration.DIST_GS_ACTIVE)
                    {
                        retValue = true;
                    }
                }

                return retValue;
            }
        } 

        public void CreateBlip()
        {
            // An existing blip is reused and only has its properties refreshed.
            if (_blip == null || !_blip.Exists())
            {
                _blip = new Blip(Position);
            }
            _blip.Sprite = this.Sprite;
            _blip.Scale = Transportation.Configuration.BLIP_SCALE_GASSTATION;
            _blip.Order = 2;
            Natives.SetBlipsName(_blip, "Gas station");
            Natives.SetBlipDisplayType(this._blip, EBlipDisplayType.MinimapOnly);
            _blip.Color = Transportation.Configuration.COLOR_BLIP_GAS_STATION_C;
        }

        public void DeleteBlip()
        {
            if (_blip != null && _blip.Exists())
            {
                _blip.Delete();
            }
        }

        public void Process()
        {
            // Compares IsActive with the value stored in _prevState_IsActive, so showing or hiding
            // happens only on a change.
            if (Functions.HasStateChanged(ref _prevState_IsActive,IsActive))
            {
                if (this.IsActive)
                {
                    Transportation.gasStationMenuHost.ShowMenu(this, RAGE_Transportation.Classes.Companies.Companies.CurrentCompany.Vehicles.GetCurrentDriveable());
                    Rage.Game.LogVerbose("[GasStations] Menu displayed. | Name: " + Name + " |");
                }
                else
                {
                    Transportation.gasStationMenuHost.HideMenu();
                    Rage.Game.LogVerbose("[GasStations] Menu closed. | Name: " + Name + " |");
                }
            }

            // Strict comparison. Near the station the blip also appears on the radar, while
            // farther away it stays minimap-only as CreateBlip sets it.
            bool inDist = Vector3.Distance(Game.LocalPlayer.Character.Position, this.Position) < Transportation.Configuration.DIST_CHANGE_BLIP_DISPLAY_TYPE;
            if (Functions.HasStateChanged(ref _prevState_ChangeDisplayType, inDist))
            {
                if (inDist)
                {
                    if(_blip != null && _blip.Exists())
                    {
                        Natives.SetBlipDisplayType(this._blip, EBlipDisplayType.MinimapRadar);
                    }
                }
                else
                {
                    if (_blip != null && _blip.Exists())
                    {
                        Natives.SetBlipDisplayType(this._blip, EBlipDisplayType.MinimapOnly);
                    }
                }
            }

        }

        /// <summary>
        /// XmlSerializer calls this constructor too, so every deserialised station starts from
        /// these defaults and registers itself for disposal.
        /// </summary>
        public GasStation()
        {
            this.Name = "";
            this.PricePerUnit = 5.0f;
            this.PricePerWash = 10;
            this.Sprite = BlipSprite.GasStation;
            this.Position = Vector3.Zero;

            RegisterDisposableRes(this);
        }

        public void RegisterDisposableRes(IDisposableRes resource)
        {
            DisposableResController.RegisterDisposableRes(resource);
        }

        public void Dispose()
        {
            if (_blip != null && _blip.Exists())
            {
                _blip.Delete();
            }
        }
    }
}
