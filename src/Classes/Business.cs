/*
 * Describes a business with an office and a trailer spot, read from and written to XML; runtime
 * fields are marked XmlIgnore so they stay out of the files. SetBlipStatus(true) creates the map
 * blip at the office and enables Process. Process, called once per tick, draws a marker when the
 * player is close and switches the blip's display type when the player crosses a distance
 * threshold. It also raises the entered and left events when the at-office state flips. The
 * constructor subscribes the class's own handlers to those events, so they show or hide the
 * business menu. Dispose deletes the blip and stops Process.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;
using Rage;

namespace RAGE_Transportation.Classes
{
    public class Business : IDisposableRes
    {
        #region PROPERTIES

        public string Name { get; set; }
        public SpawnPoint TrailerLoc { get; set; }
        public SpawnPoint OfficeLoc { get; set; }

        /// <summary>
        /// Each ID is matched against Load.Name in GetTrailerToDeliver; XmlArrayItem writes each
        /// element as an Article node.
        /// </summary>
        [XmlArrayItem("Article")]
        public string[] ProductsIDs { get; set; }
        /// <summary>
        /// Same Article layout as ProductsIDs.
        /// </summary>
        [XmlArrayItem("Article")]
        public string[] DemandIDs { get; set; }

        #endregion

        #region EVENTS

        /// <summary>
        /// Raised only from Process when the at-office state changes; the constructor already
        /// attaches this class's handlers.
        /// </summary>
        public event BusinessOfficeEnteredDelegate OnBusinessOfficeEntered;
        public event BusinessOfficeLeftDelegate OnBusinessOfficeLeft;

        #endregion

        #region STRUCTURES

        /// <summary>
        /// Pairs a load with the business it starts at and the business that accepts it; copies of
        /// the struct share the same Business and Load references.
        /// </summary>
        public struct Mission
        {
            public Business source;
            public Load load;
            public Business dest;
            public Mission(Business source, Load load, Business dest)
            {
                this.source = source;
                this.load = load;
                this.dest = dest;
            }
        }

        #endregion

        #region MEMBERS

        /// <summary>
        /// Blip at OfficeLoc, created by SetBlipStatus(true) and used by SetRouteStatus, Process
        /// and Dispose.
        /// </summary>
        [XmlIgnore]
        private Rage.Blip _blip;
        /// <summary>
        /// Previous value compared by Functions.HasStateChanged by ref; starting false means the
        /// first tick inside the office radius counts as a change and raises the entered event.
        /// </summary>
        [XmlIgnore]
        private bool _prevState_IsPlayerAtOffice = false;
        /// <summary>
        /// Previous "within display-change distance" value; starting false makes the first close
        /// tick switch the blip to MinimapRadar.
        /// </summary>
        [XmlIgnore]
        private bool _prevState_ChangeDisplayType = false;
        public BlipSprite Icon { get; set; }

        /// <summary>
        /// Used for both the blip colour and the route colour.
        /// </summary>
        [XmlIgnore]
        private Color _blipColor = Transportation.Configuration.COLOR_BLIP_BUSINESS_C;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Chained to this(), so the event handlers are attached and the object is registered
        /// before the fields are set.
        /// </summary>
        public Business(string Name, SpawnPoint TrailerLoc, SpawnPoint OfficeLoc, string[] ProdIDs,
            string[] DemandIDs, BlipSprite Icon = BlipSprite.Grapple) : this()
        {
            this.Name = Name;
            this.TrailerLoc = TrailerLoc;
            this.OfficeLoc = OfficeLoc;
            this.ProductsIDs = ProdIDs;
            this.DemandIDs = DemandIDs;
            this.Icon = Icon;
        }

        /// <summary>
        /// Parameterless form, as XmlSerializer needs to build instances; it wires the office
        /// events to the menu handlers and registers for disposal.
        /// </summary>
        public Business()
        {
            this.OnBusinessOfficeEntered += Business_OnBusinessOfficeEntered;
            this.OnBusinessOfficeLeft += Business_OnBusinessOfficeLeft;
            this.RegisterDisposableRes(this);
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Same point as GetTrailerSpawnPos: both return TrailerLoc.
        /// </summary>
        public SpawnPoint GetLoadingBayPos()
        {
            return this.TrailerLoc;
        }
        public SpawnPoint GetTrailerSpawnPos()
        {
            return this.TrailerLoc;
        }

        #region EVENTS

        /// <summary>
        /// Ignores its argument and just hides the main menu.
        /// </summary>
        private void Business_OnBusinessOfficeLeft(Business leftOffice)
        {
            Transportation.businessMenuHost.HideMainMenu();
            Game.LogVerbose("[Business] Left. | Name: " + Name + " |");
        }

        /// <summary>
        /// Opens the menu for this business, not for the argument passed in.
        /// </summary>
        private void Business_OnBusinessOfficeEntered(Business enteredBusiness)
        {
            Transportation.businessMenuHost.ShowMainMenu(this);
            Game.LogVerbose("[Business] Entered. | Name: " + Name + " |");
        }



        /// <summary>
        /// The null check covers the case of no subscribers.
        /// </summary>
        private void RaiseOfficeEntered()
        {
            if (this.OnBusinessOfficeEntered != null)
                this.OnBusinessOfficeEntered(this);
        }

        private void RaiseOfficeLeft()
        {
            if (this.OnBusinessOfficeLeft != null)
                this.OnBusinessOfficeLeft(this);
        }

        #endregion

        /// <summary>
        /// For each product ID, each DELIVERTRAILER load with that name and a non-null trailer
        /// yields one Mission per acceptor of the product. Example: products {A}, two matching
        /// loads, three acceptors gives 6 missions; with no products the list is empty.
        /// </summary>
        public List<Mission> GetTrailerToDeliver()
        {
            List<Mission> missions = new List<Mission>();
            List<Load> loads = Loads.GetByMission("DELIVERTRAILER");
            foreach (string prodID in this.ProductsIDs)
            {
                foreach (Load l in loads)
                {
                    if (l.Name == prodID && l.GetTrailer() != null)
                    {
                        foreach (Business b in Businesses.GetLoadAcceptors(prodID))
                        {
                            Mission m = new Mission(this, l, b);
                            missions.Add(m);
                        }
                    }
                }
            }
            return missions;
        }

        /// <summary>
        /// Turns on/off the minimap waypoint
        /// </summary>
        /// <param name="isOn">ON or OFF</param>
        public void SetRouteStatus(bool isOn)
        {
            // Before SetBlipStatus(true) there is no blip, so the call does nothing.
            if (_blip != null)
            {
                if (_blip.Exists())
                {
                    if (isOn)
                    {
                        this._blip.IsRouteEnabled = true;
                        this._blip.RouteColor = _blipColor;
                    }
                    else this._blip.IsRouteEnabled = false;
                }
            }
        }

        /// <summary>
        /// Sets active status of blip on the world map
        /// </summary>
        /// <param name="active"></param>
        public void SetBlipStatus(bool active)
        {
            // Every call with true deletes the old blip and creates a new one in _blip.
            if (active)
            {
                // Deleting first keeps repeated calls from leaving a second blip on the map.
                if (_blip != null && _blip.Exists())
                {
                    _blip.Delete();
                }
                // Showing the blip, as each start of the mod does, starts Process, also after a
                // Dispose.
                _canRun = true;
                _blip = new Blip(OfficeLoc.Position);
                _blip.Sprite = Icon;
                _blip.Scale = Transportation.Configuration.BLIP_SCALE_BUSINESS;
                _blip.Color = this._blipColor;
                Natives.SetBlipsName(_blip, Name);
                // The blip starts as MinimapOnly; Process switches it to MinimapRadar once the
                // player is near.
                Rage.Native.NativeFunction.CallByName<uint>("SET_BLIP_DISPLAY", _blip, (int)EBlipDisplayType.MinimapOnly);
            }
            else
            {
                // Only the blip is removed; _canRun is left as it is, so Process keeps running
                // until Dispose.
                if (_blip != null)
                {
                    if (_blip.Exists())
                        this._blip.Delete();
                }
            }
        }
        /// <summary>
        /// Is player at office?
        /// </summary>
        /// <returns>True if player is at office area. False if not.</returns>
        public bool IsPlayerAtOffice()
        {
            bool truth = false;
            // Strict comparison: a distance exactly equal to DIST_BUSINESS_ACTIVE counts as
            // outside.
            if (Vector3.Distance(Game.LocalPlayer.Character.Position, OfficeLoc.Position) < Transportation.Configuration.DIST_BUSINESS_ACTIVE)
            {
                truth = true;
            }
            return truth;
        }

        public bool IsPlayerClose()
        {
            bool truth = false;
            // Same test as IsPlayerAtOffice but against DIST_BUSINESS_CLOSE.
            if (Vector3.Distance(Game.LocalPlayer.Character.Position, OfficeLoc.Position) < Transportation.Configuration.DIST_BUSINESS_CLOSE)
            {
                truth = true;
            }
            return truth;
        }

        /// <summary>
        /// Set by SetBlipStatus(true), cleared by Dispose; it gates the whole of Process.
        /// </summary>
        [XmlIgnore]
        private bool _canRun = false;
        /// <summary>
        /// Call once per tick. Before SetBlipStatus(true) and after Dispose, this does nothing.
        /// </summary>
        public void Process()
        {
            if (!_canRun)
                return;
            if (this.IsPlayerClose())
            {
                Color c = Color.Red;
                // DRAW_MARKER lasts one frame, so it is reissued every tick while the player is
                // close: marker type 0, size 1, red at alpha 100.
                Rage.Native.NativeFunction.CallByName<uint>("DRAW_MARKER", 0, OfficeLoc.Position.X, OfficeLoc.Position.Y,
                                OfficeLoc.Position.Z, OfficeLoc.Position.X, OfficeLoc.Position.Y,
                                OfficeLoc.Position.Z, 0f, 0f, 0f, 1f, 1f, 1f, (int)c.R, (int)c.G, (int)c.B, 100, false, true, "", "", false);
            }
            bool displayRadar = Vector3.Distance(Game.LocalPlayer.Character.Position, OfficeLoc.Position) < Transportation.Configuration.DIST_CHANGE_BLIP_DISPLAY_TYPE;
            // The display type is set only on the tick the distance test flips, not on every tick.
            if (Functions.HasStateChanged(ref _prevState_ChangeDisplayType, displayRadar))
            {
                if (displayRadar)
                {
                    if (_blip != null)
                    {
                        if (_blip.Exists())
                            Natives.SetBlipDisplayType(_blip, EBlipDisplayType.MinimapRadar);
                    }
                }
                else
                {
                    if (_blip != null)
                    {
                        if (_blip.Exists())
                            Natives.SetBlipDisplayType(_blip, EBlipDisplayType.MinimapOnly);
                    }
                }
            }
            // Entered or left fires once per crossing of DIST_BUSINESS_ACTIVE, so the menu is not
            // shown again on every tick.
            if (Functions.HasStateChanged(ref _prevState_IsPlayerAtOffice, this.IsPlayerAtOffice()))
            {
                if (this.IsPlayerAtOffice())
                {
                    this.RaiseOfficeEntered();
                }
                else
                {
                    RaiseOfficeLeft();
                }
            }
        }

        public void RegisterDisposableRes(IDisposableRes res)
        {
            DisposableResController.RegisterDisposableRes(res);
        }

        /// <summary>
        /// Clearing _canRun turns Process into a no-op until SetBlipStatus(true) sets it again.
        /// </summary>
        public void Dispose()
        {
            if (_blip != null)
            {
                if (_blip.Exists())
                    this._blip.Delete();
            }
            _canRun = false;
        }

        #endregion
    }
}
