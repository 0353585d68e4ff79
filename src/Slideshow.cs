/*
 * Runs a borderless, maximized photo viewer on top of the parent Form1, with behavior switched by
 * the Mode string. In "P" mode it shows the photo selected in the parent's list box, draws a
 * luminosity histogram and EXIF table, and offers a draggable score panel. Up/Down step through
 * the parent's scoreRanges, a comments box edits the selected PhotoEntry, and Confirm hands
 * scoring back to the parent and saves the log. In "T" mode it cycles through JPEG files from a
 * configured folder, and in "S" mode it shows one startup file. Key handling is split: arrow keys
 * arrive in ProcessCmdKey, and the letter keys arrive in Slideshow_KeyDown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aurigma.GraphicsMill;
using Aurigma.GraphicsMill.Codecs;
using Aurigma.GraphicsMill.Transforms;
using Aurigma.GraphicsMill.WinControls;
using Color = System.Drawing.Color;

namespace Appreciative
{
    public partial class Slideshow : Form
    {
        /// <summary>
        /// Paths of the JPEG files found for test mode. DisplayTestImage rebuilds this list on
        /// every call, and photoNo indexes into it.
        /// </summary>
        private List<string> testimages = new List<string>();
        /// <summary>
        /// Position in testimages for test mode. The arrow keys wrap it at both ends, so it stays
        /// between 0 and Count-1 while the list is not empty.
        /// </summary>
        private int photoNo = 0;

        /// <summary>
        /// Display mode flag compared as a string: "T" test images, "S" startup image, "P" scoring.
        /// Other values get only navigation, the R key and Escape.
        /// </summary>
        public string Mode = "N";

        /// <summary>
        /// Folder that photo file names from the parent's filtered list are joined to. The
        /// constructor sets it, and it is public, so callers may replace it.
        /// </summary>
        public string photoFolder = "";

        private Form1 formParent;

        /// <summary>
        /// Position of the current score in formParent.scoreRanges. ScoreUp and ScoreDown keep it
        /// between 0 and Count-2.
        /// </summary>
        public int scoreIndex = 0;
        public int scoreValue = 0;
        /// <summary>
        /// Parent list-box index of the photo being scored, captured by ScoreManual and used for
        /// the "n of m" label.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// PhotoEntry being scored. The comment handlers read and write it, so it must be set by
        /// ScoreManual before the comments panel is used.
        /// </summary>
        private PhotoEntry entry;

        /// <summary>
        /// Holds the comment text cleared by the last Clear press, so that "Undo Clear" can restore
        /// it. It is emptied whenever the panel or photo changes.
        /// </summary>
        private string commentBuffer = "";

        /// <summary>
        /// Bitmap currently shown in the viewer. It is disposed and replaced each time a new image
        /// loads.
        /// </summary>
        private Aurigma.GraphicsMill.Bitmap bitmap;

        /// <summary>
        /// Counts bitmap replacements so that a full garbage collection runs on every second
        /// replacement, not on every one.
        /// </summary>
        private int collect = 0;
               
        /// <summary>
        /// Keeps the parent reference and builds the controls first, because everything after that
        /// touches designer controls.
        /// </summary>
        public Slideshow(Form1 _formParent)
        {
            this.formParent = _formParent;
            InitializeComponent();

            // Takes UserAppDataPath and strips out the product-name segment and the version text,
            // then appends "\images\" to form the default photo folder.
            string appData = Application.UserAppDataPath;
            appData = appData.Replace(Application.ProductName + "\\", "");
            appData = appData.Replace(Application.ProductVersion, "");

            photoFolder = appData + "\\images\\";
            // Re-parents the two overlay panels onto the bitmap viewer so they are drawn over the
            // image rather than beside it.
            this.panelResults.Parent = this.bitmapViewer2;
            this.panelComments.Parent = this.bitmapViewer2;


            // Turns the parent's opacity percentage into a hex alpha over black. For example, 50
            // gives 0.5, then 127, then "7F", so the parsed value is 0x7F000000, which is black at
            // alpha 127. For 5, hex is "C" and the value is 0x0C000000.
            double o = formParent.opacity * 0.01;
            int hex = (int)(255 * o);
            string alpha = hex.ToString("X");

            Color transparent = Color.FromArgb(int.Parse(alpha + "000000", System.Globalization.NumberStyles.AllowHexSpecifier));

            panelComments.BackColor = transparent;
            panelResults.BackColor = transparent;

            // Sizes the score panel to its visible parts. With the designer sizes this is 74 + 74
            // + 31*2 + 28 + 27 + 32 = 297 pixels, with the comments panel left out.
            panelManualScore.Height = this.pictureBoxUp.Height + this.pictureBoxDown.Height + this.pictureBoxDrag.Height * 2 + this.labelComment.Height +this.labelPhotoTitle.Height+this.panel1.Height;

        }

        /// <summary>
        /// In test mode, re-reads the configured folder and shows testimages[photoNo]. Nothing
        /// happens if the index is out of range or the file no longer exists.
        /// </summary>
        public void DisplayTestImage()
        {
            testimages = new List<string>();

            if (Mode == "T")
            {
                string indexFolder="";
                // The configured entry is comma-separated, and its second field is the folder
                // path. An entry without a comma throws here.
                string photopathRelative = formParent.testImageFolders[formParent.testImageFormat].Split(',')[1];

                // A path containing %appdata% (matched case-insensitively) keeps only its last
                // segment. That segment is then placed under an images folder two levels above
                // UserAppDataPath.
                if (photopathRelative.ToLower().IndexOf("%appdata%") > -1)
                {
                    photopathRelative = photopathRelative.Substring(photopathRelative.LastIndexOf('\\') + 1);

                    indexFolder = System.Windows.Forms.Application.UserAppDataPath;
                    // Each Substring drops one trailing path segment, so two calls remove the last
                    // two levels of UserAppDataPath before "\images\" is added.
                    indexFolder = indexFolder.Substring(0, indexFolder.LastIndexOf('\\'));
                    indexFolder = indexFolder.Substring(0, indexFolder.LastIndexOf('\\')) + "\\images\\"+photopathRelative;

                    DirectoryInfo di = new DirectoryInfo(indexFolder);
                    // Only the *.jpg pattern is collected, so other image types in the folder are
                    // never cycled.
                    FileInfo[] Files = di.GetFiles("*.jpg");


                    foreach (System.IO.FileInfo file in Files)
                    {
                        testimages.Add(indexFolder + '\\' + file.Name);
                    }
                }
                else if (Directory.Exists(photopathRelative))
                {
                    DirectoryInfo di = new DirectoryInfo(photopathRelative);
                    FileInfo[] Files = di.GetFiles("*.jpg");

                    foreach (System.IO.FileInfo file in Files)
                    {
                        testimages.Add(photopathRelative + '\\' + file.Name);
                    }
                }

                // Guards against an empty list: the Left key can set photoNo to -1 when there are
                // no files, and this check then skips loading.
                if (photoNo >= 0 && photoNo < testimages.Count && File.Exists(testimages[photoNo]))
                {
                    // Releases the previous bitmap before loading the next one. The GC.Collect
                    // every second swap reclaims the memory held by large decoded images.
                    if (bitmap != null)
                    {
                        bitmapViewer2.Bitmap.Dispose();
                        bitmap.Dispose();

                        collect++;
                        if (collect == 2)
                        {
                            collect = 0;
                            GC.Collect();
                        }
                    }
                    bitmap = new Aurigma.GraphicsMill.Bitmap(testimages[photoNo]);

                    // Colour management applies only when it is enabled and the profile file
                    // exists. The image is converted to the display profile as 24-bit RGB before
                    // being handed to the viewer.
                    if (formParent.useCM && File.Exists(formParent.profileName))
                    {
                        bitmapViewer2.ColorManagementEngine = ColorManagementEngine.LittleCms;
                        bitmap.ColorManagement.ColorManagementEngine = ColorManagementEngine.LittleCms;
                        bitmap.ColorManagement.DestinationProfile = new ColorProfile(formParent.profileName);
                        bitmap.ColorManagement.Convert(PixelFormat.Format24bppRgb);
                    }

                    bitmapViewer2.Bitmap = bitmap;
                }
            }
        }
        /// <summary>
        /// Shows a single file, but only in "S" mode and only when the file exists. Otherwise the
        /// viewer is left unchanged.
        /// </summary>
        public void DisplayStartupImage( string fileName)
        {

            if (Mode=="S" && File.Exists(fileName))
            {
                bitmapViewer2.Bitmap = bitmap = new Aurigma.GraphicsMill.Bitmap(fileName);
            }
        }

        /// <summary>
        /// Handles the letter keys and Escape. Each block is an independent if, and most are
        /// blocked while the comments panel is open, so typing a comment does not trigger
        /// shortcuts.
        /// </summary>
        private void Slideshow_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes only after a Yes answer, and then clears the parent's reference to
            // this window.
            if ((e.KeyCode.ToString() == "Escape") && MessageBox.Show("Close the Full Screen Photo Viewer?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
                formParent.slideshow = null;
            }

            // The S key toggles the score panel. Hiding it also hides comments and resets the
            // clear/undo state. Showing it restores the last dragged position, and ScoreManual
            // centers the panel when that position is still (-1,-1).
            if ((e.KeyCode.ToString() == "S") && formParent.keyboardInput && !panelMyComments.Visible && Mode=="P")
            {
                e.Handled = true;
                if (panelManualScore.Visible)
                {
                    panelManualScore.Visible = false;
                    panelMyComments.Visible = false;
                    buttonCommentClear.Text="Clear Comments";
                    commentBuffer = "";
                }
                else
                {
                    panelManualScore.Height = this.pictureBoxUp.Height + this.pictureBoxDown.Height + this.pictureBoxDrag.Height * 2 + this.labelComment.Height + this.labelPhotoTitle.Height + this.panel1.Height;
                    panelManualScore.Location = PanelMouseDownLocation;
                    ScoreManual();
                }
            }

            // The M key opens the comments area only while the score panel is showing. It grows
            // the panel by the comments height, for example from 297 to 508 pixels, and loads the
            // entry's saved comment.
            if ((e.KeyCode.ToString() =="M") && formParent.keyboardInput && Mode == "P" && !panelMyComments.Visible )
            {
                e.Handled = true;
                if (panelManualScore.Visible)
                {
                    if (!panelMyComments.Visible)
                    {
                        panelManualScore.Height = this.pictureBoxUp.Height + this.pictureBoxDown.Height + this.pictureBoxDrag.Height * 2 + this.labelComment.Height + this.panelMyComments.Height + this.labelPhotoTitle.Height + this.panel1.Height;
                        panelMyComments.Visible = true;
                        textBoxComment.Text = entry.Comments;
                        textBoxComment.Focus();
                        buttonCommentClear.Text = "Clear Comments";
                        commentBuffer = "";
                    }
                    else
                    {
                        panelManualScore.Height = this.pictureBoxUp.Height + this.pictureBoxDown.Height + this.pictureBoxDrag.Height * 2 + this.labelComment.Height + this.labelPhotoTitle.Height + this.panel1.Height;
                        panelMyComments.Visible = false;
                        buttonCommentClear.Text = "Clear Comments";
                        commentBuffer = "";
                    }
                }
            }


            // The C key confirms the score through the same handler as the Confirm label, passing
            // null for sender and arguments.
            if ((e.KeyCode.ToString() == "C") && formParent.keyboardInput && Mode == "P" && panelManualScore.Visible && !panelMyComments.Visible)
            {
                labelConfirmScore_Click(null, null);
            }

            // The R key toggles between maximized borderless and a normal sizable window.
            if ((e.KeyCode.ToString() == "R") && !panelMyComments.Visible )
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                    this.FormBorderStyle = FormBorderStyle.None;
                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                }
            }


            // The F key toggles the flip flag and reloads the photo. GraphicsmillDisplay(1) flips
            // the freshly loaded file only when the flag is now true.
            if ((e.KeyCode.ToString() == "F") && Mode == "P" && !panelMyComments.Visible  )
            {
                flipped = !flipped;
                GraphicsmillDisplay(1);
            }


            if ((e.KeyCode.ToString() =="H") && Mode == "P" && !panelMyComments.Visible )
            {
                if (panelHistContainer.Visible)
                {
                    panelHistContainer.Visible = false;
                }
                else
                { 
                    panelHistContainer.Visible = true;
                }
            }

            if ((e.KeyCode.ToString() == "T") && Mode == "P" && !panelMyComments.Visible)
            {
                // Rotation builds up in 90-degree steps and wraps to 0, so 270 + 90 gives 0.
                // GraphicsmillDisplay(2) reloads from disk and rotates by the full total each
                // time.
                rotate = rotate + 90; 
                
                if (rotate == 360)
                {
                    rotate = 0;
                }

                GraphicsmillDisplay(2);
            }
            if ((e.KeyCode.ToString() == "I") && Mode == "P" && !panelMyComments.Visible)
            {
                if (panelExif.Visible) 
                { 
                    panelExif.Visible = false; 
                }
                else
                {
                    listViewExif.Items.Clear();
                    panelExif.Left = bitmapViewer2.Width / 2 - panelExif.Width / 2;
                    panelExif.Top = bitmapViewer2.Height / 2 - panelExif.Height / 2;


                    // The file name comes from the parent's filtered list at the list box's
                    // selected index, so both must line up and the selection must be valid.
                    string filename = photoFolder + "/" + formParent.filteredList[formParent.listBoxPhotos.SelectedIndex].Filename;

                    using (JpegReader reader = new JpegReader(filename))
                    {
                        if (reader.Exif != null)
                        {
                            ExifDictionary exif = reader.Exif;

                            // Rows are chosen by their text description. Keys whose description
                            // matches none of the cases below are skipped.
                            foreach (object key in exif.Keys)
                            {
                                string str;
                                string[] strTokens;
                                ListViewItem viewItem;
                                switch (exif.GetKeyDescription(key))
                                {
                                    case "Image resolution in width direction":
                                    case "Image resolution in height direction":
                                    case "F number":
                                    case "Exposure bias":
                                    case "Maximum lens aperture":
                                    case "Lens focal length":

                                        viewItem = listViewExif.Items.Add(exif.GetKeyDescription(key));
                                        // Rational values "a/b" are shown as a decimal with two
                                        // places. For example, "56/10" gives "5.60", and "28/1"
                                        // gives "28.00", which is trimmed to "28".
                                        strTokens = exif.GetItemString(key).Split('/');
                                        try
                                        {
                                            str = string.Format("{0:0.00}", ((int.Parse(strTokens[0]) * 1.0) / (int.Parse(strTokens[1]) * 1.0)));
                                        }
                                        catch
                                        {
                                            str = exif.GetItemString(key);
                                        }
                                        if (str.EndsWith(".00"))
                                        {
                                            str = str.Substring(0, str.Length - 3);
                                        }
                                        else if (str == "0.00")
                                        {
                                            str = "0";
                                        }
                                        viewItem.SubItems.Add(str);
                                        
                                        // Fits every column except the last to its content.
                                        // Setting the last column's width to -2 asks WinForms to
                                        // stretch it over the remaining width.
                                        for (int c = 0; c < this.listViewExif.Columns.Count - 1; c += 1)
                                        {
                                            listViewExif.AutoResizeColumn(c, ColumnHeaderAutoResizeStyle.ColumnContent);
                                        }
                                        listViewExif.Columns[this.listViewExif.Columns.Count - 1].Width = - 2;
                                        break;

                                    case "Exposure time": // = "Shutter Speed"
                                    case "Orientation of image":
                                    case "Unit of X and Y resolution":
                                    case "File change date and time":
                                    case "Image input equipment manufacturer":
                                    case "Image input equipment model":
                                    case "Manufacturer note": // = "Makernote"
                                    case "Scene type":
                                    case "File source":
                                    case "Software used":
                                    case "Exif version":
                                    case "Color space information":
                                    case "Valid image width":
                                    case "Valid image height":
                                    case "Date and time of original data generation": // = "Date Time Original"
                                    case "Exposure program":
                                    case "Spectral sensitivity":
                                    case "ISO speed rating":
                                    case "Brightness":
                                    case "Subject distance":
                                    case "Metering mode":
                                    case "Light source":
                                    case "Flash":
                                    case "Subject area":
                                    case "Exposure index":
                                    case "Exposure mode":
                                    case "White balance":
                                    case "Focal length in 35 mm film":
                                    case "Custom image processing":
                                    case "Scene capture type":
                                    case "Contrast":
                                    case "Saturation":
                                    case "Sharpness":
                                    case "Focal plane resolution unit":
                                    case "Number of bits per component":
                                    case "Image width":
                                    case "Image height":
                                    case "Subject distance range":

                                        // These keys are shown with their text as stored, with no
                                        // reformatting.
                                        viewItem = listViewExif.Items.Add(exif.GetKeyDescription(key));
                                        viewItem.SubItems.Add(exif.GetItemString(key));
                                        for (int c = 0; c < this.listViewExif.Columns.Count - 1; c += 1)
                                        {
                                            listViewExif.AutoResizeColumn(c, ColumnHeaderAutoResizeStyle.ColumnContent);
                                        }
                                        listViewExif.Columns[this.listViewExif.Columns.Count - 1].Width = -2;

                                        break;
                                }
                            }
                        }
                    }
                    panelExif.Visible = true;
                }
            }
            
        }

        /// <summary>
        /// Draws a luminosity histogram of the displayed bitmap as vertical bars above the 0–255
        /// scale strip. It is scaled so the tallest bin reaches near the top.
        /// </summary>
        private void panelHistContainer_Paint(object sender, PaintEventArgs e)
        {
            if (panelHistContainer.Visible)
            {
                // The space kept for the scale strip is its height plus 2 pixels, which is 19 with
                // the designer's 17-pixel strip.
                int heightScale = panelScale.Height + 2;

                Aurigma.GraphicsMill.Histogram h = bitmapViewer2.Bitmap.Statistics.GetLuminosityHistogram();

                int maxValue = 0;

                for (int i = 0; i < h.Length; i += 1)
                {
                    maxValue = Math.Max(maxValue, h[i]);
                }

                // The horizontal step spreads the bins across the panel. For example, a panel 269
                // wide with 256 bins gives 267 / 255 ≈ 1.05 pixels per bin, which is also the pen
                // width.
                float step = (panelHistContainer.Width - 2) * 1.0f / (h.Length - 1);
                // The vertical factor maps the largest count onto the panel height minus 1.2 times
                // the scale space. For example, (142 - 22.8) / max.
                float factor = (panelHistContainer.Height - 1.2f * heightScale) / maxValue;

                Graphics G = e.Graphics;
                using (Pen p = new Pen(Color.Black, step))
                {
                    G.DrawLine(p, new PointF(0, panelHistContainer.Height - heightScale - 1), new PointF(200, panelHistContainer.Height - heightScale - 1));
                    try
                    {
                        for (int i = 0; i < h.Length; i += 1)
                        {
                            // Empty bins are skipped. Each drawn bar rises from the baseline by
                            // its count times the factor.
                            if (h[i] > 0)
                            {
                                int x1 = (int)(i * step);
                                int y1 = panelHistContainer.Height - heightScale;
                                int x2 = (int)(i * step);
                                int y2 = (int)(panelHistContainer.Height - heightScale - h[i] * factor);

                                G.DrawLine(p, new PointF(x1, y1), new PointF(x2, y2));
                            }
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        h.Dispose();
                    }
                }
            }

        }

        /// <summary>
        /// Reloads the selected photo from disk into the viewer. It applies colour management when
        /// enabled, plus a flip (instruction 1, when flipped is set) or a rotation (instruction 2).
        /// Any other value just shows the file as it is.
        /// </summary>
        public void GraphicsmillDisplay(int specialInstruction)
        {
            // A wait cursor is shown during the load, and finally always restores the default
            // cursor.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            string filename = photoFolder + "/" + formParent.filteredList[formParent.listBoxPhotos.SelectedIndex].Filename;

            //  display the image using graphicsmill bitmap viewer

            try
            {
                if (bitmap != null)
                {
                    bitmapViewer2.Bitmap.Dispose();
                    bitmap.Dispose();

                    collect++;
                    if (collect == 2)
                    {
                        collect = 0;
                        GC.Collect();
                    }
                }

                bitmap = new Aurigma.GraphicsMill.Bitmap(filename);

                if (bitmap == null) MessageBox.Show("Oh oh, bitmap = new Aurigma.GraphicsMill.Bitmap(filename); did not work!");

                // When the profile file is missing, colour management is switched off in the
                // parent, so later loads take the plain branch without the warning.
                if (formParent.useCM)
                {
                    if (File.Exists(formParent.profileName))
                    {
                        this.bitmapViewer2.ColorManagementEngine = ColorManagementEngine.LittleCms;
                        this.bitmap.ColorManagement.ColorManagementEngine = ColorManagementEngine.LittleCms;
                        this.bitmap.ColorManagement.DestinationProfile = new ColorProfile(formParent.profileName);
                        this.bitmap.ColorManagement.Convert(PixelFormat.Format24bppRgb);
                        if (specialInstruction == 1 && flipped) this.bitmap.Transforms.Flip(FlipType.Vertical);
                        if (specialInstruction == 2) this.bitmap.Transforms.Rotate(rotate, RgbColor.Black, default(InterpolationMode));

                        bitmapViewer2.Bitmap = bitmap;

                        if (formParent.shrink) bitmapViewer2.ZoomMode = ZoomMode.BestFitShrinkOnly; else bitmapViewer2.ZoomMode = ZoomMode.None;
                    }
                    else
                    {
                         MessageBox.Show("Screen profile not found - Colour management is temporary disabled", "Colour Management", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // This fallback shows the file without flip or rotation, and the field
                        // bitmap still holds the image that was just converted.
                        bitmapViewer2.Bitmap = new Aurigma.GraphicsMill.Bitmap(filename);
                        
                        if (formParent.shrink)
                            bitmapViewer2.ZoomMode = ZoomMode.BestFitShrinkOnly;
                        else
                            bitmapViewer2.ZoomMode = ZoomMode.None;
                        
                        formParent.useCM = false;
                    }
                }
                else
                {
                    // The plain path turns off the viewer's colour engine and decodes the file
                    // again, then applies only the requested transform.
                    this.bitmapViewer2.ColorManagementEngine = ColorManagementEngine.None;
                    bitmap.Dispose();
                    bitmap = new Aurigma.GraphicsMill.Bitmap(filename);
                    
                    if (specialInstruction == 1 && flipped) bitmap.Transforms.Flip(FlipType.Vertical);
                    
                    if (specialInstruction == 2) bitmap.Transforms.Rotate(rotate, RgbColor.Black, default(InterpolationMode));

                    bitmapViewer2.Bitmap = bitmap;

                    // The parent's shrink setting picks between shrinking large photos to fit the
                    // screen and showing them at actual size.
                    if (formParent.shrink)
                        bitmapViewer2.ZoomMode = ZoomMode.BestFitShrinkOnly;
                    else
                        bitmapViewer2.ZoomMode = ZoomMode.None;
                }   
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("File \"" + filename + "\" not found, please make sure you selected the correct photo folder");
                this.Close();
                formParent.slideshow = null;
                return;
            }
            catch (Exception err)
            {

                MessageBox.Show("Error Using Colour Management: " + err.Message, "Colour Management", MessageBoxButtons.OK, MessageBoxIcon.Error);

                if ((bitmap != null) && (bitmapViewer2 != null))
                {
                    bitmapViewer2.Bitmap.Dispose();
                    bitmap.Dispose();
                    GC.Collect();
                }

                try
                {
                    bitmapViewer2.Bitmap = new Aurigma.GraphicsMill.Bitmap(filename);
                }
                catch
                {
                    MessageBox.Show("File " + filename + " not found, please make sure you selected the correct photo folder");
                    this.Close();
                    formParent.slideshow = null;
                }

                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Lowers the score by one step, stopping at the first range.
        /// </summary>
        private void ScoreDown()
        {
            if (scoreIndex > 0)
            {
                scoreIndex -= 1;
            }
            DisplayScore();
        }

        /// <summary>
        /// Raises the score by one step, up to Count-2. For example, with 12 ranges the highest
        /// index reached is 10, so the last entry is never selected.
        /// </summary>
        private void ScoreUp()
        {
            // Score ranges are loaded lazily from the parent the first time they are needed.
            if (formParent.scoreRanges == null) formParent.LoadScoreRanges();

            if (scoreIndex < formParent.scoreRanges.Count - 2)
            {
                scoreIndex += 1;
            }
            DisplayScore();
        }

        /// <summary>
        /// Prepares and shows the score panel for the photo selected in the parent's list. It
        /// captures the entry, title and star rating, starts the score at the saved first score or
        /// the parent's default, and fills the "n of m" counter.
        /// </summary>
        private void ScoreManual()
        {
            panelManualScore.Height = this.pictureBoxUp.Height + this.pictureBoxDown.Height + this.pictureBoxDrag.Height*2 + this.labelComment.Height + this.labelPhotoTitle.Height + this.panel1.Height;
            index = formParent.listBoxPhotos.SelectedIndex;
            entry = (PhotoEntry)formParent.listBoxPhotos.SelectedItem;
            labelPhotoTitle.Text = entry.Title;
            labelStarrating.Text = formParent.stars.GetDescription(entry.Starrating);

            if (formParent.scoreRanges == null) formParent.LoadScoreRanges();

            // The X value -1 means the panel was never dragged, so it is centered on the form.
            if (PanelMouseDownLocation.X==-1)
            {
                int x = this.Width / 2 - panelManualScore.Width / 2;
                int y = this.Height / 2 - panelManualScore.Height / 2;
                panelManualScore.Left = x;
                panelManualScore.Top = y;

            }

            // An entry with any score total starts from its first recorded score. Otherwise it
            // starts from the parent's default index.
            if (entry.ScoreTotal.Length > 0)
            {
                scoreIndex = GetScoreIndex(entry.Scores[0]);
            }
            else
            {
                scoreIndex = formParent.defaultScore;
            }

            DisplayScore();


            // The counter is 1-based. For example, selected index 0 in a list of 450 shows "1 of
            // 450".
            labelPhotoNumber.Text = String.Format("{0} of {1}", index + 1, formParent.listBoxPhotos.Items.Count);


            panelManualScore.Visible = true;
        }        

        /// <summary>
        /// Shows the range text at scoreIndex. The callers keep the index inside the ranges list.
        /// </summary>
        private void DisplayScore()
        {
            if (formParent.scoreRanges == null) formParent.LoadScoreRanges();

           labelScore.Text = formParent.scoreRanges[scoreIndex];

        }
        
        /// <summary>
        /// Finds the position of a score string among the ranges, skipping the last entry. It
        /// returns the parent's default index when there is no match.
        /// </summary>
        private int GetScoreIndex(string score)
        {
            int n = formParent.defaultScore;

            for (int i = 0; i < formParent.scoreRanges.Count - 1; i += 1)
            {
                if (score == formParent.scoreRanges[i])
                {
                    n = i;
                    break;
                }
            }
            return n;
        }
          
        /// <summary>
        /// Moves the parent's selection back one photo and hides all overlays. It also resets flip,
        /// rotation and the clear/undo state, so the next photo starts clean.
        /// </summary>
        private void pictureBoxLeft_Click(object sender, EventArgs e)
        {
            if (formParent.listBoxPhotos.SelectedIndex > 0)
            {
                formParent.listBoxPhotos.SelectedIndex -= 1;
                panelManualScore.Visible = false;
                panelMyComments.Visible = false;
                panelHistContainer.Visible = false;
                panelExif.Visible = false;
                flipped = false;
                rotate = 0;

                buttonCommentClear.Text = "Clear Comments";
                commentBuffer = "";

            }
            else
            {
                MessageBox.Show("You are at the first photo");
            }

        }

        /// <summary>
        /// Moves the parent's selection forward one photo, with the same overlay and state reset as
        /// moving back.
        /// </summary>
        private void pictureBoxRight_Click(object sender, EventArgs e)
        {
            if (formParent.listBoxPhotos.SelectedIndex < formParent.listBoxPhotos.Items.Count-1 )
            {
                formParent.listBoxPhotos.SelectedIndex += 1;
                panelManualScore.Visible = false;
                panelMyComments.Visible = false;
                panelExif.Visible = false;
                panelHistContainer.Visible = false;
                flipped = false;
                rotate = 0;

                buttonCommentClear.Text = "Clear Comments";
                commentBuffer = "";
            }
            else
            {
                MessageBox.Show("You are at the last photo");
            }

        }

        /// <summary>
        /// The arrow images change the score only in scoring mode.
        /// </summary>
        private void pictureBoxUp_Click(object sender, EventArgs e)
        {
            if (Mode == "P")
            {
                ScoreUp();
            }
        }

        private void pictureBoxDown_Click(object sender, EventArgs e)
        {
            if (Mode == "P")
            {
                ScoreDown();
            }
        }

        /// <summary>
        /// Hands the chosen score to the parent for calculation and display, collapses the score
        /// panel, and writes all photo entries to the score log file.
        /// </summary>
        private void labelConfirmScore_Click(object sender, EventArgs e)
        {
            formParent.CalculateScore_Slidingscale();
            formParent.DisplayScoreResults();
            panelManualScore.Visible = false;
            panelManualScore.Visible = false;
            panelManualScore.Height = this.pictureBoxUp.Height + this.pictureBoxDown.Height + this.pictureBoxDrag.Height * 2 + this.labelComment.Height + this.labelPhotoTitle.Height + this.panel1.Height;
            panelMyComments.Visible = false;
            this.KeyPreview = true;

            formParent.photoEntries.SaveToLog(formParent.scorelogfilename);
        }

        private void labelAddAward_Click(object sender, EventArgs e)
        {
            Appreciative.AssignAward a = new AssignAward();
            a.ShowDialog();
        }

        /// <summary>
        /// Shared by the Save and Clear buttons and told apart by sender. Clear first stashes the
        /// text and offers "Undo Clear", and a second press restores it. Commas become spaces when
        /// stored, so "sharp, bright" is saved as "sharp  bright".
        /// </summary>
        private void buttonCommentSave_Click(object sender, EventArgs e)
        {

            if (sender == buttonCommentClear)
            {
                if (buttonCommentClear.Text == "Undo Clear")
                {
                    textBoxComment.Text = commentBuffer;
                    entry.Comments = textBoxComment.Text.Replace(',', ' ');
                    buttonCommentClear.Text = "Clear Comments";
                    commentBuffer = "";
                }
                else
                {
                    commentBuffer = textBoxComment.Text;
                    entry.Comments = "";
                    textBoxComment.Text = "";
                    buttonCommentClear.Text = "Undo Clear";
                }
            }
            else
            {
                // Save stores the edited text on the entry and collapses the comments area.
                // Writing to disk happens only when the score is confirmed.
                entry.Comments = textBoxComment.Text.Replace(',', ' ');
                panelManualScore.Height = this.pictureBoxUp.Height + this.pictureBoxDown.Height + this.pictureBoxDrag.Height * 2 + this.labelComment.Height + this.labelPhotoTitle.Height + this.panel1.Height;
                panelMyComments.Visible = false;
            }
        }

        /// <summary>
        /// Clicking the comments label toggles the comments area inside a visible score panel and
        /// resizes the panel to match. Unlike the M key, it leaves the clear/undo state untouched.
        /// </summary>
        private void labelAddComment_Click(object sender, EventArgs e)
        {
            if (panelManualScore.Visible)
            {
                if (!panelMyComments.Visible)
                {
                    panelManualScore.Height = this.pictureBoxUp.Height + this.pictureBoxDown.Height + this.pictureBoxDrag.Height * 2 + this.labelComment.Height + this.panelMyComments.Height + this.labelPhotoTitle.Height + this.panel1.Height;
                    panelMyComments.Visible = true;
                    textBoxComment.Text = entry.Comments;
                    textBoxComment.Focus();
                }
                else
                {
                    panelManualScore.Height = this.pictureBoxUp.Height + this.pictureBoxDown.Height + this.pictureBoxDrag.Height * 2 + this.labelComment.Height + this.labelPhotoTitle.Height + this.panel1.Height;
                    panelMyComments.Visible = false;
                }

            }

        }


        #region "Repositioning methods"

        /// <summary>
        /// Last resting place of the score panel. The value (-1,-1) means it was never dragged, and
        /// it is reused when the panel is shown again with S.
        /// </summary>
        private Point PanelMouseDownLocation = new Point(-1, -1);

        /// <summary>
        /// Ends a drag by removing the move/up handlers added on mouse down and remembering where
        /// the panel ended up.
        /// </summary>
        private void pictureBoxDrag_MouseUp(object sender, MouseEventArgs e)
        {
            this.pictureBoxDrag.MouseMove -= new MouseEventHandler(pictureBoxDrag_MouseMove);
            this.pictureBoxDrag.MouseUp -= new MouseEventHandler(pictureBoxDrag_MouseUp);

            PanelMouseDownLocation = panelManualScore.Location;

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void pictureBoxDrag_MouseMove(object sender, MouseEventArgs e)
        {
            // Both differences simplify to -e.X and -e.Y, so each move shifts the panel by the
            // cursor's offset inside the drag icon. For example, e.X = 5 moves it 5 pixels right.
            int diff_x = PanelMouseDownLocation.X - (PanelMouseDownLocation.X + e.X);
            int diff_y = PanelMouseDownLocation.Y - (PanelMouseDownLocation.Y + e.Y);
            panelManualScore.Location = new Point(panelManualScore.Location.X - diff_x, panelManualScore.Location.Y - diff_y);
        }

        /// <summary>
        /// A left press starts a drag by attaching the move and up handlers only for its duration,
        /// so moves without a press do nothing.
        /// </summary>
        private void pictureBoxDrag_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PanelMouseDownLocation = panelManualScore.Location;

                this.pictureBoxDrag.MouseUp += new MouseEventHandler(pictureBoxDrag_MouseUp);
                this.pictureBoxDrag.MouseMove += new MouseEventHandler(pictureBoxDrag_MouseMove);
                this.Cursor = System.Windows.Forms.Cursors.Cross;
            }
        }

        /// <summary>
        /// Per-photo view state read by GraphicsmillDisplay. Navigation resets both, and the T key
        /// keeps rotate in 0, 90, 180 or 270.
        /// </summary>
        public bool flipped = false;
        public int rotate = 0;

        #endregion

        /// <summary>
        /// Arrow keys are handled here because WinForms treats them as command keys before KeyDown
        /// would see them. The base call still runs afterwards for every key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == Keys.Right )
            {
                // In test mode, Right steps through the folder images and wraps from the last to
                // the first. For example, with 3 files, index 2 goes to 0.
                if (this.Mode == "T")
                {
                    photoNo++;
                    if (photoNo > testimages.Count - 1) photoNo = 0;
                    DisplayTestImage();
                }
                else
                {
                    // Outside test mode, arrows change the parent's selection unless comments are
                    // open, so arrows can move the cursor in the text box.
                    if (!panelMyComments.Visible)
                    {
                        if (formParent.listBoxPhotos.SelectedIndex < formParent.listBoxPhotos.Items.Count - 1)
                        {
                            formParent.listBoxPhotos.SelectedIndex += 1;
                            panelManualScore.Visible = false;
                            panelMyComments.Visible = false;
                            panelExif.Visible = false;
                            panelHistContainer.Visible = false;
                            flipped = false;
                            rotate = 0;
                            buttonCommentClear.Text = "Clear Comments";
                            commentBuffer = "";
                        }
                        else
                        {
                            MessageBox.Show("You are at the last photo");
                        }
                    }
                }
            }
            
            
            if (keyData == Keys.Left)
            {

                if (this.Mode == "T")
                {
                    // Left wraps from the first test image to the last. With no images this gives
                    // -1, which DisplayTestImage's range check ignores.
                    photoNo--;
                    if (photoNo < 0) photoNo = testimages.Count - 1;
                    DisplayTestImage();
                }
                else
                {
                    if (!panelMyComments.Visible)
                    {
                        if (formParent.listBoxPhotos.SelectedIndex > 0)
                        {
                            formParent.listBoxPhotos.SelectedIndex -= 1;
                            panelManualScore.Visible = false;
                            panelMyComments.Visible = false;
                            panelExif.Visible = false;
                            panelHistContainer.Visible = false;
                            flipped = false;
                            rotate = 0;
                            buttonCommentClear.Text = "Clear Comments";
                            commentBuffer = "";
                        }
                        else
                        {
                            MessageBox.Show("You are at the first photo");
                        }
                    }
                }
            }

            // Up and Down change the score only in scoring mode, with keyboard input enabled and
            // comments closed.
            if ((keyData == Keys.Up) && formParent.keyboardInput && Mode == "P" && !panelMyComments.Visible)
            {
                ScoreUp();
            }

            if ((keyData == Keys.Down) && formParent.keyboardInput && Mode == "P" && !panelMyComments.Visible)
            {
                ScoreDown();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Closing the window by any route clears the parent's reference to it.
        /// </summary>
        private void Slideshow_FormClosed(object sender, FormClosedEventArgs e)
        {
            formParent.slideshow = null;
        }


        private void buttonCloseExif_Click(object sender, EventArgs e)
        {
            panelExif.Visible = false;
        }

        /// <summary>
        /// Voice recording is passed to the parent's record button handler, only in scoring mode
        /// with audio enabled.
        /// </summary>
        private void labelVoiceRecord_Click(object sender, EventArgs e)
        {
            if (Mode == "P" && formParent.useAudio)
            {
                formParent.buttonRecord_Click(null, null); 
            }
        }

    }
}
