/*
 * Covers the poem list reached from the menu. Each of the first thirteen poems opens with a goal
 * saved in progress, poem fourteen needs all thirteen, and locked rows show their goal.
 * UnlocksFunction grants trophies 6 to 13 from the state of a game. Progress is either written to
 * the isolated store before Start, so the game loads it, or a fresh SaveGame is swapped in so that
 * each check begins with no trophy.
 */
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
            // The store is cleared first, and then each flag is written through its own save
            // method so that the next Start reads it back.
            GameDriver.ClearProgress();
            SaveGame progress = new SaveGame();
            progress.UnlockNormal = 1;
            progress.UnlockHard = 1;
            // 50000 clears the goal of a score of 5000 in normal or hard.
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
            // Moving the splash ship past 1000 ends the splash, and MenuTick 5 is the poem list;
            // two frames let both take effect.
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
                // With all thirteen earned, the count includes poem fourteen and its row is drawn
                // white.
                Assert.Equal(14, menu.TotalTrophyCount);
                Assert.Equal(Color.White, menu.UnlockCol14);

                // Rows are 30 apart from y 45: poem 1 at 45, poem 3 at 105, and poem 14 at 45 + 13
                // × 30 = 435.
                GameDriver.Click(game, 100, 435);
                Assert.Equal(14, menu.PoemNumber);
            }

            SaveThirteenPoems(0);
            using (Game1 game = GameDriver.Start())
            {
                MenuScreen menu = OpenPoemList(game);
                // Without trophy 12 the count is 12 and poem fourteen stays shut, so a click on it
                // shows the goal instead of a page.
                Assert.Equal(12, menu.TotalTrophyCount);
                Assert.False(menu.Unlock14);

                GameDriver.Click(game, 100, 435);
                Assert.Equal(0, menu.PoemNumber);
                Assert.Equal("Complete all objectives", menu.LockedString);
            }
        }

        [Fact]
        public void LockedRowsShowTheirGoalAndOpenRowsTheirPageUntilAClick()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                MenuScreen menu = OpenPoemList(game);
                GameDriver.Click(game, 100, 105);
                Assert.Equal(3, menu.PoemLockedNumber);
                Assert.Equal("Score 5000 in normal or hard", menu.LockedString);
                // 15 frames pass before the second click, which closes the goal message again.
                GameDriver.Frames(game, 15);
                GameDriver.Click(game, 100, 105);
                Assert.Equal(0, menu.PoemLockedNumber);

                GameDriver.Get<SaveGame>(game, "SaveGamInst").UnlockNormal = 1;
                GameDriver.Frames(game, 2);
                Assert.Equal(1, menu.TotalTrophyCount);
                GameDriver.Click(game, 100, 45);
                Assert.Equal(1, menu.PoemNumber);
                // A second click right away leaves the poem open; only after 63 more frames does a
                // click close it.
                GameDriver.Click(game, 100, 45);
                Assert.Equal(1, menu.PoemNumber);
                GameDriver.Frames(game, 63);
                GameDriver.Click(game, 100, 45);
                Assert.Equal(0, menu.PoemNumber);
            }
        }

        /// <summary>
        /// The trophies from 6 to 13 that UnlocksFunction awards for one moment of a game.
        /// </summary>
        private static string Earned(Game1 game, int levelEndFade, int level, int clicks, int bombs, int ones, int score, bool hard)
        {
            // A new SaveGame is swapped in on every call, so trophies from an earlier row never
            // carry over.
            SaveGame progress = new SaveGame();
            GameDriver.Set(game, "SaveGamInst", progress);
            GameplayScreen main = GameDriver.Get<GameplayScreen>(game, "Main");
            main.LevelEndCol.A = (byte)levelEndFade;
            main.IntLevel = level;
            main.ClickCount = clicks;
            main.BombClick = bombs;
            main.OneClicks = ones;
            main.score = score;
            main.Hard = hard;
            game.UnlocksFunction();
            int[] flags = { progress.Trophy6Unlocked, progress.Trophy7Unlocked, progress.Trophy8Unlocked, progress.Trophy9Unlocked,
                progress.Trophy10Unlocked, progress.Trophy11Unlocked, progress.Trophy12Unlocked, progress.Trophy13Unlocked };
            string earned = "";
            for (int i = 0; i < flags.Length; i++)
            {
                // Flags equal to 1 become trophy numbers; for example, flags for 12 and 13 give
                // "12 13".
                earned += flags[i] == 1 ? " " + (i + 6) : "";
            }
            return earned.Trim();
        }

        [Fact]
        public void TrophiesSixToThirteenFollowTheirRules()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                // Each rule is pinned by a case that earns it and near misses that don't. Trophy 6
                // comes at level 2 with 100 clicks and LevelEndCol alpha 220, but not with 110
                // clicks or with alpha 250.
                Assert.Equal("6", Earned(game, 220, 2, 100, 0, 0, 0, false));
                Assert.Equal("", Earned(game, 220, 2, 110, 0, 0, 0, false));
                Assert.Equal("", Earned(game, 250, 2, 100, 0, 0, 0, false));
                Assert.Equal("7", Earned(game, 220, 3, 150, 0, 0, 0, false));
                Assert.Equal("8", Earned(game, 220, 4, 150, 0, 0, 0, false));
                Assert.Equal("9", Earned(game, 220, 6, 200, 5, 0, 0, false));
                Assert.Equal("10", Earned(game, 220, 5, 200, 0, 20, 0, false));
                // At LevelEndCol alpha 0 the bomb and one-tap counts of trophies 9 and 10 earn
                // nothing. Trophies 11 to 13, for a score of −10, hard at level 7 and hard at
                // level 10, are earned at alpha 0.
                Assert.Equal("", Earned(game, 0, 5, 200, 5, 20, 0, false));
                Assert.Equal("11", Earned(game, 0, 5, 200, 0, 0, -10, false));
                Assert.Equal("12", Earned(game, 0, 7, 200, 0, 0, 0, true));
                Assert.Equal("", Earned(game, 0, 7, 200, 0, 0, 0, false));
                Assert.Equal("12 13", Earned(game, 0, 10, 200, 0, 0, 0, true));
            }
        }
    }
}
