// Stand-in for the host's SDK (RAGE Plugin Hook): the game's frame loop, fibers, keys, log and
// on-screen texts. Texts the game would show are written to standard output with a short prefix.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Rage
{
    public class GraphicsEventArgs : EventArgs { }

    public enum ControllerButtons { None, A, B, X, Y, DPadUp, DPadDown, DPadLeft, DPadRight, Start, Back, LeftShoulder, RightShoulder, LeftThumb, RightThumb }

    public static class Game
    {
        private static readonly HashSet<Keys> _pressed = new HashSet<Keys>(), _held = new HashSet<Keys>();
        private static string _subtitle;
        private static long _subtitleUntil;
        public static Player LocalPlayer { get; } = new Player();
        public static event EventHandler<GraphicsEventArgs> FrameRender;
        internal static long FrameCount { get; private set; }
        /// <summary>Game time in milliseconds: frames run at 60 a second.</summary>
        public static long GameTime => FrameCount * 1000 / 60;
        public static Size Resolution => new Size(1920, 1080);
        public static bool IsControllerConnected => false;
        public static bool IsControllerButtonDown(ControllerButtons button) => false;
        /// <summary>True for the frame the key is pressed.</summary>
        public static bool IsKeyDown(Keys key) => _pressed.Contains(key);
        /// <summary>True while the key is held.</summary>
        public static bool IsKeyDownRightNow(Keys key) => _pressed.Contains(key) || _held.Contains(key);

        internal static int CharacterIndex
        {
            get
            {
                string m = LocalPlayer.Character.Model.Name;
                return m == "PLAYER_ONE" ? 1 : m == "PLAYER_TWO" ? 2 : 0;
            }
        }

        internal static void Print(string kind, string text) { Console.WriteLine("[" + kind + "] " + text); }
        internal static string Plain(string text) => Regex.Replace(text.Replace("~n~", " | "), "~[a-zA-Z]~", "");

        public static void LogVerbose(string text) { Print("LOG", text); }
        public static void LogTrivial(string text) { Print("LOG", text); }
        public static void DisplayNotification(string text) { Print("NOTIFY", Plain(text)); }
        /// <summary>Printed when its text changes or the earlier one has run out.</summary>
        public static void DisplaySubtitle(string text, int duration)
        {
            string plain = Plain(text);
            if (plain != _subtitle || GameTime > _subtitleUntil)
                Print("SUBTITLE", plain);
            _subtitle = plain;
            _subtitleUntil = GameTime + duration;
        }
        public static void LockMinimapPosition(Vector3 position) { }
        public static void LockMinimapAngle(float angle) { }
        public static void UnlockMinimapPosition() { }
        public static void UnlockMinimapAngle() { }

        /// <summary>Presses a key for the next frame, holding the others while it is pressed.</summary>
        internal static void PressKey(Keys key, params Keys[] held)
        {
            _pressed.Add(key);
            foreach (Keys k in held) _held.Add(k);
        }

        /// <summary>One frame: every fiber once, the world's tasks, then FrameRender.</summary>
        internal static void RunFrame()
        {
            if (Crashed) return;
            GameFiber.RunAll();
            World.TickTasks();
            if (!Crashed)
            {
                try { FrameRender?.Invoke(null, new GraphicsEventArgs()); }
                catch (Exception e) { Crash(e); }
            }
            _pressed.Clear();
            _held.Clear();
            FrameCount++;
        }

        internal static bool Crashed { get; private set; }
        /// <summary>An exception that escapes the plug-in stops it, as the host does.</summary>
        internal static void Crash(Exception e)
        {
            Print("CRASH", "The plug-in stopped on an unhandled exception: " + e);
            Crashed = true;
            FrameRender = null;
            GameFiber.AbortAll();
        }
    }

    /// <summary>
    /// Fibers run one at a time: each is resumed once a frame until it yields, ends or is aborted.
    /// </summary>
    public class GameFiber
    {
        private class AbortSignal : Exception { }
        private static readonly List<GameFiber> _fibers = new List<GameFiber>();
        [ThreadStatic] private static GameFiber _current;
        private readonly ThreadStart _start;
        private readonly SemaphoreSlim _resume = new SemaphoreSlim(0), _paused = new SemaphoreSlim(0);
        private Thread _thread;
        private bool _ended, _abort;

        public GameFiber(ThreadStart start) { _start = start; }
        public static GameFiber StartNew(ThreadStart start)
        {
            GameFiber f = new GameFiber(start);
            f.Start();
            return f;
        }
        public void Start()
        {
            if (!_fibers.Contains(this) && !_ended) _fibers.Add(this);
        }
        /// <summary>Ends the fiber: at once when it aborts itself, else at its next resume.</summary>
        public void Abort()
        {
            if (_current == this) throw new AbortSignal();
            _abort = true;
        }
        public static void Yield()
        {
            GameFiber f = _current;
            if (f == null) return;
            f._paused.Release();
            f._resume.Wait();
            if (f._abort) throw new AbortSignal();
        }

        private void Step()
        {
            if (_ended) return;
            if (_thread == null)
            {
                if (_abort) { _ended = true; return; }
                _thread = new Thread(Body) { IsBackground = true };
                _thread.Start();
            }
            else _resume.Release();
            _paused.Wait();
        }

        private void Body()
        {
            _current = this;
            try { _start(); }
            catch (AbortSignal) { }
            catch (ThreadAbortException) { }
            catch (Exception e) { Game.Crash(e); }
            finally { _ended = true; _paused.Release(); }
        }

        internal static void RunAll()
        {
            for (int i = 0; i < _fibers.Count && !Game.Crashed; i++)
                _fibers[i].Step();
            _fibers.RemoveAll(f => f._ended);
        }

        internal static void AbortAll()
        {
            foreach (GameFiber f in _fibers.ToList()) f._abort = true;
        }
    }
}

namespace Rage.Attributes
{
    /// <summary>Marks a static Command_NAME method that the console runs as NAME.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ConsoleCommandAttribute : Attribute { }
}

namespace Rage.ConsolePrompting
{
    /// <summary>The console's prompting namespace; the plug-in only imports it.</summary>
    internal static class ConsolePrompt { }
}
