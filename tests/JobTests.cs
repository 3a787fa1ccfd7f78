/*
 * Plays the game the way a user would, with a fresh game process for each test through PlayedGame,
 * whose constructor waits for the menu and whose Dispose ends the process. Scenes are recognised
 * by the colour at the corner point (790, 10), and characters and bubbles by the colours at fixed
 * window points.
 */
using Xunit;

namespace theWiseMan2.Tests
{
    /// <summary>
    /// Each job of the game played as a user plays it; one game at a time, as they share the display.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartShowsTheMenuAndPlaysTheSong()
        {
            using (PlayedGame game = new PlayedGame())
            {
                // Passes once the game's wave output holds a non-zero byte within 30 s.
                Assert.True(game.Until(game.SongPlays), "no sound was written");
            }
        }

        [Fact]
        public void FirstZoneStartsTheStory()
        {
            using (PlayedGame game = new PlayedGame())
            {
                game.Story();
                // Right after the click, both men and the girl are at their starting points.
                Assert.Equal(PlayedGame.Greedy, game.Pixel(140, 280));
                Assert.Equal(PlayedGame.Wise, game.Pixel(50, 400));
                Assert.Equal(PlayedGame.Girl, game.Pixel(500, 400));
            }
        }

        [Fact]
        public void SecondZoneShowsTheCreditsAndNextGoesBack()
        {
            using (PlayedGame game = new PlayedGame())
            {
                // The second menu zone opens the credits, and (530, 25) is the point that leads
                // back to the menu.
                game.Click(420, 300);
                game.WaitFor(790, 10, PlayedGame.Credits);
                game.Click(530, 25);
                game.WaitFor(790, 10, PlayedGame.Menu);
            }
        }

        [Fact]
        public void ThirdZoneQuits()
        {
            using (PlayedGame game = new PlayedGame())
            {
                game.Click(420, 390);
                // Quitting must end the process within 30 s, with exit code 0.
                Assert.True(game.Game.WaitForExit(30000), "the game is still running");
                Assert.Equal(0, game.Game.ExitCode);
            }
        }

        [Fact]
        public void ArrowsWalkBothMenUpToTheEdges()
        {
            using (PlayedGame game = new PlayedGame())
            {
                game.Story();
                // Right is held until both the greedy man (y 280) and the wise man (y 400) show at
                // x 720.
                Assert.True(game.Hold("Right", () => game.Pixel(720, 280) == PlayedGame.Greedy && game.Pixel(720, 400) == PlayedGame.Wise));
                // He stops at the window width less one frame, 125 px.
                Assert.False(game.Hold("Right", () => game.Pixel(750, 280) != PlayedGame.Bg1, 2), "walked past the right edge");
                Assert.True(game.Hold("Left", () => game.Pixel(30, 280) == PlayedGame.Greedy && game.Pixel(30, 400) == PlayedGame.Wise));
                // Assert.False on a 2 s Hold means the colour never changed, so the greedy man
                // stays at x 30 while Left is still held.
                Assert.False(game.Hold("Left", () => game.Pixel(30, 280) != PlayedGame.Greedy, 2), "walked past the left edge");
            }
        }

        [Fact]
        public void GirlAnsweredTwoRestartsSceneOneAndOneLeadsToSceneTwo()
        {
            using (PlayedGame game = new PlayedGame())
            {
                game.Story();
                // The girl stands at (460, 335). Answer 2 must bring scene 1 back before answer 1
                // moves on.
                game.AnswerTwoThenOne(460, 335, PlayedGame.Bg1, PlayedGame.Bg2);
            }
        }

        [Fact]
        public void HomelessManAnsweredTwoRestartsSceneTwoAndOneLeadsToSceneThree()
        {
            using (PlayedGame game = new PlayedGame())
            {
                game.SceneTwo();
                game.AnswerTwoThenOne(460, 300, PlayedGame.Bg2, PlayedGame.Bg3);
            }
        }

        [Fact]
        public void SceneTwoBlinksTheFirstTwoEyesOnly()
        {
            using (PlayedGame game = new PlayedGame())
            {
                game.SceneTwo();
                bool shown = false, hidden = false;
                // shown and hidden collect over the polls, so within 20 s the eye at (60, 280)
                // must be seen both lit and gone, while the eye at (600, 303) must be lit at every
                // poll.
                Assert.True(game.Until(() =>
                {
                    string eye = game.Pixel(60, 280);
                    shown |= eye == PlayedGame.Eyes;
                    hidden |= eye == PlayedGame.Bg2;
                    Assert.Equal(PlayedGame.Eyes, game.Pixel(600, 303));
                    return shown && hidden;
                }, 20), "eye 1 shown: " + shown + ", hidden: " + hidden);
            }
        }

        [Fact]
        public void SceneThreeBubbleFollowsTheWiseMan()
        {
            using (PlayedGame game = new PlayedGame())
            {
                game.SceneTwo();
                game.WalkToAndAnswer(460, 300, "1");
                game.WaitFor(790, 10, PlayedGame.Bg3);
                Assert.Equal(PlayedGame.Bubble, game.Pixel(65, 175));
                // After moving right, the bubble leaves (65, 175) and reaches x 400.
                Assert.True(game.Hold("Right", () => game.Pixel(65, 175) == PlayedGame.Bg3 && game.Pixel(400, 175) == PlayedGame.Bubble));
            }
        }

        [Fact]
        public void ClickOutsideTheZonesAndAnAnswerFromAfarDoNothing()
        {
            using (PlayedGame game = new PlayedGame())
            {
                game.Click(100, 100);
                // Two seconds with the corner unchanged counts as no reaction.
                Assert.False(game.Until(() => game.Pixel(790, 10) != PlayedGame.Menu, 2), "a click outside the zones left the menu");
                game.Story();
                game.Press("1");
                // Pressing 1 before reaching the girl must leave the background and the greedy
                // man's start as they were.
                Assert.False(game.Until(() => game.Pixel(790, 10) != PlayedGame.Bg1 || game.Pixel(140, 280) != PlayedGame.Greedy, 2), "1 from afar changed scene 1");
            }
        }
    }
}
