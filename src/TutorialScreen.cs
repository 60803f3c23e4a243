/*
 * Draws one tutorial page chosen by TutTick, stretched over an 800 by 480 area, with "Back" and
 * "Next" labels at its left and right.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Presssure
{
    public class TutorialScreen
    {
        public Texture2D Num1;
        public Texture2D Num2;
        public Texture2D Num3;
        public Texture2D Num4;
        public Texture2D Num5;
        public Texture2D Num6;
        public Texture2D Num7;
        public Microsoft.Xna.Framework.Graphics.SpriteFont Font1;
        /// <summary>
        /// Every page is drawn into this rectangle, so each texture is scaled to 800 by 480
        /// whatever its own size.
        /// </summary>
        private Microsoft.Xna.Framework.Rectangle Tutrec = new Microsoft.Xna.Framework.Rectangle(0, 0, 800, 480);

        public int TutTick;

        /// <summary>
        /// Each call opens and closes its own sprite batch, so it must not be called between
        /// another Begin and End on the same batch.
        /// </summary>
        public void ShowTut(SpriteBatch spritebatch)
        {
            Microsoft.Xna.Framework.Vector2 ButtonText = new Microsoft.Xna.Framework.Vector2(10, 200);

                spritebatch.Begin();

                // Only values 0 to 6 pick a page; any other TutTick value draws the two labels
                // alone.
                if (TutTick == 0)
                    spritebatch.Draw(Num1, Tutrec, Microsoft.Xna.Framework.Color.White);
                if (TutTick == 1)
                    spritebatch.Draw(Num2, Tutrec, Microsoft.Xna.Framework.Color.White);
                if (TutTick == 2)
                    spritebatch.Draw(Num3, Tutrec, Microsoft.Xna.Framework.Color.White);
                if (TutTick == 3)
                    spritebatch.Draw(Num4, Tutrec, Microsoft.Xna.Framework.Color.White);
                if (TutTick == 4)
                    spritebatch.Draw(Num5, Tutrec, Microsoft.Xna.Framework.Color.White);
                if (TutTick == 5)
                    spritebatch.Draw(Num6, Tutrec, Microsoft.Xna.Framework.Color.White);
                if (TutTick == 6)
                    spritebatch.Draw(Num7, Tutrec, Microsoft.Xna.Framework.Color.White);

                spritebatch.DrawString(Font1, "Back", ButtonText, Microsoft.Xna.Framework.Color.White);

                // The same vector is reused with only X changed, so both labels sit at a height of
                // 200.
                ButtonText.X = 700;
                spritebatch.DrawString(Font1, "Next", ButtonText, Microsoft.Xna.Framework.Color.White);

                spritebatch.End();
            

        }
    }
}
