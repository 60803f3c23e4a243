using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Presssure;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pressure.Tests
{
    /// <summary>
    /// Runs a real Game1 frame by frame in an X window (the tests run under xvfb-run), with its
    /// saved progress kept in a folder of the test run's own.
    /// </summary>
    public static class GameDriver
    {
        public static readonly string DataHome = Path.Combine(Path.GetTempPath(), "pressure-tests-" + Environment.ProcessId);

        [ModuleInitializer]
        public static void KeepProgressAway()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
        }

        public static void ClearProgress()
        {
            if (Directory.Exists(DataHome))
            {
                Directory.Delete(DataHome, true);
            }
        }

        /// <summary>
        /// A new Game1 on the progress that is saved now, after its Initialize, LoadContent and
        /// first frame. Frames run back to back instead of at 30 a second.
        /// </summary>
        public static Game1 Start()
        {
            Game1 game = new Game1();
            object platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
            platform.GetType().GetProperty("IsActive").SetValue(platform, true);
            game.IsFixedTimeStep = false;
            game.RunOneFrame();
            return game;
        }

        /// <summary>
        /// Runs frames as the game's own loop does: the window's events are read, then one
        /// Update and one Draw.
        /// </summary>
        public static void Frames(Game1 game, int count)
        {
            object platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
            MethodInfo readEvents = platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < count; i++)
            {
                readEvents.Invoke(platform, null);
                game.Tick();
            }
        }

        public static T Get<T>(Game1 game, string field)
        {
            return (T)typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(game);
        }

        public static void Set(Game1 game, string field, object value)
        {
            typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(game, value);
        }

        public static void Call(Game1 game, string method)
        {
            typeof(Game1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(game, null);
        }

        /// <summary>
        /// Presses the left button at a point of the 800x480 screen for one frame, then releases
        /// it for one frame.
        /// </summary>
        public static void Click(Game1 game, int x, int y)
        {
            Rectangle window = game.Window.ClientBounds;
            Xdotool("mousemove " + (window.X + x) + " " + (window.Y + y) + " mousedown 1");
            Frames(game, 1);
            Xdotool("mouseup 1");
            Frames(game, 1);
        }

        /// <summary>
        /// Holds a key for one frame, then releases it for one frame, as the window's key events
        /// would.
        /// </summary>
        public static void Press(Game1 game, Keys key)
        {
            List<Keys> keys = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            keys.Add(key);
            Frames(game, 1);
            keys.Remove(key);
            Frames(game, 1);
        }

        private static void Xdotool(string arguments)
        {
            using (Process process = Process.Start("xdotool", arguments))
            {
                process.WaitForExit();
            }
        }
    }
}
