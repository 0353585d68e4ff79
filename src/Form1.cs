using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Appreciative
{
    /// <summary>
    /// The main window: the entries of the competition, filtered by category, and the controls
    /// that open the viewer, the test images and the honours overview.
    /// </summary>
    public partial class Form1 : Form
    {
        public delegate void DeviceRemovedEventHandler();

        public PhotoEntries photoEntries = new PhotoEntries();
        /// <summary>
        /// The entries shown in listBoxPhotos, in the same order.
        /// </summary>
        public List<PhotoEntry> filteredList = new List<PhotoEntry>();
        public string scorelogfilename = "";
        public AwardList awards = new AwardList();
        public StarGrading stars;
        public List<string> scoreRanges = null;
        public Slideshow slideshow = null;

        public int judgeCount = int.Parse(ConfigurationManager.AppSettings["JudgeCount"]);
        public bool keyboardInput = bool.Parse(ConfigurationManager.AppSettings["KeyboardInput"]);
        public int defaultScore = int.Parse(ConfigurationManager.AppSettings["DefaultScore"]);
        public int opacity = int.Parse(ConfigurationManager.AppSettings["Opacity"]);
        public bool shrink = bool.Parse(ConfigurationManager.AppSettings["Shrink"]);
        public bool useCM = bool.Parse(ConfigurationManager.AppSettings["UseCM"]);
        public string profileName;
        public bool useAudio = bool.Parse(ConfigurationManager.AppSettings["UseAudio"]);
        /// <summary>
        /// Each entry is "name,folder"; testImageFormat is the one chosen.
        /// </summary>
        public List<string> testImageFolders = ConfigurationManager.AppSettings["TestImageFolders"].Split(';').ToList();
        public int testImageFormat = 0;

        /// <summary>
        /// The judges' keypads, found once the window exists.
        /// </summary>
        public USBDeviceHandling usbDevices = null;

        private CategoryList categories = new CategoryList();
        /// <summary>
        /// The entry whose voice comment is being recorded; null while nothing records.
        /// </summary>
        private PhotoEntry recordingEntry = null;

        [DllImport("winmm.dll", CharSet = CharSet.Ansi)]
        private static extern int mciSendString(string command, StringBuilder returnString, int returnLength, IntPtr callback);

        public Form1(string entriesFile)
        {
            InitializeComponent();

            profileName = ConfigFolder() + ConfigurationManager.AppSettings["ProfileName"];
            stars = new StarGrading(0, this);
            awards.Load(ConfigFolder() + "awards.sce");

            foreach (string folder in testImageFolders)
            {
                comboBoxTestImages.Items.Add(folder.Split(',')[0]);
            }
            comboBoxTestImages.SelectedIndex = 0;

            if (entriesFile != null)
            {
                photoEntries.Load(entriesFile, awards);
                scorelogfilename = Path.ChangeExtension(entriesFile, ".log");
            }
            comboBoxCategory.Items.Add("All categories");
            foreach (PhotoEntry p in photoEntries)
            {
                categories.Add(p.Category, p.CategoryName);
            }
            foreach (string key in categories.GetKeys())
            {
                comboBoxCategory.Items.Add(categories.GetValue(key));
            }
            comboBoxCategory.SelectedIndex = 0;
        }

        /// <summary>
        /// The config folder beside the images folder, found as StarGrading finds it.
        /// </summary>
        private static string ConfigFolder()
        {
            string appDataPath = Application.UserAppDataPath;
            appDataPath = appDataPath.Replace(Application.ProductName + @"\", "");
            appDataPath = appDataPath.Replace(Application.ProductVersion, "");
            return appDataPath + @"\config\";
        }

        /// <summary>
        /// Reads the score values the judges choose from, one a line.
        /// </summary>
        public void LoadScoreRanges()
        {
            scoreRanges = File.ReadAllLines(ConfigFolder() + "scores.sce").Where(s => s.Trim().Length > 0).ToList();
        }

        /// <summary>
        /// Puts the viewer's score on the selected entry as its first score, totals its scores and
        /// replaces the award of the old total with the one its star grade gives the new total.
        /// </summary>
        public void CalculateScore_Slidingscale()
        {
            PhotoEntry entry = (PhotoEntry)listBoxPhotos.SelectedItem;
            if (entry.ScoreTotal.Length > 0)
            {
                entry.RemoveAward(stars.GetSlidingScaleAward(entry.Starrating, int.Parse(entry.ScoreTotal)));
            }
            string score = scoreRanges[slideshow.scoreIndex];
            if (entry.Scores.Count == 0)
            {
                entry.Scores.Add(score);
            }
            else
            {
                entry.Scores[0] = score;
            }
            int total = entry.Scores.Sum(s => int.Parse(s));
            entry.ScoreTotal = total.ToString();
            string awardCode = stars.GetSlidingScaleAward(entry.Starrating, total);
            if (awardCode.Length > 0)
            {
                entry.AddAward(awardCode, awards.GetDescription(awardCode));
            }
        }

        /// <summary>
        /// Shows the selected entry's total and awards, and its comments, on the viewer.
        /// </summary>
        public void DisplayScoreResults()
        {
            PhotoEntry entry = (PhotoEntry)listBoxPhotos.SelectedItem;
            if (slideshow == null || entry == null)
            {
                return;
            }
            List<string> awardNames = new List<string>();
            for (int i = 0; i < entry.AwardCount(); i++)
            {
                awardNames.Add(entry.GetAward(i)[1]);
            }
            slideshow.labelResultsText.Text = string.Format("Score: {0}  {1}", entry.ScoreTotal, string.Join(", ", awardNames));
            slideshow.panelResults.Visible = entry.ScoreTotal.Length > 0;
            slideshow.labelCommentsText.Text = entry.Comments;
            slideshow.panelComments.Visible = !string.IsNullOrEmpty(entry.Comments);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            usbDevices = new USBDeviceHandling(this, null);
            ShowKeypads();
        }

        /// <summary>
        /// Device-change messages go to the keypad handling, which rescans on them.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (usbDevices != null)
            {
                usbDevices.CheckWindowsMessage(ref m);
                if ((uint)m.Msg == USBDeviceHandling.WM_DEVICECHANGE)
                {
                    ShowKeypads();
                }
            }
            base.WndProc(ref m);
        }

        private void ShowKeypads()
        {
            int attached = 0;
            for (int i = 0; i < usbDevices.DeviceCount(); i++)
            {
                if (usbDevices.Device(i).AttachedState)
                {
                    attached++;
                }
            }
            labelKeypads.Text = string.Format("Keypads attached: {0}", attached);
        }

        /// <summary>
        /// The first call records a spoken comment for the selected entry; the next saves it as
        /// a WAV file named after that entry, in the folder "voice" beside the score log.
        /// </summary>
        public void buttonRecord_Click(object sender, EventArgs e)
        {
            if (recordingEntry == null)
            {
                recordingEntry = (PhotoEntry)listBoxPhotos.SelectedItem;
                if (recordingEntry != null)
                {
                    mciSendString("open new type waveaudio alias voice", null, 0, IntPtr.Zero);
                    mciSendString("record voice", null, 0, IntPtr.Zero);
                    buttonRecord.Text = "Stop &Recording";
                }
            }
            else
            {
                string folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(scorelogfilename)), "voice");
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, Path.GetFileNameWithoutExtension(recordingEntry.Filename) + ".wav");
                mciSendString("save voice \"" + file + "\"", null, 0, IntPtr.Zero);
                mciSendString("close voice", null, 0, IntPtr.Zero);
                recordingEntry = null;
                buttonRecord.Text = "&Record";
            }
        }

        private void comboBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            Category category = comboBoxCategory.SelectedItem as Category;
            filteredList = photoEntries.Where(p => category == null || p.Category == category.CategoryCode).ToList();
            listBoxPhotos.Items.Clear();
            listBoxPhotos.Items.AddRange(filteredList.ToArray());
        }

        private void listBoxPhotos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (slideshow != null && listBoxPhotos.SelectedIndex > -1)
            {
                slideshow.Mode = "P";
                slideshow.GraphicsmillDisplay(0);
                DisplayScoreResults();
            }
        }

        private void OpenSlideshow(string mode)
        {
            if (slideshow == null)
            {
                slideshow = new Slideshow(this);
                slideshow.Show();
            }
            slideshow.Mode = mode;
        }

        private void buttonViewer_Click(object sender, EventArgs e)
        {
            OpenSlideshow("S");
            slideshow.DisplayStartupImage(slideshow.photoFolder + ConfigurationManager.AppSettings["StartupImage"]);
        }

        private void buttonTestImages_Click(object sender, EventArgs e)
        {
            testImageFormat = comboBoxTestImages.SelectedIndex;
            OpenSlideshow("T");
            slideshow.DisplayTestImage();
        }

        private void buttonHonours_Click(object sender, EventArgs e)
        {
            PhotoEntry entry = (PhotoEntry)listBoxPhotos.SelectedItem;
            if (entry == null || entry.FirstName != "2nd Pass")
            {
                MessageBox.Show("Select the \"2nd Pass\" line of an honours panel first");
                return;
            }
            HonoursOverview overview = new HonoursOverview();
            overview.SetupScreen(this);
            overview.Show();
        }
    }
}
