/*
 * Drives the title and box menus: the volume arrows, the music prompt, the F key's full-screen
 * switch, and three exits. Escape on the intro and the box menu's exit icon both quit, and each
 * writes a file to the user's isolated store for the domain, checked by name. Escape on the box
 * menu only steps back to the title.
 */
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Presssure;
using Xunit;

namespace Pressure.Tests
{
    public class MenuTests
    {
        [Fact]
        public void TheVolumeArrowsChangeTheMusicWithinZeroToTen()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                MenuScreen menu = GameDriver.OpenBoxMenu(game);
                SaveGame progress = GameDriver.Get<SaveGame>(game, "SaveGamInst");
                // The right arrow at (700, 400) lifts the volume from its default 5 to 6.
                // MediaPlayer gets a tenth of it, 0.6, and the save copy follows.
                GameDriver.Click(game, 700, 400);
                Assert.Equal(6, menu.Volume);
                Assert.Equal(0.6f, MediaPlayer.Volume, 3);
                Assert.Equal(6, progress.Volume);
                // The left arrow at (580, 400) lowers the volume; two clicks from 6 give 4.
                GameDriver.Click(game, 580, 400);
                GameDriver.Click(game, 580, 400);
                Assert.Equal(4, progress.Volume);

                // At either end the arrow leaves the value as it is, so the volume stays within 0
                // to 10.
                menu.Volume = 10;
                GameDriver.Click(game, 700, 400);
                Assert.Equal(10, menu.Volume);
                menu.Volume = 0;
                GameDriver.Click(game, 580, 400);
                Assert.Equal(0, menu.Volume);
                Assert.Equal(0f, MediaPlayer.Volume);
            }
        }

        [Fact]
        public void TheMusicPromptsYesStartsTheGameMusicAndNoOnlyClosesIt()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                // Music is off here, so the choice on the prompt decides it: "No" at (350, 250)
                // closes the prompt and leaves music off.
                game.IsMediaPlayer = false;
                game.PlayMusic = false;
                GameDriver.Click(game, 350, 250);
                Assert.False(game.ShowMusicSwitch);
                Assert.False(game.PlayMusic);

                // The prompt is shown again by hand before "Yes" at (90, 250) is tried.
                game.ShowMusicSwitch = true;
                GameDriver.Click(game, 90, 250);
                Assert.False(game.ShowMusicSwitch);
                Assert.True(game.PlayMusic);
            }
        }

        [Fact]
        public void FTogglesFullScreenAndTheRenderTargetSize()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                // Start leaves full screen on with a 600-high render target (see StartTests). The
                // first press therefore turns it off and shrinks the target to 480.
                GameDriver.Press(game, Keys.F);
                Assert.False(game.FullScreenToggle);
                Assert.Equal(480, game.renderTarget.Height);
                GameDriver.Press(game, Keys.F);
                Assert.True(game.FullScreenToggle);
                Assert.Equal(600, game.renderTarget.Height);
            }
        }

        [Fact]
        public void EscapeOnTheIntroSavesAndExits()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                GameDriver.Press(game, Keys.Escape);
                Assert.True(GameDriver.Exiting(game));
                Assert.True(IsolatedStorageFile.GetUserStoreForDomain().FileExists("Pressure.Volume2"));
            }
        }

        [Fact]
        public void TheExitIconOnTheBoxMenuSavesAndExits()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                GameDriver.OpenBoxMenu(game);
                GameDriver.Click(game, 45, 65);
                Assert.True(GameDriver.Exiting(game));
                Assert.True(IsolatedStorageFile.GetUserStoreForDomain().FileExists("Trophy14.Save"));
            }
        }

        [Fact]
        public void EscapeOnTheBoxMenuStepsBackToTheTitle()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                MenuScreen menu = GameDriver.OpenBoxMenu(game);
                GameDriver.Press(game, Keys.Escape);
                Assert.Equal(1, menu.MenuTick);
                Assert.False(GameDriver.Exiting(game));
            }
        }
    }
}
