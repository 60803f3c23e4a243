/*
 * Checks the play modes picked from the box menu rows at y 80, 180 and 280: Normal and Hard start
 * only once their save flag is set, reaching level four unlocks the next mode, and each mode sets
 * its own speed and box timer range. Each test clears stored progress first so flags from other
 * runs cannot leak in, then drives a started Game1 with clicks and frames and reads its fields by
 * name through GameDriver.
 */
using Presssure;
using Xunit;

namespace Pressure.Tests
{
    public class DifficultyTests
    {
        [Fact]
        public void NormalAndHardStartOnlyOnceUnlocked()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                MenuScreen menu = GameDriver.OpenBoxMenu(game);
                // With nothing unlocked, both the Normal and Hard rows are ignored, so MenuTick
                // stays at the box menu's 2.
                GameDriver.Click(game, 300, 180);
                GameDriver.Click(game, 300, 280);
                Assert.Equal(2, menu.MenuTick);

                GameDriver.Get<SaveGame>(game, "SaveGamInst").UnlockHard = 1;
                // A frame passes between the unlock and the click, so the menu has updated with
                // the new flag first.
                GameDriver.Frames(game, 1);
                GameDriver.Click(game, 300, 280);
                GameplayScreen main = GameDriver.Get<GameplayScreen>(game, "Main");
                Assert.Equal(3, menu.MenuTick);
                Assert.True(main.Hard);
                Assert.False(main.Normal);
            }
        }

        [Fact]
        public void ReachingLevelFourUnlocksTheNextMode()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                SaveGame progress = GameDriver.Get<SaveGame>(game, "SaveGamInst");
                GameplayScreen main = GameDriver.Play(game, 80);
                main.IntLevel = 3;
                GameDriver.Frames(game, 1);
                // Level 3 is not enough; the unlock comes on the frame after the level reaches 4.
                Assert.Equal(0, progress.UnlockNormal);

                main.IntLevel = 4;
                GameDriver.Frames(game, 1);
                Assert.Equal(1, progress.UnlockNormal);
                Assert.Equal(0, progress.UnlockHard);
                Assert.True(GameDriver.Get<MenuScreen>(game, "Menu").NormalUnlocked);

                // Reaching level 4 again while Normal is set is what unlocks Hard.
                main.Normal = true;
                GameDriver.Frames(game, 1);
                Assert.Equal(1, progress.UnlockHard);
            }
        }

        [Theory]
        [InlineData(80, 8, 90, 120)]
        [InlineData(180, 6, 60, 90)]
        [InlineData(280, 4, 30, 50)]
        public void EachModeHasItsOwnSpeedAndBoxPace(int row, int speed, int fastest, int slowest)
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                SaveGame progress = GameDriver.Get<SaveGame>(game, "SaveGamInst");
                progress.UnlockNormal = progress.UnlockHard = 1;
                GameplayScreen main = GameDriver.Play(game, row);
                // Box 11 is given a number before the frame. Its timer must then lie from fastest
                // to slowest − 1, for example 90 to 119 with speed 8 for the row at 80.
                main.IntNumber[11] = 11;
                GameDriver.Frames(game, 1);
                Assert.Equal(speed, main.GameSpeed);
                Assert.InRange(GameDriver.BoxTimers(main)[11], fastest, slowest - 1);
            }
        }
    }
}
