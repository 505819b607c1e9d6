using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Rage;
using System.Xml.Serialization;

namespace RAGE_Transportation.Classes
{
    /// <summary>
    /// Container for Control information
    /// Each control have only one instance of the Control class
    /// </summary>
    public struct EControl
    {
        /// <summary>
        /// Key to press
        /// </summary>
        public Keys Key { get; private set; }
        /// <summary>
        /// Ctrl, Alt, Shift
        /// </summary>
        public Keys Modifier { get; private set; }
        /// <summary>
        /// Controller button
        /// </summary>
        public ControllerButtons ControllerBtn { get; private set; }
        /// <summary>
        /// Returns bolean value whether you are pressing the button or not.
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// Creates the Control container.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Mod"></param>
        /// <param name="CtrlBtn"></param>
        public EControl(Keys Key, Keys Mod, ControllerButtons CtrlBtn) : this()
        {
            // Chaining to this() zero-initializes the struct so its auto-properties can be
            // assigned in the constructor.
            this.Key = Key;
            Modifier = Mod;
            ControllerBtn = CtrlBtn;
            IsActive = false;
        }
    }
    /// <summary>
    /// Class which handle keyboard user inputs.
    /// </summary>
    public static class Keyboard
    {
        /// <summary>
        /// Dictionary of Action and its Control description instance
        /// </summary>
        public static Dictionary<EAction, EControl> Controls;
        /// <summary>
        /// Loads delarations of controls from XML.
        /// </summary>
        public static void LoadConfig()
        {
            Controls = Serialization.DeserializeControls();
        }
        /// <summary>
        /// Saves all controls definitions into XML.
        /// </summary>
        public static void SaveConfig()
        {
            Serialization.SerializeControls(Controls);
        }
        /// <summary>
        /// Method which will return bool value whether the 
        /// control is currently being used or not.
        /// </summary>
        /// <param name="Action">Action which we are checking for</param>
        /// <returns></returns>
        public static bool GetControlStatus(EAction Action)
        {
            // Without a modifier, the key must be pressed this tick. With one, the modifier must
            // be held and the key pressed this tick. Throws KeyNotFoundException if Action has no
            // entry.
            bool status = false;

            if (Controls[Action].Modifier == Keys.None)
            {
                if (Game.IsKeyDown(Controls[Action].Key))
                {
                    status = true;
                }
            }
            else if (Controls[Action].Modifier != Keys.None)
            {
                if (Game.IsKeyDownRightNow(Controls[Action].Modifier))
                {
                    if (Game.IsKeyDown(Controls[Action].Key))
                    {
                        status = true;
                    }
                }
            }

            // The controller button is checked only when one is assigned and a controller is
            // connected; either input source sets status.
            if (Controls[Action].ControllerBtn != ControllerButtons.None && Game.IsControllerConnected)
            {
                if (Game.IsControllerButtonDown(Controls[Action].ControllerBtn))
                {
                    status = true;
                }
            }

            return status;
        }
        /// <summary>
        /// For example, Modifier ShiftKey with Key F5 gives "ShiftKey + F5", with "~s~ or ~g~" and
        /// the button name appended when a controller is connected.
        /// </summary>
        public static string GetControlDescription(EAction Action)
        {
            string descr;
            if (Controls[Action].Modifier == Keys.None)
            {
                descr = Controls[Action].Key.ToString();
            }
            else
            {
                descr = Controls[Action].Modifier.ToString() + " + " + Controls[Action].Key.ToString();
            }
            if (Controls[Action].ControllerBtn != ControllerButtons.None && Game.IsControllerConnected)
            {
                descr = descr + "~s~ or ~g~" + Controls[Action].ControllerBtn.ToString();
            }
            return descr;
        }

        #region Process

        /// <summary>
        /// Method which will take current keyboard/controller status,
        /// process it and then evaluate it against pre defined control values in order
        /// to raise its value to true/false.
        /// </summary>
        public static void Process()
        {
            // Resetting first means each control starts the tick inactive.
            Reset();
            foreach (var ctrl in Controls)
            {
                // Only controls without a modifier get IsActive set here; controls with one stay
                // false after Reset.
                if (ctrl.Value.Modifier == Keys.None)
                {
                    GameFiber.StartNew(delegate
                    {
                        // EControl is a struct, so the copy is changed and then written back;
                        // changing ctrl.Value alone would not update the dictionary.
                        EControl temp = ctrl.Value;
                        if (Game.IsKeyDown(ctrl.Value.Key))
                        {
                            temp.IsActive = true;                            
                        }

                        Controls[ctrl.Key] = temp;

                        return;
                    });
                }

            }
        }

        /// <summary>
        /// Method for resetting the active states
        /// </summary>
        private static void Reset()
        {
            // ToList gives a snapshot, because assigning Controls[key] while enumerating the
            // dictionary itself throws InvalidOperationException.
            foreach (var ctrl in Controls.ToList())
            {
                EControl temp = ctrl.Value;
                temp.IsActive = false;
                Controls[ctrl.Key] = temp;
            }
        }

        #endregion
    }
    /// <summary>
    /// Public-field form of a control for XML, written as Control elements. The parameterless
    /// constructor is required by XmlSerializer.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Control")]
    public class ControlsSerializeAdapter
    {
        public EAction Action;
        public Keys Key;
        public Keys Modifier;
        public ControllerButtons ControllerBtn;

        public ControlsSerializeAdapter(EAction Action, Keys Key, Keys Mod, ControllerButtons CtrlBtn) : this()
        {
            this.Action = Action;
            this.Key = Key;
            this.Modifier = Mod;
            this.ControllerBtn = CtrlBtn;
        }

        public ControlsSerializeAdapter()
        {
        }
    }
}
