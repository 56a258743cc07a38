/*
 * Tests the pin model of the virtual device: the editor's pictures and movies, the player, the
 * oscillators and their settings page. Pictures are compared through ToText, which writes rows of
 * '.' for a down pin and 'x' for an up pin, joined by CRLF. Movies and sizes are round-tripped
 * through Program.Settings save and load calls into fresh collections. Tests that use the device's
 * shared oscillator put its pin, times and flags back in finally blocks.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Ralnetec.ZALBEVIO.PinOscillator;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
    public class PinsTests
    {
        /// <summary>
        /// A linear search that returns null when the size is absent, so callers that dereference
        /// it fail if the size was never registered.
        /// </summary>
        private static PinSize FindSize(PinSizeCollection sizes, int width, int height)
        {
            foreach (PinSize size in sizes)
            {
                if (size.Width == width && size.Height == height) return size;
            }
            return null;
        }

        [Fact]
        public void MovieMadeInTheEditorIsSavedAndLoadedBack()
        {
            TestApp.Start();
            PinSizeCollection sizes = Program.VirtualDevice.PinPlayer.Sizes;
            // as the editor: PinCount registers the size, New movie, New picture, draw, clone, snapshot
            sizes.Add(6, 4);
            PinSize size = FindSize(sizes, 6, 4);
            PinMovie movie = new PinMovie(size.Movies, "New Movie", 6, 4);
            size.Movies.Add(movie);
            PinPicture picture = new PinPicture(movie, 100);
            movie.Pictures.Add(picture);
            // Pins take column then row: (1, 2) lands in the third text row, ".x.x.x" below.
            picture.Pins[1, 2] = true;
            // Repeats pin (1, 2) along its row every 2 columns: 1, 3 and 5 on a 6-wide picture.
            picture.CloneHorizontal(1, 2, 2);
            // The copy is inverted after cloning; its expected text is taken from the copy itself,
            // so the check covers only the save and load.
            PinPicture snapshot = picture.Clone();
            snapshot.Time = 250;
            snapshot.Invert();
            movie.Pictures.Add(snapshot);
            Program.Settings.SavePinMovies(sizes);

            PinSizeCollection loaded = new PinSizeCollection();
            Program.Settings.LoadPinMovies(loaded);

            PinMovie movieLoaded = FindSize(loaded, 6, 4).Movies[0];
            Assert.Equal("New Movie", movieLoaded.Name);
            Assert.Equal(2, movieLoaded.Pictures.Count);
            Assert.Equal("......\r\n......\r\n.x.x.x\r\n......", ((PinPicture)movieLoaded.Pictures[0]).ToText());
            Assert.Equal(snapshot.ToText(), ((PinPicture)movieLoaded.Pictures[1]).ToText());
            Assert.Equal(250, ((PinPicture)movieLoaded.Pictures[1]).Time);
        }

        [Fact]
        public void DefaultMoviesAreWrittenWhenThereIsNoMovieFile()
        {
            TestApp.Start();
            // Deleting the file forces LoadPinMovies down its path for a missing file, which must
            // write the file and fill in defaults, among them the 76 by 48 size.
            File.Delete(Program.Settings.FileNamePinMovies);
            PinSizeCollection sizes = new PinSizeCollection();

            Program.Settings.LoadPinMovies(sizes);

            Assert.True(File.Exists(Program.Settings.FileNamePinMovies));
            Assert.True(FindSize(sizes, 76, 48).Movies.Count > 0);
        }

        [Theory]
        [InlineData(PinPlayerMode.Up, "01201")]
        [InlineData(PinPlayerMode.Down, "21021")]
        [InlineData(PinPlayerMode.UpDown, "01210")]
        public void PlayerStepsThroughThePicturesByMode(PinPlayerMode mode, string expected)
        {
            TestApp.Start();
            PinPlayer player = Program.VirtualDevice.PinPlayer;
            PinArray pins = Program.VirtualDevice.PinArray;
            // Three pictures one row high, where picture i raises only pin i, so the raised column
            // names the picture shown.
            PinMovie movie = new PinMovie(new PinMovieCollection(), "Steps", 3, 1);
            for (int i = 0; i < 3; i++)
            {
                PinPicture picture = new PinPicture(movie, 100);
                picture.Pins[i, 0] = true;
                movie.Pictures.Add(picture);
            }
            player.Movie = movie;
            player.Mode = mode;

            string shown = "";
            for (int step = 0; step < expected.Length; step++)
            {
                // Each Trigger moves one picture. Up wraps 0,1,2,0,1; Down starts at the last
                // picture and wraps 2,1,0,2,1; UpDown turns at the end without showing it twice,
                // giving 0,1,2,1,0.
                player.Trigger();
                for (int x = 0; x < 3; x++)
                {
                    // Appends the column digit of each raised pin; one pin is up per picture, so
                    // one digit is added per step.
                    if (pins[x, 0]) shown += x;
                }
            }

            Assert.Equal(expected, shown);
        }

        [Theory]
        [InlineData("MoveLeft", "x..x\r\n.x..", "..x.\r\nx...")]
        [InlineData("MoveRight", "x..x\r\n.x..", ".x..\r\n..x.")]
        [InlineData("MoveUp", "x..x\r\n.x..", ".x..\r\n....")]
        [InlineData("MoveDown", "x..x\r\n.x..", "....\r\nx..x")]
        [InlineData("CloneHorizontal", "...x\r\n....", ".x.x\r\n....")]
        [InlineData("CloneVertical", "....\r\n..x.", "..x.\r\n..x.")]
        [InlineData("CloneDiagonal", "....\r\n...x", ".x.x\r\n.x.x")]
        public void PictureMovesAndClonesAtTheEdges(string action, string before, string after)
        {
            PinMovie movie = new PinMovie(new PinMovieCollection(), "Edges", 4, 2);
            PinPicture picture = new PinPicture(movie, 100);
            picture.FromText(before);

            switch (action)
            {
                case "MoveLeft": picture.MoveLeft(); break;
                case "MoveRight": picture.MoveRight(); break;
                case "MoveUp": picture.MoveUp(); break;
                case "MoveDown": picture.MoveDown(); break;
                case "CloneHorizontal": picture.CloneHorizontal(3, 0, 2); break;
                case "CloneVertical": picture.CloneVertical(2, 1, 1); break;
                case "CloneDiagonal": picture.CloneDiagonal(3, 1, 2, 1); break;
            }

            // In the move cases a pin pushed past an edge is dropped and does not come back on the
            // other side; for example, MoveUp loses the top row and leaves the bottom row empty.
            Assert.Equal(after, picture.ToText());
        }

        [Fact]
        public void SizeCollectionIgnoresARepeatedSize()
        {
            PinSizeCollection sizes = new PinSizeCollection();

            sizes.Add(6, 4);
            sizes.Add(6, 4);
            sizes.Add(4, 6);

            // 6x4 and 4x6 are different sizes; only the repeated 6x4 is ignored.
            Assert.Equal(2, sizes.Count);
        }

        /// <summary>
        /// Oscillator 0 drives pin (7, 3), which is up before it starts; up 200 ms, down 400 ms
        /// (or 200 ms again without the 2nd time). The pin is read 100, 350 and 500 ms after Reset.
        /// </summary>
        [Theory]
        [InlineData(true, true, true, false, false)]
        [InlineData(false, true, true, false, true)]
        [InlineData(true, false, true, true, true)]
        public void OscillatorRaisesItsPinsForTheUpTimeAndLowersThemForTheDownTime(bool use2ndTime, bool active, bool up100, bool up350, bool up500)
        {
            TestApp.Start();
            PinOscillators osc = Program.VirtualDevice.PinOscillators;
            PinArray pins = Program.VirtualDevice.PinArray;
            osc.ConnectPin(0, 7, 3, true);
            osc.Milliseconds0[0] = 200;
            osc.Milliseconds1[0] = 400;
            osc.Use2ndTime[0] = use2ndTime;
            osc.Active[0] = active;
            // Raises the pin before the start, so the inactive case shows the pin keeping this
            // value.
            pins[7, 3] = true;
            try
            {
                osc.Reset();
                Stopwatch watch = Stopwatch.StartNew();
                osc.Enabled = true;
                bool[] seen = new bool[3];
                int[] times = { 100, 350, 500 };
                for (int i = 0; i < 3; i++)
                {
                    // Sleeps until an absolute time on the stopwatch, so slow reads don't add up;
                    // Math.Max keeps the wait from going negative when a read is late.
                    Thread.Sleep(System.Math.Max(0, times[i] - (int)watch.ElapsedMilliseconds));
                    seen[i] = pins[7, 3];
                }
                // Trace with no 2nd time: up 0–200 ms, down 200–400, up 400–600, so it reads up,
                // down, up. With the 2nd time, down lasts 200–600, so it reads up, down, down.
                Assert.Equal(new[] { up100, up350, up500 }, seen);
            }
            finally
            {
                osc.Enabled = false;
                osc.Active[0] = false;
                osc.ConnectPin(0, 7, 3, false);
            }
        }

        [Fact]
        public void PageShowsTheOscillatorLoadedAfterItWasSet()
        {
            TestApp.Start();
            // A fresh oscillator set with a null argument, kept apart from the device's shared
            // one.
            PinOscillators osc = new PinOscillators(null);
            PagePinOscillators page = new PagePinOscillators();
            page.PinOscillator = osc;
            // as Settings.LoadPinOscillators fills it after the page was given the oscillators
            osc.ConnectPin(0, 3, 2, true);
            osc.Milliseconds0[0] = 250;

            // The same object is assigned again after being filled; the page must refresh from it
            // even though the reference did not change.
            page.PinOscillator = osc;

            // The checkbox named for column 3, row 2 must be ticked, and the first time box must
            // show 250.
            Assert.True(((CheckBox)page.Controls.Find("chk_03_02", true)[0]).Checked);
            Assert.Equal("250", page.Controls.Find("cboMilliseconds0", true)[0].Text);
        }

        [Fact]
        public void ConnectPinAddsAndRemovesWithoutDuplicates()
        {
            PinOscillators osc = new PinOscillators(null);

            osc.ConnectPin(2, 5, 1, true);
            // Connecting the same pin twice must leave one entry.
            osc.ConnectPin(2, 5, 1, true);
            Assert.Single(osc.PinList[2]);
            Assert.True(osc.IsInPinList(2, 5, 1));

            osc.ConnectPin(2, 5, 1, false);
            Assert.Empty(osc.PinList[2]);
        }
    }
}
