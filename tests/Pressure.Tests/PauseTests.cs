/*
 * Checks that Escape during play pauses and resumes the game, and what each of the three pause
 * buttons does.
 */
using Microsoft.Xna.Framework.Input;
using Presssure;
using Xunit;

namespace Pressure.Tests
{
    public class PauseTests
    {
        [Fact]
        public void EscapePausesAndResumesThePlay()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                GameplayScreen main = GameDriver.Play(game, 80);
                GameDriver.Press(game, Keys.Escape);
                Assert.True(game.Paused);
                // While paused, the meter height must not change over 20 frames; after resuming,
                // it must grow.
                int meter = main.BlockRec.Height;
                GameDriver.Frames(game, 20);
                Assert.Equal(meter, main.BlockRec.Height);

                GameDriver.Press(game, Keys.Escape);
                Assert.False(game.Paused);
                GameDriver.Frames(game, 20);
                Assert.True(main.BlockRec.Height > meter);
            }
        }

        [Fact]
        public void ThePauseButtonsResumeEndTheGameOrQuit()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                SaveGame progress = GameDriver.Get<SaveGame>(game, "SaveGamInst");
                GameplayScreen main = GameDriver.Play(game, 80);
                GameDriver.Press(game, Keys.Escape);
                // The buttons sit at y 200, 275 and 357: resume, end the game, and quit to the box
                // menu.
                GameDriver.Click(game, 400, 200);
                Assert.False(game.Paused);

                // Ending the game keeps a beaten score as the high score (300 beats the default
                // 100) and puts the level back to 1.
                main.score = 300;
                main.IntLevel = 2;
                GameDriver.Press(game, Keys.Escape);
                GameDriver.Click(game, 400, 275);
                Assert.False(game.Paused);
                Assert.Equal(300, progress.highScore);
                Assert.Equal(1, main.IntLevel);

                GameDriver.Press(game, Keys.Escape);
                GameDriver.Click(game, 400, 357);
                Assert.False(game.Paused);
                Assert.False(GameDriver.Get<bool>(game, "MainGame"));
                Assert.Equal(2, GameDriver.Get<MenuScreen>(game, "Menu").MenuTick);
            }
        }
    }
}
