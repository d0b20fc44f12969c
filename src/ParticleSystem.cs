using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LethalJudgment
{
    /// <summary>
    /// Shared base of the explosion and smoke effects. It owns a fixed pool of particles, big
    /// enough for howManyEffects bursts at once. AddParticles starts one burst at a screen point;
    /// Update moves and ages the live particles and frees them at the end of their lifetime; Draw
    /// fades and scales them over their life with the game's SpriteBatch. Subclasses only set the
    /// look in their constructor.
    /// </summary>
    public abstract class ParticleSystem : Microsoft.Xna.Framework.DrawableGameComponent
    {
        public class Particle
        {
            public Vector2 Position;
            public Vector2 Velocity;
            public Vector2 Acceleration;
            public float Lifetime;
            public float TimeSinceStart;
            public float Scale;
            public float Rotation;
            public float RotationSpeed;
        }

        private Game1 m_game;
        private int howManyEffects;
        private Particle[] particles;
        private Queue<Particle> freeParticles;
        private Texture2D texture;
        private Vector2 origin;

        // The look, set by each subclass.
        protected string textureFilename;
        protected int minNumParticles, maxNumParticles;
        protected float minInitialSpeed, maxInitialSpeed;
        protected float minAcceleration, maxAcceleration;
        protected float minRotationSpeed, maxRotationSpeed;
        protected float minLifetime, maxLifetime;
        protected float minScale, maxScale;
        protected BlendState blendState = BlendState.NonPremultiplied;

        protected ParticleSystem(Game1 game, int howManyEffects)
            : base(game)
        {
            m_game = game;
            this.howManyEffects = howManyEffects;
            // Added to Components before the level and sprites, so drawn after them by order.
            DrawOrder = 1;
        }

        public override void Initialize()
        {
            particles = new Particle[howManyEffects * maxNumParticles];
            freeParticles = new Queue<Particle>(particles.Length);
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i] = new Particle();
                freeParticles.Enqueue(particles[i]);
            }
            base.Initialize();
        }

        protected override void LoadContent()
        {
            texture = m_game.Content.Load<Texture2D>(textureFilename);
            origin = new Vector2(texture.Width / 2, texture.Height / 2);
            base.LoadContent();
        }

        /// <summary>Particles not in use.</summary>
        public int FreeParticleCount
        {
            get { return freeParticles.Count; }
        }

        /// <summary>
        /// Starts one burst at (x, y). When the pool is used up the burst gets what is left.
        /// </summary>
        public void AddParticles(int x, int y)
        {
            int numParticles = Game1.RandomBetweenInt(minNumParticles, maxNumParticles + 1);
            for (int i = 0; i < numParticles && freeParticles.Count > 0; i++)
            {
                Particle p = freeParticles.Dequeue();
                float angle = Game1.RandomBetween(0, MathHelper.TwoPi);
                Vector2 direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
                p.Position = new Vector2(x, y);
                p.Velocity = direction * Game1.RandomBetween(minInitialSpeed, maxInitialSpeed);
                p.Acceleration = direction * Game1.RandomBetween(minAcceleration, maxAcceleration);
                p.Lifetime = Game1.RandomBetween(minLifetime, maxLifetime);
                p.TimeSinceStart = 0;
                p.Scale = Game1.RandomBetween(minScale, maxScale);
                p.Rotation = Game1.RandomBetween(0, MathHelper.TwoPi);
                p.RotationSpeed = Game1.RandomBetween(minRotationSpeed, maxRotationSpeed);
            }
        }

        public override void Update(GameTime gameTime)
        {
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
            foreach (Particle p in particles)
            {
                if (p.TimeSinceStart < p.Lifetime)
                {
                    p.Velocity += p.Acceleration * dt;
                    p.Position += p.Velocity * dt;
                    p.Rotation += p.RotationSpeed * dt;
                    p.TimeSinceStart += dt;
                    if (p.TimeSinceStart >= p.Lifetime)
                        freeParticles.Enqueue(p);
                }
            }
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            if (Game1.gamestate == 10)
            {
                m_game.SpriteBatch.Begin(SpriteSortMode.Deferred, blendState);
                foreach (Particle p in particles)
                {
                    if (p.TimeSinceStart < p.Lifetime)
                    {
                        // Fades in, then out, and grows a little over the particle's life.
                        float life = p.TimeSinceStart / p.Lifetime;
                        float alpha = 4 * life * (1 - life);
                        float scale = p.Scale * (0.75f + 0.25f * life);
                        m_game.SpriteBatch.Draw(texture, p.Position, null, Color.White * alpha, p.Rotation, origin, scale, SpriteEffects.None, 0.0f);
                    }
                }
                m_game.SpriteBatch.End();
            }
            base.Draw(gameTime);
        }
    }

    /// <summary>Fast bright burst, drawn additive.</summary>
    public class ExplosionParticleSystem : ParticleSystem
    {
        public ExplosionParticleSystem(Game1 game, int howManyEffects)
            : base(game, howManyEffects)
        {
            textureFilename = "Sprites\\Effect\\explosion";
            minNumParticles = 20; maxNumParticles = 25;
            minInitialSpeed = 40; maxInitialSpeed = 500;
            minAcceleration = -200; maxAcceleration = -100;
            minRotationSpeed = -MathHelper.PiOver4; maxRotationSpeed = MathHelper.PiOver4;
            minLifetime = 0.5f; maxLifetime = 1.0f;
            minScale = 0.3f; maxScale = 1.0f;
            blendState = BlendState.Additive;
        }
    }

    /// <summary>Slower grey puffs left by an explosion.</summary>
    public class ExplosionSmokeParticleSystem : ParticleSystem
    {
        public ExplosionSmokeParticleSystem(Game1 game, int howManyEffects)
            : base(game, howManyEffects)
        {
            textureFilename = "Sprites\\Effect\\smoke";
            minNumParticles = 10; maxNumParticles = 20;
            minInitialSpeed = 20; maxInitialSpeed = 200;
            minAcceleration = -20; maxAcceleration = -10;
            minRotationSpeed = -MathHelper.PiOver4; maxRotationSpeed = MathHelper.PiOver4;
            minLifetime = 1.0f; maxLifetime = 2.5f;
            minScale = 1.0f; maxScale = 2.0f;
        }
    }

    /// <summary>Small puffs drifting off the ship and the ground.</summary>
    public class SmokeParticleSystem : ParticleSystem
    {
        public SmokeParticleSystem(Game1 game, int howManyEffects)
            : base(game, howManyEffects)
        {
            textureFilename = "Sprites\\Effect\\smoke";
            minNumParticles = 3; maxNumParticles = 5;
            minInitialSpeed = 10; maxInitialSpeed = 40;
            minAcceleration = -5; maxAcceleration = 0;
            minRotationSpeed = -MathHelper.PiOver4; maxRotationSpeed = MathHelper.PiOver4;
            minLifetime = 0.5f; maxLifetime = 1.0f;
            minScale = 0.2f; maxScale = 0.4f;
        }
    }
}
