/*
 * Plays an intro animation. drawlogo fades a full-screen image in and out on a tick count it
 * advances itself, and draws three ships and a logo. logomove shifts those sprites rightward and
 * steps the ships' animation frame, so each call changes what the next drawlogo shows.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Presssure
{

    public class splash
    {
        /// <summary>
        /// Alpha starts at 0, so the full-screen image stays invisible until the fade-in begins.
        /// </summary>
        public Microsoft.Xna.Framework.Color FullColor = new Microsoft.Xna.Framework.Color (255, 255, 255, 0);
        public Microsoft.Xna.Framework.Vector2 logovec = new Microsoft.Xna.Framework.Vector2(-500, 100);
        public Microsoft.Xna.Framework.Rectangle shiprec = new Microsoft.Xna.Framework.Rectangle(-100, 200, 64, 64);
        public Microsoft.Xna.Framework.Rectangle shipsource = new Microsoft.Xna.Framework.Rectangle(0, 0, 64, 64);
        public Microsoft.Xna.Framework.Rectangle shiprec2 = new Microsoft.Xna.Framework.Rectangle(-600, 0, 64, 64);
        public Microsoft.Xna.Framework.Rectangle shiprec3 = new Microsoft.Xna.Framework.Rectangle(-675, 400, 64, 64);
        public int FullTick;

        public Texture2D FullScreen;
        public Texture2D logo;
        public Texture2D ship;

        public void drawlogo(SpriteBatch spritebatch)
        {
            // From tick 11 to 99 alpha climbs 0, 6, ... 246, 252 and stops once it reaches 250 or
            // more. After tick 100 it drops by 6 from 252 and lands exactly on 0 after 42 steps,
            // so the byte never wraps.
            if (FullColor.A < 250 && FullTick > 10 & FullTick < 100)
                FullColor.A += 6;

            if (FullColor.A > 0 && FullTick > 100)
                FullColor.A -= 6;
            
            FullTick++;

            // NonPremultiplied blending is what lets the alpha in FullColor fade the image.
            spritebatch.Begin(SpriteSortMode.Deferred, Microsoft.Xna.Framework.Graphics.BlendState.NonPremultiplied);

            spritebatch.Draw(FullScreen, new Microsoft.Xna.Framework.Vector2(20,20), FullColor);
            
            spritebatch.Draw(ship, shiprec, shipsource, Microsoft.Xna.Framework.Color.White);
            spritebatch.Draw(ship, shiprec2, shipsource, Microsoft.Xna.Framework.Color.White);
            spritebatch.Draw(ship, shiprec3, shipsource, Microsoft.Xna.Framework.Color.White);
            
            spritebatch.Draw(logo, logovec, Microsoft.Xna.Framework.Color.White);
                
            spritebatch.End();
        }

        public void logomove(SpriteBatch spritebatch)
        {
            logovec.X += 10;

            // Each frame is 64 rows tall, so Y cycles 0, 64, 128, 192 and resets when it reaches
            // 256.
            shipsource.Y += 64;

            shiprec.X += 10;

            shiprec2.X += 10;
            shiprec2.Y += 2;

            shiprec3.X += 10;
            shiprec3.Y -= 2;

            if (shipsource.Y >= 256)
                shipsource.Y = 0;
        }


    }

}
