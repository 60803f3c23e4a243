/*
 * Pages through the tutorial, opened from the box menu at (300, 380). The arrow at (745, 220) goes
 * forward and the one at (50, 220) goes back. Stepping back past the first page, or on from the
 * last, closes it to the box menu.
 */
using Presssure;
using Xunit;

namespace Pressure.Tests
{
    public class TutorialTests
    {
        [Fact]
        public void NextAndBackTurnThePagesAndPastEitherEndIsTheBoxMenu()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                MenuScreen menu = GameDriver.OpenBoxMenu(game);
                TutorialScreen tutorial = GameDriver.Get<TutorialScreen>(game, "Tutinst");
                GameDriver.Click(game, 300, 380);
                Assert.True(game.ShowTut);

                GameDriver.Click(game, 745, 220);
                GameDriver.Click(game, 745, 220);
                Assert.Equal(2, tutorial.TutTick);
                GameDriver.Click(game, 50, 220);
                Assert.Equal(1, tutorial.TutTick);
                GameDriver.Click(game, 50, 220);
                GameDriver.Click(game, 50, 220);
                Assert.False(game.ShowTut);
                Assert.Equal(2, menu.MenuTick);

                // 75 frames pass before the tutorial is opened again. With TutTick at 6, one more
                // page closes it and resets TutTick to 0.
                GameDriver.Frames(game, 75);
                GameDriver.Click(game, 300, 380);
                tutorial.TutTick = 6;
                GameDriver.Click(game, 745, 220);
                Assert.False(game.ShowTut);
                Assert.Equal(0, tutorial.TutTick);
                Assert.Equal(2, menu.MenuTick);
            }
        }
    }
}
