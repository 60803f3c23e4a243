using Microsoft.Xna.Framework;
using Presssure;
using Xunit;

namespace Pressure.Tests
{
    public class PoemTests
    {
        /// <summary>
        /// Saves progress that opens poems 1 to 13, less trophy 12 when asked.
        /// </summary>
        private static void SaveThirteenPoems(int trophy12)
        {
            GameDriver.ClearProgress();
            SaveGame progress = new SaveGame();
            progress.UnlockNormal = 1;
            progress.UnlockHard = 1;
            progress.NormalhighScore = 50000;
            progress.Trophy6Unlocked = progress.Trophy7Unlocked = progress.Trophy8Unlocked = 1;
            progress.Trophy9Unlocked = progress.Trophy10Unlocked = progress.Trophy11Unlocked = 1;
            progress.Trophy12Unlocked = trophy12;
            progress.Trophy13Unlocked = 1;
            progress.UnlockNormalSave();
            progress.UnlockHardSave();
            progress.NormalSave();
            progress.Trophy6Save();
            progress.Trophy7Save();
            progress.Trophy8Save();
            progress.Trophy9Save();
            progress.Trophy10Save();
            progress.Trophy11Save();
            progress.Trophy12Save();
            progress.Trophy13Save();
        }

        /// <summary>
        /// Skips the splash and shows the poem list.
        /// </summary>
        public static MenuScreen OpenPoemList(Game1 game)
        {
            GameDriver.Get<splash>(game, "Splash").shiprec3.X = 1000;
            MenuScreen menu = GameDriver.Get<MenuScreen>(game, "Menu");
            menu.MenuTick = 5;
            GameDriver.Frames(game, 2);
            return menu;
        }

        [Fact]
        public void PoemFourteenOpensOnlyOnceTheOtherThirteenAreEarned()
        {
            SaveThirteenPoems(1);
            using (Game1 game = GameDriver.Start())
            {
                MenuScreen menu = OpenPoemList(game);
                Assert.Equal(14, menu.TotalTrophyCount);
                Assert.Equal(Color.White, menu.UnlockCol14);

                GameDriver.Click(game, 100, 435);
                Assert.Equal(14, menu.PoemNumber);
            }

            SaveThirteenPoems(0);
            using (Game1 game = GameDriver.Start())
            {
                MenuScreen menu = OpenPoemList(game);
                Assert.Equal(12, menu.TotalTrophyCount);
                Assert.False(menu.Unlock14);

                GameDriver.Click(game, 100, 435);
                Assert.Equal(0, menu.PoemNumber);
                Assert.Equal("Complete all objectives", menu.LockedString);
            }
        }
    }
}
