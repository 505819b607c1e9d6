/*
 * Edits one load definition in an in-game Gwen window laid out from Load_Template, working on an
 * SDKLoad that pairs a file name with a Load. LoadData copies the model into the text boxes,
 * SaveParams copies them back, and a fiber started in InitializeLayout calls SaveParams once the
 * window is hidden, so edits survive closing. Save validates, appends the load to an XML file
 * under PATHS.LOADS, and resets both this form and SDK.sdkLoad to a blank load.
 */
using System;
using System.Collections.Generic;
using Rage;
using Rage.Forms;
using Gwen.Control;
using RAGE_Transportation.Classes;

namespace RAGE_Transportation.SDK
{
    public class LoadForm : GwenForm
    {
        Label lb_FileName;
        Label lb_LoadName;
        Label lb_Vehicle;
        Label lb_NoVehs;
        Label lb_NoVehs_e;
        Label lb_Price;
        Label lb_MaxDmg;
        Label lb_Fragil;

        TextBox tb_FileName;
        TextBox tb_LoadName;
        TextBox tb_Veh;
        TextBox tb_Price;
        TextBox tb_MaxDmg;
        TextBox tb_Fragil;

        Button btn_Save;
        Button btn_AddVeh;

        SDKLoad _sLoad;

        /// <summary>
        /// _sLoad keeps the object passed in, but reassigning _sLoad later does not change the
        /// caller's variable, which is why Btn_Save_Clicked also sets SDK.sdkLoad itself.
        /// </summary>
        public LoadForm(ref SDKLoad sdkLoad) : base(typeof(Load_Template))
        {
            _sLoad = sdkLoad;
        }

        void SaveParams()
        {
            _sLoad.sFileName = tb_FileName.Text;
            _sLoad.lLoad.Name = tb_LoadName.Text;

            float frag;
            // A failed parse leaves 0, so blank or malformed text stores 0. The parse uses the
            // current culture, so whether "1,01" reads as a decimal depends on it.
            float.TryParse(tb_Fragil.Text, out frag);
            _sLoad.lLoad.Fragileness = frag;

            float mdmg;
            float.TryParse(tb_MaxDmg.Text, out mdmg);
            _sLoad.lLoad.MaxDamage = mdmg;

            float pk;
            float.TryParse(tb_Price.Text, out pk);
            _sLoad.lLoad.PriceForKM = pk;
        }

        void LoadData()
        {
            tb_FileName.Text = _sLoad.sFileName;
            tb_Fragil.Text = _sLoad.lLoad.Fragileness.ToString();
            tb_LoadName.Text = _sLoad.lLoad.Name;
            tb_MaxDmg.Text = _sLoad.lLoad.MaxDamage.ToString();
            tb_Price.Text = _sLoad.lLoad.PriceForKM.ToString();
        }

        public override void InitializeLayout()
        {
            // Places the form at the left edge, centred vertically: with a 1080 px screen and a
            // 400 px form, Y is 540 - 200 = 340.
            Position = new System.Drawing.Point(1, Game.Resolution.Height / 2 - Size.Height / 2);

            LoadData();
            UpdateVehsCount();

            btn_Save.Clicked += Btn_Save_Clicked;
            btn_AddVeh.Clicked += Btn_AddVeh_Clicked;

            GameFiber.StartNew(WatchWindow);

            base.InitializeLayout();
        }

        private void Btn_AddVeh_Clicked(Base sender, ClickedEventArgs arguments)
        {
            if (tb_Veh.Text != string.Empty)
            {
                // Vehicles is an array, so it is copied to a list, extended with the upper-cased
                // name and then replaced; repeated names are not filtered.
                List<string> vehs = new List<string>(_sLoad.lLoad.Vehicles);
                vehs.Add(tb_Veh.Text.ToUpper());
                _sLoad.lLoad.Vehicles = vehs.ToArray();
                tb_Veh.Text = string.Empty;

                UpdateVehsCount();
            }
        }

        void UpdateVehsCount()
        {
            lb_NoVehs_e.Text = _sLoad.lLoad.Vehicles.Length.ToString();
        }

        private void Btn_Save_Clicked(Base sender, ClickedEventArgs arguments)
        {
            // Copies the text boxes first so the checks below see what is typed. The first failing
            // check shows a message, and nothing is written.
            SaveParams();

            if (_sLoad.sFileName == string.Empty)
            {
                new MessageBox(this, "Set a file name!", "Load");
                return;
            }else if (_sLoad.lLoad.Name == string.Empty)
            {
                new MessageBox(this, "Set a load name!", "Load");
                return;
            }else if(_sLoad.lLoad.Vehicles.Length == 0)
            {
                new MessageBox(this, "Add at least one vehicle!", "Load");
                return;
            }

            Serialization.AppendToXML<Load>(_sLoad.lLoad, PATHS.LOADS, _sLoad.sFileName);

            // LoadData must run on the new blank object before Close, or the watching fiber would
            // copy the old text into it.
            _sLoad = SDK.sdkLoad = new SDKLoad("", new Load());
            LoadData();           

            Window.Close();
        }

        private void WatchWindow()
        {
            while (true)
            {
                if (Window.IsVisible == false)
                {
                    SaveParams();
                    return;
                }

                GameFiber.Yield();
            }
        }
    }
}
