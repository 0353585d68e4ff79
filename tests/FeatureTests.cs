/*
 * Runs each feature from the main window over the sample entries, with every expected title, score
 * and award taken from that sample. Most tests open the viewer with OpenViewerAt and then act
 * through its keys, which AppTest delivers the way a user's keystrokes arrive. The viewer's Mode
 * string tells which source it is showing. Prompts are answered through WithDialogs, and the
 * message texts it returns are what the tests check.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aurigma.GraphicsMill.WinControls;
using Xunit;

namespace Appreciative.Tests
{
    /// <summary>
    /// Each feature once, from the main window as a user runs it.
    /// </summary>
    public class FeatureTests : AppTest
    {
        /// <summary>
        /// The viewer is opened first and then follows the list selection, so selecting index 2
        /// makes it show the third entry.
        /// </summary>
        private Slideshow OpenViewerAt(int index)
        {
            Click(form, "buttonViewer");
            form.listBoxPhotos.SelectedIndex = index;
            return form.slideshow;
        }

        private static System.Drawing.Bitmap Shown(Slideshow slideshow)
        {
            BitmapViewer viewer = slideshow.bitmapViewer2;
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(viewer.Width, viewer.Height);
            viewer.DrawToBitmap(image, new Rectangle(0, 0, viewer.Width, viewer.Height));
            return image;
        }

        [Fact]
        public void StartListsTheEntriesInFileOrder()
        {
            StartForm();
            Assert.Equal(10, form.listBoxPhotos.Items.Count);
            Assert.Equal("Sunset Glow", form.listBoxPhotos.Items[0].ToString());
            // filteredList and the list box hold the same entries in the same order, both before
            // and after the category filter, which here keeps two entries in file order.
            Assert.Equal(form.listBoxPhotos.Items.Cast<PhotoEntry>(), form.filteredList);

            ComboBox categories = Find<ComboBox>(form, "comboBoxCategory");
            categories.SelectedIndex = 2;
            Assert.Equal(new[] { "Forest Floor", "Dunes at Dawn" }, form.filteredList.Select(p => p.Title));
            Assert.Equal(form.listBoxPhotos.Items.Cast<PhotoEntry>(), form.filteredList);
        }

        [Fact]
        public void ViewerOpensOnTheStartupImageThenFollowsTheSelection()
        {
            StartForm();
            Click(form, "buttonViewer");
            Slideshow slideshow = form.slideshow;
            // Before any entry is selected the viewer shows the 640-pixel-wide startup image in
            // mode S; selecting an entry switches it to mode P.
            Assert.Equal("S", slideshow.Mode);
            Assert.Equal(640, slideshow.bitmapViewer2.Bitmap.Image.Width);

            form.listBoxPhotos.SelectedIndex = 0;
            Assert.Equal("P", slideshow.Mode);
            Assert.Equal(Color.Black.ToArgb(), Shown(slideshow).GetPixel(2, 2).ToArgb());
            // Left at the first entry only shows the message, and Right then moves the list box
            // from 0 to 1, so the viewer drives the main form's selection.
            Assert.Contains("You are at the first photo", WithDialogs(() => Key(slideshow, Keys.Left)));
            Key(slideshow, Keys.Right);
            Assert.Equal(1, form.listBoxPhotos.SelectedIndex);
            form.listBoxPhotos.SelectedIndex = 9;
            Assert.Contains("You are at the last photo", WithDialogs(() => Key(slideshow, Keys.Right)));

            // Without a window manager the window never reports itself maximised, so only the
            // way from a normal window is seen here.
            slideshow.WindowState = FormWindowState.Normal;
            // Set to a sizable border so that pressing R visibly takes the window to no border.
            slideshow.FormBorderStyle = FormBorderStyle.Sizable;
            Key(slideshow, Keys.R);
            Assert.Equal(FormBorderStyle.None, slideshow.FormBorderStyle);

            // Answering No to the close prompt keeps the viewer and form.slideshow; answering Yes
            // closes it and the form clears the field.
            WithDialogs(() => Key(slideshow, Keys.Escape), DialogResult.No);
            Assert.NotNull(form.slideshow);
            Assert.Contains("Close the Full Screen Photo Viewer?", WithDialogs(() => Key(slideshow, Keys.Escape), DialogResult.Yes));
            Assert.Null(form.slideshow);
        }

        [Fact]
        public void ScoringRecordsTheScoreTotalAndAwardAndWritesTheLog()
        {
            StartForm();
            Slideshow slideshow = OpenViewerAt(1);
            // Entry 1 is the second photo: the panel counts from one, showing "2 of 10", and
            // starts at a score of 7.
            Key(slideshow, Keys.S);
            Assert.True(Find<Panel>(slideshow, "panelManualScore").Visible);
            Assert.Equal("Harbour Lights", Find<Label>(slideshow, "labelPhotoTitle").Text);
            Assert.Equal("2 Star", Find<Label>(slideshow, "labelStarrating").Text);
            Assert.Equal("2 of 10", slideshow.labelPhotoNumber.Text);
            Assert.Equal("7", Find<Label>(slideshow, "labelScore").Text);

            // Up, Up, Down takes the score from 7 to 8, then 9, then back to 8; C then confirms
            // it.
            Key(slideshow, Keys.Up);
            Key(slideshow, Keys.Up);
            Key(slideshow, Keys.Down);
            Assert.Equal("8", Find<Label>(slideshow, "labelScore").Text);
            Key(slideshow, Keys.C);

            PhotoEntry entry = form.filteredList[1];
            Assert.Equal("8", entry.ScoreTotal);
            // The confirmed total of 8 earns ACCEPT, and the results panel shows it with two
            // spaces before the award word.
            Assert.Equal("ACCEPT", entry.GetAllAwards());
            Assert.True(slideshow.panelResults.Visible);
            Assert.Equal("Score: 8  Accepted", slideshow.labelResultsText.Text);

            // Scored again, the award of the new total replaces the old one.
            Key(slideshow, Keys.S);
            // The second round starts from the confirmed 8, not from 7; Up makes 9, and clicking
            // labelConfirmScore confirms just as C did.
            Assert.Equal("8", Find<Label>(slideshow, "labelScore").Text);
            Key(slideshow, Keys.Up);
            Click(slideshow, "labelConfirmScore");
            Assert.Equal("BRONZE", entry.GetAllAwards());

            // The program writes entries.log beside entries.txt; read back with the same awards,
            // row 1 holds the latest total, 9, with the award spelt Bronze where GetAllAwards
            // gives BRONZE.
            PhotoEntries log = new PhotoEntries();
            log.Load(Path.Combine(Folder, "entries.log"), form.awards);
            Assert.Equal("9", log[1].ScoreTotal);
            Assert.Equal("Bronze", log[1].GetAward(0)[1]);
        }

        [Fact]
        public void CommentsAreSavedWithoutCommasAndClearCanBeUndone()
        {
            StartForm();
            Slideshow slideshow = OpenViewerAt(0);
            Key(slideshow, Keys.S);
            Key(slideshow, Keys.M);
            Assert.True(slideshow.panelMyComments.Visible);
            TextBox text = Find<TextBox>(slideshow, "textBoxComment");
            text.Text = "sharp, bright";
            Click(slideshow, "buttonCommentSave");
            PhotoEntry entry = form.filteredList[0];
            // Each comma becomes a space, so "sharp, bright" is stored as "sharp  bright" with two
            // spaces.
            Assert.Equal("sharp  bright", entry.Comments);
            Assert.False(slideshow.panelMyComments.Visible);

            Key(slideshow, Keys.M);
            Button clear = Find<Button>(slideshow, "buttonCommentClear");
            // The clear button toggles: its first click empties the comments and relabels it Undo
            // Clear, and the second click restores the text and the label.
            Click(slideshow, "buttonCommentClear");
            Assert.Equal("", entry.Comments);
            Assert.Equal("Undo Clear", clear.Text);
            Click(slideshow, "buttonCommentClear");
            Assert.Equal("sharp  bright", entry.Comments);
            Assert.Equal("Clear Comments", clear.Text);
        }

        [Fact]
        public void FlipRotateHistogramAndExif()
        {
            StartForm();
            Slideshow slideshow = OpenViewerAt(0);
            // A copy of the image taken before F, so the flipped image can be compared with it.
            System.Drawing.Bitmap plain = (System.Drawing.Bitmap)slideshow.bitmapViewer2.Bitmap.Image.Clone();

            Key(slideshow, Keys.F);
            System.Drawing.Bitmap flipped = slideshow.bitmapViewer2.Bitmap.Image;
            // Pixel (10, 0) of the original reappears at (10, height - 1), a top-to-bottom flip; T
            // then turns the image so that its width equals the original height.
            Assert.Equal(plain.GetPixel(10, 0), flipped.GetPixel(10, plain.Height - 1));
            Key(slideshow, Keys.T);
            Assert.Equal(plain.Height, slideshow.bitmapViewer2.Bitmap.Image.Width);

            Key(slideshow, Keys.H);
            Panel histogram = slideshow.panelHistContainer;
            Assert.True(histogram.Visible);
            System.Drawing.Bitmap drawn = new System.Drawing.Bitmap(histogram.Width, histogram.Height);
            histogram.DrawToBitmap(drawn, new Rectangle(0, 0, drawn.Width, drawn.Height));
            // At x = 100 the histogram panel is black 25 pixels above its bottom edge and white 5
            // pixels below its top.
            Assert.Equal(Color.Black.ToArgb(), drawn.GetPixel(100, histogram.Height - 25).ToArgb());
            Assert.Equal(Color.White.ToArgb(), drawn.GetPixel(100, 5).ToArgb());
            Key(slideshow, Keys.H);

            Key(slideshow, Keys.I);
            Assert.True(Find<Panel>(slideshow, "panelExif").Visible);
            ListView exif = Find<ListView>(slideshow, "listViewExif");
            var rows = exif.Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[1].Text);
            Assert.Equal("5.60", rows["F number"]);
            Assert.Equal("72", rows["Image resolution in width direction"]);
            Assert.Equal("Canon", rows["Image input equipment manufacturer"]);
            Assert.Equal("1/250", rows["Exposure time"]);
            Click(slideshow, "buttonCloseExif");
            Assert.False(Find<Panel>(slideshow, "panelExif").Visible);
        }

        [Fact]
        public void ColourManagementConvertsToTheScreenProfileOrWarnsWithoutIt()
        {
            StartForm();
            Slideshow slideshow = OpenViewerAt(0);
            Color plain = slideshow.bitmapViewer2.Bitmap.Image.GetPixel(100, 100);

            form.useCM = true;
            // Redrawing with useCM on converts the photo to the screen profile, so the pixel
            // differs from the plain one.
            slideshow.GraphicsmillDisplay(0);
            Assert.NotEqual(plain, slideshow.bitmapViewer2.Bitmap.Image.GetPixel(100, 100));

            form.profileName = Path.Combine(Folder, "missing.icc");
            Assert.Contains("Screen profile not found - Colour management is temporary disabled", WithDialogs(() => slideshow.GraphicsmillDisplay(0)));
            // With the profile file missing from the fresh test folder, the photo is shown
            // unconverted and useCM is switched off for later displays.
            Assert.Equal(plain, slideshow.bitmapViewer2.Bitmap.Image.GetPixel(100, 100));
            Assert.False(form.useCM);
        }

        [Fact]
        public void TestImagesCycleThroughTheChosenFolderAndWrap()
        {
            StartForm();
            // Each entry is a display name and a folder split at the comma; since it is replaced
            // after start, the button has to read the array at click time.
            form.testImageFolders[1] = "Colour," + Path.Combine(Root, "sample", "testimages", "colour");
            Find<ComboBox>(form, "comboBoxTestImages").SelectedIndex = 1;
            Click(form, "buttonTestImages");
            Slideshow slideshow = form.slideshow;
            Assert.Equal("T", slideshow.Mode);
            Color first = slideshow.bitmapViewer2.Bitmap.Image.GetPixel(0, 0);
            // Two Rights return to the first image and two Lefts do the same, so the colour folder
            // cycles through two images whose top-left pixels differ.
            Key(slideshow, Keys.Right);
            Assert.NotEqual(first, slideshow.bitmapViewer2.Bitmap.Image.GetPixel(0, 0));
            Key(slideshow, Keys.Right);
            Assert.Equal(first, slideshow.bitmapViewer2.Bitmap.Image.GetPixel(0, 0));
            Key(slideshow, Keys.Left);
            Key(slideshow, Keys.Left);
            Assert.Equal(first, slideshow.bitmapViewer2.Bitmap.Image.GetPixel(0, 0));
        }

        [Fact]
        public void HonoursOverviewReviewsThePanel()
        {
            StartForm();
            form.listBoxPhotos.SelectedIndex = 5;
            Click(form, "buttonHonours");
            HonoursOverview overview = Application.OpenForms.OfType<HonoursOverview>().Single();
            DataGridView grid = Find<DataGridView>(overview, "dataGridViewHonoursOverview");

            // Four photo rows plus a last row whose second cell reads Total: and whose cells 2 to
            // 4 hold the integers 4, 2 and 3.
            Assert.Equal(5, grid.Rows.Count);
            Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.NotNull(c.CellTemplate));
            Assert.Equal("Morning Mist", grid.Rows[0].Cells[1].Value);
            Assert.Equal("2", grid.Rows[1].Cells[5].Value);
            Assert.Equal("CREDIT", grid.Rows[1].Cells[6].Value);
            Assert.Equal("Total:", grid.Rows[4].Cells[1].Value);
            Assert.Equal(new object[] { 4, 2, 3 }, new[] { 2, 3, 4 }.Select(c => grid.Rows[4].Cells[c].Value));
            // The one-in-three pass rate is formatted with {0:P} under the current culture, so the
            // expected text follows whatever culture the test runs in.
            Assert.Equal(string.Format("{0:P}", 1f / 3), Find<Label>(overview, "labelPercentagePassed").Text);
            Assert.Equal("3", Find<Label>(overview, "labelTotalCredits").Text);
            Assert.Equal("2", Find<Label>(overview, "labelAttempt").Text);
            Assert.Equal("12-2-105", Find<Label>(overview, "labelPanelNumber").Text);

            // Minimum gives MINIMUM to the last four entries, 6 to 9, and the panel's total
            // credits fall from 3 to 0.
            Click(overview, "buttonMinimum");
            Assert.All(form.filteredList.Skip(6), p => Assert.Equal("MINIMUM", p.GetAllAwards()));
            Assert.Equal("0", Find<Label>(overview, "labelTotalCredits").Text);

            Assert.Contains("Last Panel", WithDialogs(() => Click(overview, "buttonNextPanel")));
            Assert.Contains("First Panel", WithDialogs(() => Click(overview, "buttonPreviousPanel")));

            // Grid row 2 leads back to list index 8, two places after entry 6, the first entry
            // that Skip(6) covers.
            grid.Rows[2].Selected = true;
            Click(overview, "buttonDisplayPhoto");
            Assert.Equal(8, form.listBoxPhotos.SelectedIndex);
        }

        [Fact]
        public void AddAwardGivesTheChosenAwardToTheSelectedPhoto()
        {
            StartForm();
            Slideshow slideshow = OpenViewerAt(2);
            Key(slideshow, Keys.S);
            // The award dialog is modal, so the choice is made from WithDialogs' timer: the second
            // award is selected and OK clicked, which gives SILVER.
            WithDialogs(() => Click(slideshow, "labelAddAward"), answer: dialog =>
            {
                Find<ListBox>(dialog, "listBoxAwards").SelectedIndex = 1;
                Click(dialog, "buttonOK");
            });
            Assert.Equal("SILVER", form.filteredList[2].GetAllAwards());
        }
    
        [Fact]
        public void VoiceRecordSavesAWaveFileNamedAfterTheEntry()
        {
            StartForm();
            Slideshow slideshow = OpenViewerAt(0);
            // The recording is named after the entry and kept in a voice folder beside
            // entries.txt; with useAudio off, a start click and a stop click leave no file.
            string wave = Path.Combine(Folder, "voice", "sunset.wav");
            form.useAudio = false;
            Click(slideshow, "labelVoiceRecord");
            Click(slideshow, "labelVoiceRecord");
            Assert.False(File.Exists(wave));

            form.useAudio = true;
            Click(slideshow, "labelVoiceRecord");
            Assert.Equal("Stop &Recording", Find<Button>(form, "buttonRecord").Text);
            System.Threading.Thread.Sleep(300);
            Click(slideshow, "labelVoiceRecord");
            Assert.Equal("&Record", Find<Button>(form, "buttonRecord").Text);

            // Reads a canonical 44-byte RIFF header: the sample rate sits at byte 24, the data
            // size at byte 40, and the samples follow the header.
            byte[] bytes = File.ReadAllBytes(wave);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(bytes, 0, 4));
            Assert.Equal("WAVE", System.Text.Encoding.ASCII.GetString(bytes, 8, 4));
            int rate = System.BitConverter.ToInt32(bytes, 24);
            int data = System.BitConverter.ToInt32(bytes, 40);
            Assert.Equal(bytes.Length - 44, data);
            // The bounds are 0.3 s at one byte per sample and 3 s at three bytes; at 8000 Hz that
            // is 2400 to 24000 bytes, and 300 ms of 16-bit mono, 4800 bytes, fits.
            Assert.InRange(data, rate * 3 / 10, rate * 3);
        }
    }
}
