/*
 * Checks the start of the game. Content loads and one frame runs. Clicks do nothing until the
 * splash ship has passed, and then they step from the quotes to the title to the box menu. The
 * quotes also give way to the title on their own after enough frames.
 */
using Presssure;
using Xunit;

namespace Pressure.Tests
{
    public class StartTests
    {
        [Fact]
        public void GameLoadsItsContentAndRunsAFrame()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                Assert.NotNull(GameDriver.Get<MenuScreen>(game, "Menu").PoemTex[14]);
                Assert.Equal(1, GameDriver.Get<splash>(game, "Splash").FullTick);
                // The game draws into a 600-high render target while the back buffer is 480 high.
                Assert.Equal(600, game.renderTarget.Height);
                Assert.Equal(480, game.GraphicsDevice.PresentationParameters.BackBufferHeight);
            }
        }

        [Fact]
        public void ClicksStepFromTheQuotesToTheBoxMenuOnceTheSplashShipHasPassed()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                splash intro = GameDriver.Get<splash>(game, "Splash");
                MenuScreen menu = GameDriver.Get<MenuScreen>(game, "Menu");
                GameDriver.Click(game, 400, 240);
                Assert.Equal(0, menu.MenuTick);

                // The ship has passed once shiprec3.X reaches 1000; ten more frames let the menu
                // text start to fade in.
                while (intro.shiprec3.X < 1000)
                {
                    GameDriver.Frames(game, 1);
                }
                GameDriver.Frames(game, 10);
                Assert.True(menu.colour3.A > 0);
                GameDriver.Click(game, 400, 240);
                Assert.Equal(1, menu.MenuTick);
                GameDriver.Click(game, 400, 240);
                Assert.Equal(2, menu.MenuTick);
            }
        }

        [Fact]
        public void TheQuotesGiveWayToTheTitleOnTheirOwn()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                GameDriver.Get<splash>(game, "Splash").shiprec3.X = 1000;
                MenuScreen menu = GameDriver.Get<MenuScreen>(game, "Menu");
                // From IntroTick 570 the title comes on the fifth frame, not the fourth.
                menu.IntroTick = 570;
                GameDriver.Frames(game, 4);
                Assert.Equal(0, menu.MenuTick);
                GameDriver.Frames(game, 1);
                Assert.Equal(1, menu.MenuTick);
            }
        }
    }
}
