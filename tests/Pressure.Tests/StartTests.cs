using Microsoft.Xna.Framework.Graphics;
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
                Assert.NotNull(GameDriver.Get<MenuScreen>(game, "Menu").PoemTex1[14]);
                Assert.Equal(1, GameDriver.Get<splash>(game, "Splash").FullTick);
                Assert.Equal(600, game.renderTarget.Height);
                Assert.Equal(480, game.GraphicsDevice.PresentationParameters.BackBufferHeight);
            }
        }
    }
}
