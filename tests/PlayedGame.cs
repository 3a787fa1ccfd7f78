/*
 * Drives the built game as a separate process and checks it only by what reaches the screen and
 * its sound output. The constructor routes OpenAL Soft output into a wave file in a fresh
 * temporary folder, starts the game, finds its window and origin with xdotool, and waits for the
 * menu. Pixel then reads single screen pixels with ImageMagick's import, and Until polls any
 * condition. The key, click and scene helpers build on these, and Dispose ends the process before
 * deleting the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace theWiseMan2.Tests
{
    /// <summary>
    /// The built game in its own process on the test's display, played with xdotool and read off
    /// the screen with ImageMagick. Points are in window coordinates.
    /// </summary>
    sealed class PlayedGame : IDisposable
    {
        // The placeholders' flat colours.
        public const string Menu = "#3050A0", Credits = "#A03050", Bg1 = "#30A050", Bg2 = "#202020", Bg3 = "#A0A030",
            Eyes = "#F00000", Bubble = "#F0F0F0", Greedy = "#E08020", Wise = "#8020E0", Girl = "#E060C0";

        public readonly Process Game;
        private readonly string folder;
        private readonly string window;
        private readonly int left;
        private readonly int top;

        public PlayedGame()
        {
            folder = Directory.CreateTempSubdirectory("theWiseMan2").FullName;
            // The wave driver writes the game's OpenAL Soft output into out.wav, which SongPlays
            // reads back.
            File.WriteAllText(Path.Combine(folder, "al.conf"),
                "[general]\ndrivers=wave\n[wave]\nfile=" + Path.Combine(folder, "out.wav") + "\n");
            // tests/bin/CONFIG/TFM -> src/bin/CONFIG/TFM
            DirectoryInfo output = new DirectoryInfo(AppContext.BaseDirectory);
            // Four Parents climb to the folder holding tests and src, and the last two folder
            // names carry over the configuration and target framework.
            string dll = Path.Combine(output.Parent.Parent.Parent.Parent.FullName, "src", "bin",
                output.Parent.Name, output.Name, "theWiseMan2.dll");
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + dll + "\"");
            start.Environment["ALSOFT_CONF"] = Path.Combine(folder, "al.conf");
            Game = Process.Start(start);
            // --sync waits for a visible window named exactly theWiseMan2, capped at 60 s; if
            // several match, the first id is used.
            window = Run("timeout", "60 xdotool search --sync --onlyvisible --name ^theWiseMan2$").Split('\n')[0];
            string geometry = Run("xdotool", "getwindowgeometry --shell " + window);
            // --shell prints NAME=value lines, and the numbers after X= and Y= are the window's
            // screen origin, which Pixel adds to each point.
            left = int.Parse(geometry.Split("X=")[1].Split('\n')[0]);
            top = int.Parse(geometry.Split("Y=")[1].Split('\n')[0]);
            // Keys go to the window under the pointer.
            Run("xdotool", "mousemove --window " + window + " 10 10");
            WaitFor(790, 10, Menu);
        }

        private static string Run(string file, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, arguments) { RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text.Trim();
            }
        }

        public string Pixel(int x, int y)
        {
            // import crops one pixel of the whole screen at the window point shifted by the
            // origin, and in the text output the colour is the seven characters from the last '#'.
            string text = Run("import", "-window root -crop 1x1+" + (left + x) + "+" + (top + y) + " -depth 8 txt:-");
            return text.Substring(text.LastIndexOf('#'), 7);
        }

        public bool Until(Func<bool> done, double seconds = 30)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // The condition runs before the clock is read, so it is tested at least once, and the
            // polls are 50 ms apart.
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        public void WaitFor(int x, int y, string colour)
        {
            string shown = null;
            Assert.True(Until(() => (shown = Pixel(x, y)) == colour), "(" + x + ", " + y + ") shows " + shown + ", not " + colour);
        }

        public void Click(int x, int y)
        {
            Run("xdotool", "mousemove --window " + window + " " + x + " " + y + " mousedown 1 sleep 0.1 mouseup 1");
        }

        public void Press(string key)
        {
            // person.Update reads the keyboard once per frame, so the 0.1 s hold lets a frame see
            // the key down.
            Run("xdotool", "keydown " + key + " sleep 0.1 keyup " + key);
        }

        // Holds the key until done or the time is up; tells which.
        public bool Hold(string key, Func<bool> done, double seconds = 30)
        {
            Run("xdotool", "keydown " + key);
            bool reached = Until(done, seconds);
            Run("xdotool", "keyup " + key);
            return reached;
        }

        public bool SongPlays()
        {
            string file = Path.Combine(folder, "out.wav");
            if (!File.Exists(file))
            {
                return false;
            }
            using (FileStream wav = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Offset 100 is past the wave header. ReadByte gives -1 at the end, so true means
                // a non-zero sound byte was found.
                wav.Position = 100;
                int sample;
                while ((sample = wav.ReadByte()) == 0)
                {
                }
                return sample > 0;
            }
        }

        // The menu's first zone: scene 1.
        public void Story()
        {
            Click(420, 220);
            WaitFor(790, 10, Bg1);
        }

        // Helps the girl: scene 2.
        public void SceneTwo()
        {
            Story();
            WalkToAndAnswer(460, 335, "1");
            WaitFor(790, 10, Bg2);
        }

        // Walks the greedy man right until the person standing at (x, y) talks, then answers.
        public void WalkToAndAnswer(int x, int y, string answer)
        {
            // Right is released as soon as the bubble colour shows 220 px right of and 20 px above
            // the given point, so the answer comes while the person is talking.
            Assert.True(Hold("Right", () => Pixel(x + 220, y - 20) == Bubble), "the person at (" + x + ", " + y + ") never talked");
            Press(answer);
        }

        // At the person standing at (x, y): 2 brings the scene back with the men at their start and
        // no bubble, then 1 shows the next scene's background.
        public void AnswerTwoThenOne(int x, int y, string background, string next)
        {
            WalkToAndAnswer(x, y, "2");
            // The greedy man back at (140, 280) marks the restart, and the bubble point must then
            // show the background again.
            WaitFor(140, 280, Greedy);
            Assert.Equal(background, Pixel(x + 220, y - 20));
            WalkToAndAnswer(x, y, "1");
            WaitFor(790, 10, next);
        }

        public void Dispose()
        {
            if (!Game.HasExited)
            {
                // Kill(true) ends the whole process tree, and the wait lets it release out.wav
                // before the folder is deleted.
                Game.Kill(true);
            }
            Game.WaitForExit();
            Directory.Delete(folder, true);
        }
    }
}
