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
            object platform = Platform(game);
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
            object platform = Platform(game);
            MethodInfo readEvents = platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < count; i++)
            {
                readEvents.Invoke(platform, null);
                game.Tick();
            }
        }

        /// <summary>
        /// Lets the splash pass and shows the box menu once its buttons take clicks.
        /// </summary>
        public static MenuScreen OpenBoxMenu(Game1 game)
        {
            Get<splash>(game, "Splash").shiprec3.X = 1000;
            MenuScreen menu = Get<MenuScreen>(game, "Menu");
            menu.MenuTick = 2;
            Frames(game, 75);
            return menu;
        }

        /// <summary>
        /// Starts a game from the box menu's row at y, skips the level's opening overlay so the
        /// boxes take taps, and stops the boxes' own counting, so a test sets what they show.
        /// </summary>
        public static GameplayScreen Play(Game1 game, int y)
        {
            OpenBoxMenu(game);
            Click(game, 300, y);
            GameplayScreen main = Get<GameplayScreen>(game, "Main");
            main.NumBoxCol.A = main.NumBoxCol2.A = main.NumBoxCol3.A = 250;
            main.LevelEndTick = 327;
            main.OverLayTick = 328;
            Array.Fill(BoxTimers(main), int.MaxValue);
            Frames(game, 1);
            return main;
        }

        /// <summary>
        /// How many frames each box waits between steps.
        /// </summary>
        public static int[] BoxTimers(GameplayScreen main)
        {
            return (int[])typeof(GameplayScreen).GetField("BoxInterval", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        /// <summary>
        /// The screen point of a box in the 4 by 3 grid.
        /// </summary>
        public static void TapBox(Game1 game, int box)
        {
            Click(game, 95 + box % 4 * 150, 95 + box / 4 * 120);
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

        public static bool Exiting(Game1 game)
        {
            object platform = Platform(game);
            return (int)platform.GetType().GetField("_isExiting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(platform) > 0;
        }

        private static object Platform(Game1 game)
        {
            return typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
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
