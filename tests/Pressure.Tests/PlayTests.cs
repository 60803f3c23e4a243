/*
 * Plays the number boxes directly. A tap adds the box's number to Attempt and empties the box. A
 * sum equal to intTarget is a correct answer that lowers the meter and scores, and a sum past it
 * is wrong. Five correct answers end a level, a tap on BombNumber empties every box and shakes the
 * screen, and a full meter ends the game. Each test writes the target and box numbers itself after
 * play starts.
 */
using Microsoft.Xna.Framework;
using Presssure;
using Xunit;

namespace Pressure.Tests
{
    public class PlayTests
    {
        [Fact]
        public void TapsAddUpAndASumEqualToTheTargetIsCorrect()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                GameplayScreen main = GameDriver.Play(game, 80);
                main.intTarget = 21;
                // The meter starts at height 200 so that the drop on a correct answer can be
                // measured.
                main.BlockRec = new Rectangle(665, 240, 60, 200);
                main.IntNumber[5] = 7;
                main.IntNumber[6] = 10;
                main.IntNumber[0] = 7;

                GameDriver.TapBox(game, 5);
                Assert.Equal(7, main.Attempt);
                Assert.Equal(0, main.IntNumber[5]);
                GameDriver.TapBox(game, 6);
                Assert.Equal(14, main.Attempt);

                // Attempt reaches 21, the target, so the answer is correct. The meter, at 200,
                // must then fall by 74 to 80, and LevelScore gets 210, ten times the target.
                GameDriver.TapBox(game, 0);
                Assert.Equal(0, main.Attempt);
                Assert.Equal(210, main.LevelScore);
                Assert.InRange(main.BlockRec.Height, 120, 126);
                Assert.Equal(4, main.AnswersLeft);
                Assert.Equal(7, main.BombNumber);
                Assert.Equal(30, main.ClickCount);
            }
        }

        [Fact]
        public void EachBoxOfTheGridTakesItsOwnTap()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                GameplayScreen main = GameDriver.Play(game, 80);
                // A target of 100 cannot be reached by twelve 1s, so every tap only adds, and each
                // tap of a 1 also counts in OneClicks.
                main.intTarget = 100;
                for (int i = 0; i < 12; i++)
                {
                    main.IntNumber[i] = 1;
                }
                for (int i = 0; i < 12; i++)
                {
                    GameDriver.TapBox(game, i);
                    Assert.Equal(0, main.IntNumber[i]);
                    Assert.Equal(i + 1, main.Attempt);
                }
                Assert.Equal(12, main.OneClicks);
            }
        }

        [Fact]
        public void ASumOverTheTargetIsWrongAndItsNumberBecomesTheBomb()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                GameplayScreen main = GameDriver.Play(game, 80);
                main.intTarget = 5;
                main.IntNumber[2] = 8;

                // 8 alone already passes the target of 5. Attempt resets, 8 becomes the bomb and
                // LastAnswerCorrect turns 2, while AnswersLeft and LevelScore stay as they were.
                GameDriver.TapBox(game, 2);
                Assert.Equal(0, main.Attempt);
                Assert.Equal(8, main.BombNumber);
                Assert.Equal(2, main.LastAnswerCorrect);
                Assert.Equal(5, main.AnswersLeft);
                Assert.Equal(0, main.LevelScore);
            }
        }

        [Fact]
        public void TheFifthCorrectSumEndsTheLevel()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                GameplayScreen main = GameDriver.Play(game, 80);
                // One answer short of the level's end, with 400 banked and 40 clicks made, so the
                // correct tap of 7 closes the level and five answers are owed again.
                main.AnswersLeft = 1;
                main.LevelScore = 400;
                main.ClickCount = 40;
                main.intTarget = 7;
                main.IntNumber[1] = 7;

                GameDriver.TapBox(game, 1);
                Assert.Equal(2, main.IntLevel);
                Assert.Equal(2 * 470 - 50, main.score);
                Assert.Equal(new Point(15, 20), main.SetTarget);
                Assert.Equal(5, main.AnswersLeft);
            }
        }

        [Fact]
        public void ABombEmptiesEveryBoxAndShakesTheScreen()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                GameplayScreen main = GameDriver.Play(game, 80);
                main.intTarget = 20;
                // Every other box holds 4, so an empty grid after the tap shows that the bomb
                // emptied all twelve boxes, not just its own.
                main.BombNumber = 3;
                for (int i = 0; i < 12; i++)
                {
                    main.IntNumber[i] = 4;
                }
                main.IntNumber[4] = 3;
                main.Attempt = 6;

                GameDriver.TapBox(game, 4);
                Assert.All(main.IntNumber[0..12], number => Assert.Equal(0, number));
                Assert.Equal(0, main.Attempt);
                Assert.Equal(1, main.BombClick);
                Assert.True(game.ShakeOn);

                // Ten frames are enough for the shake to end and the screen offset to return to 0.
                GameDriver.Frames(game, 10);
                Assert.False(game.ShakeOn);
                Assert.Equal(0, game.ScreenSize.X);
            }
        }

        [Fact]
        public void AFullMeterEndsTheGame()
        {
            GameDriver.ClearProgress();
            using (Game1 game = GameDriver.Start())
            {
                GameplayScreen main = GameDriver.Play(game, 80);
                // The bottom stays at 440: a height of 300 leaves play going, and 390 fills the
                // meter.
                main.BlockRec = new Rectangle(665, 140, 60, 300);
                GameDriver.Frames(game, 1);
                Assert.False(main.GameOver);
                main.BlockRec = new Rectangle(665, 50, 60, 390);
                GameDriver.Frames(game, 1);
                Assert.True(main.GameOver);
            }
        }
    }
}
