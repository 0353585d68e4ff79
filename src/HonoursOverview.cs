/*
 * Shows one judging panel from the parent form's photo list as an editable grid, with a column per
 * judge, a photo total column and an award drop-down, plus labels for the share of judges passing
 * and the credit count. SetupScreen must run after construction. It takes the parent's selected
 * list item as the panel header and rebuilds the grid from the entries that follow, then fills the
 * summaries. The award buttons change the PhotoEntry objects directly and rebuild the screen. The
 * panel buttons move the parent's selection to another header and rebuild.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Appreciative
{
    public class HonoursOverview : Form
    {
        /// <summary>
        /// Set by SetupScreen. Every handler reads the photo list, judge count and awards through
        /// it, so they fail until SetupScreen has run.
        /// </summary>
        public Form1 _parentForm;
        /// <summary>
        /// List index of the panel header entry. Grid row i stands for list item selectedPhotoIndex
        /// + i + 1, so row 0 is the entry just after the header.
        /// </summary>
        private int selectedPhotoIndex;
        private IContainer components;
        private Panel panelTop;
        private Panel panelRest;
        private DataGridView dataGridViewHonoursOverview;
        private DataGridViewTextBoxColumn Column0;
        private DataGridViewTextBoxColumn PhotoNumber;
        private DataGridViewTextBoxColumn Judge0;
        private DataGridViewTextBoxColumn Judge1;
        private DataGridViewTextBoxColumn Judge2;
        private DataGridViewTextBoxColumn Judge3;
        private DataGridViewTextBoxColumn Judge4;
        private DataGridViewTextBoxColumn Judge5;
        private DataGridViewTextBoxColumn Judge6;
        private DataGridViewTextBoxColumn Judge7;
        private DataGridViewTextBoxColumn Judge8;
        private DataGridViewTextBoxColumn Judge9;
        private DataGridViewTextBoxColumn JudgeA;
        private DataGridViewTextBoxColumn JudgeC;
        private DataGridViewTextBoxColumn PhotoTotal;
        private DataGridViewComboBoxColumn PhotoAward;
        private GroupBox groupBox2;
        private Label labelTotalCredits;
        private Label label2;
        private GroupBox groupBox1;
        private Label labelPercentagePassed;
        private Label label1;
        private Button buttonSuccess;
        private Button buttonMinimum;
        private Button buttonFourth;
        private Label labelPanelNumber;
        private Label label4;
        private GroupBox groupBox3;
        private Label labelAttempt;
        private Label label3;
        private Button buttonNextPanel;
        private Button buttonPreviousPanel;
        private Button buttonDisplayPhoto;
        private DataTable data = new DataTable();  // The datatable used for making a drop down menu entry in GridView

        /// <summary>
        /// Only builds the designer layout. The grid stays as the designer made it until
        /// SetupScreen is called with the parent form.
        /// </summary>
        public HonoursOverview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the grid from the parent's current list selection. The award and panel buttons
        /// change that selection first and then call this method again to redraw.
        /// </summary>
        public void SetupScreen(Form1 parentForm)
        {
            _parentForm = parentForm;
            // Supplies the column names and headers in judge order. judgeCount must not exceed
            // these 13 ids, or the column loop indexes past the array.
            string[] judgeIDs = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "C", "E" };

            // First setup the dataGridView
            dataGridViewHonoursOverview.Rows.Clear();
            // Drops the designer's fixed columns and award items, so the layout below is the only
            // one in use at run time.
            dataGridViewHonoursOverview.Columns.Clear();

            // The column order fixes the cell indexes used elsewhere: 0 is the id, 1 the title, 2
            // to judgeCount+1 the judges, judgeCount+2 the total and judgeCount+3 the award. With
            // 3 judges, the judges sit at 2, 3 and 4, the total at 5 and the award at 6.
            DataGridViewColumn col = new DataGridViewColumn(new DataGridViewTextBoxCell());      // Just contains photo ID
            col.Name = "Column0";
            col.Visible = false;
            col.Width = 100;
            dataGridViewHonoursOverview.Columns.Add(col);

            col = new DataGridViewColumn(new DataGridViewTextBoxCell());
            col.Name = "PhotoNumber";
            col.Visible = true;
            col.HeaderText = "Photo Number";
            col.Width = 130;
            dataGridViewHonoursOverview.Columns.Add(col);

            for (int i = 0; i < _parentForm.judgeCount; i++)        // Create columns for each judge
            {
                col = new DataGridViewColumn(new DataGridViewTextBoxCell());
                col.Name = "Judge" + judgeIDs[i];
                col.Visible = true;
                col.HeaderText = "Judge " + judgeIDs[i];
                col.Width = 55;
                dataGridViewHonoursOverview.Columns.Add(col);
            }

            col = new DataGridViewColumn(new DataGridViewTextBoxCell());                         // Score total of the judges
            col.Name = "PhotoTotal";
            col.Visible = true;
            col.HeaderText = "Photo Total";
            col.Width = 55;
            dataGridViewHonoursOverview.Columns.Add(col);

            DataGridViewComboBoxColumn comboColumn = new DataGridViewComboBoxColumn();  // Photo Award
            comboColumn.Name = "PhotoAward";
            comboColumn.Visible = true;
            comboColumn.HeaderText = "Photo Award";
            comboColumn.Width = 13;
            comboColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewHonoursOverview.Columns.Add(comboColumn);

            // Find the photo that starts the panel
            selectedPhotoIndex = _parentForm.listBoxPhotos.SelectedIndex;
            // The header entry carries the panel details in its Clubname and Email fields, which
            // fill the attempt and panel-number labels.
            PhotoEntry p = (PhotoEntry) _parentForm.listBoxPhotos.SelectedItem;
            labelAttempt.Text = p.Clubname;
            labelPanelNumber.Text = p.Email;
            int nextPhoto = 1;
            // Photo rows start one item after the header.
            PhotoEntry pNext = (PhotoEntry) _parentForm.listBoxPhotos.Items[selectedPhotoIndex + nextPhoto];

            // Setup the drop down menu in DataGridView
            data = new DataTable();
            DataGridViewComboBoxColumn EntryCol = (DataGridViewComboBoxColumn)dataGridViewHonoursOverview.Columns["PhotoAward"];
            data.Columns.Add(new DataColumn("Value", typeof(string)));
            data.Columns.Add(new DataColumn("Description", typeof(string)));

            for (int i = 0; i < _parentForm.awards.Count; i++)  // One option per award
            {
                data.Rows.Add(new object[] { _parentForm.awards.AwardCode(i), _parentForm.awards.GetDescription(i) });
            }

            EntryCol.DataSource = data;
            EntryCol.ValueType = typeof(string);
            EntryCol.ValueMember = "Value";
            EntryCol.DisplayMember = "Description";
            EntryCol.ReadOnly = false;

            // Populate the rows
            while (pNext != null && pNext.IntRef != "")
            {
                DataGridViewRow row = new DataGridViewRow();

                DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell();   // Photo ID in first column
                textCell.Value = pNext.IntRef;
                row.Cells.Add(textCell);
                textCell.ReadOnly = true;

                textCell = new DataGridViewTextBoxCell();                           // Title in second column
                textCell.Value = pNext.Title;
                row.Cells.Add(textCell);
                textCell.ReadOnly = true;

                for (int i = 0; i < _parentForm.judgeCount; i++)                    // Scores
                {
                    textCell = new DataGridViewTextBoxCell();
                    // Score i in the PhotoEntry maps to the judge column at cell index i + 2.
                    textCell.Value = pNext.Scores[i];
                    row.Cells.Add(textCell);
                    textCell.ReadOnly = false;
                }

                textCell = new DataGridViewTextBoxCell();
                textCell.Value = pNext.ScoreTotal;
                textCell.ReadOnly = false;
                row.Cells.Add(textCell);

                DataGridViewComboBoxCell comboCell = new DataGridViewComboBoxCell();    // Dropdown menu for Award
                // Each cell is bound to the same table as the column, so its stored value is an
                // award code and not a description.
                comboCell.DataSource = data;
                comboCell.ValueMember = "Value";
                comboCell.DisplayMember = "Description";
                comboCell.ValueType = typeof(string);
                // The first element of the entry's first award becomes the cell value. Entries
                // with no award leave the cell empty.
                if (pNext.GetAward(0) != null) comboCell.Value = pNext.GetAward(0)[0];      // Add the award acronym
                comboCell.ReadOnly = false;
                row.Cells.Add(comboCell);

                dataGridViewHonoursOverview.Rows.Add(row);

                nextPhoto++;
                // Stops before reading past the last list item. With 10 items and the header at
                // index 7, the loop reads items 8 and 9 and then ends.
                if (selectedPhotoIndex + nextPhoto > _parentForm.listBoxPhotos.Items.Count - 1) break;      // End of list

                try
                {
                    pNext = (PhotoEntry) _parentForm.listBoxPhotos.Items[selectedPhotoIndex + nextPhoto];
                }
                catch
                {
                    // if we don't get any at the end, it's because it is empty. 
                }
            }

            // This order matters. Percentage and credits must run before CalculateScorePerJudge
            // appends the totals row. That row has no award cell, so the credit lookup would fail
            // on it, and its sums would also be counted as a photo row.
            CalculatePercentage();
            CalculateCredits();
            CalculateScorePerJudge();
        }

        /// <summary>
        /// Appends a read-only row with the sum of each judge's column over all photo rows. Its
        /// last cell fills the total column, and it has no award cell. Any score that is null or
        /// not an integer aborts the row and shows a message instead.
        /// </summary>
        private void CalculateScorePerJudge()
        {
            DataGridViewRow row = new DataGridViewRow();
            DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell();       // Initial box is empty
            textCell.Value = "";
            row.Cells.Add(textCell);
            textCell.ReadOnly = true;

            textCell = new DataGridViewTextBoxCell();
            textCell.Value = "Total:";
            row.Cells.Add(textCell);
            textCell.ReadOnly = true;

            try
            {
                // Judge columns run from index 2 to judgeCount + 1, matching the layout built in
                // SetupScreen.
                for (int i = 2; i < _parentForm.judgeCount + 2; i++)
                {
                    textCell = new DataGridViewTextBoxCell();
                    int value = 0;
                    for (int j = 0; j < dataGridViewHonoursOverview.Rows.Count; j++)
                    {
                        value += int.Parse(dataGridViewHonoursOverview.Rows[j].Cells[i].Value.ToString());
                    }
                    textCell.Value = value;
                    row.Cells.Add(textCell);
                    textCell.ReadOnly = true;
                }

                textCell = new DataGridViewTextBoxCell();
                textCell.Value = "";
                row.Cells.Add(textCell);
                textCell.ReadOnly = true;
                dataGridViewHonoursOverview.Rows.Add(row);
            }
            catch
            {
                MessageBox.Show("Error calculating Scores per Judges. Not all photos were scored correctly");
            }
        }
        /// <summary>
        /// Counts photo rows whose award cell holds the code CREDIT or OLDCREDIT. It compares the
        /// stored codes, not the descriptions. An empty award cell has a null Value, which throws,
        /// so the label stays blank and a message is shown.
        /// </summary>
        private void CalculateCredits()
        {
            labelTotalCredits.Text = "";
            try
            {
                int credits = 0;
                for (int j = 0; j < dataGridViewHonoursOverview.Rows.Count; j++)
                {
                    if (dataGridViewHonoursOverview.Rows[j].Cells[_parentForm.judgeCount + 3].Value.ToString().Equals("OLDCREDIT")
                        || dataGridViewHonoursOverview.Rows[j].Cells[_parentForm.judgeCount + 3].Value.ToString().Equals("CREDIT"))
                    {
                        credits++;
                    }
                }
                labelTotalCredits.Text = string.Format("{0}", credits);
            }
            catch
            {
                MessageBox.Show("Error calculating Credits. Not all photos were scored correctly");
            }
        }

        /// <summary>
        /// A judge passes when their column sum equals the number of photo rows. For example, with
        /// 5 rows, a judge whose scores total 5 passes, and 3 passing judges out of 4 give 0.75,
        /// formatted as a percentage by P.
        /// </summary>
        private void CalculatePercentage()
        {
            labelPercentagePassed.Text = "";
            try
            {
                int judgePass = 0;
                for (int i = 2; i < _parentForm.judgeCount + 2; i++)
                {
                    int value = 0;
                    for (int j = 0; j < dataGridViewHonoursOverview.Rows.Count; j++)
                    {
                        value += int.Parse(dataGridViewHonoursOverview.Rows[j].Cells[i].Value.ToString());
                    }
                    // Compares against the row count, so the totals row must not exist yet when
                    // this runs.
                    if (value == dataGridViewHonoursOverview.Rows.Count) judgePass++;
                }
                labelPercentagePassed.Text = string.Format("{0:P}", (float)judgePass / _parentForm.judgeCount);
            }
            catch
            {
                MessageBox.Show("Error calculating Percentage. Not all photos were scored correctly");
            }
        }

        /// <summary>
        /// The grid uses EditProgrammatically, so a click does not open the editor by itself. For
        /// the award column, this makes the clicked cell current, starts editing and opens the
        /// drop-down list at once.
        /// </summary>
        private void dataGridViewHonoursOverview_CellContentClick(object sender,
               DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == dataGridViewHonoursOverview.Columns["PhotoAward"].Index
                                && e.RowIndex >= 0
                                && e.RowIndex <= dataGridViewHonoursOverview.Rows.Count)
            {
                dataGridViewHonoursOverview.CurrentCell =
                        dataGridViewHonoursOverview[e.ColumnIndex, e.RowIndex];
                dataGridViewHonoursOverview.BeginEdit(false);
                ComboBox editBox = dataGridViewHonoursOverview.EditingControl as ComboBox;
                if (editBox != null)
                    editBox.DroppedDown = true;
            }
        }

        /// <summary>
        /// Gives every photo in the panel the SUCCESS award. It first restores the parent's
        /// selection to the header, because the final SetupScreen call reads that selection. For
        /// each entry it removes the award currently shown in the grid row, then adds SUCCESS with
        /// its description looked up in the award list.
        /// </summary>
        private void buttonSuccess_Click(object sender, EventArgs e)
        {
            _parentForm.listBoxPhotos.SelectedIndex = selectedPhotoIndex;
            int nextPhoto = 1;
            do
            {
                try
                {
                    PhotoEntry p = (PhotoEntry) _parentForm.listBoxPhotos.Items[selectedPhotoIndex + nextPhoto];
                    // An empty IntRef ends the panel, so the grid is rebuilt from the changed
                    // entries.
                    if (p.IntRef.Trim().Length != 0)
                    {
                        DataGridViewComboBoxCell comboCell
                                = (DataGridViewComboBoxCell) dataGridViewHonoursOverview.Rows[nextPhoto - 1].Cells[_parentForm.judgeCount + 3];
                        p.RemoveAward((string) comboCell.Value);
                        for (int i = 0; i < _parentForm.awards.Count; i++)
                        {
                            // If no award has the code SUCCESS, the old award is still removed and
                            // nothing is added.
                            if (_parentForm.awards.AwardCode(i) == "SUCCESS")
                            {
                                p.AddAward("SUCCESS", _parentForm.awards.GetDescription(i));
                                break;
                            }
                        }
                    }
                    else
                    {
                        SetupScreen(_parentForm);
                        break;
                    }
                }
                catch
                {
                    SetupScreen(_parentForm);
                    break;
                }

                nextPhoto++;
            } while (true);
        }

        /// <summary>
        /// Works like buttonSuccess_Click, but assigns the FOURTH award to every photo in the
        /// panel.
        /// </summary>
        private void buttonFourth_Click(object sender, EventArgs e)
        {
            _parentForm.listBoxPhotos.SelectedIndex = selectedPhotoIndex;
            int nextPhoto = 1;
            do
            {
                try
                {
                    PhotoEntry p = (PhotoEntry) _parentForm.listBoxPhotos.Items[selectedPhotoIndex + nextPhoto];
                    if (p.IntRef.Trim().Length != 0)
                    {
                        DataGridViewComboBoxCell comboCell
                                = (DataGridViewComboBoxCell) dataGridViewHonoursOverview.Rows[nextPhoto - 1].Cells[_parentForm.judgeCount + 3];
                        p.RemoveAward((string) comboCell.Value);
                        for (int i = 0; i < _parentForm.awards.Count; i++)
                        {
                            if (_parentForm.awards.AwardCode(i) == "FOURTH")
                            {
                                p.AddAward("FOURTH", _parentForm.awards.GetDescription(i));
                                break;
                            }
                        }
                    }
                    else
                    {
                        SetupScreen(_parentForm);
                        break;
                    }
                }
                catch
                {
                    SetupScreen(_parentForm);
                    break;
                }

                nextPhoto++;
            } while (true);
        }
        /// <summary>
        /// Works like buttonSuccess_Click, but assigns the MINIMUM award to every photo in the
        /// panel.
        /// </summary>
        private void buttonMinimum_Click(object sender, EventArgs e)
        {
            _parentForm.listBoxPhotos.SelectedIndex = selectedPhotoIndex;
            int nextPhoto = 1;
            do
            {
                try
                {
                    PhotoEntry p = (PhotoEntry) _parentForm.listBoxPhotos.Items[selectedPhotoIndex + nextPhoto];
                    if (p.IntRef.Trim().Length != 0)
                    {
                        DataGridViewComboBoxCell comboCell
                                = (DataGridViewComboBoxCell) dataGridViewHonoursOverview.Rows[nextPhoto - 1].Cells[_parentForm.judgeCount + 3];
                        p.RemoveAward((string) comboCell.Value);
                        for (int i = 0; i < _parentForm.awards.Count; i++)
                        {
                            if (_parentForm.awards.AwardCode(i) == "MINIMUM")
                            {
                                p.AddAward("MINIMUM", _parentForm.awards.GetDescription(i));
                                break;
                            }
                        }
                    }
                    else
                    {
                        SetupScreen(_parentForm);
                        break;
                    }
                }
                catch
                {
                    SetupScreen(_parentForm);
                    break;
                }

                nextPhoto++;
            } while (true);
        }
        /// <summary>
        /// Scans forward from the item after the current header for the next entry whose FirstName
        /// is "2nd Pass", which starts a panel. It then selects that entry and rebuilds.
        /// </summary>
        private void buttonNextPanel_Click(object sender, EventArgs e)
        {
            // Make sure we don't run off the end of the list
            int i = 1;
            do
            {
                try
                {
                    PhotoEntry p = (PhotoEntry) _parentForm.listBoxPhotos.Items[selectedPhotoIndex + i];
                    if (p.FirstName == "2nd Pass")      // The start of another panel
                    {
                        _parentForm.listBoxPhotos.SelectedIndex = selectedPhotoIndex + i;
                        SetupScreen(_parentForm);
                        break;
                    }
                }
                catch
                {
                    MessageBox.Show("Last Panel");
                    break;
                }

                i++;
            } while (true);
        }

        /// <summary>
        /// Scans backward for the nearest earlier entry whose FirstName is "2nd Pass". Because the
        /// scan starts one before the current header, it lands on the previous panel's header.
        /// </summary>
        private void buttonPreviousPanel_Click(object sender, EventArgs e)
        {
            // Make sure we don't run off the start of the list
            int i = 1;
            do
            {
                try
                {
                    // Checked before indexing so reaching the top of the list reports "First
                    // Panel" without relying on the exception.
                    if (selectedPhotoIndex - i < 0)     // The start of the list
                    {
                        MessageBox.Show("First Panel");
                        break;
                    }
                    PhotoEntry p = (PhotoEntry) _parentForm.listBoxPhotos.Items[selectedPhotoIndex - i];
                    if (p.FirstName == "2nd Pass")      // The start of another panel
                    {
                        _parentForm.listBoxPhotos.SelectedIndex = selectedPhotoIndex - i;
                        SetupScreen(_parentForm);
                        break;
                    }
                }
                catch
                {
                    MessageBox.Show("First Panel");
                    break;
                }

                i++;
            } while (true);
        }

        /// <summary>
        /// Moves the parent's list selection to the entry of the selected grid row, using the
        /// mapping selectedPhotoIndex + i + 1. With no row selected, SelectedRows[0] throws and the
        /// user is asked to pick one.
        /// </summary>
        private void buttonDisplayPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                // Find the selected row
                for (int i = 0; i < dataGridViewHonoursOverview.Rows.Count; i++)
                {
                    DataGridViewRow row = dataGridViewHonoursOverview.SelectedRows[0];
                    if (row != null && dataGridViewHonoursOverview.Rows[i]
                                        == dataGridViewHonoursOverview.SelectedRows[0])
                    {
                        _parentForm.listBoxPhotos.SelectedIndex = selectedPhotoIndex + i + 1;
                        break;
                    }
                }
            }
            catch
            {
                MessageBox.Show("First select a row");
            }
        }

        /// <summary>
        /// Standard form disposal. components owns any container-held resources and is released
        /// only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The fixed judge columns and award items defined here are replaced by
        /// SetupScreen, which clears the grid columns and builds them from judgeCount and the
        /// parent's award list.
        /// </summary>
        private void InitializeComponent()
        {
            panelTop = new Panel();
            buttonNextPanel = new Button();
            buttonPreviousPanel = new Button();
            labelPanelNumber = new Label();
            label4 = new Label();
            groupBox3 = new GroupBox();
            labelAttempt = new Label();
            label3 = new Label();
            groupBox2 = new GroupBox();
            labelTotalCredits = new Label();
            label2 = new Label();
            groupBox1 = new GroupBox();
            labelPercentagePassed = new Label();
            label1 = new Label();
            buttonSuccess = new Button();
            buttonMinimum = new Button();
            buttonFourth = new Button();
            panelRest = new Panel();
            dataGridViewHonoursOverview = new DataGridView();
            Column0 = new DataGridViewTextBoxColumn();
            PhotoNumber = new DataGridViewTextBoxColumn();
            Judge0 = new DataGridViewTextBoxColumn();
            Judge1 = new DataGridViewTextBoxColumn();
            Judge2 = new DataGridViewTextBoxColumn();
            Judge3 = new DataGridViewTextBoxColumn();
            Judge4 = new DataGridViewTextBoxColumn();
            Judge5 = new DataGridViewTextBoxColumn();
            Judge6 = new DataGridViewTextBoxColumn();
            Judge7 = new DataGridViewTextBoxColumn();
            Judge8 = new DataGridViewTextBoxColumn();
            Judge9 = new DataGridViewTextBoxColumn();
            JudgeA = new DataGridViewTextBoxColumn();
            JudgeC = new DataGridViewTextBoxColumn();
            PhotoTotal = new DataGridViewTextBoxColumn();
            PhotoAward = new DataGridViewComboBoxColumn();
            buttonDisplayPhoto = new Button();
            panelTop.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            panelRest.SuspendLayout();
            ((ISupportInitialize)(dataGridViewHonoursOverview)).BeginInit();
            SuspendLayout();
            // 
            // panelTop
            // 
            panelTop.Controls.Add(buttonDisplayPhoto);
            panelTop.Controls.Add(buttonNextPanel);
            panelTop.Controls.Add(buttonPreviousPanel);
            panelTop.Controls.Add(labelPanelNumber);
            panelTop.Controls.Add(label4);
            panelTop.Controls.Add(groupBox3);
            panelTop.Controls.Add(groupBox2);
            panelTop.Controls.Add(groupBox1);
            panelTop.Controls.Add(buttonSuccess);
            panelTop.Controls.Add(buttonMinimum);
            panelTop.Controls.Add(buttonFourth);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new Size(1008, 94);
            panelTop.TabIndex = 0;
            // 
            // buttonNextPanel
            // 
            buttonNextPanel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            buttonNextPanel.Location = new Point(581, 3);
            buttonNextPanel.Name = "buttonNextPanel";
            buttonNextPanel.Size = new Size(110, 33);
            buttonNextPanel.TabIndex = 10;
            buttonNextPanel.Text = "Next >>";
            buttonNextPanel.UseVisualStyleBackColor = true;
            buttonNextPanel.Click += new EventHandler(buttonNextPanel_Click);
            // 
            // buttonPreviousPanel
            // 
            buttonPreviousPanel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            buttonPreviousPanel.Location = new Point(153, 3);
            buttonPreviousPanel.Name = "buttonPreviousPanel";
            buttonPreviousPanel.Size = new Size(110, 33);
            buttonPreviousPanel.TabIndex = 9;
            buttonPreviousPanel.Text = "<< Previous";
            buttonPreviousPanel.UseVisualStyleBackColor = true;
            buttonPreviousPanel.Click += new EventHandler(buttonPreviousPanel_Click);
            // 
            // labelPanelNumber
            // 
            labelPanelNumber.AutoSize = true;
            labelPanelNumber.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelPanelNumber.Location = new Point(458, 7);
            labelPanelNumber.Name = "labelPanelNumber";
            labelPanelNumber.Size = new Size(107, 29);
            labelPanelNumber.TabIndex = 8;
            labelPanelNumber.Text = "12-2-105";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new Point(278, 7);
            label4.Name = "label4";
            label4.Size = new Size(174, 29);
            label4.TabIndex = 7;
            label4.Text = "Panel Number:";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(labelAttempt);
            groupBox3.Controls.Add(label3);
            groupBox3.Location = new Point(4, 34);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(222, 56);
            groupBox3.TabIndex = 6;
            groupBox3.TabStop = false;
            // 
            // labelAttempt
            // 
            labelAttempt.AutoSize = true;
            labelAttempt.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelAttempt.Location = new Point(190, 18);
            labelAttempt.Name = "labelAttempt";
            labelAttempt.Size = new Size(0, 29);
            labelAttempt.TabIndex = 6;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new Point(5, 18);
            label3.Name = "label3";
            label3.Size = new Size(185, 29);
            label3.TabIndex = 5;
            label3.Text = "Current Attempt:";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(labelTotalCredits);
            groupBox2.Controls.Add(label2);
            groupBox2.Location = new Point(583, 34);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(278, 56);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            // 
            // labelTotalCredits
            // 
            labelTotalCredits.AutoSize = true;
            labelTotalCredits.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelTotalCredits.Location = new Point(227, 18);
            labelTotalCredits.Name = "labelTotalCredits";
            labelTotalCredits.Size = new Size(0, 29);
            labelTotalCredits.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new Point(6, 18);
            label2.Name = "label2";
            label2.Size = new Size(215, 29);
            label2.TabIndex = 1;
            label2.Text = "Number of Credits:";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(labelPercentagePassed);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new Point(232, 34);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(345, 56);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            // 
            // labelPercentagePassed
            // 
            labelPercentagePassed.AutoSize = true;
            labelPercentagePassed.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelPercentagePassed.Location = new Point(242, 18);
            labelPercentagePassed.Name = "labelPercentagePassed";
            labelPercentagePassed.Size = new Size(0, 29);
            labelPercentagePassed.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new Point(6, 18);
            label1.Name = "label1";
            label1.Size = new Size(230, 29);
            label1.TabIndex = 0;
            label1.Text = "Percentage Passed:";
            // 
            // buttonSuccess
            // 
            buttonSuccess.Location = new Point(873, 7);
            buttonSuccess.Name = "buttonSuccess";
            buttonSuccess.Size = new Size(122, 23);
            buttonSuccess.TabIndex = 2;
            buttonSuccess.Text = "Change to \"Success\"";
            buttonSuccess.UseVisualStyleBackColor = true;
            buttonSuccess.Click += new EventHandler(buttonSuccess_Click);
            // 
            // buttonMinimum
            // 
            buttonMinimum.Location = new Point(873, 65);
            buttonMinimum.Name = "buttonMinimum";
            buttonMinimum.Size = new Size(123, 23);
            buttonMinimum.TabIndex = 1;
            buttonMinimum.Text = "Change to \"Minimum\"";
            buttonMinimum.UseVisualStyleBackColor = true;
            buttonMinimum.Click += new EventHandler(buttonMinimum_Click);
            // 
            // buttonFourth
            // 
            buttonFourth.Location = new Point(873, 35);
            buttonFourth.Name = "buttonFourth";
            buttonFourth.Size = new Size(123, 23);
            buttonFourth.TabIndex = 0;
            buttonFourth.Text = "Change to \"Fourth\"";
            buttonFourth.UseVisualStyleBackColor = true;
            buttonFourth.Click += new EventHandler(buttonFourth_Click);
            // 
            // panelRest
            // 
            panelRest.Controls.Add(dataGridViewHonoursOverview);
            panelRest.Dock = DockStyle.Fill;
            panelRest.Location = new Point(0, 94);
            panelRest.Name = "panelRest";
            panelRest.Size = new Size(1008, 636);
            panelRest.TabIndex = 1;
            // 
            // dataGridViewHonoursOverview
            // 
            dataGridViewHonoursOverview.AllowUserToAddRows = false;
            dataGridViewHonoursOverview.AllowUserToDeleteRows = false;
            dataGridViewHonoursOverview.AllowUserToOrderColumns = true;
            dataGridViewHonoursOverview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewHonoursOverview.Columns.AddRange(new DataGridViewColumn[] {
                Column0, PhotoNumber, Judge0, Judge1, Judge2, Judge3, Judge4, Judge5,
                Judge6, Judge7, Judge8, Judge9, JudgeA, JudgeC, PhotoTotal, PhotoAward });
            dataGridViewHonoursOverview.Dock = DockStyle.Fill;
            dataGridViewHonoursOverview.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridViewHonoursOverview.Location = new Point(0, 0);
            dataGridViewHonoursOverview.MultiSelect = false;
            dataGridViewHonoursOverview.Name = "dataGridViewHonoursOverview";
            dataGridViewHonoursOverview.Size = new Size(1008, 636);
            dataGridViewHonoursOverview.TabIndex = 0;
            dataGridViewHonoursOverview.CellContentClick += new DataGridViewCellEventHandler(dataGridViewHonoursOverview_CellContentClick);
            // 
            // Column0
            // 
            Column0.HeaderText = "Column0";
            Column0.Name = "Column0";
            Column0.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column0.Visible = false;
            // 
            // PhotoNumber
            // 
            PhotoNumber.HeaderText = "Photo Number";
            PhotoNumber.Name = "PhotoNumber";
            PhotoNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            PhotoNumber.Width = 130;
            // 
            // Judge0
            // 
            Judge0.HeaderText = "Judge 0";
            Judge0.Name = "Judge0";
            Judge0.SortMode = DataGridViewColumnSortMode.NotSortable;
            Judge0.Width = 55;
            // 
            // Judge1
            // 
            Judge1.HeaderText = "Judge 1";
            Judge1.Name = "Judge1";
            Judge1.SortMode = DataGridViewColumnSortMode.NotSortable;
            Judge1.Width = 55;
            // 
            // Judge2
            // 
            Judge2.HeaderText = "Judge 2";
            Judge2.Name = "Judge2";
            Judge2.SortMode = DataGridViewColumnSortMode.NotSortable;
            Judge2.Width = 55;
            // 
            // Judge3
            // 
            Judge3.HeaderText = "Judge 3";
            Judge3.Name = "Judge3";
            Judge3.SortMode = DataGridViewColumnSortMode.NotSortable;
            Judge3.Width = 55;
            // 
            // Judge4
            // 
            Judge4.HeaderText = "Judge 4";
            Judge4.Name = "Judge4";
            Judge4.SortMode = DataGridViewColumnSortMode.NotSortable;
            Judge4.Width = 55;
            // 
            // Judge5
            // 
            Judge5.HeaderText = "Judge 5";
            Judge5.Name = "Judge5";
            Judge5.SortMode = DataGridViewColumnSortMode.NotSortable;
            Judge5.Width = 55;
            // 
            // Judge6
            // 
            Judge6.HeaderText = "Judge 6";
            Judge6.Name = "Judge6";
            Judge6.SortMode = DataGridViewColumnSortMode.NotSortable;
            Judge6.Width = 55;
            // 
            // Judge7
            // 
            Judge7.HeaderText = "Judge 7";
            Judge7.Name = "Judge7";
            Judge7.SortMode = DataGridViewColumnSortMode.NotSortable;
            Judge7.Width = 55;
            // 
            // Judge8
            // 
            Judge8.HeaderText = "Judge 8";
            Judge8.Name = "Judge8";
            Judge8.SortMode = DataGridViewColumnSortMode.NotSortable;
            Judge8.Width = 55;
            // 
            // Judge9
            // 
            Judge9.HeaderText = "Judge 9";
            Judge9.Name = "Judge9";
            Judge9.SortMode = DataGridViewColumnSortMode.NotSortable;
            Judge9.Width = 55;
            // 
            // JudgeA
            // 
            JudgeA.HeaderText = "Judge A";
            JudgeA.Name = "JudgeA";
            JudgeA.SortMode = DataGridViewColumnSortMode.NotSortable;
            JudgeA.Width = 55;
            // 
            // JudgeC
            // 
            JudgeC.HeaderText = "Judge C";
            JudgeC.Name = "JudgeC";
            JudgeC.SortMode = DataGridViewColumnSortMode.NotSortable;
            JudgeC.Width = 55;
            // 
            // PhotoTotal
            // 
            PhotoTotal.HeaderText = "Photo Total";
            PhotoTotal.Name = "PhotoTotal";
            PhotoTotal.Width = 45;
            // 
            // PhotoAward
            // 
            PhotoAward.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            PhotoAward.HeaderText = "Photo Award";
            PhotoAward.Items.AddRange(new object[] {
                "CREDIT", "NO CREDIT", "OLDCREDIT", "SUCCESS", "MINIMUM", "FOURTH" });
            PhotoAward.Name = "PhotoAward";
            PhotoAward.Resizable = DataGridViewTriState.True;
            PhotoAward.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // buttonDisplayPhoto
            // 
            buttonDisplayPhoto.Location = new Point(770, 7);
            buttonDisplayPhoto.Name = "buttonDisplayPhoto";
            buttonDisplayPhoto.Size = new Size(97, 23);
            buttonDisplayPhoto.TabIndex = 11;
            buttonDisplayPhoto.Text = "Display Photo";
            buttonDisplayPhoto.UseVisualStyleBackColor = true;
            buttonDisplayPhoto.Click += new EventHandler(buttonDisplayPhoto_Click);
            // 
            // HonoursOverview
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1008, 730);
            Controls.Add(panelRest);
            Controls.Add(panelTop);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "HonoursOverview";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Honours Overview";
            TopMost = true;
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panelRest.ResumeLayout(false);
            ((ISupportInitialize)(dataGridViewHonoursOverview)).EndInit();
            ResumeLayout(false);
        }
    }
}
