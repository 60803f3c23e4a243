/*
 * Covers what follows a full meter. The game-over screen ignores clicks until it has faded in.
 * After that, a click starts a new game and Escape returns to the box menu, and either one records
 * a beaten high score for the mode being played.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Presssure;
using Xunit;

namespace Pressure.Tests
{
    public class GameOverTests
    {
        /// <summary>
        /// Fills the meter with the score given and waits for the game-over screen to fade in.
        /// </summary>
        private static GameplayScreen LoseWith(Game1 game, int score)
        {
            GameplayScreen main = GameDriver.Play(game, 80);
            main.score = score;
            // A height of 390 with the bottom at 440 fills the meter; 300 does not (see
            // PlayTests).
            main.BlockRec = new Rectangle(665, 50, 60, 390);
            GameDriver.Frames(game, 1);
            Assert.True(main.GameOver);
            // A click straight after the loss is ignored because the screen has not faded in yet.
            GameDriver.Click(game, 400, 240);
            Assert.True(main.GameOver);
            // Waits for full alpha, but gives up after 400 frames rather than hang the run.
            for (int i = 0; i < 400 && main.colour2.A < 255; i++)
            {
                GameDriver.Frames(game, 1);
            }
            return main;
        }

        [Fact]
        public void AClickOnceFadedInRecordsABeatenHighScoreAndRestarts()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                SaveGame progress = GameDriver.Get<SaveGame>(game, "SaveGamInst");
                GameplayScreen main = LoseWith(game, 500);
                GameDriver.Click(game, 400, 240);
                // 500 beats the stored default of 100, so it is kept together with the name "s".
                Assert.Equal(500, progress.highScore);
                Assert.Equal("s", progress.HighName);
                // The same click starts a new game: GameOver clears, the score returns to 0 and
                // MainGame stays on.
                Assert.False(main.GameOver);
                Assert.Equal(0, main.score);
                Assert.True(GameDriver.Get<bool>(game, "MainGame"));
            }
        }

        [Fact]
        public void EscapeRecordsTheScoreAndReturnsToTheBoxMenu()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                SaveGame progress = GameDriver.Get<SaveGame>(game, "SaveGamInst");
                LoseWith(game, 700);
                GameDriver.Press(game, Keys.Escape);
                Assert.Equal(700, progress.highScore);
                Assert.Equal(2, GameDriver.Get<MenuScreen>(game, "Menu").MenuTick);
                Assert.False(GameDriver.Get<bool>(game, "MainGame"));
            }
        }

        [Fact]
        public void EachModeKeepsItsOwnBestAndOnlyABeatenOne()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                SaveGame progress = GameDriver.Get<SaveGame>(game, "SaveGamInst");
                GameplayScreen main = GameDriver.Get<GameplayScreen>(game, "Main");
                // ResetMethod is called directly, so no loss or fade is needed, and the name set
                // here is the one stored for Hard.
                game.name = "ZED";

                main.Normal = true;
                main.score = 800;
                GameDriver.Call(game, "ResetMethod");
                // Normal keeps its own best, and the default-mode best and its name (100, "FLUMP")
                // are left untouched.
                Assert.Equal(800, progress.NormalhighScore);
                Assert.Equal(100, progress.highScore);
                Assert.Equal("FLUMP", progress.HighName);

                main.Normal = false;
                main.Hard = true;
                main.score = 900;
                GameDriver.Call(game, "ResetMethod");
                Assert.Equal(900, progress.HardhighScore);
                Assert.Equal("ZED", progress.HCHighName);

                // With main.HCHighscore at the stored 900, the lower 850 must not replace the Hard
                // best.
                main.HCHighscore = 900;
                main.score = 850;
                GameDriver.Call(game, "ResetMethod");
                Assert.Equal(900, progress.HardhighScore);
            }
        }
    }
}
