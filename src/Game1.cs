/*
 * Drives a game in which the player clicks a grid of twelve numbered boxes while avoiding the box
 * that holds the bomb number. Around it sit a splash, menus, a tutorial, an objectives screen, and
 * saved high scores and trophies. Game1 owns the screen objects and a save record. Each Update
 * copies save data into them, awards unlocks and trophies, advances the random seed and handles
 * keys. Draw renders everything into an off-screen target, then stretches it onto the back buffer,
 * shaking it after a bomb. Mouse input is read inside the draw pass: DrawFrame picks the screen
 * from Menu.MenuTick and the splash position, and Controls turns clicks into state changes on
 * Menu, Main, the tutorial and the save record.
 */
using System;
using System.Resources;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System.Threading;
using ProjectMercury;
using ProjectMercury.Renderers;
using System.IO.IsolatedStorage;
using Microsoft.Advertising.Mobile.Xna;
using Microsoft.Devices;


namespace Presssure
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Owns the back-buffer settings. InitGraphicsMode changes size and full-screen state
        /// through it, and the particle renderer takes its device from it.
        /// </summary>
        GraphicsDeviceManager graphics;
        SpriteBatch sprite;
        private DrawableAd bannerAd;

        /// <summary>
        /// Initialize creates these five objects again, so the instances built here are replaced
        /// before any content is loaded into them.
        /// </summary>
        splash Splash = new splash();
        SaveGame SaveGamInst = new SaveGame();
        MenuScreen Menu = new MenuScreen();
        GameplayScreen Main = new GameplayScreen();
        TutorialScreen Tutinst = new TutorialScreen();

        bool menutouch = false;


        /// <summary>
        /// True while the gameplay screen owns drawing and box clicks. DrawFrame skips the menu
        /// screens while it is set. DrawFrame sets it when Menu.MenuTick is 3, a click after the
        /// splash sets it while Menu.ShowIntro is false, and ResetMethod and QuitMethod clear it.
        /// </summary>
        bool MainGame = false;
        /// <summary>
        /// Frame counter that becomes Main.seed on each Update. It wraps at 10000.
        /// </summary>
        int MasterTimer = 0;
        

        public bool Quit = false;

        public Texture2D PausedTile;

        /// <summary>
        /// Frames since the last F press, capped at 100. Update rebuilds the render target when the
        /// count is at most 1. That happens on the first Update, when the count goes from 0 to 1,
        /// and on the Update after each F press.
        /// </summary>
        public int ToggleTick = 0;
        public bool Paused = false;

        /// <summary>
        /// Direction of the shake step. True moves the drawn image 6 pixels right per frame, false
        /// moves it 6 left.
        /// </summary>
        public bool ScreenShake = false;
        /// <summary>
        /// Draw calls since the last bomb click, counted up to 5000. The shake runs while the count
        /// is under 10, and starting at 1000 keeps the screen still until the first bomb.
        /// </summary>
        public int ShakeTick = 1000;
        public bool ShakeOn = true;

        /// <summary>
        /// Chooses the mode the next F press asks for: true requests 800x600 full screen, false
        /// 800x480 windowed. The press then flips it, so the render target rebuilt afterwards is
        /// 800x600 when it ends up true and 800x480 when false.
        /// </summary>
        public bool FullScreenToggle = true;

        /// <summary>
        /// Follows the left button every frame so the overlay draws the pressed hand icon while the
        /// button is held.
        /// </summary>
        public bool MouseClicked = false;
        /// <summary>
        /// Where the hand icon is drawn: the pointer position moved 14 pixels left and 4 up.
        /// </summary>
        Vector2 cursorPos = new Vector2(0, 0);
        /// <summary>
        /// Destination of the off-screen image on the back buffer. Only X changes, through the
        /// screen shake, and the size stays 800x600 whatever size the render target has.
        /// </summary>
        public Rectangle ScreenSize = new Rectangle(0, 0, 800, 600);

        /// <summary>
        /// Off-screen surface that DrawFrame draws into. It is null until the first Update creates
        /// it and is replaced on the Update after each F press.
        /// </summary>
        public RenderTarget2D renderTarget;


        SoundEffect Bombsound;
        SoundEffect Click;
        ParticleEffect Flame;
        ParticleEffect SmokeEffect;
        public Texture2D handIcon;
        public Texture2D handIconClicked;
        public Texture2D Background;
        public bool ShowTut = false;
        

        public KeyboardState CurrentKeyState;

        /// <summary>
        /// Keyboard state from the previous KeyControls call, kept so F and Escape act only on the
        /// frame the key goes down.
        /// </summary>
        public KeyboardState PreviousKeyState;

        /// <summary>
        /// Added to Main.AnswersLeft on every bomb click. It starts at 0 and nothing in this class
        /// changes it.
        /// </summary>
        public int BombPenalty = 0;

        /// <summary>
        /// Written as the high-score name into the default-mode and Hard records by ResetMethod and
        /// QuitMethod.
        /// </summary>
        public string name = "s";

        /// <summary>
        /// Mouse state from the previous Controls call. Every click rule needs the button pressed
        /// now and released here, so holding the button fires each rule once.
        /// </summary>
        public MouseState PreviousmouseState;
        public int Adtick = 0;
        /// <summary>
        /// Set in Initialize when MediaPlayer.GameHasControl is true. Then the music question is
        /// never shown, and the song plays at the menu volume.
        /// </summary>
        public bool IsMediaPlayer = false;

        /// <summary>
        /// Draws the smoke and flame particle effects, using the device service from graphics.
        /// </summary>
        Renderer myRenderer;
        

        /// <summary>
        /// PlayMusic asks for the song to start, SongNotStarted keeps that to one Play call, and
        /// ShowMusicSwitch keeps the start-up music question on screen until it is answered.
        /// </summary>
        public bool PlayMusic = false;
        public bool SongNotStarted = true;
        public bool ShowMusicSwitch = true;

        public Song song;
        private Texture2D Ad1;
        private Texture2D Ad2;


        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // 333333 ticks of 100 ns is about 33.3 ms, so the fixed step runs Update about 30
            // times a second. While the game is inactive it sleeps a second between frames.
            TargetElapsedTime = TimeSpan.FromTicks(333333);
            InactiveSleepTime = TimeSpan.FromSeconds(1);


            // The renderer is configured here but loads its resources only in LoadContent.
            myRenderer = new SpriteBatchRenderer()
            {
                GraphicsDeviceService = graphics
            };

            // Empty effects keep the fields non-null until LoadContent replaces them with the
            // loaded Smoke and Flamer effects.
            SmokeEffect = new ParticleEffect();
            Flame = new ParticleEffect();
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // New screen objects and a new save record replace the field instances, so the loads
            // below fill the record the rest of the game reads.
            Menu = new MenuScreen();
            Splash = new splash();
            Main = new GameplayScreen();
            SaveGamInst = new SaveGame();
            Tutinst = new TutorialScreen();

            // Reads each saved value into SaveGamInst: the three best scores, two names, the
            // Normal and Hard unlock flags, trophy flags 6 to 14 and the volume. Update copies the
            // scores into Main every frame, and UnlocksFunction reads the flags.
            SaveGamInst.Load();
            SaveGamInst.NameLoad();
            SaveGamInst.HardLoad();
            SaveGamInst.HCNameLoad();
            SaveGamInst.UnlockHardLoad();
            SaveGamInst.UnlockNormalLoad();
            SaveGamInst.NormalLoad();
            SaveGamInst.Trophy6Load();
            SaveGamInst.Trophy7Load();
            SaveGamInst.Trophy8Load();
            SaveGamInst.Trophy9Load();
            SaveGamInst.Trophy10Load();
            SaveGamInst.Trophy11Load();
            SaveGamInst.Trophy12Load();
            SaveGamInst.Trophy13Load();
            SaveGamInst.Trophy14Load();
            SaveGamInst.VolumeLoad();

            // The saved volume becomes the menu value, which DrawFrame applies to MediaPlayer and
            // copies back for saving.
            Menu.Volume = SaveGamInst.Volume;

            // Starts windowed at 800x480 while FullScreenToggle is already true, so the first F
            // press asks for 800x600 full screen.
            InitGraphicsMode(800, 480, false);


            // GameHasControl is false while the user's own music is playing. Only when it is true
            // does the game start its song without asking.
            if (MediaPlayer.GameHasControl)
            {
                IsMediaPlayer = true;
            }

            // Puts the gameplay state at its starting values before the first frame.
            Main.GameReset();

            
            

            base.Initialize();
        }
        


        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Loads the assets named "1" to "14" into PoemTex[1..14]. Slot 0 is never filled, so
            // the array needs at least 15 entries.
            int i = 1;
            do
            {
                Menu.PoemTex[i] = Content.Load<Texture2D>(i.ToString());
                i++;
            } while (i < 15);


            // One sprite batch is shared by every screen object, and each of their draw methods
            // receives it as a parameter.
            sprite = new SpriteBatch(GraphicsDevice);

            // The loaded effects replace the empty ones from the constructor. Each needs its
            // LoadContent and Initialise calls below before DrawFrame updates, triggers or renders
            // it.
            SmokeEffect = Content.Load<ParticleEffect>("Smoke");
            Flame = Content.Load<ParticleEffect>("Flamer");

            Flame.LoadContent(Content);
            Flame.Initialise();
            SmokeEffect.LoadContent(Content);
            SmokeEffect.Initialise();
            

            // Loads the renderer's own resources, which RenderEffect in DrawFrame needs.
            myRenderer.LoadContent(Content);
            PausedTile = Content.Load<Texture2D>("PausedTile");
            handIcon = Content.Load<Texture2D>("handIcon");
            handIconClicked = Content.Load<Texture2D>("handIconClicked");
            Background = Content.Load<Texture2D>("Background");
            Bombsound = Content.Load<SoundEffect>("Bombsound");

            Click = Content.Load<SoundEffect>("Click");

            // Gameplay sounds go to Main. Bombsound and Click stay in this class because Controls
            // plays them on box clicks.
            Main.GameOverSound = Content.Load<SoundEffect>("Game Over");
            Main.CorrectSound = Content.Load<SoundEffect>("Correct2");
            Main.WrongSound = Content.Load<SoundEffect>("Wrong");
            Splash.logo = Content.Load<Texture2D>("Logo");
            Splash.ship = Content.Load<Texture2D>("Player");
            Main.NumBoxTex = Content.Load<Texture2D>("NumberBox");
            
            Splash.FullScreen = Content.Load<Texture2D>("FullScreen");

            Menu.ExitTex = Content.Load<Texture2D>("Exit");
            Menu.BlockedBox = Content.Load<Texture2D>("BlockedBox");
            Menu.Frame = Content.Load<Texture2D>("Frame");
            Menu.Box = Content.Load<Texture2D>("MenuBox");

            Menu.TitleTex = Content.Load<Texture2D>("Title");
            Menu.Lock = Content.Load<Texture2D>("Lock");
            
            Main.Meter = Content.Load<Texture2D>("Meter");
            Main.Block = Content.Load<Texture2D>("Block");
            Main.BombBoxTex = Content.Load<Texture2D>("BombBox");
            Main.CorrectAnswer = Content.Load<Texture2D>("Correct");
            Main.WrongAnswer = Content.Load<Texture2D>("Cross");
            Main.Boom = Content.Load<Texture2D>("Boom");

            // The seven tutorial pages. The arrows in Controls keep TutTick between 0 and 6, one
            // value per page.
            Tutinst.Num1 = Content.Load<Texture2D>("num1");
            Tutinst.Num2 = Content.Load<Texture2D>("num2");
            Tutinst.Num3 = Content.Load<Texture2D>("num3");
            Tutinst.Num4 = Content.Load<Texture2D>("num4");
            Tutinst.Num5 = Content.Load<Texture2D>("num5");
            Tutinst.Num6 = Content.Load<Texture2D>("num6");
            Tutinst.Num7 = Content.Load<Texture2D>("num7");
            
            // Loaded here but played only from DrawFrame, once PlayMusic is set.
            song = Content.Load<Song>("PressureMusic");

            
            // Screens that load the same font name get the same cached instance from the
            // ContentManager.
            Menu.font1 = Content.Load<SpriteFont>("SpriteFont1");
            Menu.font2 = Content.Load<SpriteFont>("SpriteFont2");
            Menu.font3 = Content.Load<SpriteFont>("SpriteFont3");
            Main.font1 = Content.Load<SpriteFont>("SpriteFont1");
            Main.font2 = Content.Load<SpriteFont>("SpriteFont2");
            Tutinst.Font1 = Content.Load<SpriteFont>("SpriteFont1");


            Ad1 = Content.Load<Texture2D>("AdBlock2");
            Ad2 = Content.Load<Texture2D>("AdBlock2");
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// game-specific content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Nothing here advances while the window is inactive: the seed, the unlock checks, key
            // handling and the render target rebuild all wait.
            if (!this.IsActive)
                return;

            // Once MenuTick is past the box menu, the TipColor alpha is held at 0.
            if (Menu.MenuTick > 2)
            {
                Menu.TipColor.A = 0;
            }

            // Counts up to 100 and stops, so the rebuild below cannot run again until KeyControls
            // sets the count back to 0.
            if (ToggleTick < 100)
            {
                ToggleTick++;
            }

            // The render target is rebuilt once after a mode change. When FullScreenToggle is true
            // it is 800x600, otherwise 800x480. The previous target is released once the new one
            // is made; if creation throws, the previous target stays in use.
            if (ToggleTick <= 1)
            {
                try
                {
                    RenderTarget2D previousTarget = renderTarget;
                    if (FullScreenToggle)
                    {
                        renderTarget = new RenderTarget2D(GraphicsDevice, 800, 600, false,
                            GraphicsDevice.PresentationParameters.BackBufferFormat, DepthFormat.None);

                    }
                    else
                    {
                        renderTarget = new RenderTarget2D(GraphicsDevice, 800, 480, false,
                            GraphicsDevice.PresentationParameters.BackBufferFormat, DepthFormat.None);
                    }
                    if (previousTarget != null)
                    {
                        previousTarget.Dispose();
                    }
                }
                catch
                {
                }
            }

            // Away from the box menu, its four entry colours, frame colours and coltick are reset
            // every frame, so each return fades in from transparent. Controls ignores entry clicks
            // until coltick passes 73, so this also delays them after every entry.
            if (Menu.MenuTick != 2)
            {
                Menu.col[0].A = 0;
                Menu.col[1].A = 0;
                Menu.col[2].A = 0;
                Menu.col[3].A = 0;
                Menu.coltick = 0;
                Menu.FrameColor.A = 0;
                Menu.FrameNumberColour.A = 0;

            }

            // Rebuilds the objective flags and awards trophies from the current game state, every
            // frame.
            UnlocksFunction();

            
            Menu.MusicSwitch(sprite);
            
          

            // Reaching level 4 in the mode with neither Normal nor Hard set unlocks Normal, and
            // doing the same in Normal unlocks Hard. Both need OverLayTick past 327, the same test
            // Controls uses to accept box clicks, and a game that is not over.
            if (!Main.Normal && !Main.Hard && Main.IntLevel >= 4 && Main.OverLayTick > 327 && !Main.GameOver)
            {
                SaveGamInst.UnlockNormal = 1;
            }

            if (Main.Normal && !Main.Hard && Main.IntLevel >= 4 && Main.OverLayTick > 327 && !Main.GameOver)
            {
                SaveGamInst.UnlockHard = 1;
            }

            // The saved flags are pushed to Main and Menu every frame. Nothing in this class sets
            // them back to false.
            if (SaveGamInst.UnlockNormal == 1)
            {
                Main.NormalUnlocked = true;
                Menu.NormalUnlocked = true;
            }

            if (SaveGamInst.UnlockHard == 1)
            {
                Main.HardUnlocked = true;
                Menu.HardUnlocked = true;
                
            }
            // Main's record values are refreshed from the save record every frame, so a new best
            // written by ResetMethod or QuitMethod is what the next game compares against.
            Main.name = SaveGamInst.HighName;
            Main.Highscore = SaveGamInst.highScore;
            Main.HCname = SaveGamInst.HCHighName;
            Main.HCHighscore = SaveGamInst.HardhighScore;
            Main.NormalHighScore = SaveGamInst.NormalhighScore;
            
            // Worked example: at 9999 the timer steps to 10000, that value becomes the seed, and
            // the timer goes back to 0, so the seed runs from 1 to 10000. Controls raises
            // Main.seed while refilling boxes, but the next Update overwrites it.
            MasterTimer++;
            Main.seed = MasterTimer;
            if (MasterTimer == 10000)
            {
                MasterTimer = 0;
            }



            // Keys are handled after the state copies above. The mouse is read later, inside Draw,
            // through Controls.
            KeyControls();
            
            base.Update(gameTime);
            




        }

        /// <summary>
        /// Acts on F and Escape on the frame they go down, moves the hand cursor, and keeps the
        /// keyboard state for the next call.
        /// </summary>
        private void KeyControls()
        {
            MouseState mouseState = Mouse.GetState();

            KeyboardState keyState = Keyboard.GetState();

            cursorPos.X = mouseState.X - 14;
            cursorPos.Y = mouseState.Y - 4;

            // F sets ToggleTick to 0 so that the next Update builds a render target of the new
            // size. The mode is requested from the flag's value before the flag flips.
            if (keyState.IsKeyDown(Keys.F) && PreviousKeyState.IsKeyUp(Keys.F))
            {
                ToggleTick = 0;
                if (FullScreenToggle)
                {
                    InitGraphicsMode(800, 600, true);
                }
                else
                {
                    InitGraphicsMode(800, 480, false);
                }

                if (!FullScreenToggle)
                {

                    FullScreenToggle = true;
                }
                else
                {
                    FullScreenToggle = false;
                }
            }

            // Outside a game or after game over, Escape acts as the back button through
            // QuitMethod. During a game it toggles pause, which stops gameplay drawing and box
            // clicks and leaves only the pause buttons active.
            if (keyState.IsKeyDown(Keys.Escape) && PreviousKeyState.IsKeyUp(Keys.Escape))
            {
                if (!MainGame)
                {
                    QuitMethod();
                }

                else if (Main.GameOver)
                {
                    QuitMethod();
                }
                else if (Paused)
                {
                    Paused = false;
                }
                else
                {
                    Paused = true;
                }
            }

                    
            PreviousKeyState = keyState;
        }

        /// <summary>
        /// Back action shared by Escape and the pause screen's quit button. It records a finished
        /// game's score, writes the whole save record, then moves Menu.MenuTick back a step; on the
        /// intro or title it also exits.
        /// </summary>
        private void QuitMethod()
        {

            // A finished game is recorded only once the game-over fade is complete at alpha 255.
            // Each mode keeps its own best, and only the default and Hard records store the name.
            // Example: a Normal score of 1200 against a best of 900 sets NormalhighScore to 1200.
            if (Main.GameOver && Main.colour2.A > 254)
            {
                if (!Main.Hard && !Main.Normal && Main.score > Main.Highscore)
                {
                    SaveGamInst.highScore = Main.score;
                    SaveGamInst.HighName = name;
                }
                if (!Main.Hard && Main.Normal && Main.score > Main.NormalHighScore)
                {
                    SaveGamInst.NormalhighScore = Main.score;
                }
                if (Main.Hard && !Main.Normal && Main.score > Main.HCHighscore)
                {
                    SaveGamInst.HardhighScore = Main.score;
                    SaveGamInst.HCHighName = name;
                }

                // Clearing MainGame here sends a finished game past the MainGame branch below to
                // the final else, which steps MenuTick from 3 back to 2.
                Main.colour2.A = 0;
                Main.GameReset();
                Main.score = 0;
                MainGame = false;

            }

            // Every saved value is written on each back action, whatever screen it comes from.
            SaveGamInst.Save();
            SaveGamInst.NameSave();
            SaveGamInst.HardSave();
            SaveGamInst.HCNameSave();
            SaveGamInst.UnlockHardSave();

            SaveGamInst.UnlockNormalSave();
            SaveGamInst.NormalSave();
            SaveGamInst.Trophy6Save();
            SaveGamInst.Trophy7Save();
            SaveGamInst.Trophy8Save();
            SaveGamInst.Trophy9Save();
            SaveGamInst.Trophy10Save();
            SaveGamInst.Trophy11Save();
            SaveGamInst.Trophy12Save();
            SaveGamInst.Trophy13Save();
            SaveGamInst.Trophy14Save();
            SaveGamInst.VolumeSave();


            // On the intro (0) or title (1), back saves the volume and closes the game.
            if (Menu.MenuTick < 2)
            {
                SaveGamInst.VolumeSave();
                this.Exit();
            }

            // On the objectives screen, back first closes an open poem or a locked-row message and
            // stays there. With neither shown, it returns to the box menu.
            if (Menu.MenuTick == 5)
            {
                if (Menu.PoemNumber == 0 && Menu.PoemLockedNumber == 0)
                {
                    Menu.MenuTick = 2;
                }
                else
                {
                    Menu.PoemLockedNumber = 0;
                    Menu.PoemNumber = 0;
                    Menu.MenuTick = 5;
                }
            }

            else if (MainGame)
            {
                // Leaving a running game forces game over, resets it without recording the score,
                // and returns to the box menu.
                Main.GameOver = true;

                Main.GameReset();

                MainGame = false;

                Menu.MenuTick = 2;

            }

            // In the tutorial, back goes one page earlier, and stepping before page 0 closes it.
            // Otherwise, when no branch above has moved it, MenuTick steps back one screen below
            // 5: the box menu (2) goes to the title (1), and a finished game (3) to the box menu.
            else if (ShowTut)
            {
                Tutinst.TutTick--;
                if (Tutinst.TutTick < 0)
                {
                    Menu.MenuTick = 2;
                    Tutinst.TutTick = 0;
                    ShowTut = false;
                }
            }


            else
            {
                // Resetting coltick makes the box menu wait again before it accepts entry clicks.
                Menu.coltick = 0;
                if (Menu.MenuTick < 5)
                {
                    Menu.MenuTick--;
                }

            }

        }


        /// <summary>
        /// Draws one frame into the current render target in a fixed order: background and
        /// particles, the music question and splash, the screen chosen by MenuTick, then Controls,
        /// which handles clicks and draws the gameplay screen, then the pause tile, the cursor and
        /// the bottom bar on top.
        /// </summary>
        protected void DrawFrame(GameTime gameTime)
        {
            

            GraphicsDevice.Clear(Color.Black);

            sprite.Begin();

            sprite.Draw(Background, new Vector2(0, 0), Color.White);
            sprite.End();
            
            // Both effects advance by the real frame time on every frame, whether or not anything
            // triggered them this frame, so particles emitted earlier keep moving.
            float timeDelta = (float)gameTime.ElapsedGameTime.TotalSeconds;

            SmokeEffect.Update(timeDelta);
            myRenderer.RenderEffect(SmokeEffect);
            Flame.Update(timeDelta);
            myRenderer.RenderEffect(Flame);

            // Without media control, the music question stays on screen until Controls records an
            // answer.
            if (!IsMediaPlayer && ShowMusicSwitch)
            {
                Menu.MusicSwitch(sprite);
            }


            // With media control, music is switched on without asking. The menu volume, kept
            // between 0 and 10 by the volume buttons, is divided by 10 for MediaPlayer.Volume and
            // copied back to the save record as a whole number so VolumeSave stores it.
            if (IsMediaPlayer)
            {
                PlayMusic = true;
                MediaPlayer.Volume = Menu.Volume / 10;
                SaveGamInst.Volume = (int)Menu.Volume;
            }

            // SongNotStarted makes Play run once. After that the song loops by itself.
            if (PlayMusic && SongNotStarted)
            {

                MediaPlayer.Play(song);
                MediaPlayer.IsRepeating = true;
                SongNotStarted = false;
            }

            // logomove runs only once the music question has been answered or was never asked.
            if (!ShowMusicSwitch || IsMediaPlayer)
            {
                Splash.logomove(sprite);
            }


            // The spinning numbers are drawn every frame, and they are parked once the splash
            // ship's X is at or below 10.
            Menu.SpinningNumbers(sprite);

            if (Splash.shiprec3.X <= 10)
                {
                    Menu.ParkSpinningNumbers();
                }






            // The logo is drawn while shiprec3.X is at most 800. The menus below need at least
            // 1000, so between those values neither check draws anything.
            if (Splash.shiprec3.X <= 800)
            {
                Splash.drawlogo(sprite);
            }
            

            // Menu screens by MenuTick: 0 intro, 1 title, 2 box menu with volume, 4 tutorial, 5
            // objectives. Value 3 draws nothing here but sets MainGame, so Controls draws the game
            // from this frame on and this block is skipped afterwards.
            if (Splash.shiprec3.X >= 1000 && !MainGame)
            {
                
                if (Menu.MenuTick == 0)
                {
                    Menu.IntroText(sprite);

                }


                if (Menu.MenuTick == 1)
                {   
                    Menu.TitleScreen(sprite);

                }

                if (Menu.MenuTick == 2)
                {
                    Menu.DrawBoxMenu(sprite);
                    Menu.DrawVolumeControl(sprite);

                }

                if (Menu.MenuTick == 3)
                {   

                    MainGame = true;

                    Menu.coltick = 0;

                }

                // Opening the tutorial sets ShowTut. That makes Controls handle the page arrows
                // and makes QuitMethod step back through the pages.
                if (Menu.MenuTick == 4)
                {
                    Tutinst.ShowTut(sprite);
                    Menu.coltick = 0;

                    ShowTut = true;
                }

                if (Menu.MenuTick == 5)
                {
                    Menu.ObjectiveScreen(sprite);
                }

                // On every menu frame the trophy count is refreshed and LastNumber is drawn again
                // from the current seed.
                Menu.CountTrophies();

                Main.LastNumber = Main.randomiser(1, 9, Main.seed);

                menutouch = true;

            }

            // Clicks are read after the menu screens are drawn, so a menu change shows on the next
            // frame. The gameplay screen is drawn inside this call, after its clicks are handled.
            Controls();


            sprite.Begin();
            // Drawn last so the pause tile and cursor sit above everything. The black rectangle
            // covers rows 480 to 600 of the target, the part of an 800x600 target below the
            // 800x480 layout.
            if (Paused)
            {
                sprite.Draw(PausedTile, new Vector2(0, 0), Color.White);
            }
            if (MouseClicked)
            {
                sprite.Draw(handIconClicked, cursorPos, Color.White);
            }
            else
            {
                sprite.Draw(handIcon, cursorPos, Color.White);
            }

            sprite.Draw(Main.Block, new Rectangle(0, 480, 800, 120), Color.Black);
            
            sprite.End();
            

            base.Draw(gameTime);
        }

        /// <summary>
        /// Renders DrawFrame into renderTarget, then draws that image stretched into ScreenSize on
        /// the back buffer. The shake then moves ScreenSize.X; the rectangle has already been
        /// passed to the batch by value, so the new offset shows on the next Draw.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            
            // While inactive only the clear runs, so the screen stays black, and nothing in
            // DrawFrame, including click handling in Controls, advances.
            if (!IsActive)
                return;

            GraphicsDevice.SetRenderTarget(renderTarget);

            DrawFrame(gameTime);


            // Back to the back buffer. The 1280x720 black fill covers the area around the
            // stretched image.
            GraphicsDevice.SetRenderTarget(null);
            GraphicsDevice.SamplerStates[0] = SamplerState.PointClamp;

            sprite.Begin();

            sprite.Draw(Main.Block, new Rectangle(0, 0, 1280, 720), Color.Black);

            sprite.Draw(renderTarget, ScreenSize, null, Color.White, 0.0f, new Vector2(0, 0),
                        SpriteEffects.None, 0);

            // Shake trace: a bomb click sets ShakeTick to 0 inside Controls during this same Draw,
            // so it is 1 here, and ticks 1 to 9 shake, about nine draws. With X at 0 and
            // ScreenShake false, X goes to -6, which flips the direction, then 0, then 6, which
            // flips it back, then 0, -6 and so on. From tick 10, X returns to 0.
            if (ShakeTick < 5000)
            {
                ShakeTick++;
            }

            if (ShakeTick < 10)
            {
                ShakeOn = true;
            }
            else
            {
                ShakeOn = false;
            }

                    
            if (ShakeOn)
            {
                        


                        
                if (ScreenShake)
                {
                    ScreenSize.X += 6;
                }
                else
                {
                    ScreenSize.X -= 6;
                }

                if (ScreenSize.X > 5)
                {
                    ScreenShake = false;
                }

                if (ScreenSize.X < -5)
                {
                    ScreenShake = true;
                }

            }
            else
            {
                ScreenSize.X = 0;
            }
                
                    
            

            sprite.End();

            base.Draw(gameTime);
        }


        /// <summary>
        /// Reads the mouse once per drawn frame. On the frame the left button goes down, it applies
        /// every click rule whose area and state match, in a fixed order, so one click can fire
        /// several rules. It then stores the mouse state and draws the gameplay screen.
        /// </summary>
        private void Controls()
        {

            
            
            
            MouseState mousestate = Mouse.GetState();

            if (mousestate.LeftButton == ButtonState.Pressed)
            {
                MouseClicked = true;
            }
            else
            {
                MouseClicked = false;
            }

            if ((mousestate.LeftButton == ButtonState.Pressed) && (PreviousmouseState.LeftButton == ButtonState.Released))
            {


            
                // While paused, only the pause buttons further down respond.
                if (!Paused)
                {


                    // A click during the level-end display (LevelEndTick 11 to 219) jumps it to
                    // 220, hides its colour and refills IntNumber[0] to IntNumber[12] from
                    // randomiser(0, 9, seed). The seed rises after each value so that every entry
                    // gets a different seed, and the array must hold at least 13 entries.
                    if (Main.LevelEndTick > 10)
                    {
                        if (Main.LevelEndTick < 220)
                        {
                            Main.LevelEndCol.A = 0;
                            Main.LevelEndTick = 220;
                            int i = 0;
                            do
                            {
                                Main.IntNumber[i] = Main.randomiser(0, 9, Main.seed);
                                Main.seed++;
                                i++;
                            } while (i < 13);
                        }
                    }



                    // The same skip for the overlay while OverLayTick is 11 to 199: the boxes are
                    // refilled and the tick jumps to 200.
                    if (Main.OverLayTick > 10)
                    {
                        if (Main.OverLayTick < 200)
                        {
                            int i = 0;
                            do
                            {
                                Main.IntNumber[i] = Main.randomiser(0, 9, Main.seed);
                                Main.seed++;
                                i++;
                            } while (i < 13);
                            Main.OverLayTick = 200;
                        }
                    }

                    // A click while OverLayCol2's alpha is 11 to 229 also refills the boxes and
                    // sets OverLayTick to 200.
                    if (Main.OverLayCol2.A > 10)
                    {
                        if (Main.OverLayCol2.A < 230)
                        {
                            int i = 0;
                            do
                            {
                                Main.IntNumber[i] = Main.randomiser(0, 9, Main.seed);
                                Main.seed++;
                                i++;
                            } while (i < 13);

                            Main.OverLayTick = 200;
                        }
                    }

                    // On the objectives list with no poem shown, the square from 700 to 790 by 400
                    // to 490 goes back. MenuTick becomes 1, and the title step further down lifts
                    // it to 2 in the same click, so this lands on the box menu.
                    if (Menu.MenuTick == 5)
                    {
                        if (Menu.PoemNumber == 0 && Menu.PoemLockedNumber == 0)
                        {
                            if (mousestate.X > 700 && mousestate.X < 790 && mousestate.Y > 400 && mousestate.Y < 490)
                            {

                                Menu.MenuTick = 1;
                            }

                        }
                    }



                    // Fourteen rows, each 30 pixels tall from y 30, between x 10 and 700: row n
                    // covers y 30n to 30n+30, so a click at y 165 selects row 5. An unlocked row
                    // opens its poem through PoemNumber, and a locked row sets PoemLockedNumber
                    // instead. The tests are strict, so a click exactly on a row border selects
                    // nothing.
                    if (Menu.MenuTick == 5 && Menu.PoemNumber == 0 && Menu.PoemLockedNumber == 0)
                    {
                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 30 && mousestate.Y < 60)
                        {
                            if (Menu.Unlock1)
                            {
                                Menu.PoemNumber = 1;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 1;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 60 && mousestate.Y < 90)
                        {
                            if (Menu.Unlock2)
                            {
                                Menu.PoemNumber = 2;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 2;
                            }
                        }
                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 90 && mousestate.Y < 120)
                        {

                            if (Menu.Unlock3)
                            {
                                Menu.PoemNumber = 3;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 3;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 120 && mousestate.Y < 150)
                        {

                            if (Menu.Unlock4)
                            {
                                Menu.PoemNumber = 4;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 4;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 150 && mousestate.Y < 180)
                        {
                            if (Menu.Unlock5)
                            {
                                Menu.PoemNumber = 5;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 5;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 180 && mousestate.Y < 210)
                        {
                            if (Menu.Unlock6)
                            {
                                Menu.PoemNumber = 6;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 6;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 210 && mousestate.Y < 240)
                        {
                            if (Menu.Unlock7)
                            {
                                Menu.PoemNumber = 7;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 7;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 240 && mousestate.Y < 270)
                        {
                            if (Menu.Unlock8)
                            {
                                Menu.PoemNumber = 8;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 8;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 270 && mousestate.Y < 300)
                        {
                            if (Menu.Unlock9)
                            {
                                Menu.PoemNumber = 9;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 9;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 300 && mousestate.Y < 330)
                        {
                            if (Menu.Unlock10)
                            {
                                Menu.PoemNumber = 10;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 10;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 330 && mousestate.Y < 360)
                        {
                            if (Menu.Unlock11)
                            {
                                Menu.PoemNumber = 11;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 11;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 360 && mousestate.Y < 390)
                        {
                            if (Menu.Unlock12)
                            {
                                Menu.PoemNumber = 12;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 12;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 390 && mousestate.Y < 420)
                        {
                            if (Menu.Unlock13)
                            {
                                Menu.PoemNumber = 13;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 13;
                            }
                        }

                        if (mousestate.X > 10 && mousestate.X < 700 && mousestate.Y > 420 && mousestate.Y < 450)
                        {
                            if (Menu.Unlock14)
                            {
                                Menu.PoemNumber = 14;
                            }
                            else
                            {
                                Menu.PoemLockedNumber = 14;
                            }
                        }
                    }

                    // Once the poem is fully shown (alpha above 250), a click on the objectives
                    // screen closes it.
                    if (Menu.PoemColor.A > 250)
                    {
                        if (Menu.MenuTick == 5)
                        {
                            Menu.PoemNumber = 0;
                        }
                    }

                    // After Unclick passes 15, a click clears the locked-row selection.
                    if (Menu.Unclick > 15)
                    {
                        Menu.PoemLockedNumber = 0;
                    }

                    // Music question: the left area, 40 to 150 by 200 to 350, turns music on, and
                    // the right area, 300 to 400 at the same height, only dismisses the question
                    // with music off. Either answer hides the switch, which lets the splash move
                    // on.
                    if (mousestate.X > 0 && mousestate.X < 480)
                    {
                        if (mousestate.Y > 0 && mousestate.Y < 480)
                        {
                            if (!IsMediaPlayer && ShowMusicSwitch)
                            {
                                
                                    if (mousestate.X > 40 && mousestate.X < 150)
                                        if (mousestate.Y > 200 && mousestate.Y < 350)
                                        {
                                            
                                            PlayMusic = true;
                                            ShowMusicSwitch = false;
                                        }

                                    if (mousestate.X > 300 && mousestate.X < 400)
                                        if (mousestate.Y > 200 && mousestate.Y < 350)
                                        {
                                            ShowMusicSwitch = false;
                                        }
                                
                            }



                        }
                    }






                    // The tutorial arrows change the page. Going below page 0 or above page 6
                    // closes the tutorial and returns to the box menu.
                    if (ShowTut)
                    {

                        if (mousestate.X > 5 && mousestate.X < 100)
                        {
                            if (mousestate.Y > 190 && mousestate.Y < 250)
                            {
                                Tutinst.TutTick--;
                            }
                        }

                        if (mousestate.X > 690 && mousestate.X < 800)
                        {
                            if (mousestate.Y > 190 && mousestate.Y < 250)
                            {
                                Tutinst.TutTick++;
                            }
                        }



                        if (Tutinst.TutTick > 6 || Tutinst.TutTick < 0)
                        {
                            Menu.MenuTick = 2;
                            Tutinst.TutTick = 0;
                            ShowTut = false;

                        }
                    }


                    // The tick or cross follows the click point, offset 50 left and 70 up. A bomb
                    // click copies this point to TickAnimVec.
                    Main.TickOrCross.X = mousestate.X - 50;
                    Main.TickOrCross.Y = mousestate.Y - 70;



                    // Once shiprec3.X is at least 1000, any click on the intro (0) or title (1)
                    // moves one screen forward.
                    if (Menu.MenuTick < 2 && Splash.shiprec3.X >= 1000)
                    {

                        Menu.MenuTick++;
                    }


                    // Box menu: the volume arrows work at once and keep the volume between 0 and
                    // 10. The entries below wait until coltick passes 73.
                    if (Splash.shiprec3.X >= 1000 && Menu.MenuTick == 2)
                    {
                        if (mousestate.X > 525 && mousestate.X < 645 && mousestate.Y > 300 && mousestate.Y < 450)
                            if (Menu.Volume > 0)
                            {
                                Menu.Volume--;
                            }
                        if (mousestate.X > 660 && mousestate.X < 775 && mousestate.Y > 300 && mousestate.Y < 450)
                            if (Menu.Volume < 10)
                            {
                                Menu.Volume++;
                            }

                        // Entry column x 100 to 530 in 100-pixel rows from y 30: 30 to 130 starts
                        // a game with Normal and Hard cleared, 130 to 230 starts Normal and 230 to
                        // 330 starts Hard (each only when unlocked), and 330 to 430 opens the
                        // tutorial. The block from 530 to 786 by 30 to 330 opens the objectives.
                        // The square from 15 to 75 by 30 to 100 saves everything and exits.
                        // DrawFrame picks up MenuTick 3 on the next frame and starts the game.
                        if (Menu.coltick > 73)
                        {
                            if (mousestate.X > 100 && mousestate.X < 530)
                            {
                                if (mousestate.Y > 30 && mousestate.Y < 130)
                                {
                                    Menu.MenuTick = 3;
                                    Main.Hard = false;
                                    Main.Normal = false;
                                }
                            }
                            if (mousestate.X > 100 && mousestate.X < 530)
                            {
                                if (mousestate.Y > 130 && mousestate.Y < 230)
                                {
                                    if (Menu.NormalUnlocked)
                                    {
                                        Menu.MenuTick = 3;
                                        Main.Normal = true;
                                        Main.Hard = false;
                                    }
                                }
                            }
                            if (mousestate.X > 100 && mousestate.X < 530)
                            {
                                if (mousestate.Y > 230 && mousestate.Y < 330)
                                {
                                    if (Menu.HardUnlocked)
                                    {
                                        Menu.MenuTick = 3;
                                        Main.Hard = true;
                                        Main.Normal = false;
                                    }
                                }
                            }

                            if (mousestate.X > 100 && mousestate.X < 530)
                            {
                                if (mousestate.Y > 330 && mousestate.Y < 430)
                                {
                                    Menu.MenuTick = 4;
                                }
                            }

                            if (mousestate.X > 530 && mousestate.X < 786)
                            {
                                if (mousestate.Y > 30 && mousestate.Y < 330)
                                {
                                    Menu.MenuTick = 5;
                                }
                            }

                            if (mousestate.X > 15 && mousestate.X < 75)
                            {
                                if (mousestate.Y > 30 && mousestate.Y < 100)
                                {
                                    SaveGamInst.Save();
                                    SaveGamInst.NameSave();
                                    SaveGamInst.HardSave();
                                    SaveGamInst.HCNameSave();
                                    SaveGamInst.UnlockHardSave();

                                    SaveGamInst.UnlockNormalSave();
                                    SaveGamInst.NormalSave();
                                    SaveGamInst.Trophy6Save();
                                    SaveGamInst.Trophy7Save();
                                    SaveGamInst.Trophy8Save();
                                    SaveGamInst.Trophy9Save();
                                    SaveGamInst.Trophy10Save();
                                    SaveGamInst.Trophy11Save();
                                    SaveGamInst.Trophy12Save();
                                    SaveGamInst.Trophy13Save();
                                    SaveGamInst.Trophy14Save();
                                    SaveGamInst.VolumeSave();
                                    this.Exit();
                                }
                            }






                        }


                    }

                    if (Splash.shiprec3.X >= 1000)
                    {
                        if (!Menu.ShowIntro)
                        {
                            MainGame = true;
                            Menu.colour2.A = 0;
                        }
                    }

                    // After game over, a click once the fade reaches alpha 255 records the score
                    // and returns to the menus through ResetMethod.
                    if (Main.GameOver)
                    {
                        if (Main.colour2.A > 254)
                        {
                            ResetMethod();

                        }
                    }

                    // Live play means OverLayTick past 327 and the game not over. Every click, on
                    // a box or not, adds 10 to ClickCount, which the fast-level trophies check,
                    // and vibrates the device for 30 ms.
                    if (Main.OverLayTick > 327 && !Main.GameOver)
                    {
                        Main.ClickCount += 10;
                        VibrateController.Default.Start(TimeSpan.FromMilliseconds(30));

                        // The twelve boxes form four columns, x 20-170, 170-320, 320-470 and
                        // 470-620, and three rows, y 40-150, 160-270 and 280-400. The index is the
                        // row times 4 plus the column: a click at (400, 200) is column 2, row 1,
                        // box 6. Each box runs the same steps shown here for box 0.
                        if (mousestate.X > 20 && mousestate.X < 170)
                        {
                            if (mousestate.Y > 40 && mousestate.Y < 150)
                            {
                                // Bomb: start the screen shake, count the bomb click, set
                                // LastAnswerCorrect to 3, restart the tick animation, add
                                // BombPenalty to AnswersLeft, and empty every box and the running
                                // Attempt through ResetNumbers.
                                if (Main.IntNumber[0] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    // A safe box adds its value to Attempt, except 10, which
                                    // doubles it: with Attempt at 5, a 3 gives 8 and a 10 after
                                    // that gives 16. Ones also raise OneClicks, which trophy 10
                                    // needs to reach 20. The click sound is skipped while
                                    // Main.IsCorrect is set.
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[0] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[0] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[0];
                                    }

                                    if (Main.IntNumber[0] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                // The box is then emptied and marked hit, so a second click on it
                                // reads 0. After a bomb, ResetNumbers has already emptied it, so
                                // LastNumber becomes 0.
                                Main.NumberBoxHit[0] = true;

                                Main.LastNumber = Main.IntNumber[0];
                                Main.IntNumber[0] = 0;
                            }
                        }

                        // Box 1: same steps as box 0. Column borders such as x 170 fall in neither
                        // neighbour, because the tests are strict.
                        if (mousestate.X > 170 && mousestate.X < 320)
                        {
                            if (mousestate.Y > 40 && mousestate.Y < 150)
                            {

                                if (Main.IntNumber[1] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[1] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[1] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[1];
                                    }

                                    if (Main.IntNumber[1] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[1];
                                Main.IntNumber[1] = 0;
                                Main.NumberBoxHit[1] = true;
                            }
                        }

                        if (mousestate.X > 320 && mousestate.X < 470)
                        {
                            if (mousestate.Y > 40 && mousestate.Y < 150)
                            {
                                if (Main.IntNumber[2] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[2] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }



                                    if (Main.IntNumber[2] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[2];
                                    }

                                    if (Main.IntNumber[2] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[2];
                                Main.IntNumber[2] = 0;
                                Main.NumberBoxHit[2] = true;
                            }
                        }

                        if (mousestate.X > 470 && mousestate.X < 620)
                        {
                            if (mousestate.Y > 40 && mousestate.Y < 150)
                            {
                                if (Main.IntNumber[3] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[3] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[3] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[3];
                                    }

                                    if (Main.IntNumber[3] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[3];
                                Main.IntNumber[3] = 0;
                                Main.NumberBoxHit[3] = true;
                            }
                        }

                        // The second row starts here, boxes 4 to 7 at y 160 to 270. The 10-pixel
                        // gaps between rows, 150-160 and 270-280, belong to no box.
                        if (mousestate.X > 20 && mousestate.X < 170)
                        {
                            if (mousestate.Y > 160 && mousestate.Y < 270)
                            {
                                if (Main.IntNumber[4] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[4] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[4] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[4];
                                    }

                                    if (Main.IntNumber[4] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[4];
                                Main.IntNumber[4] = 0;
                                Main.NumberBoxHit[4] = true;
                            }
                        }

                        if (mousestate.X > 170 && mousestate.X < 320)
                        {
                            if (mousestate.Y > 160 && mousestate.Y < 270)
                            {
                                if (Main.IntNumber[5] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[5] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[5] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[5];
                                    }

                                    if (Main.IntNumber[5] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[5];
                                Main.IntNumber[5] = 0;
                                Main.NumberBoxHit[5] = true;
                            }
                        }

                        if (mousestate.X > 320 && mousestate.X < 470)
                        {
                            if (mousestate.Y > 160 && mousestate.Y < 270)
                            {
                                if (Main.IntNumber[6] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[6] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[6] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[6];
                                    }

                                    if (Main.IntNumber[6] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[6];
                                Main.IntNumber[6] = 0;
                                Main.NumberBoxHit[6] = true;
                            }
                        }

                        if (mousestate.X > 470 && mousestate.X < 620)
                        {
                            if (mousestate.Y > 160 && mousestate.Y < 270)
                            {
                                if (Main.IntNumber[7] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[7] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[7] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[7];
                                    }

                                    if (Main.IntNumber[7] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[7];
                                Main.IntNumber[7] = 0;
                                Main.NumberBoxHit[7] = true;
                            }
                        }

                        // Third row, boxes 8 to 11, at y 280 to 400.
                        if (mousestate.X > 20 && mousestate.X < 170)
                        {
                            if (mousestate.Y > 280 && mousestate.Y < 400)
                            {
                                if (Main.IntNumber[8] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[8] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[8] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[8];
                                    }

                                    if (Main.IntNumber[8] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[8];
                                Main.IntNumber[8] = 0;
                                Main.NumberBoxHit[8] = true;
                            }
                        }

                        if (mousestate.X > 170 && mousestate.X < 320)
                        {
                            if (mousestate.Y > 280 && mousestate.Y < 400)
                            {
                                if (Main.IntNumber[9] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[9] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[9] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[9];
                                    }

                                    if (Main.IntNumber[9] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[9];
                                Main.IntNumber[9] = 0;
                                Main.NumberBoxHit[9] = true;
                            }
                        }

                        if (mousestate.X > 320 && mousestate.X < 470)
                        {
                            if (mousestate.Y > 280 && mousestate.Y < 400)
                            {
                                if (Main.IntNumber[10] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[10] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[10] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[10];
                                    }

                                    if (Main.IntNumber[10] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[10];
                                Main.IntNumber[10] = 0;
                                Main.NumberBoxHit[10] = true;
                            }
                        }

                        if (mousestate.X > 470 && mousestate.X < 620)
                        {
                            if (mousestate.Y > 280 && mousestate.Y < 400)
                            {
                                if (Main.IntNumber[11] == Main.BombNumber)
                                {
                                    ShakeTick = 0;
                                    Main.BombClick += 1;
                                    Main.LastAnswerCorrect = 3;
                                    Main.TickAnimTick = 0;
                                    Main.AnswersLeft += BombPenalty;
                                    Bombsound.Play();
                                    ResetNumbers();

                                    Main.TickAnimVec.X = Main.TickOrCross.X;
                                    Main.TickAnimVec.Y = Main.TickOrCross.Y;
                                }
                                else
                                {
                                    if (!Main.IsCorrect)
                                    {
                                        Click.Play();
                                    }
                                    if (Main.IntNumber[11] == 1)
                                    {

                                        Main.OneClicks += 1;


                                    }


                                    if (Main.IntNumber[11] < 10)
                                    {
                                        Main.Attempt += Main.IntNumber[11];
                                    }

                                    if (Main.IntNumber[11] == 10)
                                    {
                                        Main.Attempt *= 2;
                                    }
                                }
                                Main.LastNumber = Main.IntNumber[11];
                                Main.IntNumber[11] = 0;
                                Main.NumberBoxHit[11] = true;
                            }
                        }
                    }

                }


                //---- CODE FOR PAUSE SCREEN

                if (MainGame && Paused)
                {
                    // Pause buttons, all between x 223 and 562. y 168-230 resumes. y 244-306 ends
                    // the game through ResetMethod, so a better score is recorded. y 332-382
                    // leaves through QuitMethod, which saves and returns to the box menu without
                    // recording the running score.
                    if (mousestate.X > 223 && mousestate.X < 562)
                    {
                        if (mousestate.Y > 168 && mousestate.Y < 230)
                        {
                            Paused = false;
                        }

                        if (mousestate.Y > 244 && mousestate.Y < 306)
                        {
                            Paused = false;
                            Main.GameOver = true;
                            ResetMethod();
                        }

                        if (mousestate.Y > 332 && mousestate.Y < 382)
                        {
                            Paused = false;
                            QuitMethod();
                        }
                    }
                }

            }
            // Stored after every rule, so the next frame treats this state as the previous one.
            // Presses are detected only while Draw runs.
            PreviousmouseState = mousestate;

                

                


                    
    
            
                    
                    

            //--------- MAIN GAME DRAW 
            if (MainGame)
            {
                if (menutouch)
                    menutouch = false;

                
                if (!menutouch && Splash.shiprec3.X >= 1000)
                {
                    if (!Main.GameOver)
                    {
                        // Pressure effects grow with Main.BlockRec.Height: above 150 there is
                        // smoke, above 250 the meter also shakes, and above 300 flame is added.
                        // Example: a height of 280 gives smoke and the meter shake but no flame.
                        // None of them trigger once the game is over.
                        if (Main.BlockRec.Height > 150)
                        {

                            SmokeEffect.Trigger(new Vector2(700, 150));
                        }
                        if (Main.BlockRec.Height > 250)
                        {
                            Main.MeterShakeOn = true;
                            Main.MeterShake();
                            Main.MeterShake();

                        }
                        if (Main.BlockRec.Height > 300)
                        {

                            Flame.Trigger(new Vector2(690, 100));
                        }
                    }
                    // While paused, the gameplay screen is not drawn and the pause tile covers the
                    // background. The game-over screen is drawn either way.
                    if (!Paused)
                    {
                        Main.DrawMeter(sprite);
                        Main.DrawBoxes(sprite);
                        Main.DrawBoxes(sprite);
                        Main.DrawScore(sprite);

                        Main.Correct(sprite);
                        Main.InCorrect(sprite);
                        Main.TickAnim(sprite);
                        Main.CoverBlock(sprite);
                    }



                    if (Main.GameOver)
                    {
                        Main.GameOverScreen(sprite);

                    }
                }
            }
        }


        /// <summary>
        /// Ends the current game: writes a better score into the save record for the mode played,
        /// resets Main, zeroes the score and clears MainGame. It does not write to storage; that
        /// waits for QuitMethod or the exit button. The comparison uses Main's copies, which Update
        /// refreshes from the record every frame. Example: a Hard score of 4000 against a best of
        /// 3500 sets HardhighScore and HCHighName.
        /// </summary>
        private void ResetMethod()
        {
            if (!Main.Hard && !Main.Normal && Main.score > Main.Highscore)
            {
                SaveGamInst.highScore = Main.score;
                SaveGamInst.HighName = name;
            }



            if (!Main.Hard && Main.Normal && Main.score > Main.NormalHighScore)
            {
                SaveGamInst.NormalhighScore = Main.score;
            }

            if (Main.Hard && !Main.Normal && Main.score > Main.HCHighscore)
            {
                SaveGamInst.HardhighScore = Main.score;
                SaveGamInst.HCHighName = name;
            }

            // Clearing the fade alpha stops the click-to-continue check in Controls from calling
            // this method again.
            Main.colour2.A = 0;
            Main.GameReset();
            Main.score = 0;
            MainGame = false;
        }

        /// <summary>
        /// Has the AsyncCallback signature, and its body does nothing.
        /// </summary>
        public void OnEndShowKeyboardInput(IAsyncResult result)
        {
        }


        /// <summary>
        /// Requests a 480x80 banner at y 400 from the current AdGameComponent and keeps it in
        /// bannerAd.
        /// </summary>
        private void CreateAd()
        {

            bannerAd = AdGameComponent.Current.CreateAd("AD_UNIT_ID", new Rectangle(0, 400, 480, 80), true);
        }

        /// <summary>
        /// Empties the twelve boxes, indices 0 to 11, and clears the running Attempt.
        /// IntNumber[12], which the refill loops in Controls also fill, is left as it is.
        /// </summary>
        private void ResetNumbers()
        {
            int i = 0;
            do
            {
                Main.IntNumber[i] = 0;
                i++;
            } while (i <= 11);

            Main.Attempt = 0;
        }


        /// <summary>
        /// Applies a back-buffer size and full-screen choice and returns whether it did. A windowed
        /// size only has to fit the current desktop. A full-screen size must exactly match a listed
        /// mode, so 800x600 succeeds only if the adapter lists that mode. On false the settings are
        /// left unchanged. Initialize and KeyControls do not read the result.
        /// </summary>
        private bool InitGraphicsMode(int iWidth, int iHeight, bool bFullScreen)
        {
            // If we aren't using a full screen mode, the height and width of the window can
            // be set to anything equal to or smaller than the actual screen size.
            if (bFullScreen == false)
            {
                if ((iWidth <= GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width)
                    && (iHeight <= GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height))
                {
                    graphics.PreferredBackBufferWidth = iWidth;
                    graphics.PreferredBackBufferHeight = iHeight;
                    graphics.IsFullScreen = bFullScreen;
                    graphics.ApplyChanges();
                    return (true);
                }
            }
            else
            {
                // If we are using full screen mode, we should check to make sure that the display
                // adapter can handle the video mode we are trying to set.  To do this, we will
                // iterate thorugh the display modes supported by the adapter and check them against
                // the mode we want to set.
                foreach (DisplayMode dm in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
                {
                    // Check the width and height of each mode against the passed values
                    if ((dm.Width == iWidth) && (dm.Height == iHeight))
                    {
                        // The mode is supported, so set the buffer formats, apply changes and return
                        graphics.PreferredBackBufferWidth = iWidth;
                        graphics.PreferredBackBufferHeight = iHeight;
                        graphics.IsFullScreen = bFullScreen;
                        graphics.ApplyChanges();

                        return (true);
                    }
                }
            }

            // Reached when the windowed size is larger than the desktop or no listed mode matches.
            return (false);
        }

        /// <summary>
        /// Runs on every Update. It rebuilds Menu.Unlock1 to Unlock14 from the save record, then
        /// sets trophy flags 6 to 14 in the record when their conditions hold. Flags are only ever
        /// set to 1 here, and they reach storage on the next save.
        /// </summary>
        public void UnlocksFunction()
        {
            // Objectives 1 and 2 follow the Normal and Hard unlocks.
            if (Main.NormalUnlocked)
            {
                Menu.Unlock1 = true;
            }
            else
            {
                Menu.Unlock1 = false;
            }
            if (Main.HardUnlocked)
            {
                Menu.Unlock2 = true;
            }
            else
            {
                Menu.Unlock2 = false;
            }
            // Objectives 3 to 5 need a best of 5000, 30000 and 50000 in Normal or Hard, and the
            // default mode's best never counts. For example, a Normal best of 32000 opens 3 and 4
            // but not 5.
            if (SaveGamInst.NormalhighScore >= 5000 || SaveGamInst.HardhighScore >= 5000)
            {
                Menu.Unlock3 = true;
            }
            else
            {
                Menu.Unlock3 = false;
            }

            if (SaveGamInst.NormalhighScore >= 30000 || SaveGamInst.HardhighScore >= 30000)
            {
                Menu.Unlock4 = true;
            }
            else
            {
                Menu.Unlock4 = false;
            }

            if (SaveGamInst.NormalhighScore >= 50000 || SaveGamInst.HardhighScore >= 50000)
            {
                Menu.Unlock5 = true;
            }
            else
            {
                Menu.Unlock5 = false;

            }

            // Objectives 6 to 14 mirror the saved trophy flags. These are read before the awards
            // below, so a trophy earned in this call shows in the menu on the next Update.
            if (SaveGamInst.Trophy6Unlocked == 1)
            {
                Menu.Unlock6 = true;
            }
            else
            {
                Menu.Unlock6 = false;
            }

            if (SaveGamInst.Trophy7Unlocked == 1)
            {
                Menu.Unlock7 = true;
            }
            else
            {
                Menu.Unlock7 = false;
            }

            if (SaveGamInst.Trophy8Unlocked == 1)
            {
                Menu.Unlock8 = true;
            }
            else
            {
                Menu.Unlock8 = false;
            }

            if (SaveGamInst.Trophy9Unlocked == 1)
            {
                Menu.Unlock9 = true;
            }
            else
            {
                Menu.Unlock9 = false;
            }

            if (SaveGamInst.Trophy10Unlocked == 1)
            {
                Menu.Unlock10 = true;
            }
            else
            {
                Menu.Unlock10 = false;
            }

            if (SaveGamInst.Trophy11Unlocked == 1)
            {
                Menu.Unlock11 = true;
            }
            else
            {
                Menu.Unlock11 = false;
            }

            if (SaveGamInst.Trophy12Unlocked == 1)
            {
                Menu.Unlock12 = true;
            }
            else
            {
                Menu.Unlock12 = false;
            }

            if (SaveGamInst.Trophy13Unlocked == 1)
            {
                Menu.Unlock13 = true;
            }
            else
            {
                Menu.Unlock13 = false;
            }

            if (SaveGamInst.Trophy14Unlocked == 1)
            {
                Menu.Unlock14 = true;
            }
            else
            {
                Menu.Unlock14 = false;
            }

            // Level-end trophies are checked while the level-end colour's alpha is between 201 and
            // 249, during its fade. Trophy 6 needs ClickCount at most 100 (ten clicks' worth) on
            // level 2. Trophies 7 and 8 allow 150 on levels 3 and 4. Trophy 9 needs five bomb
            // clicks on level 6, and trophy 10 needs 20 clicks on ones at any level.
            if (Main.LevelEndCol.A > 200 & Main.LevelEndCol.A < 250)
            {
                if (Main.ClickCount <= 100 && Main.IntLevel == 2)
                {
                    SaveGamInst.Trophy6Unlocked = 1;
                }
            }

            if (Main.LevelEndCol.A > 200 & Main.LevelEndCol.A < 250)
            {
                if (Main.ClickCount <= 150 && Main.IntLevel == 3)
                {
                    SaveGamInst.Trophy7Unlocked = 1;
                }
            }

            if (Main.LevelEndCol.A > 200 & Main.LevelEndCol.A < 250)
            {
                if (Main.ClickCount <= 150 && Main.IntLevel == 4)
                {
                    SaveGamInst.Trophy8Unlocked = 1;
                }
            }

            if (Main.LevelEndCol.A > 200 & Main.LevelEndCol.A < 250)
            {
                if (Main.BombClick >= 5 && Main.IntLevel == 6)
                {
                    SaveGamInst.Trophy9Unlocked = 1;
                }
            }



            if (Main.LevelEndCol.A > 200 & Main.LevelEndCol.A < 250)
            {
                if (Main.OneClicks >= 20)
                {
                    SaveGamInst.Trophy10Unlocked = 1;
                }
            }


            // Trophies 11 to 13 are checked every frame: for a negative score, for passing level 6
            // in Hard, and for reaching level 10 in any mode.
            if (Main.score < 0)
            {
                SaveGamInst.Trophy11Unlocked = 1;
            }

            if (Main.IntLevel > 6 && Main.Hard)
            {
                SaveGamInst.Trophy12Unlocked = 1;
            }

            if (Main.IntLevel >= 10)
            {
                SaveGamInst.Trophy13Unlocked = 1;
            }

            // Completing every other objective earns the last trophy.
            if (Menu.Unlock1 && Menu.Unlock2 && Menu.Unlock3 && Menu.Unlock4 && Menu.Unlock5 && Menu.Unlock6 && Menu.Unlock7 &&
                Menu.Unlock8 && Menu.Unlock9 && Menu.Unlock10 && Menu.Unlock11 && Menu.Unlock12 && Menu.Unlock13)
            {
                // Unlock6 to Unlock13 lag the awards by one Update, so this flag can be set one
                // Update after the last of the other trophies.
                SaveGamInst.Trophy14Unlocked = 1;
            }




        }
    }
}
