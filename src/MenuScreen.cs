/*
 * Draws the game's front-end screens with SpriteBatch: a fading title, three timed intro quotes, a
 * difficulty menu that fades in stage by stage over rising spinning digits, rotating tips, a
 * volume readout, a music prompt and an objectives list with a poem viewer. Each method draws one
 * frame and advances its animation by one step, keeping byte alpha values and tick counters in
 * public fields between calls; nothing in this class sets counters such as coltick or IntroTick
 * back to their start. IntroText sets MenuTick to 1 when the quotes end, and SpinningNumbers draws
 * only while MenuTick is 1 or 2. Several methods bump a shared seed that feeds randomiser.
 * CountTrophies turns the fourteen Unlock flags into the colours and total that ObjectiveScreen
 * and DrawBoxMenu draw. Every drawing method opens and ends its own SpriteBatch batches, so none
 * can be called while a batch is already open.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Presssure
{
    public class MenuScreen
    {
        /// <summary>
        /// Alpha of the tip text. It starts at 0, Tips fades it up and down, and DrawBoxMenu sets
        /// it back to 0 on its first two calls.
        /// </summary>
        public Color TipColor = new Color(255, 255, 255, 0);
        /// <summary>
        /// Selects the tip text in Tips, 0..7. Tips wraps values above 7 to 0.
        /// </summary>
        public int TipNumber = 2;
        /// <summary>
        /// Counts Tips calls within one tip's cycle. It goes back to 0 once it passes 350, and
        /// DrawBoxMenu also zeroes it at start-up; 0 is the value that makes Tips move to the next
        /// tip.
        /// </summary>
        public int TipTicker;
        public String Tip1;
        public String Tip2;
        public Texture2D ExitTex;
        /// <summary>
        /// Counts the frames the locked-objective popup has been open in ObjectiveScreen, capped at
        /// 500. It returns to 0 whenever PoemLockedNumber is 0 or less.
        /// </summary>
        public int Unclick = 0;
        /// <summary>
        /// Chooses the popup message in ObjectiveScreen: 1..14 pick a requirement, and 0 or less
        /// closes the popup.
        /// </summary>
        public int PoemLockedNumber;
        public Texture2D BlockedBox;
        /// <summary>
        /// Colour of the trophy total in DrawBoxMenu. It is black, and its alpha rises by 8 on each
        /// of the first 31 calls to end at 248.
        /// </summary>
        public Color FrameNumberColour = new Color(0,0,0,0);
        public Color FrameColor = new Color(255, 255, 255, 0);
        /// <summary>
        /// Sum of TrophyCount1..14, so 0..14. Only CountTrophies recomputes it.
        /// </summary>
        public int TotalTrophyCount;
        /// <summary>
        /// Each TrophyCountN is 1 when UnlockN is set and 0 otherwise. Only CountTrophies writes
        /// them.
        /// </summary>
        public int TrophyCount1 = 0;
        public int TrophyCount2 = 0;
        public int TrophyCount3 = 0;
        public int TrophyCount4 = 0;
        public int TrophyCount5 = 0;
        public int TrophyCount6 = 0;
        public int TrophyCount7 = 0;
        public int TrophyCount8 = 0;
        public int TrophyCount9 = 0;
        public int TrophyCount10 = 0;
        public int TrophyCount11 = 0;
        public int TrophyCount12 = 0;
        public int TrophyCount13 = 0;
        public int TrophyCount14 = 0;
        /// <summary>
        /// Index into PoemTex of the poem being viewed. 0 or less shows the list with no poem over
        /// it.
        /// </summary>
        public int PoemNumber = 0;
        /// <summary>
        /// Message drawn in the locked popup. It is emptied on every frame the popup is closed.
        /// </summary>
        public String LockedString = "";
        public Texture2D[] PoemTex = new Texture2D[15];
        /// <summary>
        /// Tint of the open poem. Its alpha fades up from 0 by 4 per frame, and it is reset to 0 on
        /// each frame with no poem open.
        /// </summary>
        public Color PoemColor = new Color(255, 255, 255, 0);
        /// <summary>
        /// UnlockN marks objective N as achieved. CountTrophies reads these to set the matching
        /// colour and count, and ObjectiveScreen draws a lock beside each one that is still false.
        /// </summary>
        public bool Unlock1 = false;
        public bool Unlock2 = false;
        public bool Unlock3 = false;
        public bool Unlock4 = false;
        public bool Unlock5 = false;
        public bool Unlock6 = false;
        public bool Unlock7 = false;
        public bool Unlock8 = false;
        public bool Unlock9 = false;
        public bool Unlock10 = false;
        public bool Unlock11 = false;
        public bool Unlock12 = false;
        public bool Unlock13 = false;
        public bool Unlock14 = false;
        /// <summary>
        /// Title colour of objective N in ObjectiveScreen. It starts gray, and CountTrophies sets
        /// it to white or gray.
        /// </summary>
        public Color UnlockCol1 = Color.Gray;
        public Color UnlockCol2 = Color.Gray;
        public Color UnlockCol3 = Color.Gray;
        public Color UnlockCol4 = Color.Gray;
        public Color UnlockCol5 = Color.Gray;
        public Color UnlockCol6 = Color.Gray;
        public Color UnlockCol7 = Color.Gray;
        public Color UnlockCol8 = Color.Gray;
        public Color UnlockCol9 = Color.Gray;
        public Color UnlockCol10 = Color.Gray;
        public Color UnlockCol11 = Color.Gray;
        public Color UnlockCol12 = Color.Gray;
        public Color UnlockCol13 = Color.Gray;
        public Color UnlockCol14 = Color.Gray;
        /// <summary>
        /// Position of the 'Click to start' prompt.
        /// </summary>
        public Vector2 menuvec = new Vector2(260, 300);
        /// <summary>
        /// colour1 tints the 'Click to start' prompt and colour2 tints the title; both start fully
        /// transparent.
        /// </summary>
        public Color colour1 = new Color(0, 0, 0, 0);
        public Color colour2 = new Color(0, 0, 0, 0);
        public Texture2D Frame;
        public Texture2D TitleTex;
        public Texture2D Lock;
        public Texture2D Box;
        /// <summary>
        /// colour3..colour8 are the intro tints, two per quote: one for the quote lines and one for
        /// the attribution under them. All start at alpha 0.
        /// </summary>
        public Color colour3 = new Color(255, 255, 255, 0);
        public Color colour4 = new Color(255, 255, 255, 0);
        public Color colour5 = new Color(255, 255, 255, 0);
        public Color colour6 = new Color(255, 255, 255, 0);
        public Color colour7 = new Color(255, 255, 255, 0);
        public Color colour8 = new Color(255, 255, 255, 0);
        public bool ShowIntro = true;
        public SpriteFont font1;
        public SpriteFont font2;
        public SpriteFont font3;
        /// <summary>
        /// Frame counter for IntroText. It rises by one per call and holds at 600.
        /// </summary>
        public int IntroTick = 0;
        /// <summary>
        /// IntroText sets this to 1 when the quotes end. SpinningNumbers draws its digits only
        /// while it is 1 or 2.
        /// </summary>
        public int MenuTick = 0;
        /// <summary>
        /// Scale 1..3 of each spinning digit, which also picks its speed, spin and gray shade. The
        /// loops here use only slots 0..49.
        /// </summary>
        public int[] scale = new int[60];
        /// <summary>
        /// These two flags decide whether DrawBoxMenu greys out the Normal and Hard labels and
        /// draws a lock over them.
        /// </summary>
        public bool NormalUnlocked = false;
        public bool HardUnlocked = false;
        /// <summary>
        /// Tints of the four menu boxes. col[3] also colours the volume control, so that control
        /// fades in with the fourth box.
        /// </summary>
        public Color[] col = new Color[4];
        /// <summary>
        /// Step counter of the menu fade-in. It climbs to 75 and stays there.
        /// </summary>
        public int coltick = 0;
        /// <summary>
        /// Shared by both menu locks. After a DrawBoxMenu call it holds the Normal lock's rectangle
        /// if Normal is locked, otherwise the Hard one if Hard is locked, otherwise its earlier
        /// value.
        /// </summary>
        public Rectangle LockRec;

        /// <summary>
        /// Draws the title image and the 'Click to start' prompt, then advances both fades by one
        /// step. The title batch uses non-premultiplied blending, so colour2's alpha acts as plain
        /// transparency. The prompt is drawn in a second batch that uses the default settings.
        /// </summary>
        public void TitleScreen(SpriteBatch spritebatch)
        {
            Vector2 TitleVec = new Vector2(140, 100);
            spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // The alpha in colour2 carries over between calls.
            TitleVec.Y = 105;
            // RGB is forced to white on every call, so only colour2's alpha changes how the title
            // looks.
            colour2.R = 255;
            colour2.G = 255;
            colour2.B = 255;
            spritebatch.Draw(TitleTex, TitleVec, colour2);
            spritebatch.End();
            spritebatch.Begin();
            spritebatch.DrawString(font1, "Click to start", menuvec, colour1);
            spritebatch.End();
            
            // A is a byte, so adding 10 wraps it: 250 becomes 4. The prompt therefore fades in
            // again roughly every 26 calls instead of staying lit.
            colour1.A+=10;
            // Steps of 3 reach exactly 255 after 85 calls (85 × 3 = 255), so this check stops the
            // fade without wrapping the byte.
            if (colour2.A < 255)
            {
                colour2.A += 3;
               
            }
        }

        /// <summary>
        /// Plays three quotes one after another, each fading in and out on windows set by
        /// IntroTick. Every window lasts 85 ticks with a step of 3, so an alpha goes from 0 to
        /// exactly 255 and back to exactly 0 without wrapping the byte. Changing a window's length
        /// or step would break that balance.
        /// </summary>
        public void IntroText(SpriteBatch spritebatch)
        {

            // seed moves here even though this method draws no random numbers, so the time spent
            // on the intro changes the later random picks.
            seed++;
            Vector2 Introvec = new Vector2(50, 250);
            if (IntroTick < 600)
            {
                IntroTick++;
            }
            // First quote: its lines fade in over ticks 6..90 and out over 116..200. Its
            // attribution follows 45 ticks later, in over 51..135 and out over 166..250.
            if (IntroTick > 5 && IntroTick <= 90)
            {
                colour3.A += 3;
            }
            if (IntroTick > 50 && IntroTick <= 135)
            {
                colour4.A += 3;

            }
            if (IntroTick > 115 && IntroTick <= 200)
            {
                colour3.A -= 3;
            }
            if (IntroTick > 165 && IntroTick <= 250)
            {

                colour4.A -= 3;

            }
            // The second quote fades in over 126..210 while the first fades out, and it is drawn
            // near the top of the screen, clear of the first. Its attribution fades in over
            // 176..260 and out over 326..410.
            if (IntroTick > 125 && IntroTick <= 210)
            {

                colour5.A += 3;
            }
            if (IntroTick > 175 && IntroTick <= 260)
            {

                colour6.A += 3;

            }
            if (IntroTick > 275 && IntroTick <= 360)
            {
                // This guard stops the fade at alpha 3 (255 − 84 × 3) instead of 0, so these lines
                // stay at alpha 3 after their window closes.
                if (colour5.A > 4)
                {
                    colour5.A -= 3;
                }
            }
            if (IntroTick > 325 && IntroTick <= 410)
            {

                colour6.A -= 3;
            }
            // Third quote: its lines fade in over 286..370 and out over 436..520. Its attribution
            // fades in over 336..420 and out over 491..575.
            if (IntroTick > 285 && IntroTick <= 370)
            {

                colour7.A += 3;
            }
            if (IntroTick > 335 && IntroTick <= 420)
            {

                colour8.A += 3;

            }
            if (IntroTick > 435 && IntroTick <= 520)
            {

                colour7.A -= 3;
            }
            if (IntroTick > 490 && IntroTick <= 575)
            {

                colour8.A -= 3;

            }
            // IntroTick stops at 600, so it equals 575 only once. MenuTick is therefore set to 1 a
            // single time, on the tick when the last fade ends.
            if (IntroTick == 575)
            {

                MenuTick = 1;
            }
            // Introvec is overwritten between draws, and each DrawString uses whatever X and Y
            // were set last, so the order of these assignments decides where each line lands.
            spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            Introvec.Y = 200;
            spritebatch.DrawString(font1, "The essence of mathematics is not   ", Introvec, colour3);
            Introvec.Y = 250;
            spritebatch.DrawString(font1, "to make simple things complicated,  ", Introvec, colour3);
            Introvec.Y = 300;
            spritebatch.DrawString(font1, "but to make complicated things simple.", Introvec, colour3);
            Introvec.X = 100;
            Introvec.Y = 350;
            spritebatch.DrawString(font3, "-Stanley Gudder-", Introvec, colour4);
            Introvec.X = 250;
            Introvec.Y = 50;

            spritebatch.DrawString(font1, "Pressure is calming to the", Introvec, colour5);
            Introvec.Y = 100;
            Introvec.X = 450;
            spritebatch.DrawString(font1, "nervous system", Introvec, colour5);

            Introvec.Y = 150;
            Introvec.X = 340;
            spritebatch.DrawString(font3, "-Temple Grandin-", Introvec, colour6);


            Introvec.Y = 240;
            Introvec.X = 150;
            spritebatch.DrawString(font1, "Go down deep enough into anything", Introvec, colour7);

            Introvec.Y = 300;
            Introvec.X = 200;
            spritebatch.DrawString(font1, "and you'll find mathmatics ", Introvec, colour7);

            Introvec.Y = 350;
            Introvec.X = 235;
            spritebatch.DrawString(font3, "-Dean Schlicter-", Introvec, colour8);
            spritebatch.End();


        }

        /// <summary>
        /// Resets only slots 0..49, the range SpinningNumbers walks. Slots 50..59 of the 60-slot
        /// arrays keep their values.
        /// </summary>
        public void ParkSpinningNumbers()
        {
            int i = 0;

            do
            {
                SpinVec[i].Y = -500;
                SpinVec[i].X = -500;

                i++;
            } while (i < 50);
        }

        /// <summary>
        /// Draws the difficulty menu and advances the staged fade that coltick drives. The tip line
        /// is drawn first by Tips in its own batch; the frame, exit button, trophy total, four
        /// boxes, labels and any locks follow. The boxes sit 100 pixels apart at Y 30, 130, 230 and
        /// 330.
        /// </summary>
        public void DrawBoxMenu(SpriteBatch SpriteBatch)
        {

            Tips(SpriteBatch);
            Rectangle recspin = new Rectangle(100, 30, 550, 100);
            Vector2 fontvec = new Vector2(160, 38);
            SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            SpriteBatch.Draw(Frame, new Vector2(530, 30), FrameColor);
           SpriteBatch.Draw(ExitTex, new Vector2(15, 30), FrameColor);
            SpriteBatch.DrawString(font3, TotalTrophyCount + "/14", new Vector2(605, 210), FrameNumberColour);
            int i = 0;
            do
            {

                // On the first call all four box alphas are zeroed, so the fade starts from
                // transparent whatever they held before.
                if (coltick == 0)
                {
                    col[i].A = 0;
                }
                col[i].R = 255;
                col[i].G = 255;
                col[i].B = 255;
                SpriteBatch.Draw(Box, recspin, col[i]);

                recspin.Y += 100;
                i++;
            } while (i <= 3);

            seed++;
            // On the first two calls a random tip is picked and its fade is reset. Tips runs
            // earlier in each call and advances TipNumber when TipTicker is 0, so the tip left on
            // screen is the second pick plus one. randomiser gives 0..4, so the tip shown is 1..5.
            if (coltick < 2)
            {
                TipNumber = randomiser(0, 5, seed);
                TipColor.A = 0;
                TipTicker = 0;
            }
            // The labels appear in turn as coltick reaches 41, 51, 61 and 73, after their boxes
            // have mostly faded in.
            if (coltick >= 41)
            {

                SpriteBatch.DrawString(font2, "Easy", fontvec, Color.Black);
            }
            fontvec.Y = 135;
            if (coltick >= 51)
            {

                SpriteBatch.DrawString(font2, "Normal", fontvec, NormalLabelCol);
            }
            fontvec.Y = 231;
            if (coltick >= 61)
            {
                SpriteBatch.DrawString(font2, "Hard", fontvec, HardLabelCol);

            }
            fontvec.Y = 332;
            if (coltick >= 73)
            {
                SpriteBatch.DrawString(font2, "Tutorial", fontvec, Color.Black);

            }
            // FrameColor's alpha rises 0, 8, …, 240, 248 and stops at 248 because 248 is not below
            // 245. This keeps the byte from wrapping.
            if (FrameColor.A < 245)
            {
                FrameColor.A += 8;
            }
            // Each box fades at its own rate for its own number of calls: col[0] 14 × 16 = 224,
            // col[1] 21 × 12 = 252, col[2] and the trophy total 31 × 8 = 248, col[3] 63 × 4 = 252.
            // Every product stays under 256, so none of them wraps.
            if (coltick < 14)
            {
                col[0].A += 16;
            }
            if (coltick < 21)
            {
                col[1].A += 12;
            }
            if (coltick < 31)
            {
                col[2].A += 8;
                FrameNumberColour.A += 8;
            }
            if (coltick < 63)
            {
                col[3].A += 4;
            }
            // coltick stops at 75, past the last threshold of 73, so once every stage is done all
            // the counters above stop changing.
            if (coltick < 75)
            {
                coltick++;
            }
            // The label colours are set after the labels were already drawn above, so a change in
            // an unlock flag shows on the next call.
            if (HardUnlocked == true)
            {
                HardLabelCol = Color.Black;
            }
            if(HardUnlocked==false)
            {
                // The lock is drawn only once its label has appeared: at coltick 61 for Hard and
                // 51 for Normal.
                LockRec = new Rectangle(330, 255, 30, 50);
                HardLabelCol = Color.Gray;
                if (coltick >= 61)
                {
                    SpriteBatch.Draw(Lock, LockRec, Color.Black);

                }
            }

            if (NormalUnlocked == true)
            {
                NormalLabelCol = Color.Black;

            }
            if(NormalUnlocked==false)
            {
                LockRec = new Rectangle(385, 155, 30, 50);
                NormalLabelCol = Color.Gray;
                if (coltick >= 51)
                {
                    SpriteBatch.Draw(Lock, LockRec, Color.Black);

                }
            }
            
            SpriteBatch.End();

        }

        /// <summary>
        /// Moves and draws the 50 background digits. Each digit rises and turns on every call,
        /// drawn or not, because MenuTick gates only the DrawString. Each slot opens and ends its
        /// own batch.
        /// </summary>
        public void SpinningNumbers(SpriteBatch spritebatch)
        {
            int i = 0;
            do
            {
                // A number that has risen above the top is respawned below the screen at Y
                // 450..999 and X 1..749, with a digit from 1..9 and a scale from 1..3.
                // ParkSpinningNumbers parks every slot at -500 so that all of them respawn on the
                // first call.
                if (SpinVec[i].Y < -50)
                {
                    // seed is stepped by i + 1 between these calls. randomiser rebuilds Random
                    // from the seed each time, so reusing one seed would start X, Y, digit and
                    // scale from the same sequence.
                    SpinVec[i].Y = randomiser(450, 1000, seed);
                    seed += i + 1;
                    SpinVec[i].X = randomiser(1, 750, seed);
                    seed += i + 1;
                    SpinNum[i] = randomiser(1, 10, seed);
                    // Rotation restarts at 0.5 radians for each new digit.
                    Rotate[i] = 0.5f;
                    seed += i + 1;
                    scale[i] = randomiser(1, 4, seed);
                    // A larger scale gets a lighter gray. All three shades use alpha 200.
                    if (scale[i] == 1)
                    {
                        SpinCol[i] = new Color(150, 150, 150, 200);
                    }
                    if (scale[i] == 2)
                    {
                        SpinCol[i] = new Color(170, 170, 170, 200);
                    }
                    if (scale[i] == 3)
                    {
                        SpinCol[i] = new Color(200, 200, 200, 200);
                    }

                }
                String t = SpinNum[i].ToString();
               
                spritebatch.Begin();
                // Speed and spin follow scale: 1 rises 2 px and turns 0.3 per call, 2 rises 4 px
                // and turns 0.2, 3 rises 6 px and turns 0.1. For example, a scale-3 digit spawned
                // at Y 999 needs 175 calls to pass −50 and respawn (999 − 6 × 175 = −51).
                if (scale[i] == 1)
                {
                    SpinVec[i].Y -= 2;

                    Rotate[i] += 0.3f;
                }
                if (scale[i] == 2)
                {
                    SpinVec[i].Y -= 4;
                    Rotate[i] += 0.2f;
                }
                if (scale[i] == 3)
                {
                    SpinVec[i].Y -= 6;
                    Rotate[i] += 0.1f;
                }
                if (MenuTick > 0 && MenuTick < 3)
                {
                    // The int scale converts to a float here, so a scale of 3 draws the glyph at
                    // three times the font size.
                    spritebatch.DrawString(font1, t, SpinVec[i], SpinCol[i], Rotate[i], Vector2.One, scale[i], SpriteEffects.None, 0);
                }
                i++;
                spritebatch.End();
            } while (i < 50);
            seed++;
            // Wrapping to 1 past 50000 keeps the shared counter bounded.
            if (seed > 50000)
            {
                seed = 1;
            }
        }

        /// <summary>
        /// Returns a value in [min, max), with max excluded. A new System.Random is built from seed
        /// on each call, so the same seed always gives the same result. Callers must change the
        /// seed between calls to get different values.
        /// </summary>
        public int randomiser(int min, int max, int seed)
        {
            return new System.Random(seed).Next(min, max);
        }

        /// <summary>
        /// Draws the music volume between '&lt;' and '&gt;' marks in the col[3] tint. When
        /// MediaPlayer.GameHasControl is false the game cannot play its own music, so a dash
        /// replaces the number.
        /// </summary>
        public void DrawVolumeControl(SpriteBatch spritebatch)
        {
            Vector2 VolumeVec = new Vector2(50, 2);
            spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            VolumeVec.X = 575;
            VolumeVec.Y = 350;
            spritebatch.DrawString(font1, "Music Vol ", VolumeVec, col[3]);
            VolumeVec.Y = 380;
            VolumeVec.X = 610;
            spritebatch.DrawString(font1, "<", VolumeVec, col[3]);
            VolumeVec.X = 680;
            spritebatch.DrawString(font1, ">", VolumeVec, col[3]);
            // Two-digit 10 starts 10 pixels further left than a single digit so the number stays
            // between the arrows.
            if (Volume == 10)
            {
                VolumeVec.X = 635;

            }
            else
            {
                VolumeVec.X = 645;
            }
            if (MediaPlayer.GameHasControl == true)
            {
                spritebatch.DrawString(font1, Volume + "", VolumeVec, col[3]);
            }
            else
            {
                spritebatch.DrawString(font1, "-", VolumeVec, col[3]);
            }



            spritebatch.End();
        }

        /// <summary>
        /// Draws only the prompt text, with 'Yes' at X 50 and 'No' at X 300, both at Y 200. It
        /// reads no input.
        /// </summary>
        public void MusicSwitch(SpriteBatch spritebatch)
        {
            Vector2 PromptVec = new Vector2(50, 100);
            spritebatch.Begin();
            spritebatch.DrawString(font1, "Media Player already in use!", PromptVec, Color.White);
            PromptVec.Y = 150;
            spritebatch.DrawString(font1, "Would you like to switch to in game music?", PromptVec, Color.White);
            PromptVec.Y = 200;
            spritebatch.DrawString(font1, "Yes", PromptVec, Color.White);
            PromptVec.X = 300;
            spritebatch.DrawString(font1, "No", PromptVec, Color.White);

            spritebatch.End();
        }

        /// <summary>
        /// Position, tint and digit of each background number. There are 60 slots, and the loops
        /// use 0..49.
        /// </summary>
        public Vector2[] SpinVec = new Vector2[60];
        public Color[] SpinCol = new Color[60];
        public int[] SpinNum = new int[60];





        /// <summary>
        /// Draws the objectives list, then the open poem over it and the locked-objective popup on
        /// top. Rows are 30 pixels apart starting at Y 30, and each lock at X 15 sits 3 pixels
        /// lower than its title. The title colours come from CountTrophies, so the list matches the
        /// Unlock flags only after CountTrophies has run since they last changed.
        /// </summary>
        public void ObjectiveScreen(SpriteBatch spritebatch)
        {

            Vector2 PoemTitleVec = new Vector2(40, 30);
            spritebatch.Begin(SpriteSortMode.Deferred,BlendState.NonPremultiplied);

            spritebatch.Draw(ExitTex, new Vector2(700, 400), Color.White);
            if (!Unlock1)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 33, 16, 22), Color.Gray);
            }
            if (!Unlock2)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 63, 16, 22), Color.Gray);
            }
            if (!Unlock3)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 93, 16, 22), Color.Gray);
            }
            if (!Unlock4)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 123, 16, 22), Color.Gray);
            }
            if (!Unlock5)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 153, 16, 22), Color.Gray);
            }
            if (!Unlock6)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 183, 16, 22), Color.Gray);
            }
            if (!Unlock7)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 213, 16, 22), Color.Gray);
            }
            if (!Unlock8)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 243, 16, 22), Color.Gray);
            }
            if (!Unlock9)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 273, 16, 22), Color.Gray);
            }
            if (!Unlock10)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 303, 16, 22), Color.Gray);
            }
            if (!Unlock11)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 333, 16, 22), Color.Gray);
            }
            if (!Unlock12)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 363, 16, 22), Color.Gray);
            }
            if (!Unlock13)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 393, 16, 22), Color.Gray);
            }
            if (!Unlock14)
            {
                spritebatch.Draw(Lock, new Rectangle(15, 423, 16, 22), Color.Gray);
            }
            spritebatch.DrawString(font1, "We Celebrate the Coming Birth", PoemTitleVec, UnlockCol1);
            PoemTitleVec.Y = 60;
            spritebatch.DrawString(font1, "One", PoemTitleVec, UnlockCol2);
            PoemTitleVec.Y = 90;
            spritebatch.DrawString(font1, "Being a kid is tough", PoemTitleVec, UnlockCol3);
            PoemTitleVec.Y = 120;
            spritebatch.DrawString(font1, "Twenty-one", PoemTitleVec, UnlockCol4);
            PoemTitleVec.Y = 150;
            spritebatch.DrawString(font1, "I Don't Expect You Soon to Love Me ", PoemTitleVec, UnlockCol5);
            PoemTitleVec.Y = 180;
            spritebatch.DrawString(font1, "I Promise You My Innocence ", PoemTitleVec, UnlockCol6);
            PoemTitleVec.Y = 210;
            spritebatch.DrawString(font1, "Marriage, as a Choice, Requires Choices", PoemTitleVec, UnlockCol7);
            PoemTitleVec.Y = 240;
            spritebatch.DrawString(font1, "Behold the Mother with Her Newborn Child", PoemTitleVec, UnlockCol8);
            PoemTitleVec.Y = 270;
            spritebatch.DrawString(font1, "Our Love Has Slowly Gone Downhill ", PoemTitleVec, UnlockCol9);
            PoemTitleVec.Y = 300;
            spritebatch.DrawString(font1, "Love was not enough for us", PoemTitleVec, UnlockCol10);
            PoemTitleVec.Y = 330;
            spritebatch.DrawString(font1, "Hardly a Day Goes By", PoemTitleVec, UnlockCol11);
            PoemTitleVec.Y = 360;
            spritebatch.DrawString(font1, "When Life Becomes a Sea of Pain", PoemTitleVec, UnlockCol12);
            PoemTitleVec.Y = 390;
            spritebatch.DrawString(font1, "Can't You See? Don't You Care", PoemTitleVec, UnlockCol13);
            PoemTitleVec.Y = 420;
            spritebatch.DrawString(font1, "Dear Son", PoemTitleVec, UnlockCol14);

            // PoemNumber indexes PoemTex directly. The array has 15 slots and titles use 1..14,
            // so slot 0 is never read, because 0 means no poem is open.
            if (PoemNumber > 0)
            {
                
                spritebatch.Draw(PoemTex[PoemNumber], new Vector2(0, 0), PoemColor);
                // Fades in by 4 until alpha reaches at least 250: 0 … 248, 252, reached after 63
                // frames.
                if (PoemColor.A < 250)
                {
                    PoemColor.A += 4;

                }
            }
            else
            {
                // Resetting while no poem is open makes each newly opened poem fade in from
                // transparent.
                PoemColor = new Color(255, 255, 255, 0);
            }
            // LockedString is drawn before it is chosen below, so each frame shows the string set
            // on the frame before. On the first frame after opening, that is the empty string the
            // else branch left.
            if (PoemLockedNumber > 0)
            {
                if (Unclick < 500)
                {
                    Unclick++;
                }
                spritebatch.Draw(BlockedBox, new Vector2(100, 100), Color.White);
                spritebatch.DrawString(font1, LockedString, new Vector2(120, 170), Color.Black);
                // A value outside 1..14 matches no branch and leaves LockedString as it was.
                if (PoemLockedNumber == 1)
                {
                    LockedString = "Unlock Normal mode";
                }
                if (PoemLockedNumber == 2)
                {
                    LockedString = "Unlock Hard mode";
                }
                if (PoemLockedNumber == 3)
                {
                    LockedString = "Score 5000 in normal or hard";
                }
                if (PoemLockedNumber == 4)
                {
                    LockedString = "Score 30,000 in normal or hard";
                }
                if (PoemLockedNumber == 5)
                {
                    LockedString = "Score 50,000 in normal or hard";
                }
                if (PoemLockedNumber == 6)
                {
                    LockedString = "Complete level 1 in 10 clicks";
                }
                if (PoemLockedNumber == 7)
                {
                    LockedString = "Complete level 2 in 15 clicks";
                }
                if (PoemLockedNumber == 8)
                {
                    LockedString = "Complete level 3 in 15 clicks";
                }
                if (PoemLockedNumber == 9)
                {
                    LockedString = "Hit 5 bombs and finish level 5";
                }
                if (PoemLockedNumber == 10)
                {
                    LockedString = "Hit 20 1's and complete a level";
                }
                if (PoemLockedNumber == 11)
                {
                    LockedString = "Get a minus score";
                }
                if (PoemLockedNumber == 12)
                {
                    LockedString = "Complete level 5 on hard";
                }
                if (PoemLockedNumber == 13)
                {
                    LockedString = "Reach level 10";
                }
                if (PoemLockedNumber == 14)
                {
                    LockedString = "Complete all objectives";
                }
            }
            else
            {
                LockedString = "";
                Unclick = 0;
            }
            spritebatch.End();

        }

        /// <summary>
        /// Turns each UnlockN flag into a white or gray title colour and a count of 1 or 0, then
        /// sums the counts into TotalTrophyCount. Every value is rewritten from the flags, so
        /// calling it again gives the same result, and clearing a flag lowers the total. For
        /// example, with Unlock1, Unlock4 and Unlock9 set, the total is 3 and DrawBoxMenu shows
        /// '3/14'.
        /// </summary>
        public void CountTrophies()
        {

            if (Unlock1)
            {
                UnlockCol1 = Color.White;
                TrophyCount1 = 1;
            }
            else
            {
                UnlockCol1 = Color.Gray;
                TrophyCount1 = 0;
            }

            if (Unlock2)
            {
                UnlockCol2 = Color.White;
                TrophyCount2 = 1;
            }
            else
            {
                UnlockCol2 = Color.Gray;
                TrophyCount2 = 0;
            }
            if (Unlock3)
            {
                UnlockCol3 = Color.White;
                TrophyCount3 = 1;
            }
            else
            {
                UnlockCol3 = Color.Gray;
                TrophyCount3 = 0;
            }
            if (Unlock4)
            {
                UnlockCol4 = Color.White;
                TrophyCount4 = 1;
            }
            else
            {
                UnlockCol4 = Color.Gray;
                TrophyCount4 = 0;
            }
            if (Unlock5)
            {
                TrophyCount5 = 1;
                UnlockCol5 = Color.White;
            }
            else
            {
                UnlockCol5 = Color.Gray;
                TrophyCount5 = 0;
            }
            if (Unlock6)
            {
                TrophyCount6 = 1;
                UnlockCol6 = Color.White;
            }
            else
            {
                TrophyCount6 = 0;
                UnlockCol6 = Color.Gray;
            }
            if (Unlock7)
            {
                TrophyCount7 = 1;
                UnlockCol7 = Color.White;
            }
            else
            {
                TrophyCount7 = 0;
                UnlockCol7 = Color.Gray;
            }
            if (Unlock8)
            {
                TrophyCount8 = 1;
                UnlockCol8 = Color.White;
            }
            else
            {
                TrophyCount8 = 0;
                UnlockCol8 = Color.Gray;
            }
            if (Unlock9)
            {
                TrophyCount9 = 1;
                UnlockCol9 = Color.White;
            }
            else
            {
                TrophyCount9 = 0;
                UnlockCol9 = Color.Gray;
            }
            if (Unlock10)
            {
                TrophyCount10 = 1;
                UnlockCol10 = Color.White;
            }
            else
            {
                TrophyCount10 = 0;
                UnlockCol10 = Color.Gray;
            }
            if (Unlock11)
            {
                TrophyCount11 = 1;
                UnlockCol11 = Color.White;
            }
            else
            {
                TrophyCount11 = 0;
                UnlockCol11 = Color.Gray;
            }
            if (Unlock12)
            {
                TrophyCount12 = 1;
                UnlockCol12 = Color.White;
            }
            else
            {
                TrophyCount12 = 0;
                UnlockCol12 = Color.Gray;
            }
            if (Unlock13)
            {
                TrophyCount13 = 1;
                UnlockCol13 = Color.White;
            }
            else
            {
                TrophyCount13 = 0;
                UnlockCol13 = Color.Gray;
            }
            if (Unlock14)
            {
                TrophyCount14 = 1;
                UnlockCol14 = Color.White;
            }
            else
            {
                TrophyCount14 = 0;
                UnlockCol14 = Color.Gray;
            }
            TotalTrophyCount = TrophyCount1 + TrophyCount2 + TrophyCount3 + TrophyCount4 + TrophyCount5 + TrophyCount6 + TrophyCount7 + TrophyCount8 + TrophyCount9 +
            TrophyCount10 + TrophyCount11 + TrophyCount12 + TrophyCount13 + TrophyCount14;
        }

        /// <summary>
        /// Rotation in radians of each digit, advanced by SpinningNumbers.
        /// </summary>
        public float[] Rotate = new float[60];
        public float[] SpinZoom = new float[60];
        /// <summary>
        /// Shared counter fed to randomiser. IntroText, DrawBoxMenu, SpinningNumbers and Tips each
        /// change it, and SpinningNumbers wraps it to 1 once it passes 50000.
        /// </summary>
        public int seed = 200;
        /// <summary>
        /// DrawBoxMenu overwrites both label colours on every call from NormalUnlocked and
        /// HardUnlocked.
        /// </summary>
        public Color NormalLabelCol = Color.Black;
        public Color HardLabelCol = Color.Black;
        /// <summary>
        /// Volume shown by DrawVolumeControl, whose layout gives 10 its own position and places
        /// every other value as one digit.
        /// </summary>
        public float Volume = 10;

        /// <summary>
        /// Fills Tip1 and Tip2 from TipNumber and draws them at Y 425 and 450. It then steps a
        /// TipTicker cycle of fade in, hold, fade out, and advance to the next tip, wrapping after
        /// 7.
        /// </summary>
        public void Tips(SpriteBatch spritebatch)
        {

            if (TipNumber == 0)
            {
                Tip1 = "Tip: Read the tutorial ";
                Tip2 = "It helps if you know what you're doing";
            }
            if (TipNumber == 1)
            {
                Tip1 = "";
                Tip2 = "Tip: Every click will cost you 100 points";
            }
            if (TipNumber == 2)
            {
                Tip1 = "Tip : Learn how bombs work ";
                Tip2 = "Hint: You can't do the same sum twice";
            }
            if (TipNumber == 3)
            {
                Tip1 = "";
                Tip2 = "Tip: Use 'X2' when the targets get high";
            }
            if (TipNumber == 4)
            {
                Tip1 = "";
                Tip2 = "Hitting a bomb will set all TV's to 0";
            }
            if (TipNumber == 5)
            {
                Tip1 = "The number used to complete the previous ";
                Tip2 = "sum will then become a bomb!";
            }
            if (TipNumber == 6)
            {
                Tip1 = "";
                Tip2 = "When you see fire...PANIC!!!";
            }
            if (TipNumber == 7)
            {
                Tip1 = "";
                Tip2 = "Using higher numbers means more points";
            }
            Vector2 tipvec = new Vector2(10, 425);
            spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            spritebatch.DrawString(font1, Tip1, tipvec, TipColor);
            tipvec.Y = 450;
            spritebatch.DrawString(font1, Tip2, tipvec, TipColor);
            spritebatch.End();
            // Fades in by 4 while TipTicker is below 255, capped by the 250 check at 252 after 63
            // calls. From tick 201 to 254 the fade-out below also runs, so the two cancel and the
            // alpha settles at 248.
            if (TipTicker < 255)
            {
                if (TipColor.A < 250)
                {
                    TipColor.A += 4;
                }
            }
            // From tick 255 only the fade-out runs: 248 falls by 4 per call and reaches 0 at tick
            // 316, where the > 2 check stops it without wrapping.
            if (TipTicker > 200)
            {
                if (TipColor.A > 2)
                {
                    TipColor.A -= 4;
                }
            }
            // Once the ticker passes 350 it returns to 0, which the next check treats as the
            // signal to advance the tip. The new text is drawn from the following call, starting
            // at alpha 0.
            if (TipTicker > 350)
            {
                TipTicker = 0;

            }
            if (TipTicker == 0)
            {
                TipNumber++;
            }
            if (TipNumber > 7)
            {
                TipNumber = 0;
            }
            // seed also moves on every call here, which changes what DrawBoxMenu's next random
            // pick returns.
            seed++;
            TipTicker++;
        }
    }
}
