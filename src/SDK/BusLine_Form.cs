/*
 * Edits one bus line in a Gwen window built from BusLine_Template, working on the SDKBusLine
 * passed to the constructor. LoadData copies that object's values into the controls, and
 * SaveParams copies them back, so the two must cover the same fields. InitializeLayout loads the
 * data and then starts a game fiber that calls SaveParams once the window is hidden, so edits are
 * kept when the window closes. Add stop appends the active bus stop's ID. Save validates the
 * input, appends the line to the bus-lines XML under the chosen file name, resets to an empty
 * BusLineData and closes the window.
 */
using Gwen.Control;
using Rage;
using Rage.Forms;
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.BusLines;
using RAGE_Transportation.Classes.BusStops;
using RAGE_Transportation.UI;
using System;
using System.Drawing;

namespace RAGE_Transportation.SDK
{
    public class BusLine_Form : GwenForm
    {
        private Label lb_FileName;
        private Label lb_BLName;
        private Label lb_Type;
        private Label lb_Stops;
        private Label lb_Stops_e;
        private Label lb_basePay;
        private Label lb_PayPsgr;
        private Label lb_Color;
        private Label lb_Sprite;

        private TextBox tb_FileName;
        private TextBox tb_Name;
        private TextBox tb_BasePay;
        private TextBox tb_PsgrPay;

        private ComboBox cb_Type;
        private ComboBox cb_Color;
        private ComboBox cb_Sprite;

        private Button btn_AddStop;
        private Button btn_Save;

        /// <summary>
        /// Holds the caller's bus line; SaveParams writes the form's values into it.
        /// </summary>
        private readonly SDKBusLine _busLineSDK;

        public BusLine_Form(SDKBusLine busLine) : base(typeof(BusLine_Template))
        {
            _busLineSDK = busLine;
        }

        /// <summary>
        /// Copies control values into the bus line. int.TryParse leaves 0 for empty text or text
        /// such as "abc", and Btn_Save_Clicked then rejects that as unset pay. Enum.Parse needs the
        /// combo text to be an exact member name, which holds because LoadData fills these combos
        /// from the same enums' names.
        /// </summary>
        private void SaveParams()
        {
            _busLineSDK.sFileName = tb_FileName.Text;
            _busLineSDK.BusLineData.Name = tb_Name.Text;
            _busLineSDK.BusLineData.Type = (BusLineType)Enum.Parse(typeof(BusLineType), cb_Type.SelectedItem.Text);
            int psgrPay;
            int.TryParse(tb_PsgrPay.Text, out psgrPay);
            _busLineSDK.BusLineData.PaymentPerPassenger = psgrPay;
            int basePay;
            int.TryParse(tb_BasePay.Text, out basePay);
            _busLineSDK.BusLineData.BasePayment = basePay;
            _busLineSDK.BusLineData.BlipIcon = (BlipSprite)Enum.Parse(typeof(BlipSprite), cb_Sprite.SelectedItem.Text);
            _busLineSDK.BusLineData.Color = cb_Color.SelectedItem.Text;
        }

        /// <summary>
        /// Fills the controls from the bus line. Each combo gets every name of its enum and then
        /// selects the current value by name. The colour list comes from KnownColor, but the colour
        /// is stored only as that text.
        /// </summary>
        private void LoadData()
        {
            tb_FileName.SetText(_busLineSDK.sFileName);
            tb_Name.SetText(_busLineSDK.BusLineData.Name);
            tb_BasePay.SetText(_busLineSDK.BusLineData.BasePayment.ToString());
            tb_PsgrPay.SetText(_busLineSDK.BusLineData.PaymentPerPassenger.ToString());
            lb_Stops_e.SetText(_busLineSDK.BusLineData.StopsIDs.Count.ToString());

            string[] names = Enum.GetNames(typeof(System.Drawing.KnownColor));
            foreach (string n in names)
            {
                cb_Color.AddItem(n);
            }
            cb_Color.SelectByText(_busLineSDK.BusLineData.Color);

            string[] sprites = Enum.GetNames(typeof(BlipSprite));
            foreach (string sprite in sprites)
            {
                cb_Sprite.AddItem(sprite);
            }
            cb_Sprite.SelectByText(_busLineSDK.BusLineData.BlipIcon.ToString());

            string[] types = Enum.GetNames(typeof(BusLineType));
            foreach (string type in types)
            {
                cb_Type.AddItem(type);
            }
            cb_Type.SelectByText(_busLineSDK.BusLineData.Type.ToString());
        }

        public override void InitializeLayout()
        {
            LoadData();

            // Places the form at the left edge, centred vertically: with a 1080-pixel screen and a
            // 400-pixel form, y = 540 - 200 = 340.
            Position = new Point(1, Game.Resolution.Height / 2 - Size.Height / 2);

            // Polls once per frame instead of blocking. However the window gets hidden, the fiber
            // saves once and then ends.
            GameFiber.StartNew(delegate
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

            btn_AddStop.Clicked += Btn_AddStop_Clicked;
            btn_Save.Clicked += Btn_Save_Clicked;

            // Checked once here. Btn_AddStop_Clicked repeats the check because the player can
            // leave the stop after this.
            if (BusStops.GetActiveStop() == null)
            {
                btn_AddStop.IsDisabled = true;
            }

            base.InitializeLayout();
        }

        /// <summary>
        /// SaveParams runs first so the checks see the current input. Each failed check shows a
        /// message and returns without writing anything. Zero pay counts as unset, so blank or
        /// non-numeric pay blocks saving.
        /// </summary>
        private void Btn_Save_Clicked(Base sender, ClickedEventArgs arguments)
        {
            SaveParams();

            if (_busLineSDK.sFileName == string.Empty)
            {
                new MessageBox(this, "Set a file name!", "Bus line");
                return;
            }

            if (_busLineSDK.BusLineData.Name == string.Empty)
            {
                new MessageBox(this, "Set a name!", "Bus line");
                return;
            }

            if (_busLineSDK.BusLineData.StopsIDs.Count < 2)
            {
                new MessageBox(this, "Add at least 2 stops!", "Bus line");
                return;
            }

            if (_busLineSDK.BusLineData.PaymentPerPassenger == 0)
            {
                new MessageBox(this, "Set payment per psgr!", "Bus line");
                return;
            }

            if (_busLineSDK.BusLineData.BasePayment == 0)
            {
                new MessageBox(this, "Set base payment!", "Bus line");
                return;
            }

            // After appending, the bus line is replaced by a fresh BusLineData and the form is
            // reloaded. The hiding fiber's SaveParams then writes into the new object, not the
            // saved one.
            Serialization.AppendToXML<BusLineData>(_busLineSDK.BusLineData, PATHS.BUS_LINES, _busLineSDK.sFileName);
            _busLineSDK.BusLineData = new BusLineData();
            LoadData();
            Window.Close();
        }

        private void Btn_AddStop_Clicked(Base sender, ClickedEventArgs arguments)
        {
            IBusStop stop = BusStops.GetActiveStop();
            if (stop == null)
            {
                new MessageBox(this, "Stand at a bus stop!", "Bus line");
                return;
            }
            // Nothing stops the same stop from being added twice, and both entries count toward
            // the two-stop minimum.
            _busLineSDK.BusLineData.StopsIDs.Add(stop.ID);
            lb_Stops_e.SetText(_busLineSDK.BusLineData.StopsIDs.Count.ToString());
        }
    }
}
