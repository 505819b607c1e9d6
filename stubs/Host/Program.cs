// Stand-in for the host program (RAGE Plugin Hook with the game): loads RAGE_Transportation.dll,
// calls its static Main() as the host does, then runs frames at about 60 a second and reads typed
// commands from standard input, one a line, until the input ends. See README.md for the commands.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Gwen.Control;
using Rage;
using Rage.Forms;
using RAGENativeUI.Elements;

internal static class Program
{
    private static readonly Stopwatch _clock = Stopwatch.StartNew();

    private static int Main()
    {
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RAGE_Transportation.dll");
        Assembly plugin = Assembly.LoadFrom(dll);
        MethodInfo main = plugin.GetTypes().Select(t => t.GetMethod("Main", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)).First(m => m != null);
        try { main.Invoke(null, null); }
        catch (TargetInvocationException e) { Game.Crash(e.InnerException); }
        Frames(5);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "" || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            try { Command(plugin, line); }
            catch (Exception e) when (!(e is TargetInvocationException)) { Console.WriteLine("[HOST] " + e.Message); }
            catch (TargetInvocationException e) { Game.Crash(e.InnerException); }
            Frames(5);
        }
        return Game.Crashed ? 1 : 0;
    }

    private static double _due;

    /// <summary>Runs frames paced at about 60 a second: each takes a sixtieth of a second at least.</summary>
    private static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Game.RunFrame();
            _due = Math.Max(_due, _clock.ElapsedMilliseconds) + 1000.0 / 60;
            int wait = (int)(_due - _clock.ElapsedMilliseconds);
            if (wait > 0) Thread.Sleep(wait);
        }
    }

    private static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    private static void Command(Assembly plugin, string line)
    {
        string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        Ped player = Game.LocalPlayer.Character;
        switch (w[0])
        {
            case "wait":
                Frames(int.Parse(w[1]));
                break;
            case "key":
                Keys[] keys = w.Skip(1).Select(k => (Keys)Enum.Parse(typeof(Keys), k, true)).ToArray();
                Game.PressKey(keys.Last(), keys.Take(keys.Length - 1).ToArray());
                break;
            case "console":
                MethodInfo cmd = plugin.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    .FirstOrDefault(m => m.Name == "Command_" + w[1] && m.GetCustomAttributes(typeof(Rage.Attributes.ConsoleCommandAttribute), false).Any());
                if (cmd == null) Console.WriteLine("[HOST] no console command " + w[1]);
                else cmd.Invoke(null, null);
                break;
            case "goto":
                World.MovePlayer(new Vector3(F(w[1]), F(w[2]), F(w[3])));
                Console.WriteLine("[HOST] player at " + player.Position);
                break;
            case "enter":
                Vehicle veh = World.ByPlate(w[1]);
                if (veh == null) { Console.WriteLine("[HOST] no vehicle with plate " + w[1]); break; }
                player.WarpIntoVehicle(veh, -1);
                Console.WriteLine("[HOST] player drives " + veh.Model + " " + veh.LicensePlate);
                break;
            case "leave":
                player.Tasks.LeaveVehicle(LeaveVehicleFlags.WarpOut);
                Console.WriteLine("[HOST] player on foot at " + player.Position);
                break;
            case "attach":
                Console.WriteLine(World.Attach() ? "[HOST] trailer attached" : "[HOST] no trailer near a tractor");
                break;
            case "detach":
                player.CurrentVehicle?.Detach();
                Console.WriteLine("[HOST] trailer detached");
                break;
            case "damage":
                World.Damage(int.Parse(w[1]));
                break;
            case "type":
                FormControl<Gwen.Control.Base>(w[1]).SetText(string.Join(" ", w.Skip(2)));
                break;
            case "click" when w[1] == "close":
                (GwenForm.Open ?? throw new InvalidOperationException("no form is open")).Window.Close();
                break;
            case "click":
                Gwen.Control.Button button = FormControl<Gwen.Control.Button>(w[1]);
                try { button.Click(); }
                catch (Exception e) { Game.Crash(e); }
                break;
            case "pick":
                FormControl<Gwen.Control.ComboBox>(w[1]).SelectByText(string.Join(" ", w.Skip(2)));
                break;
            case "cash":
                Console.WriteLine("[CASH] $" + World.Cash);
                break;
            case "blips":
                Console.WriteLine("[BLIPS] " + World.Blips.Count + " blips, " + World.Checkpoints.Count + " checkpoints");
                foreach (object b in World.Blips.Cast<object>().Concat(World.Checkpoints)) Console.WriteLine("  " + b);
                break;
            case "hud":
                bool drawn = TimerBarPool.LastDrawnFrame >= Game.FrameCount - 1;
                Console.WriteLine("[HUD] " + (drawn ? string.Join(" | ", TimerBarPool.LastDrawn) : "nothing drawn"));
                break;
            default:
                Console.WriteLine("[HOST] unknown command " + w[0]);
                break;
        }
    }

    private static T FormControl<T>(string name) where T : Gwen.Control.Base
    {
        GwenForm form = GwenForm.Open ?? throw new InvalidOperationException("no form is open");
        if (form.Controls.TryGetValue(name, out Gwen.Control.Base c) && c is T t) return t;
        throw new InvalidOperationException("the form has no " + typeof(T).Name + " " + name);
    }
}
