/*
 * Drives the main window through controls found by name: fills host, user, depth and pattern,
 * picks the mode, clicks Search, Stop or Download, then checks the two lists, the progress bar and
 * the last message. Each test works on its own shown window, disposed afterwards. Reflection reads
 * the private client field to check which mode the search used.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FTPSmartSearch.Tests
{
    /// <summary>
    /// the jobs of the main window against the test server
    /// </summary>
    public class GlownaTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so no window or message carries over.
        /// </summary>
        private readonly glowna window = new glowna();

        public GlownaTests()
        {
            // PerformClick on a Button fires only while the button can be selected, which needs it
            // visible, so the window must be shown.
            window.Show();
        }

        public void Dispose()
        {
            window.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls too; Single throws when a name matches none or several.
            return (T)window.Controls.Find(name, true).Single();
        }

        private object[] Messages()
        {
            return Find<ListBox>("listBoxMessages").Items.Cast<object>().ToArray();
        }

        private void Search(decimal depth, bool passive)
        {
            Find<TextBox>("textBoxHost").Text = TestServer.Host;
            Find<TextBox>("textBoxUser").Text = "anonymous";
            Find<NumericUpDown>("numericUpDownDepth").Value = depth;
            Find<TextBox>("textBoxPattern").Text = "*.mp3|*.txt";
            // Clicking the second button, "Passive" in the designer, selects passive mode;
            // otherwise the designer's pre-checked Active stays.
            if (passive)
            {
                ((RadioButton)Find<Control>("radioButtonGroupMode").Controls[1]).PerformClick();
            }
            // The assertions read results right after this click returns.
            Find<Button>("buttonSearch").PerformClick();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SearchListsMatchingFilesAndDirectoriesDownToTheDepth(bool passive)
        {
            // Depth 3 reaches music/rock and lists rock and live as directories; the message
            // counts the same 4 files and 4 directories.
            Search(3, passive);

            Assert.Equal(TestServer.Uris("/docs/manual.txt", "/music/rock/track.MP3", "/music/song.mp3", "/readme.txt"),
                TestServer.Sorted(Find<ListBox>("radioButtonsListFiles").Items));
            Assert.Equal(TestServer.Uris("/docs", "/music", "/music/rock", "/music/rock/live"),
                TestServer.Sorted(Find<ListBox>("listBoxDirectories").Items));
            Assert.Equal("Found 4 files and 4 directories.", Messages().Last());
            // client is private to glowna, hence reflection.
            FTPClient client = (FTPClient)typeof(glowna).GetField("client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            Assert.Equal(passive, client.UsePassiveMode);
        }

        [Fact]
        public void StopEndsTheSearchWithFault9()
        {
            // A WinForms Timer ticks on the UI thread, so Stop is clicked only if messages are
            // handled while the search runs; the tick stops the timer first so Stop is clicked
            // once.
            Timer stop = new Timer { Interval = 1 };
            stop.Tick += delegate { stop.Stop(); Find<Button>("buttonStop").PerformClick(); };
            stop.Start();
            Search(3, false);

            // The sentence has a trailing space, as the exact match requires.
            Assert.Contains("Search stopped. ", Messages());
        }

        [Fact]
        public void DownloadSavesTheSelectedFileIntoTheFolder()
        {
            // Depth 2 is enough to find music/song.mp3, which is then selected by its full URI
            // text.
            Search(2, false);
            Find<ListBox>("radioButtonsListFiles").SelectedItem = TestServer.Uris("/music/song.mp3")[0];
            string folder = TestServer.NewFolder();
            Find<TextBox>("textBoxDestination").Text = folder;
            Find<Button>("buttonDownload").PerformClick();

            // The saved bytes must equal the served file, and the bar's Maximum and final Value
            // are both 5000, the file's size.
            Assert.Equal(File.ReadAllBytes(TestServer.Tree + "/music/song.mp3"), File.ReadAllBytes(Path.Combine(folder, "song.mp3")));
            ProgressBar progress = Find<ProgressBar>("progressBarDownload");
            Assert.Equal(5000, progress.Maximum);
            Assert.Equal(5000, progress.Value);
            Assert.Equal("Download ended: song.mp3", Messages().Last());
        }

        [Fact]
        public void SelectingARadioItemUnchecksTheOtherAndRaisesSelectedIndexChanged()
        {
            // Fully qualified, as the group comes from System.Windows.Form, not
            // System.Windows.Forms.
            System.Windows.Form.RadioButtonGroup group = Find<System.Windows.Form.RadioButtonGroup>("radioButtonGroupMode");
            int raised = 0;
            group.SelectedIndexChanged += delegate { raised++; };
            ((RadioButton)group.Controls[1]).PerformClick();

            // One click checks item 1, unchecks item 0 and its button, and raises the event
            // exactly once.
            Assert.Equal(1, group.SelectedIndex);
            Assert.False(group.Items[0].IsChecket);
            Assert.True(group.Items[1].IsChecket);
            Assert.False(((RadioButton)group.Controls[0]).Checked);
            Assert.Equal(1, raised);
        }
    }
}
