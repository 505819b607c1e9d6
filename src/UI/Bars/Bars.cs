/*
 * Draws on-screen timer bars for the vehicle being driven: speed, health, fuel, odometer and a
 * one-line controls readout, each created only when its configuration flag is set. The static
 * constructor builds the bars once and hooks Game.FrameRender. From then on, each frame fetches
 * the current driveable from the current company, draws the pool and refreshes each bar that
 * exists from that vehicle. Indicator holds a two-glyph on/off state whose on glyph can blink on a
 * timer, and the controls line joins two of them with the work, headlight and gear characters.
 * Load lets callers trigger the static constructor.
 */
using RAGE_Transportation.Classes;
using RAGE_Transportation.Classes.Companies;
using RAGE_Transportation.Classes.Vehicles;
using RAGENativeUI.Elements;
using System;
using System.Diagnostics;
using System.Drawing;

namespace RAGE_Transportation.UI.Bars
{
    internal static class Bars
    {
        // TimerBar
        private static TimerBarPool _tbPool;

        /// <summary>
        /// Each bar field stays null when its DRAW_BAR_* flag was off at construction, and the
        /// frame handler checks for null before updating it.
        /// </summary>
        private static TextTimerBar _ttSpeed;
        private static TextTimerBar _ttOdo;
        private static BarTimerBar _btHealth;
        private static BarTimerBar _btFuel;
        private static TextTimerBar _ttControls;

        /// <summary>
        /// Created only together with the controls bar: _indicator shows the turn signal direction
        /// and _fuelEmpty the low-fuel E, and both blink while on.
        /// </summary>
        private static Indicator _indicator;
        private static Indicator _fuelEmpty;

        // Controls handler
        internal static string GearControl { get; set; }
        /// <summary>
        /// These control strings are overwritten every frame while the controls bar is drawn, then
        /// joined into its text.
        /// </summary>
        internal static string WorkControl { get; set; }
        internal static string HeadlightsControl { get; set; }
        internal static string IndicatorsControl { get; set; }
        private static ELightsState _lightsState;

        /// <summary>
        /// Refreshed at the start of each frame; if it is null, the handler returns before drawing
        /// anything.
        /// </summary>
        private static IDriveable _currentDriveable;

        // char for the "OFF" status
        private const string OFF = "_";

        // changes state references
        private static Rage.VehicleIndicatorLightsStatus _prevStatus_VehIndicator;

        /// <summary>
        /// Runs once, on first access to Bars, which is why an empty Load is enough to start it.
        /// The order of the Add calls sets the order of the bars in the pool.
        /// </summary>
        static Bars()
        {
            _tbPool = new TimerBarPool();

            if (Transportation.Configuration.DRAW_BAR_SPEED)
            {
                _ttSpeed = new TextTimerBar("Speed ", "0");
                _tbPool.Add(_ttSpeed);
            }

            if (Transportation.Configuration.DRAW_BAR_HEALTH)
            {
                _btHealth = new BarTimerBar("Health");
                _btHealth.ForegroundColor = Color.Green;
                _btHealth.BackgroundColor = Color.Red;
                _tbPool.Add(_btHealth);
            }

            if (Transportation.Configuration.DRAW_BAR_FUEL)
            {
                _btFuel = new BarTimerBar("Fuel");
                _btFuel.ForegroundColor = Color.Green;
                _btFuel.BackgroundColor = Color.Red;
                _tbPool.Add(_btFuel);
            }

            if (Transportation.Configuration.DRAW_BAR_ODO)
            {
                // The label follows the speed unit setting, while the suffix written each frame
                // follows the distance unit setting.
                _ttOdo = new TextTimerBar(Transportation.Configuration.UNITS_SPEED == ESpeedUnits.MPH ? "Mileage" : "Kilometrage", "0");
                _tbPool.Add(_ttOdo);
            }

            if (Transportation.Configuration.DRAW_BAR_CONTROLS)
            {
                _ttControls = new TextTimerBar("Controls", "");
                _tbPool.Add(_ttControls);

                // Both start with ">" or "E" as the on glyph and blink. The indicator's glyph is
                // replaced on the first left or right signal.
                _indicator = new Indicator(OFF, ">", true);
                _fuelEmpty = new Indicator(OFF, "E", true);
            }

            Rage.Game.FrameRender += Game_FrameRender;
        }

        private static void Game_FrameRender(object sender, Rage.GraphicsEventArgs e)
        {
            // Off or no current driveable: no bars are drawn.
            if (Transportation.Status == EStatus.Off)
            {
                return;
            }

            // Looked up anew every frame, so switching vehicles changes the bars on the next
            // frame.
            _currentDriveable = Companies.CurrentCompany.Vehicles.GetCurrentDriveable();
            if (_currentDriveable == null)
            {
                return;
            }
            // performance measurement
            var sw = Stopwatch.StartNew();


            // Draw runs before the values below are set, so each frame shows the values written
            // during the previous frame.
            _tbPool.Draw();

            if (_ttSpeed != null)
            {
                // Any unit other than KPH gets the mph suffix; a speed of 50 with KPH gives "50
                // kph".
                _ttSpeed.Text = (Transportation.Configuration.UNITS_SPEED == ESpeedUnits.KPH) ? _currentDriveable.Speed + " kph" : _currentDriveable.Speed + " mph";
            }

            if (_btHealth != null)
            {
                _btHealth.Percentage = _currentDriveable.HealthPercent;
            }

            if (_btFuel != null)
            {
                _btFuel.Percentage = _currentDriveable.FuelLevelPercent;
            }

            if (_ttOdo != null)
            {
                // Rounded to two places, then formatted with "F"; for example, a mileage of
                // 12.3456 with KM units shows as "12.35 km".
                _ttOdo.Text = Math.Round((_currentDriveable.Mileage), 2).ToString("F") + (Transportation.Configuration.UNITS_DISTANCE == EDistanceUnits.KM ? " km" : " mi");
            }

            if (Transportation.Configuration.DRAW_BAR_CONTROLS)
            {
                var vehStatus = _currentDriveable.IndicatorsStatus;
                // The glyph is touched only when HasStateChangedG reports a change against the
                // previous status, which is passed by reference. Both leaves the glyph as it was.
                if (Functions.HasStateChangedG(ref _prevStatus_VehIndicator, vehStatus))
                {
                    switch (vehStatus)
                    {
                        case Rage.VehicleIndicatorLightsStatus.Both:
                            break;

                        case Rage.VehicleIndicatorLightsStatus.Off:
                            // Disabling stops the blink timer, so Output returns the off char.
                            _indicator.Enabled = false;
                            break;

                        case Rage.VehicleIndicatorLightsStatus.LeftOnly:
                            // Left and right replace the glyph and start the blink timer.
                            _indicator.SetOnWithChar("<", true);
                            break;

                        case Rage.VehicleIndicatorLightsStatus.RightOnly:
                            _indicator.SetOnWithChar(">", true);
                            break;
                    }
                }

                // fill the string
                _lightsState = _currentDriveable.HeadlightsStatus;
                // Low beams map to L and high beams to H. Off, and any other state, map to the off
                // char.
                HeadlightsControl = (_lightsState == ELightsState.Off ? OFF
                    : (_lightsState == ELightsState.LowBeams ? "L"
                        : (_lightsState == ELightsState.HighBeams ? "H" : OFF)));

                GearControl = _currentDriveable.GetInstance().CurrentGear.ToString();

                if (_currentDriveable.VehAttributes.IsBusOrCoach)
                {
                    // For a bus or coach, H shows while the current vehicle reports it is at a
                    // stop.
                    WorkControl = (((Companies.CurrentCompany.Vehicles.GetCurrentVehicle()) as IBusCoach).IsAtStop ? "H" : OFF);
                }
                else if (_currentDriveable.VehAttributes.IsSemiTruck)
                {
                    // For a semi truck, T shows while its instance has a trailer.
                    WorkControl = (((Companies.CurrentCompany.Vehicles.GetCurrentVehicle()) as ISemiTruck).GetInstance().HasTrailer ? "T" : OFF);
                }
                else
                {
                    WorkControl = OFF;
                }

                IndicatorsControl = _indicator.Output;

                // draw the button "(E)" if the fuel is near to end
                if (_currentDriveable.FuelLevel <= 6)
                {
                    // A fuel level at or below 6 enables the blinking E; at 7 the off char shows
                    // again.
                    _fuelEmpty.Enabled = true;
                }
                else
                {
                    _fuelEmpty.Enabled = false;
                }

                // The order is fuel, indicator, work, headlights, gear. For example, a bus at a
                // stop with fuel above 6, the left signal in its on phase, low beams and gear 2
                // gives "_ < H L 2".
                _ttControls.Text = _fuelEmpty.Output + " " + IndicatorsControl + " " + WorkControl + " " + HeadlightsControl + " " + GearControl;
            }
            // performace measurement
            var time = sw.Elapsed.Milliseconds.ToString() + "ms";
            // Milliseconds is the millisecond component of the elapsed time, not its total, and it
            // is logged under Bars and FrameRenderer.
            Logging.LogPerformance("Bars", "FrameRenderer", time);
        }

        /// <summary>
        /// Has no body, but calling it forces the static constructor to run, which creates the bars
        /// and hooks the frame handler.
        /// </summary>
        public static void Load() { }
    }

    /// <summary>
    /// Output gives the on glyph while the indicator is enabled and in the visible blink phase;
    /// otherwise it gives the off glyph.
    /// </summary>
    internal class Indicator
    {
        private bool _isOn = false;
        public bool IsBlinking { get; set; }

        // for the blinking stuff
        private System.Timers.Timer _timer;

        /// <summary>
        /// Acts only on a real change: turning off stops the timer, and turning on starts it if
        /// IsBlinking is set. Assigning the current value again does nothing.
        /// </summary>
        public bool Enabled
        {
            get { return _isOn; }
            set
            {
                if (!value && _isOn)
                {
                    _timer.Stop();
                    _isOn = value;
                }
                else if (value && !_isOn)
                {
                    _isOn = value;
                    if (IsBlinking)
                    {
                        _timer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// If the client wants, this indicator can BLINK!
        /// </summary>
        public Indicator(string offChar, string onChar, bool blinking)
        {
            _offChar = offChar;
            _onChar = onChar;

            this.IsBlinking = blinking;

            // The timer flips _display every INTERVAL_CONTROLS_BLINKING milliseconds and repeats
            // because AutoReset is true. System.Timers.Timer raises Elapsed on a thread-pool
            // thread, not on the render thread.
            _timer = new System.Timers.Timer(Transportation.Configuration.INTERVAL_CONTROLS_BLINKING);
            // Hook up the Elapsed event for the timer. 
            _timer.Elapsed += (object sender, System.Timers.ElapsedEventArgs e) => { _display = !_display; };
            _timer.AutoReset = true;
        }

        /// <summary>
        /// Changes the on glyph without touching the enabled state or the timer.
        /// </summary>
        public void SetCurrentChar(string character)
        {
            _onChar = character;
        }

        /// <summary>
        /// Starts the timer whenever isBlinking is passed, even if the indicator was already
        /// enabled, when the Enabled setter does nothing.
        /// </summary>
        public void SetOnWithChar(string character, bool isBlinking = false)
        {
            _onChar = character;
            this.Enabled = true;
            if (isBlinking)
            {
                _timer.Start();
            }
        }

        private string _offChar = "";
        private string _onChar = "";
        /// <summary>
        /// The blink phase flipped by the timer. It keeps its last value while the indicator is
        /// off.
        /// </summary>
        private bool _display = true;

        public string Output
        {
            get
            {
                // For example, when enabled with "<", Output alternates between "<" and "_" on
                // successive timer ticks.
                if (!this.Enabled || !_display) { return _offChar; } else { return _onChar; }
            }
        }
    }
}
