/*
 * Runs one gameplay screen of a number-sum game. Twelve boxes in a 4×3 grid each count from 0 to
 * 10 on their own random timer, and logic compares the running sum Attempt, which this class only
 * resets, with a target drawn from SetTarget's range. A meter block rises at a speed set by the
 * mode and ends the game at 390 px; each correct answer lowers it by 80, and five correct answers
 * clear the level. Control is chained through the draw calls. DrawBoxes fades the grid in and,
 * once the first row is opaque, calls EndOfLevel on every call. EndOfLevel shows a high score or a
 * level summary, and after LevelEndTick 180 it calls OverScreen, which runs logic each call and
 * starts DrawNumbers after its intro. Tick counters and colour alpha bytes serve as shared
 * timelines, and GameReset rewinds them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;


namespace Presssure
{
    public class GameplayScreen
    {
        /// <summary>
        /// A box marked in NumberBoxHit is drawn grey. DrawBoxes counts its TouchTicker up on each
        /// call and clears the mark once the ticker passes 7, so a press shows for eight draws.
        /// </summary>
        public int[] TouchTicker = new int[12];
        public bool[] NumberBoxHit = new bool[12];

        /// <summary>
        /// Source frame in NumBoxTex. DrawBoxes steps X by 198 to play four frames, at X 0, 198,
        /// 396 and 594.
        /// </summary>
        public Rectangle NumBoxSource = new Rectangle(0, 0, 198, 165);
        public bool MeterShakeOn = true;
        public bool MeterBounce = true;
        /// <summary>
        /// Lets GameOverScreen play its sound only once. EndOfLevel sets it back to true on level
        /// 1.
        /// </summary>
        public bool GameOverBool = true;


        public int OneClicks, BombClick, ClickCount;
        /// <summary>
        /// NumBoxVec, NumbersVec and IntNumber hold 15 entries, but every loop here uses only
        /// indexes 0 to 11.
        /// </summary>
        public Rectangle[] NumBoxVec = new Rectangle[15];
        public Vector2[] NumbersVec = new Vector2[15];
        /// <summary>
        /// Tints for the three grid rows. Their alpha bytes also serve as fade timers: DrawBoxes
        /// raises them to show the grid and lowers them after a game over.
        /// </summary>
        public Color NumBoxCol = new Color(255, 255, 255, 0);
        public Color NumBoxCol2 = new Color(255, 255, 255, 0);
        public Color NumBoxCol3 = new Color(255, 255, 255, 0);
        public Color TNLColor = new Color(255, 255, 255, 0);
        public Color LevelEndCol3 = new Color(255, 255, 255, 0);
        public Color UnlockColor = new Color(0, 0, 0, 0);
        public Color UnlockColor2 = new Color(255, 255, 255, 0);
        public RenderTarget2D renderTarget;
        public int[] IntNumber = new int[15];
        public int AnswersLeft = 5;
        public int IntLevel = 1;
        public int AnimTick;
       
        public Vector2 menuvec = new Vector2(300, 300);
        public Color colour1 = new Color(255, 255, 255, 0);
        public Color colour2 = new Color(255, 255, 255, 0);
        public Color[] NumberCol = new Color[12];
        /// <summary>
        /// Calls per 2 px rise of the meter. DrawNumbers sets it from the mode flags on each call:
        /// 8 with neither flag set, 6 for Normal and 4 for Hard.
        /// </summary>
        public int GameSpeed = 6;
        /// <summary>
        /// X is the lower bound and Y the exclusive upper bound given to randomiser for the target.
        /// Level 1 targets are therefore 10 to 14, and each level clear adds 5 to both bounds.
        /// </summary>
        public Point SetTarget = new Point(10, 15);


        public SoundEffect GameOverSound;
        public SoundEffect CorrectSound;
        public SoundEffect WrongSound;

        /// <summary>
        /// Box value that gets the bomb overlay in DrawNumbers. At the starting value of 12 no box
        /// matches, because logic turns any value above 10 back to 0 before it can reach 12.
        /// </summary>
        public int BombNumber = 12;
        public int Highscore = 50, HCHighscore = 50, NormalHighScore = 50;

        public Texture2D Block;
        public Texture2D Meter;
        public Texture2D NumBoxTex;
        public Texture2D BombBoxTex;
        public Texture2D CorrectAnswer;
        public Texture2D WrongAnswer;
        public Texture2D Boom;
        public bool HardUnlocked = false;
        public bool NormalUnlocked = false;
        /// <summary>
        /// Per-box call counter. BoxInterval holds the count at which each box steps, and it is
        /// drawn again only when the box wraps past 10.
        /// </summary>
        private int[] BoxTimer = new int[12];

        private int[] BoxInterval = new int[12];

        public SpriteFont font1, font2;
        private Vector2 Origin = new Vector2(12, 0);


        public Rectangle MeterRec = new Rectangle(650, 45, 80, 415);

        /// <summary>
        /// Y + Height always starts at 440, so the block grows upward: each rise adds 2 to Height
        /// and takes 2 from Y. Correct does the reverse with 80.
        /// </summary>
        public Rectangle BlockRec = new Rectangle(665, 440, 60, 0);
        public Color OverLayCol = new Color(255, 0, 0, 0);
        public Color OverLayCol2 = new Color(255, 0, 0, 0);
        public Color LevelEndCol = new Color(255, 0, 0, 0);
        public Color LevelEndCol2 = new Color(255, 0, 0, 0);
        public Vector2 TickOrCross = new Vector2(0, 0);
        public Vector2 TickAnimVec = new Vector2(0, 0);
        public Color TickAnimCol = new Color(255, 255, 255, 0);

        /// <summary>
        /// Starts at 200 so that TickAnim neither resets the alpha nor moves the sprite until
        /// Correct or InCorrect sets it to 0.
        /// </summary>
        public int TickAnimTick = 200;
   
        public int BombCons = 60;       
        /// <summary>
        /// Lets GameOverScreen add the level's points only once per game over.
        /// </summary>
        public bool AddLevelScore = true;

        /// <summary>
        /// Raised for every box on every logic call, and once more when a box wraps, so each
        /// randomiser call gets a new seed.
        /// </summary>
        public int seed;
        public string StrNumber;
        public int intTarget;
        public bool GameOver = false;
        /// <summary>
        /// While it is 0, DrawScore draws a new target. Only GameReset sets it back to 0, so one
        /// target holds for all five answers of a level.
        /// </summary>
        public int TargetTimer = 0;
        /// <summary>
        /// Running sum that logic compares with intTarget.
        /// </summary>
        public int Attempt = 0;
        /// <summary>
        /// Float timeline for the level intro. It steps by 1.5 on level 1 and by 1 otherwise, and
        /// both step sizes land exactly on 99 and 327 (66 × 1.5 = 99, 218 × 1.5 = 327), which the
        /// == checks in OverScreen rely on.
        /// </summary>
        public float OverLayTick = 0;
        public float LevelEndTick;
        public int score;
        public int LevelScore = 0;
        public Vector2 ScoreVec = new Vector2();
        public bool Normal = false;
        public bool Hard = false;
        private int SecondMaker = 0;
        public bool IsCorrect = false;
        public bool IsWrong = false;
        /// <summary>
        /// Counts calls up to GameSpeed for the meter rise in DrawNumbers.
        /// </summary>
        private int MeterSpeed = 0;


        /// <summary>
        /// Chooses the sprite TickAnim draws: 1 for CorrectAnswer, 2 for WrongAnswer, 3 for Boom.
        /// </summary>
        public int LastAnswerCorrect;
        public int LastNumber;
        
        public string name;
        

        public string HCname;
        public bool ShowHardUnlock = false;
        public bool ShowNormalUnlock = false;

        /// <summary>
        /// Draws the grid and advances its fade. While the game runs, it hands over to EndOfLevel
        /// once the first row is opaque.
        /// </summary>
        public void DrawBoxes(SpriteBatch spritebatch)
        {
            // AnimTick is checked before it is incremented, so the frame changes on every fifth
            // call. The wrap check comes after the step, so X is back at 0 before a frame at 792
            // could be drawn.
            if (AnimTick > 4)
            {
                NumBoxSource.X += 198;
                AnimTick = 0;
            }

            AnimTick ++;
            if(NumBoxSource.X >= 792)
            {
                NumBoxSource.X = 0;
            }
            int a = 0;
            int Boxposition = 20;

           
            spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // Columns sit 150 px apart starting at X 20 and wrap back to 20 after boxes 3 and 7;
            // rows are at Y 40, 160 and 280. Y is stored after the box is drawn, so each draw uses
            // the Y left by the previous call.
            for (; a <= 11; )
            {
                NumBoxVec[a].Height = 120;
                NumBoxVec[a].Width = 150;
                NumBoxVec[a].X = Boxposition;

                //Reset
                
                if (TouchTicker[a] > 7)
                {
                    NumberBoxHit[a] = false;
                    TouchTicker[a] = 0;
                }

                if (NumberBoxHit[a] == true)
                {
                    TouchTicker[a]++;
                }



                // A pressed box is grey only during play. After a game over it falls back to its
                // row tint, so it fades out with the rest.
                if (NumberBoxHit[a] == true && GameOver != true)
                {
                    spritebatch.Draw(NumBoxTex, NumBoxVec[a], NumBoxSource, new Color(150,150,150));
                }
                else
                {
                   
                    if (a <= 3)
                    {
                        spritebatch.Draw(NumBoxTex, NumBoxVec[a], NumBoxSource, NumBoxCol);
                    }
                    if (a > 3 && a <= 7)
                    {
                        spritebatch.Draw(NumBoxTex, NumBoxVec[a], NumBoxSource, NumBoxCol2);
                    }
                    if (a > 7)
                    {
                        spritebatch.Draw(NumBoxTex, NumBoxVec[a], NumBoxSource, NumBoxCol3);
                    }
                }


                Boxposition += 150;
                if (a < 4)
                {
                    NumBoxVec[a].Y = 40;
                }
                if (a >= 4)
                {
                    NumBoxVec[a].Y = 160;
                }
                if (a == 3)
                {
                    Boxposition = 20;
                }
                if (a >= 8)
                {
                    NumBoxVec[a].Y = 280;
                }
                if (a == 7)
                {
                    Boxposition = 20;
                }
                a++;
                

            }
            spritebatch.End();

            if (GameOver != true)
            {
                // Rows fade in at different speeds. From 0, row one reaches 250 after 125 calls,
                // while rows two and three stop at 252 after 63 and 42 calls. NumBoxCol stays at
                // 250 until a game over, so EndOfLevel then runs on every call, including straight
                // after a level clear.
                if (NumBoxCol.A < 250) { NumBoxCol.A += 2; }
                if (NumBoxCol2.A < 250) { NumBoxCol2.A += 4; }
                if (NumBoxCol3.A < 250) { NumBoxCol3.A += 6; }
                if (NumBoxCol3.A == 249){OverLayTick = 0;}
                if (NumBoxCol.A >= 249)
                {
                    this.EndOfLevel(spritebatch);
                }
            }
            if (GameOver == true)
            {
                // Each fade-out stops once its alpha falls to 25 or below. GameOverScreen waits
                // for NumBoxCol to drop below 30 before it fades in its own text.
                if (NumBoxCol.A > 25) { NumBoxCol.A -= 6; }
                if (NumBoxCol2.A > 25) { NumBoxCol2.A -= 4; }
                if (NumBoxCol3.A > 25) { NumBoxCol3.A -= 2; }
            }
        }

        /// <summary>
        /// Raises the meter and draws each box's value. The bomb overlay reuses the NumBoxVec
        /// rectangles that DrawBoxes lays out.
        /// </summary>
        public void DrawNumbers(SpriteBatch spritebatch)
        {
            // If Normal and Hard are both true, none of these branches match and GameSpeed keeps
            // its last value.
            if (Normal == true && Hard != true)
            {
                GameSpeed = 6;
            }

            if (Normal != true && Hard != true)
            {
                GameSpeed = 8;
            }

            if (Normal != true && Hard == true)
            {
                GameSpeed = 4;
            }

            // MeterSpeed is compared before it is incremented, so after the first rise the block
            // grows 2 px every GameSpeed calls. At speed 8, an empty meter needs 195 rises to
            // reach 390, about 1560 calls.
            if (MeterSpeed == GameSpeed)
            {
                BlockRec.Height += 2;
                BlockRec.Y -= 2;
                MeterSpeed = 0;
            }

            MeterSpeed++;

            if (SecondMaker == 30)
            {
                SecondMaker = 0;
            }
            SecondMaker++;

            int a = 0;
            int Boxposition = 70;





            for (; a <= 11; )
            {
                // Values 0 to 7 draw white, 8 and 9 blue, and 10 green as "x2". A value of 11 is
                // not drawn, and logic turns it back to 0 on its next call.
                if (IntNumber[a] < 8)
                {
                    NumberCol[a].R = 255;
                    NumberCol[a].G = 255;
                    NumberCol[a].B = 255;
                }
                if (IntNumber[a] >= 8 && IntNumber[a] < 10)
                {
                    NumberCol[a].R = 0;
                    NumberCol[a].G = 0;
                    NumberCol[a].B = 255;
                }

                if (IntNumber[a] == 10)
                {
                    NumberCol[a].R = 0;
                    NumberCol[a].G = 255;
                    NumberCol[a].B = 0;
                }

                StrNumber = IntNumber[a].ToString();

                if (IntNumber[a] == 10) { StrNumber = "x2"; }

                NumbersVec[a].X = Boxposition;

                Boxposition += 150;
                if (a < 4)
                {
                    NumbersVec[a].Y = 55;
                }
                if (a >= 4)
                {
                    NumbersVec[a].Y = 175;
                }
                if (a == 3) { Boxposition = 70; }
                if (a >= 8) { NumbersVec[a].Y = 295; }
                if (a == 7) { Boxposition = 70; }

                spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // logic sets a value's alpha to 255 when the box steps. The value then fades by 2,
                // 3 or 5 per call depending on the mode, stopping at a faint remainder of 1, 3 or
                // 5.
                if (Normal == true && Hard != true && NumberCol[a].A > 3) { NumberCol[a].A -= 3; }
                if (Hard == true && Normal != true && NumberCol[a].A > 6) { NumberCol[a].A -= 5; }
                if (Normal != true && Hard != true && NumberCol[a].A > 2) { NumberCol[a].A -= 2; }
                if ((IntNumber[a] < 11)) { spritebatch.DrawString(font2, StrNumber, NumbersVec[a], NumberCol[a], 0, Origin, 1, SpriteEffects.None, 0); }


                // The box whose value equals BombNumber is overlaid with the bomb texture, with the
                // same pressed tint an ordinary box gets.
                if (IntNumber[a] == BombNumber)
                {
                    if (NumberBoxHit[a] == true)
                    {
                        spritebatch.Draw(BombBoxTex, NumBoxVec[a], NumBoxSource, new Color(150,150,150));
                    }
                    else
                    {
                        spritebatch.Draw(BombBoxTex, NumBoxVec[a], NumBoxSource, NumBoxCol);
                    }
                }


                spritebatch.End();

                a++;
            }
        }

        /// <summary>
        /// Steps each box's counter, checks the sum against the target, and handles a full meter
        /// and a cleared level. OverScreen calls it on every call of its sequence, including the
        /// intro before the numbers are drawn.
        /// </summary>
        public void logic(SpriteBatch spritebatch)
        {
            



            int a = 0;
            for (; a <= 11; )
            {
                

                seed++;
                // A box past 10 is set to -1, so the block below gives it a new interval and
                // restarts it at 0 in this same call.
                if (IntNumber[a] > 10)
                {
                    seed++;
                    IntNumber[a] = -1;
                }

                if (IntNumber[a] == -1)
                {
                    // Interval ranges, with the upper bound exclusive: 90 to 119 calls with
                    // neither flag set, 60 to 89 for Normal and 30 to 49 for Hard. Until a box
                    // first passes 10 it keeps its earlier interval, which is 0 on a new instance,
                    // and with an interval of 0 the box steps every 2 calls.
                    if (Normal == true && Hard != true) { BoxInterval[a] = this.randomiser(60, 90, seed); }
                    if (Hard == true && Normal != true) { BoxInterval[a] = this.randomiser(30, 50, seed); }
                    if (Normal != true && Hard != true) { BoxInterval[a] = this.randomiser(90, 120, seed); }
                    IntNumber[a]++;


                }
                // A game over freezes the values, but the timers keep cycling.
                if (BoxTimer[a] == BoxInterval[a] && GameOver != true)
                {
                    IntNumber[a]++;
                    NumberCol[a].A = 255;
                }



                // After a box ticks at BoxTimer == BoxInterval, the next frame finds the timer one
                // past the interval and restarts it from 0. A box therefore steps every BoxInterval
                // + 2 frames: an interval of 90 means a step every 92 frames.
                if (BoxTimer[a] > BoxInterval[a])
                {
                    BoxTimer[a] = -1;
                }

                BoxTimer[a]++;

                a++;
            }


            // An equal sum sets IsCorrect and a greater sum sets IsWrong. Correct and InCorrect
            // act on these flags and clear them; a sum below the target changes nothing.
            if (Attempt == intTarget)
            {
                IsCorrect = true;
            }
            if (Attempt > intTarget)
            {
                IsWrong = true;
            }

            // GameOverScreen empties the meter, so this check fires once per game over.
            if (BlockRec.Height >= 390)
            {
                this.GameOverScreen(spritebatch);
            }

            // AnswersLeft counts the correct answers left in the level; Correct lowers it from 5.
            if (AnswersLeft <= 0)
            {
                // On a level clear the target range moves up by 5, the meter empties, and score
                // gains LevelScore times the new level number, minus ClickCount. Clearing level 1
                // with LevelScore 600 and 10 clicks adds 2 × 600 − 10 = 1190. GameReset then runs
                // with GameOver false, so the level, target range and score carry over.
                SetTarget.X += 5;
                SetTarget.Y += 5;
                BlockRec.Y = 440;
                BlockRec.Height = 0;
                IntLevel++;
                
                score += IntLevel * LevelScore - ClickCount;
                GameReset();
            }

        }



        /// <summary>
        /// Draws the target and the running sum. When TargetTimer is 0 it first draws a new target
        /// from SetTarget, which with the level 1 bounds of 10 and 15 gives 10 to 14.
        /// </summary>
        public void DrawScore(SpriteBatch spritebatch)
        {

           

            if (TargetTimer == 0)
            {
                intTarget = this.randomiser(SetTarget.X, SetTarget.Y, this.seed);
            }
            TargetTimer++;

            Vector2 TimeVec = new Vector2(35, 5);

            spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // The "To next level" line appears only once the first row is nearly opaque and
            // LevelEndTick has reached 327. TNLColor climbs by 10 to 250, and EndOfLevel clears it
            // while its own text is shown.
            if (NumBoxCol.A > 245)
            {
                if(TNLColor.A < 250){TNLColor.A += 10;}
                if (LevelEndTick >= 327)
                {
                    spritebatch.DrawString(font2, "To next level: " + AnswersLeft, new Vector2(30, 380), TNLColor);
                }
            }
            TimeVec.X = 30;
            // Target and Sum use NumBoxCol, so they fade in and out with the first row.
            spritebatch.DrawString(font1, "Target:" + intTarget, TimeVec, NumBoxCol);
            TimeVec.X = 325;
            spritebatch.DrawString(font1, "Sum:" + Attempt, TimeVec, NumBoxCol);
            




            spritebatch.End();

        }

        /// <summary>
        /// Draws the game-over text on each call. On the first call after a game ends it also plays
        /// the sound and adds the level's points to score.
        /// </summary>
        public void GameOverScreen(SpriteBatch spritebatch)
        {
            
            if (GameOverBool == true)
            {
                GameOverSound.Play();
                GameOverBool = false;
            }
            // Unlike a level clear, no level multiplier is applied: LevelScore 300 with 20 clicks
            // adds 280.
            if (AddLevelScore == true)
            {
                score += LevelScore - ClickCount;
            }

            AddLevelScore = false;
            Vector2 MenuVec = new Vector2(120, 300);
            // Emptying the meter stops logic from calling this again. GameOver stays true until
            // GameReset.
            BlockRec.Height = 0;

            GameOver = true;



            Vector2 MenuVec2 = new Vector2(120, 95);

            spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // Each line is drawn twice, a black copy 5 px higher and then the red copy, which
            // gives a shadow.
            colour2.R = 0;
            colour2.G = 0;
            colour2.B = 0;
            spritebatch.DrawString(font2, "Game Over", MenuVec2, colour2);
            colour2.R = 255;
            MenuVec2 = new Vector2(120, 100);
            spritebatch.DrawString(font2, "Game Over", MenuVec2, colour2);


            MenuVec2.Y = 195;
            MenuVec2.X = 120;

            colour2.R = 0;
            spritebatch.DrawString(font2, "You Scored " + score.ToString(), MenuVec2, colour2);
            colour2.R = 255;
            MenuVec2.X = 120;
            MenuVec2.Y = 200;
            spritebatch.DrawString(font2, "You Scored " + score.ToString(), MenuVec2, colour2);
            spritebatch.End();

                spritebatch.Begin();
                // The prompts appear only once colour2 is fully opaque. It rises by 3 from 0 and
                // reaches 255 after 85 calls, but only once NumBoxCol is below 30.
                if (colour2.A >= 254)
                {
                    spritebatch.DrawString(font1, "Click to Retry", MenuVec, colour1);
                }
                MenuVec.Y = 340;
                if (colour2.A >= 254)
                {
                    spritebatch.DrawString(font1, "Escape to Exit", MenuVec, colour1);
                }
                spritebatch.End();

                
                

                



            
            
            if (colour2.A < 255 && NumBoxCol.A < 30) { colour2.A += 3; }
            // colour1.A has no cap, so the byte wraps (250 + 10 = 260 becomes 4) and the prompts
            // cycle from clear to solid about every 26 calls.
            colour1.A += 10;


        }


        /// <summary>
        /// Uses IsCorrect. It scores ten points per unit of the target, pulls the meter down by 80
        /// px, starts the tick animation at TickOrCross and counts one answer toward the level. A
        /// target of 12 adds 120 to LevelScore. Height can drop below 0 here, and DrawMeter clamps
        /// it.
        /// </summary>
        public void Correct(SpriteBatch spritebatch)
        {
            if (IsCorrect)
            {
                
                
                CorrectSound.Play();
                
                // The bomb box takes LastNumber on every answer, whether right or wrong.
                BombNumber = LastNumber;
                LevelScore += (intTarget * 10);
                BlockRec.Height -= 80;
                BlockRec.Y += 80;
                Attempt = 0;
                



                TickAnimTick = 0;
                TickAnimVec.X = TickOrCross.X;
                TickAnimVec.Y = TickOrCross.Y;
                LastAnswerCorrect = 1;
                AnswersLeft--;

                
                
                IsCorrect = false;
            }

        }


        /// <summary>
        /// Uses IsWrong to play the wrong sound and mark. Unlike Correct, it leaves the meter,
        /// LevelScore and AnswersLeft alone. IsWrong is cleared whether or not it was set.
        /// </summary>
        public void InCorrect(SpriteBatch spritebatch)
        {
            if (IsWrong == true)
            {
                WrongSound.Play();
                BombNumber = LastNumber;
                Attempt = 0;

                TickAnimTick = 0;
                TickAnimVec.X = TickOrCross.X;
                TickAnimVec.Y = TickOrCross.Y;
                LastAnswerCorrect = 2;
            }
            IsWrong = false;
        }

        /// <summary>
        /// Plays the level intro. "Level N" and "Target T" fade in and out while OverLayTick runs
        /// from 0 to 327 and logic keeps running, and the numbers are drawn after that. EndOfLevel
        /// calls this once LevelEndTick passes 180.
        /// </summary>
        public void OverScreen(SpriteBatch spritebatch)
        {
            Vector2 OverLayVec = new Vector2(120, 100);

            if (OverLayTick < 327)
            {
                spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);


                OverLayCol.R = 0;
                spritebatch.DrawString(font2, "Level " + IntLevel, OverLayVec, OverLayCol);
                OverLayVec.Y = 105;
                OverLayCol.R = 255;
                spritebatch.DrawString(font2, "Level " + IntLevel, OverLayVec, OverLayCol);

                OverLayVec.Y = 195;
                OverLayCol2.R = 0;
                spritebatch.DrawString(font2, "Target " + intTarget, OverLayVec, OverLayCol2);
                OverLayVec.Y = 200;
                OverLayCol2.R = 255;
                spritebatch.DrawString(font2, "Target " + intTarget, OverLayVec, OverLayCol2);

                spritebatch.End();
            }
            if (OverLayTick < 127 && OverLayCol.A < 250) { OverLayCol.A += 4; }
            if (OverLayTick > 50 && OverLayTick < 127 && OverLayCol2.A < 250) { OverLayCol2.A += 6; }
            if (OverLayTick > 200 && OverLayCol2.A > 3) { OverLayCol2.A -= 4; }
            if (OverLayTick > 200 && OverLayCol.A > 0) { OverLayCol.A -= 4; }


            this.logic(spritebatch);
            // At tick 99 each box restarts at its own index, box 0 at 0 up to box 11 at 11; logic
            // turns 11 back to 0 on its next call.
            if (OverLayTick == 99)
            {
                int a = 0;
                for (; a <= 11;a++ )
                {
                    IntNumber[a] = a;
                }
            }


            if (OverLayTick > 327 && GameOver != true)
            {
                this.DrawNumbers(spritebatch);
            }
            
            // Per-level counters are cleared here. The level-end summary stops drawing at
            // LevelEndTick 327, well before OverLayTick reaches 327, so it still shows the
            // finished level's LevelScore and ClickCount.
            if (OverLayTick == 327)
            {
                LevelScore = 0;
                ClickCount = 0;
                BombClick = 0;
                OneClicks = 0;
            }
            if (IntLevel <= 1)
            {
                OverLayTick += 1.5f;
            }
            else { OverLayTick++; }
        }

        /// <summary>
        /// Sets the block back to empty if Correct took it below 0, then draws the block beneath
        /// the meter texture.
        /// </summary>
        public void DrawMeter(SpriteBatch spritebatch)
        {
            if (BlockRec.Height < 0)
            {
                BlockRec.Height = 0;
                BlockRec.Y = 440;
            }

            
            spritebatch.Begin();

            spritebatch.Draw(Block, BlockRec, Color.SkyBlue);
            spritebatch.Draw(Meter, MeterRec, Color.White);
            spritebatch.End();

        }

        /// <summary>
        /// Each call builds a new Random from the given seed, so equal seeds give equal results;
        /// this is why logic bumps seed for every box. max is exclusive and must not be below
        /// min, or Next throws ArgumentOutOfRangeException.
        /// </summary>
        public Int32 randomiser(Int32 min, Int32 max, Int32 seed)
        {
            return new Random(seed).Next(min, max);
        }

        /// <summary>
        /// Rewinds a level. It clears the values, the overlay and level-end alphas and timers, and
        /// AnswersLeft, and it sets TargetTimer to 0 so that a new target is drawn. After a game
        /// over it also restores level 1, the starting target range, the meter and BombNumber.
        /// score, LevelScore, BoxTimer and BoxInterval are not changed here.
        /// </summary>
        public void GameReset() {
            // Reset
            if (GameOver == true)
            {
                BombNumber = 12;
                TNLColor.A = 0;
                OneClicks = 0;
                BombClick = 0;
                ClickCount = 0;
                ShowHardUnlock = false;
                ShowNormalUnlock = false;
                AddLevelScore = true;
                IntLevel = 1;
                
                SetTarget.X = 10;
                SetTarget.Y = 15;
                GameSpeed = 6;
                BlockRec = new Rectangle(665, 440, 60, 0);
                // Setting the grid alphas to 0 makes DrawBoxes fade the grid in again and holds
                // EndOfLevel off for 125 calls.
                NumBoxCol.A = 0;
                NumBoxCol2.A = 0;
                NumBoxCol3.A = 0;
                for (int a = 0; a < 12; a++)
                {
                    NumberBoxHit[a] = false;
                }
            }
            TickAnimTick = 200;
            TickAnimCol.A = 0;
            int Counter = 0;
            for (; Counter <= 11; )
            {
                IntNumber[Counter] = 0;
                Counter++;
            }

            OverLayCol.A = 0;
            OverLayCol2.A = 0;
            LevelEndCol.A = 0;
            LevelEndCol2.A = 0;
            LevelEndCol3.A = 0;
            GameOver = false;
            AnswersLeft = 5;
            Attempt = 0;
            OverLayTick = 0;
            LevelEndTick = 0;
            TargetTimer = 0;


        }

        /// <summary>
        /// Floats the chosen sprite up by 2 px per call while fading it by 3. After 85 calls it has
        /// moved 170 px and its alpha is 0 (255 − 85 × 3), and from then on it stays where it is.
        /// TickAnimTick keeps counting past 85.
        /// </summary>
        public void TickAnim(SpriteBatch spritebatch)
        {

            if (TickAnimTick == 0)
            {
                TickAnimCol.A = 255;
            }
            if (TickAnimTick < 85)
            {
                TickAnimVec.Y -= 2;
                TickAnimCol.A -= 3;
            }
            TickAnimTick++;
            spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            if (LastAnswerCorrect == 1)
            {                
                spritebatch.Draw(CorrectAnswer, TickAnimVec, TickAnimCol);
            }
            if (LastAnswerCorrect == 2)
            {                
                spritebatch.Draw(WrongAnswer, TickAnimVec, TickAnimCol);
            }
            if (LastAnswerCorrect == 3)
            {                
                spritebatch.Draw(Boom, TickAnimVec, TickAnimCol);
            }
            spritebatch.End();
        }

        /// <summary>
        /// Shows the screen between levels while LevelEndTick is below 327. On level 1 this is the
        /// current mode's high score; on later levels it is the finished level's score breakdown
        /// and any unlock notice. Once LevelEndTick passes 180 it also runs OverScreen on each
        /// call, so the intro overlaps the end of this text.
        /// </summary>
        public void EndOfLevel(SpriteBatch spritebatch)
        {
            Vector2 OverLayVec = new Vector2(110, 100);
            if (LevelEndTick < 327)
            {
                TNLColor.A = 0;
                if (IntLevel == 1)
                {
                    // Reaching level 1's screen makes the game-over sound ready to play again for
                    // the new game.
                    GameOverBool = true;

                    // The three high-score branches differ only in their label and score field.
                    // With both mode flags set, none of them draws.
                    if (Hard != true && Normal != true)
                    {
                        spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                        LevelEndCol.R = 0;
                        LevelEndCol.G = 0;
                        LevelEndCol.B = 0;
                        spritebatch.DrawString(font2, "Easy High Score:", OverLayVec, LevelEndCol);
                        OverLayVec.Y = 105;
                        LevelEndCol.R = 255;
                        spritebatch.DrawString(font2, "Easy High Score:", OverLayVec, LevelEndCol);

                        OverLayVec.X = 110;
                        OverLayVec.Y = 185;
                        LevelEndCol.R = 0;
                        spritebatch.DrawString(font2, Highscore.ToString(), OverLayVec, LevelEndCol);
                        OverLayVec.Y = 190;
                        LevelEndCol.R = 255;
                        spritebatch.DrawString(font2, Highscore.ToString(), OverLayVec, LevelEndCol);
                        spritebatch.End();
                    }

                    if (Hard != true && Normal == true)
                    {
                        spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                        LevelEndCol.R = 0;
                        LevelEndCol.G = 0;
                        LevelEndCol.B = 0;
                        spritebatch.DrawString(font2, "Normal High Score:", OverLayVec, LevelEndCol);
                        OverLayVec.Y = 105;
                        LevelEndCol.R = 255;
                        spritebatch.DrawString(font2, "Normal High Score:", OverLayVec, LevelEndCol);

                        OverLayVec.X = 110;
                        OverLayVec.Y = 185;
                        LevelEndCol.R = 0;
                        spritebatch.DrawString(font2, NormalHighScore.ToString(), OverLayVec, LevelEndCol);
                        OverLayVec.Y = 190;
                        LevelEndCol.R = 255;
                        spritebatch.DrawString(font2, NormalHighScore.ToString(), OverLayVec, LevelEndCol);
                        spritebatch.End();
                    }

                    if (Hard == true && Normal != true)
                    {
                        spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                        LevelEndCol.R = 0;
                        LevelEndCol.G = 0;
                        LevelEndCol.B = 0;
                        spritebatch.DrawString(font2, "Hard High Score:", OverLayVec, LevelEndCol);
                        OverLayVec.Y = 105;
                        LevelEndCol.R = 255;
                        spritebatch.DrawString(font2, "Hard High Score:", OverLayVec, LevelEndCol);

                        OverLayVec.X = 110;
                        OverLayVec.Y = 185;
                        LevelEndCol.R = 0;
                        spritebatch.DrawString(font2, HCHighscore.ToString(), OverLayVec, LevelEndCol);
                        OverLayVec.Y = 190;
                        LevelEndCol.R = 255;
                        spritebatch.DrawString(font2, HCHighscore.ToString(), OverLayVec, LevelEndCol);
                        spritebatch.End();
                    }
                }




                OverLayVec = new Vector2(120, 10);
                if (IntLevel > 1)
                {
                    spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);


                    // Each line is a black copy 5 px above a coloured one, as in GameOverScreen.
                    // The score line uses light blue.
                    LevelEndCol.R = 0;
                    LevelEndCol.G = 0;
                    LevelEndCol.B = 0;
                    spritebatch.DrawString(font2, "Level Score " + LevelScore, OverLayVec, LevelEndCol);
                    OverLayVec.Y = 15;
                    LevelEndCol.R = 255;
                    LevelEndCol.G = 0;
                    LevelEndCol.B = 0;
                    spritebatch.DrawString(font2, "Level Score " + LevelScore, OverLayVec, LevelEndCol);

                    OverLayVec.Y = 105;
                    LevelEndCol.R = 0;
                    spritebatch.DrawString(font2, "Level Bonus X" + IntLevel, OverLayVec, LevelEndCol);
                    OverLayVec.Y = 110;
                    LevelEndCol.R = 255;
                    LevelEndCol.G = 0;
                    LevelEndCol.B = 0;
                    spritebatch.DrawString(font2, "Level Bonus X" + IntLevel, OverLayVec, LevelEndCol);

                    OverLayVec.Y = 195;
                    LevelEndCol.R = 0;
                    spritebatch.DrawString(font2, "Click penalty- " + ClickCount, OverLayVec, LevelEndCol);
                    OverLayVec.Y = 200;
                    LevelEndCol.R = 255;
                    LevelEndCol.G = 0;
                    LevelEndCol.B = 0;
                    spritebatch.DrawString(font2, "Click penalty- " + ClickCount, OverLayVec, LevelEndCol);

                    OverLayVec.Y = 285;
                    LevelEndCol.R = 0;
                    LevelEndCol.G = 0;
                    LevelEndCol.B = 0;
                    spritebatch.DrawString(font2, "Score " + score, OverLayVec, LevelEndCol);
                    OverLayVec.Y = 290;
                    LevelEndCol.R = 99;
                    LevelEndCol.G = 169;
                    LevelEndCol.B = 255;
                    spritebatch.DrawString(font2, "Score " + score, OverLayVec, LevelEndCol);

                    // ShowHardUnlock must be worked out first, because ShowNormalUnlock depends on
                    // it. The unlock message shows at IntLevel 4, after clearing level 3: Normal is
                    // unlocked from Easy, and Hard from Normal.
                    if (IntLevel >= 1 && HardUnlocked != true && Normal == true) { ShowHardUnlock = true; } else { ShowHardUnlock = false; }
                    if (IntLevel >= 1 && NormalUnlocked != true && Normal != true && !ShowHardUnlock) { ShowNormalUnlock = true; } else { ShowNormalUnlock = false; }
                   

                    
                    // UnlockColor (black) and UnlockColor2 (white) fade in by 8 up to 248. Nothing
                    // in this class sets them back, so a later notice shows at full strength.
                    if (UnlockColor.A < 248) { UnlockColor.A += 8; }
                    if (UnlockColor2.A < 248) { UnlockColor2.A += 8; }

                    // Both notices appear only at IntLevel 4. The Hard notice is drawn in plain
                    // black and white, without the fade.
                    if(ShowNormalUnlock == true && (IntLevel == 4 ) && Normal != true && Hard != true)
                    {
                        
                        OverLayVec.X = 30;
                        OverLayVec.Y = 375;
                        LevelEndCol.R = 0;
                        spritebatch.DrawString(font2, "Normal mode unlocked ", OverLayVec, UnlockColor);
                        OverLayVec.Y = 380;
                        LevelEndCol.R = 255;
                        spritebatch.DrawString(font2, "Normal mode unlocked ", OverLayVec, UnlockColor2);
                    }
                    if (ShowHardUnlock == true && (IntLevel == 4) && Normal == true && Hard != true)
                    {

                        OverLayVec.X = 30;
                        OverLayVec.Y = 375;
                        LevelEndCol.R = 0;
                        spritebatch.DrawString(font2, "Hard mode unlocked ", OverLayVec, Color.Black);
                        OverLayVec.Y = 380;
                        LevelEndCol.R = 255;
                        spritebatch.DrawString(font2, "Hard mode unlocked ", OverLayVec, Color.White);
                    }
                    
                    spritebatch.End();

                }
            }


            
            // LevelEndCol fades in to 252 before tick 127 and back down to 0 after tick 220, in 42
            // steps of 6.
            if (LevelEndTick < 127 && LevelEndCol.A < 250) { LevelEndCol.A += 6; LevelEndCol3.A += 6; }
            if (LevelEndTick > 50 && LevelEndTick < 127) {LevelEndCol2.A += 6; }
            if (LevelEndTick > 127 && LevelEndCol2.A > 3) { LevelEndCol2.A -= 4; }
            if (LevelEndTick > 220 && LevelEndCol.A > 0) { LevelEndCol.A -= 6; LevelEndCol3.A -= 6; }

            // OverScreen starts once LevelEndTick passes 180, unless the game is over.
            if (LevelEndTick > 180 && GameOver != true)
            {
                this.OverScreen(spritebatch);
            }
            // Level 1 runs this sequence 1.5 times faster. LevelEndTick keeps rising past 327
            // until GameReset.
            if (IntLevel <= 1)
            {
                LevelEndTick += 1.5f;
            }
            else { LevelEndTick++; }
        }

            /// <summary>
            /// Opens and closes a batch with nothing drawn in between.
            /// </summary>
            public void CoverBlock(SpriteBatch spritebatch)
            {
                spritebatch.Begin();
                spritebatch.End();               
            }

            /// <summary>
            /// Each call moves the meter by 2 px. Because the turn checks run after the move, it
            /// turns at X 646 and 654: 650, 648, 646, then back up to 654. With shaking off it
            /// snaps to X 650, Y 50, which is 5 px below the field's starting Y of 45.
            /// </summary>
            public void MeterShake()
            {
                if (MeterShakeOn == true)
                {


                    if (MeterBounce == true)
                    {
                        MeterRec.X -= 2;
                    }
                    else { MeterRec.X += 2; }
                }
                else { MeterRec = new Rectangle(650, 50, 80, 415); }


                if (MeterRec.X < 648) { MeterBounce = false; }
                if (MeterRec.X > 652) { MeterBounce = true; }

            }

    }
}
