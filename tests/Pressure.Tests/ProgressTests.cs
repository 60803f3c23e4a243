/*
 * Checks that saved progress survives into a new run: values set in one Game1 are read back by the
 * next, and empty save files leave the defaults. Both tests start from ClearProgress and use the
 * user isolated store for the domain.
 */
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Input;
using Presssure;
using Xunit;

namespace Pressure.Tests
{
    public class ProgressTests
    {
        [Fact]
        public void WhatQuitSavesTheNextRunLoads()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                SaveGame progress = GameDriver.Get<SaveGame>(game, "SaveGamInst");
                progress.highScore = 1234;
                progress.HighName = "ANN";
                progress.NormalhighScore = 2345;
                progress.HardhighScore = 3456;
                progress.HCHighName = "BOB";
                progress.UnlockNormal = 1;
                progress.Trophy9Unlocked = 1;
                progress.Trophy14Unlocked = 1;
                MenuScreen menu = GameDriver.OpenBoxMenu(game);
                menu.Volume = 3;
                GameDriver.Frames(game, 1);
                GameDriver.Press(game, Keys.Escape);
            }

            // A second Start makes a new Game1, whose values can only come from what the first run
            // stored.
            using (Game1 game = GameDriver.Start())
            {
                SaveGame progress = GameDriver.Get<SaveGame>(game, "SaveGamInst");
                Assert.Equal(1234, progress.highScore);
                Assert.Equal("ANN", progress.HighName);
                Assert.Equal(2345, progress.NormalhighScore);
                Assert.Equal(3456, progress.HardhighScore);
                Assert.Equal("BOB", progress.HCHighName);
                Assert.Equal(1, progress.UnlockNormal);
                // UnlockHard was never set, so it must load as 0, and main.NormalUnlocked follows
                // the loaded UnlockNormal.
                Assert.Equal(0, progress.UnlockHard);
                Assert.Equal(1, progress.Trophy9Unlocked);
                Assert.Equal(1, progress.Trophy14Unlocked);
                Assert.Equal(3, GameDriver.Get<MenuScreen>(game, "Menu").Volume);
                Assert.True(GameDriver.Get<GameplayScreen>(game, "Main").NormalUnlocked);
            }
        }

        [Fact]
        public void AMissingOrEmptyFileKeepsTheDefault()
        {
            GameDriver.ClearProgress();
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();
            // Each file is created empty and its stream disposed at once, so it exists with no
            // content when the game reads it.
            store.CreateFile("Pressure.Score").Dispose();
            store.CreateFile("Pressure.Volume2").Dispose();
            store.CreateFile("Pressure.Name").Dispose();
            using (Game1 game = GameDriver.Start())
            {
                SaveGame progress = GameDriver.Get<SaveGame>(game, "SaveGamInst");
                // Empty files give the same values as no files: high scores of 100, the name
                // "FLUMP" and volume 5.
                Assert.Equal(100, progress.highScore);
                Assert.Equal(100, progress.NormalhighScore);
                Assert.Equal("FLUMP", progress.HighName);
                Assert.Equal(5, GameDriver.Get<MenuScreen>(game, "Menu").Volume);
            }
        }
    }
}
