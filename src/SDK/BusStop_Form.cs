/*
 * Gwen window, laid out from BusStop_Template, that edits the SDKBusStop record passed in and
 * saves it as a new bus stop. LoadData copies the record into the controls, and SaveParams copies
 * the text fields and sprite back. The two position buttons write into the record straight from
 * the player's location. Save validates the record, registers it with BusStops under a new ID,
 * appends it to XML and then resets the form. A fiber also runs SaveParams once the window is
 * hidden.
 */
using System;

using Rage;
using Rage.Forms;

using Gwen.Control;

using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.BusStops;

namespace RAGE_Transportation.SDK
{
    public class BusStop_Form : GwenForm
    {
        Label
            lb_FileName,
            lb_BusStopName,
            lb_StopPosition,
            lb_StopPosition_e,
            lb_PassengersNo,
            lb_PassengersNo_e,
            lb_Sprite;
        TextBox
            tb_FileName,
            tb_BusStopName;
        Button
            btn_SetBusStopPos,
            btn_AddPsgrPos,
            btn_Save;
        ComboBox
            cb_Sprite;

        /// <summary>
        /// Record being edited; every handler reads and writes through it, and a successful save
        /// replaces its bsdBusStopData.
        /// </summary>
        private SDKBusStop _busStopSDK;

        /// <summary>
        /// Passing the template type makes GwenForm take this window's layout from
        /// BusStop_Template.
        /// </summary>
        public BusStop_Form(SDKBusStop busStop) : base(typeof(BusStop_Template))
        { _busStopSDK = busStop; }

        /// <summary>
        /// Stop and passenger positions are not read here because the button handlers write them
        /// directly. Enum.Parse needs a selected item whose text is a BlipSprite name.
        /// </summary>
        void SaveParams()
        {
            _busStopSDK.sFileName = tb_FileName.Text;
            _busStopSDK.bsdBusStopData.Name = tb_BusStopName.Text;
            _busStopSDK.bsdBusStopData.Sprite =
                (BlipSprite)Enum.Parse(typeof(BlipSprite), cb_Sprite.SelectedItem.Text);
        }

        void LoadData()
        {
            tb_FileName.SetText(_busStopSDK.sFileName, true);
            tb_BusStopName.SetText(_busStopSDK.bsdBusStopData.Name, true);
            lb_StopPosition_e.SetText(
                          _busStopSDK.bsdBusStopData.StopPosition.ToString(), true);
            lb_PassengersNo_e.SetText(
                          _busStopSDK.bsdBusStopData.PassengersPositions.Count.ToString(), true);

            cb_Sprite.SelectByName(_busStopSDK.bsdBusStopData.Sprite.ToString());
            // Lists every BlipSprite name, so SaveParams can parse the selected text back into the
            // enum.
            foreach (string i in Enum.GetNames(typeof(BlipSprite)))
                cb_Sprite.AddItem(i, "", null);
            cb_Sprite.SelectByText(_busStopSDK.bsdBusStopData.Sprite.ToString());
        }

        public override void InitializeLayout()
        {
            // Pins the window to the left edge and centres it vertically: at 1080 pixels high, a
            // 400-pixel form gives Y = 540 - 200 = 340.
            Position = new System.Drawing.Point(1, Rage.Game.Resolution.Height / 2 - Size.Height / 2);

            LoadData();

            btn_SetBusStopPos.Clicked += Btn_SetBusStopPos_Clicked;
            btn_AddPsgrPos.Clicked += Btn_AddPsgrPos_Clicked;
            btn_Save.Clicked += Btn_Save_Clicked;

            // Polls once per game tick; when the window is hidden it saves the controls into the
            // record and ends, so edits are kept even without pressing Save.
            GameFiber.StartNew(delegate ()
            {
                while (true)
                {

                    if (!Window.IsVisible)
                    {
                        SaveParams();
                        break;
                    }

                    GameFiber.Yield();
                }
            });

            base.InitializeLayout();
        }

        /// <summary>
        /// Checks file name, then name, then passenger positions, then stop position; the first
        /// failure shows a message and keeps the window open. A stop position of exactly
        /// Vector3.Zero counts as unset.
        /// </summary>
        private void Btn_Save_Clicked(Base sender, ClickedEventArgs arguments)
        {
            SaveParams();

            if(_busStopSDK.sFileName == string.Empty)
            {
                new MessageBox(this, "Set a file name!", "Bus stop");
                return;
            }

            else if (_busStopSDK.bsdBusStopData.Name == string.Empty)
            {
                new MessageBox(this, "Set a name!", "Bus stop");
                return;
            }

            else if (_busStopSDK.bsdBusStopData.PassengersPositions.Count == 0)
            {
                new MessageBox(this, "Set at least one passenger position!", "Bus stop");
                return;
            }

            else if (_busStopSDK.bsdBusStopData.StopPosition == Vector3.Zero)
            {
                new MessageBox(this, "Set bus stop position!", "Bus stop");
                return;
            }

            // Gives the record a free ID, adds it to BusStops, then writes it to the chosen file.
            _busStopSDK.bsdBusStopData.ID = BusStops.GetUniqueID();
            BusStops.AddBusStop(_busStopSDK.bsdBusStopData);

            Serialization.AppendToXML<BusStopData>(_busStopSDK.bsdBusStopData,
                PATHS.BUS_STOPS, _busStopSDK.sFileName);

            // A fresh record and a reload clear the controls, so the next bus stop starts empty.
            _busStopSDK.bsdBusStopData = new BusStopData();
            LoadData();
            Window.Close();
        }

        /// <summary>
        /// Each click adds the player's current heading and position as one more passenger spawn
        /// point.
        /// </summary>
        private void Btn_AddPsgrPos_Clicked(Base sender, ClickedEventArgs arguments)
        {
            _busStopSDK.bsdBusStopData.PassengersPositions.Add(new SpawnPoint(
                    Game.LocalPlayer.Character.Heading,
                    Game.LocalPlayer.Character.Position));

            lb_PassengersNo_e.SetText(
                _busStopSDK.bsdBusStopData.PassengersPositions.Count.ToString(), true);
        }

        /// <summary>
        /// Takes the vehicle's position rather than the player's; on foot it only shows a message.
        /// </summary>
        private void Btn_SetBusStopPos_Clicked(Base sender, ClickedEventArgs arguments)
        {
            if (Game.LocalPlayer.Character.CurrentVehicle != null)
            {
                _busStopSDK.bsdBusStopData.StopPosition =
                    Game.LocalPlayer.Character.CurrentVehicle.Position;

                lb_StopPosition_e.SetText(
                    _busStopSDK.bsdBusStopData.StopPosition.ToString(), true);
            }

            else
                new MessageBox(this, "Do it in a vehicle!", "Bus stop");
        }
    }
}
