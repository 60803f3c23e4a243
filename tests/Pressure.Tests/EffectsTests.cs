/*
 * Raises the pressure meter step by step and checks which effects switch on: first smoke, then a
 * shake of the meter, then flames.
 */
using Microsoft.Xna.Framework;
using Presssure;
using ProjectMercury;
using Xunit;

namespace Pressure.Tests
{
    public class EffectsTests
    {
        [Fact]
        public void TheMeterSmokesShakesAndFlamesAsItRises()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                ParticleEffect smoke = GameDriver.Get<ParticleEffect>(game, "SmokeEffect");
                ParticleEffect flame = GameDriver.Get<ParticleEffect>(game, "Flame");
                GameplayScreen main = GameDriver.Play(game, 80);
                // Every rectangle keeps its bottom at 440 (300 + 140, 240 + 200, 180 + 260, 130 +
                // 310), so only the height, the meter's fill, changes between steps.
                main.BlockRec = new Rectangle(665, 300, 60, 140);
                GameDriver.Frames(game, 1);
                Assert.Empty(smoke.Particles);

                main.BlockRec = new Rectangle(665, 240, 60, 200);
                GameDriver.Frames(game, 1);
                Assert.NotEmpty(smoke.Particles);
                // At height 200 the meter smokes but still sits at its resting X of 650; at 260 it
                // has moved off it.
                Assert.Equal(650, main.MeterRec.X);

                main.BlockRec = new Rectangle(665, 180, 60, 260);
                GameDriver.Frames(game, 1);
                Assert.NotEqual(650, main.MeterRec.X);
                Assert.Empty(flame.Particles);

                main.BlockRec = new Rectangle(665, 130, 60, 310);
                GameDriver.Frames(game, 1);
                Assert.NotEmpty(flame.Particles);
            }
        }
    }
}
