// Stand-in for the ProjectMercury renderers (see ParticleEffect.cs): draws every live particle
// of an effect with its texture through a SpriteBatch on the game's graphics device.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ProjectMercury.Renderers
{
    /// <summary>
    /// Rotation 0 and scale 1 are fixed here, while ProjectMercury's SpriteBatchRenderer draws each
    /// particle with its own rotation and scale.
    /// </summary>
    public abstract class Renderer
    {
        public IGraphicsDeviceService GraphicsDeviceService;

        public abstract void LoadContent(ContentManager content);

        public abstract void RenderEffect(ParticleEffect effect);
    }

    public class SpriteBatchRenderer : Renderer
    {
        private SpriteBatch batch;

        public override void LoadContent(ContentManager content)
        {
            batch = new SpriteBatch(GraphicsDeviceService.GraphicsDevice);
        }

        public override void RenderEffect(ParticleEffect effect)
        {
            Vector2 origin = new Vector2(effect.ParticleTexture.Width, effect.ParticleTexture.Height) / 2;
            batch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            foreach (Particle particle in effect.Particles)
            {
                Color colour = effect.ReleaseColour;
                colour.A = (byte)(effect.ReleaseColour.A * (1 - particle.Age / effect.Lifetime));
                batch.Draw(effect.ParticleTexture, particle.Position, null, colour, 0f, origin, 1f, SpriteEffects.None, 0);
            }
            batch.End();
        }
    }
}
