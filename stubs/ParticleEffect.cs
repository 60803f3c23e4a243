// Stand-in for the ProjectMercury particle engine, which no package registry serves: a small
// working replacement with only the members the game calls. Trigger releases particles at a
// point, Update ages and moves them, and a Renderer draws the live ones with the effect's
// texture. The settings are public fields that the Smoke and Flamer content files fill.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ProjectMercury
{
    public class ParticleEffect
    {
        /// <summary>
        /// Asset name of the texture every particle is drawn with.
        /// </summary>
        public string ParticleTextureAssetName = "";

        /// <summary>
        /// How many particles one Trigger releases.
        /// </summary>
        public int ReleaseQuantity = 1;

        /// <summary>
        /// Seconds a particle lives.
        /// </summary>
        public float Lifetime = 1f;

        /// <summary>
        /// Pixels per second, in a random direction.
        /// </summary>
        public float ReleaseSpeed = 0f;

        /// <summary>
        /// Tint at release; the alpha fades to nothing over the lifetime.
        /// </summary>
        public Color ReleaseColour = Color.White;

        [ContentSerializerIgnore]
        public Texture2D ParticleTexture;

        [ContentSerializerIgnore]
        public List<Particle> Particles = new List<Particle>();

        private Random random = new Random();

        public void LoadContent(ContentManager content)
        {
            ParticleTexture = content.Load<Texture2D>(ParticleTextureAssetName);
        }

        public void Initialise()
        {
            Particles.Clear();
        }

        public void Trigger(Vector2 position)
        {
            for (int i = 0; i < ReleaseQuantity; i++)
            {
                double angle = random.NextDouble() * Math.PI * 2;
                Vector2 velocity = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)) * ReleaseSpeed;
                Particles.Add(new Particle { Position = position, Velocity = velocity, Age = 0f });
            }
        }

        public void Update(float seconds)
        {
            for (int i = Particles.Count - 1; i >= 0; i--)
            {
                Particle particle = Particles[i];
                particle.Age += seconds;
                if (particle.Age >= Lifetime)
                {
                    Particles.RemoveAt(i);
                    continue;
                }
                particle.Position += particle.Velocity * seconds;
                Particles[i] = particle;
            }
        }
    }

    public struct Particle
    {
        public Vector2 Position;
        public Vector2 Velocity;
        public float Age;
    }
}
