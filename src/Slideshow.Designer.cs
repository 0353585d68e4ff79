namespace Appreciative
{
    partial class Slideshow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Slideshow));
            this.panelResults = new System.Windows.Forms.Panel();
            this.labelResultsText = new System.Windows.Forms.Label();
            this.panelManualScore = new System.Windows.Forms.Panel();
            this.labelVoiceRecord = new System.Windows.Forms.Label();
            this.panelMyComments = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.buttonCommentSave = new System.Windows.Forms.Button();
            this.buttonCommentClear = new System.Windows.Forms.Button();
            this.labelComment = new System.Windows.Forms.Label();
            this.labelConfirmScore = new System.Windows.Forms.Label();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelS = new System.Windows.Forms.Panel();
            this.labelStarrating = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelPhotoNumber = new System.Windows.Forms.Label();
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxDown = new System.Windows.Forms.PictureBox();
            this.pictureBoxUp = new System.Windows.Forms.PictureBox();
            this.labelScore = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelDrag = new System.Windows.Forms.Panel();
            this.pictureBoxDrag = new System.Windows.Forms.PictureBox();
            this.labelAddAward = new System.Windows.Forms.Label();
            this.labelPhotoTitle = new System.Windows.Forms.Label();
            this.bitmapViewer2 = new Aurigma.GraphicsMill.WinControls.BitmapViewer();
            this.panelComments = new System.Windows.Forms.Panel();
            this.labelCommentsText = new System.Windows.Forms.Label();
            this.panelExif = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.listViewExif = new System.Windows.Forms.ListView();
            this.columnExifKey = new System.Windows.Forms.ColumnHeader();
            this.columnExifValue = new System.Windows.Forms.ColumnHeader();
            this.panel10 = new System.Windows.Forms.Panel();
            this.buttonCloseExif = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelHistContainer = new System.Windows.Forms.Panel();
            this.panelScale = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelResults.SuspendLayout();
            this.panelManualScore.SuspendLayout();
            this.panelMyComments.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUp)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelDrag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrag)).BeginInit();
            this.panelComments.SuspendLayout();
            this.panelExif.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panelHistContainer.SuspendLayout();
            this.panelScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelResults
            // 
            this.panelResults.Controls.Add(this.labelResultsText);
            this.panelResults.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelResults.Location = new System.Drawing.Point(16, 15);
            this.panelResults.Margin = new System.Windows.Forms.Padding(4);
            this.panelResults.Name = "panelResults";
            this.panelResults.Size = new System.Drawing.Size(267, 33);
            this.panelResults.TabIndex = 1;
            this.panelResults.Visible = false;
            // 
            // labelResultsText
            // 
            this.labelResultsText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelResultsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResultsText.Location = new System.Drawing.Point(0, 0);
            this.labelResultsText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelResultsText.Name = "labelResultsText";
            this.labelResultsText.Size = new System.Drawing.Size(267, 33);
            this.labelResultsText.TabIndex = 0;
            this.labelResultsText.Text = "label1";
            this.labelResultsText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelManualScore
            // 
            this.panelManualScore.BackColor = System.Drawing.Color.DarkGray;
            this.panelManualScore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelManualScore.Controls.Add(this.labelVoiceRecord);
            this.panelManualScore.Controls.Add(this.panelMyComments);
            this.panelManualScore.Controls.Add(this.labelComment);
            this.panelManualScore.Controls.Add(this.labelConfirmScore);
            this.panelManualScore.Controls.Add(this.pictureBoxLeft);
            this.panelManualScore.Controls.Add(this.panel1);
            this.panelManualScore.Controls.Add(this.pictureBoxRight);
            this.panelManualScore.Controls.Add(this.pictureBoxDown);
            this.panelManualScore.Controls.Add(this.pictureBoxUp);
            this.panelManualScore.Controls.Add(this.labelScore);
            this.panelManualScore.Controls.Add(this.panel2);
            this.panelManualScore.Location = new System.Drawing.Point(129, 52);
            this.panelManualScore.Margin = new System.Windows.Forms.Padding(4);
            this.panelManualScore.Name = "panelManualScore";
            this.panelManualScore.Size = new System.Drawing.Size(446, 519);
            this.panelManualScore.TabIndex = 2;
            this.panelManualScore.Visible = false;
            // 
            // labelVoiceRecord
            // 
            this.labelVoiceRecord.BackColor = System.Drawing.Color.Black;
            this.labelVoiceRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelVoiceRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVoiceRecord.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelVoiceRecord.Location = new System.Drawing.Point(156, 240);
            this.labelVoiceRecord.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVoiceRecord.Name = "labelVoiceRecord";
            this.labelVoiceRecord.Size = new System.Drawing.Size(136, 28);
            this.labelVoiceRecord.TabIndex = 15;
            this.labelVoiceRecord.Text = "(V)oice Record";
            this.labelVoiceRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelVoiceRecord.Click += new System.EventHandler(this.labelVoiceRecord_Click);
            // 
            // panelMyComments
            // 
            this.panelMyComments.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelMyComments.BackColor = System.Drawing.Color.DarkGray;
            this.panelMyComments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMyComments.Controls.Add(this.panel7);
            this.panelMyComments.Controls.Add(this.panel5);
            this.panelMyComments.Controls.Add(this.panel6);
            this.panelMyComments.Location = new System.Drawing.Point(15, 274);
            this.panelMyComments.Margin = new System.Windows.Forms.Padding(4);
            this.panelMyComments.Name = "panelMyComments";
            this.panelMyComments.Size = new System.Drawing.Size(414, 211);
            this.panelMyComments.TabIndex = 3;
            this.panelMyComments.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.textBoxComment);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 26);
            this.panel7.Margin = new System.Windows.Forms.Padding(4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(412, 144);
            this.panel7.TabIndex = 6;
            // 
            // textBoxComment
            // 
            this.textBoxComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxComment.Location = new System.Drawing.Point(0, 0);
            this.textBoxComment.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(412, 144);
            this.textBoxComment.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(412, 26);
            this.panel5.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "My Comments";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.buttonCommentSave);
            this.panel6.Controls.Add(this.buttonCommentClear);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 170);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(412, 39);
            this.panel6.TabIndex = 4;
            // 
            // buttonCommentSave
            // 
            this.buttonCommentSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCommentSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCommentSave.Location = new System.Drawing.Point(276, 4);
            this.buttonCommentSave.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCommentSave.Name = "buttonCommentSave";
            this.buttonCommentSave.Size = new System.Drawing.Size(132, 28);
            this.buttonCommentSave.TabIndex = 1;
            this.buttonCommentSave.Text = "&Save Comments";
            this.buttonCommentSave.UseVisualStyleBackColor = true;
            this.buttonCommentSave.Click += new System.EventHandler(this.buttonCommentSave_Click);
            // 
            // buttonCommentClear
            // 
            this.buttonCommentClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCommentClear.Location = new System.Drawing.Point(4, 4);
            this.buttonCommentClear.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCommentClear.Name = "buttonCommentClear";
            this.buttonCommentClear.Size = new System.Drawing.Size(141, 28);
            this.buttonCommentClear.TabIndex = 2;
            this.buttonCommentClear.Text = "Cl&ear Comments";
            this.buttonCommentClear.UseVisualStyleBackColor = true;
            this.buttonCommentClear.Click += new System.EventHandler(this.buttonCommentSave_Click);
            // 
            // labelComment
            // 
            this.labelComment.BackColor = System.Drawing.Color.Black;
            this.labelComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComment.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelComment.Location = new System.Drawing.Point(300, 240);
            this.labelComment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(140, 28);
            this.labelComment.TabIndex = 14;
            this.labelComment.Text = "(M)y Comments";
            this.labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelComment.Click += new System.EventHandler(this.labelAddComment_Click);
            // 
            // labelConfirmScore
            // 
            this.labelConfirmScore.BackColor = System.Drawing.Color.Black;
            this.labelConfirmScore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelConfirmScore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelConfirmScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConfirmScore.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelConfirmScore.Location = new System.Drawing.Point(8, 240);
            this.labelConfirmScore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelConfirmScore.Name = "labelConfirmScore";
            this.labelConfirmScore.Size = new System.Drawing.Size(139, 28);
            this.labelConfirmScore.TabIndex = 13;
            this.labelConfirmScore.Text = "(C)onfirm Score";
            this.labelConfirmScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelConfirmScore.Click += new System.EventHandler(this.labelConfirmScore_Click);
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.BackColor = System.Drawing.Color.Black;
            this.pictureBoxLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxLeft.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLeft.Image")));
            this.pictureBoxLeft.Location = new System.Drawing.Point(37, 161);
            this.pictureBoxLeft.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(80, 74);
            this.pictureBoxLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLeft.TabIndex = 10;
            this.pictureBoxLeft.TabStop = false;
            this.pictureBoxLeft.Click += new System.EventHandler(this.pictureBoxLeft_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelS);
            this.panel1.Controls.Add(this.labelPhotoNumber);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(444, 32);
            this.panel1.TabIndex = 9;
            // 
            // panelS
            // 
            this.panelS.Controls.Add(this.labelStarrating);
            this.panelS.Controls.Add(this.label2);
            this.panelS.Location = new System.Drawing.Point(192, 4);
            this.panelS.Margin = new System.Windows.Forms.Padding(4);
            this.panelS.Name = "panelS";
            this.panelS.Size = new System.Drawing.Size(236, 25);
            this.panelS.TabIndex = 0;
            // 
            // labelStarrating
            // 
            this.labelStarrating.AutoSize = true;
            this.labelStarrating.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStarrating.Location = new System.Drawing.Point(145, 0);
            this.labelStarrating.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStarrating.Name = "labelStarrating";
            this.labelStarrating.Size = new System.Drawing.Size(54, 20);
            this.labelStarrating.TabIndex = 0;
            this.labelStarrating.Text = "3 Star";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Club Star Rating:";
            // 
            // labelPhotoNumber
            // 
            this.labelPhotoNumber.AutoSize = true;
            this.labelPhotoNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhotoNumber.Location = new System.Drawing.Point(4, 4);
            this.labelPhotoNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPhotoNumber.Name = "labelPhotoNumber";
            this.labelPhotoNumber.Size = new System.Drawing.Size(135, 20);
            this.labelPhotoNumber.TabIndex = 0;
            this.labelPhotoNumber.Text = "Photo 300 of 450";
            this.labelPhotoNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.BackColor = System.Drawing.Color.Black;
            this.pictureBoxRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxRight.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRight.Image")));
            this.pictureBoxRight.Location = new System.Drawing.Point(37, 80);
            this.pictureBoxRight.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(80, 74);
            this.pictureBoxRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRight.TabIndex = 8;
            this.pictureBoxRight.TabStop = false;
            this.pictureBoxRight.Click += new System.EventHandler(this.pictureBoxRight_Click);
            // 
            // pictureBoxDown
            // 
            this.pictureBoxDown.BackColor = System.Drawing.Color.Black;
            this.pictureBoxDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxDown.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDown.Image")));
            this.pictureBoxDown.Location = new System.Drawing.Point(324, 162);
            this.pictureBoxDown.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxDown.Name = "pictureBoxDown";
            this.pictureBoxDown.Size = new System.Drawing.Size(80, 74);
            this.pictureBoxDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxDown.TabIndex = 7;
            this.pictureBoxDown.TabStop = false;
            this.pictureBoxDown.Click += new System.EventHandler(this.pictureBoxDown_Click);
            // 
            // pictureBoxUp
            // 
            this.pictureBoxUp.BackColor = System.Drawing.Color.Black;
            this.pictureBoxUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxUp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUp.Image")));
            this.pictureBoxUp.Location = new System.Drawing.Point(324, 81);
            this.pictureBoxUp.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxUp.Name = "pictureBoxUp";
            this.pictureBoxUp.Size = new System.Drawing.Size(80, 74);
            this.pictureBoxUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxUp.TabIndex = 6;
            this.pictureBoxUp.TabStop = false;
            this.pictureBoxUp.Click += new System.EventHandler(this.pictureBoxUp_Click);
            // 
            // labelScore
            // 
            this.labelScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 72F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScore.Location = new System.Drawing.Point(109, 103);
            this.labelScore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelScore.Name = "labelScore";
            this.labelScore.Size = new System.Drawing.Size(201, 133);
            this.labelScore.TabIndex = 5;
            this.labelScore.Text = "12";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(444, 64);
            this.panel2.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panelDrag);
            this.panel4.Controls.Add(this.labelPhotoTitle);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(444, 63);
            this.panel4.TabIndex = 1;
            // 
            // panelDrag
            // 
            this.panelDrag.Controls.Add(this.labelAddAward);
            this.panelDrag.Controls.Add(this.pictureBoxDrag);
            this.panelDrag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDrag.Location = new System.Drawing.Point(0, 0);
            this.panelDrag.Margin = new System.Windows.Forms.Padding(4);
            this.panelDrag.Name = "panelDrag";
            this.panelDrag.Size = new System.Drawing.Size(444, 36);
            this.panelDrag.TabIndex = 2;
            // 
            // pictureBoxDrag
            // 
            this.pictureBoxDrag.Image = global::Appreciative.Properties.Resources.move_251;
            this.pictureBoxDrag.Location = new System.Drawing.Point(3, 1);
            this.pictureBoxDrag.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxDrag.Name = "pictureBoxDrag";
            this.pictureBoxDrag.Size = new System.Drawing.Size(30, 31);
            this.pictureBoxDrag.TabIndex = 0;
            this.pictureBoxDrag.TabStop = false;
            this.pictureBoxDrag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDrag_MouseDown);
            // 
            // labelAddAward
            // 
            this.labelAddAward.BackColor = System.Drawing.Color.Black;
            this.labelAddAward.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelAddAward.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAddAward.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelAddAward.Location = new System.Drawing.Point(300, 4);
            this.labelAddAward.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAddAward.Name = "labelAddAward";
            this.labelAddAward.Size = new System.Drawing.Size(140, 28);
            this.labelAddAward.TabIndex = 1;
            this.labelAddAward.Text = "Add Award";
            this.labelAddAward.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelAddAward.Click += new System.EventHandler(this.labelAddAward_Click);
            // 
            // labelPhotoTitle
            // 
            this.labelPhotoTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPhotoTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelPhotoTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhotoTitle.Location = new System.Drawing.Point(0, 36);
            this.labelPhotoTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPhotoTitle.Name = "labelPhotoTitle";
            this.labelPhotoTitle.Size = new System.Drawing.Size(444, 27);
            this.labelPhotoTitle.TabIndex = 1;
            // 
            // bitmapViewer2
            // 
            this.bitmapViewer2.BackColor = System.Drawing.Color.Black;
            this.bitmapViewer2.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.bitmapViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bitmapViewer2.Location = new System.Drawing.Point(0, 0);
            this.bitmapViewer2.Margin = new System.Windows.Forms.Padding(0);
            this.bitmapViewer2.Name = "bitmapViewer2";
            this.bitmapViewer2.ScrollBarsStyle = default(Aurigma.GraphicsMill.WinControls.ScrollBarsStyle);
            this.bitmapViewer2.ScrollingPosition = new System.Drawing.Point(0, 0);
            this.bitmapViewer2.Size = new System.Drawing.Size(1059, 638);
            this.bitmapViewer2.TabIndex = 8;
            this.bitmapViewer2.TabStop = false;
            this.bitmapViewer2.UndoRedoMaxStepCount = 4;
            this.bitmapViewer2.WorkspaceBackgroundStyle = default(Aurigma.GraphicsMill.WinControls.WorkspaceBackgroundStyle);
            this.bitmapViewer2.WorkspaceBorderColor = System.Drawing.Color.Red;
            this.bitmapViewer2.WorkspaceBorderEnabled = false;
            this.bitmapViewer2.WorkspaceBorderWidth = 0;
            this.bitmapViewer2.ZoomMode = Aurigma.GraphicsMill.WinControls.ZoomMode.None;
            this.bitmapViewer2.ZoomQuality = Aurigma.GraphicsMill.WinControls.ZoomQuality.ShrinkHighStretchLow;
            // 
            // panelComments
            // 
            this.panelComments.Controls.Add(this.labelCommentsText);
            this.panelComments.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.panelComments.Location = new System.Drawing.Point(688, 175);
            this.panelComments.Margin = new System.Windows.Forms.Padding(4);
            this.panelComments.Name = "panelComments";
            this.panelComments.Size = new System.Drawing.Size(267, 33);
            this.panelComments.TabIndex = 10;
            this.panelComments.Visible = false;
            // 
            // labelCommentsText
            // 
            this.labelCommentsText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCommentsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCommentsText.Location = new System.Drawing.Point(0, 0);
            this.labelCommentsText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCommentsText.Name = "labelCommentsText";
            this.labelCommentsText.Size = new System.Drawing.Size(267, 33);
            this.labelCommentsText.TabIndex = 1;
            this.labelCommentsText.Text = "label1";
            this.labelCommentsText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelExif
            // 
            this.panelExif.BackColor = System.Drawing.Color.DimGray;
            this.panelExif.Controls.Add(this.panel11);
            this.panelExif.Controls.Add(this.panel10);
            this.panelExif.Controls.Add(this.panel9);
            this.panelExif.Controls.Add(this.panel8);
            this.panelExif.Controls.Add(this.panel3);
            this.panelExif.Location = new System.Drawing.Point(597, 15);
            this.panelExif.Margin = new System.Windows.Forms.Padding(27, 25, 27, 25);
            this.panelExif.Name = "panelExif";
            this.panelExif.Size = new System.Drawing.Size(611, 862);
            this.panelExif.TabIndex = 11;
            this.panelExif.Visible = false;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.listViewExif);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(27, 25);
            this.panel11.Margin = new System.Windows.Forms.Padding(4);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(557, 812);
            this.panel11.TabIndex = 6;
            // 
            // listViewExif
            // 
            this.listViewExif.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnExifKey,
            this.columnExifValue});
            this.listViewExif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewExif.GridLines = true;
            this.listViewExif.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewExif.Location = new System.Drawing.Point(0, 0);
            this.listViewExif.Margin = new System.Windows.Forms.Padding(27, 25, 27, 25);
            this.listViewExif.MultiSelect = false;
            this.listViewExif.Name = "listViewExif";
            this.listViewExif.Size = new System.Drawing.Size(557, 812);
            this.listViewExif.TabIndex = 1;
            this.listViewExif.UseCompatibleStateImageBehavior = false;
            this.listViewExif.View = System.Windows.Forms.View.Details;
            // 
            // columnExifKey
            // 
            this.columnExifKey.Width = 95;
            // 
            // columnExifValue
            // 
            this.columnExifValue.Width = 105;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.buttonCloseExif);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(27, 837);
            this.panel10.Margin = new System.Windows.Forms.Padding(4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(557, 25);
            this.panel10.TabIndex = 5;
            // 
            // buttonCloseExif
            // 
            this.buttonCloseExif.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCloseExif.Location = new System.Drawing.Point(457, 0);
            this.buttonCloseExif.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCloseExif.Name = "buttonCloseExif";
            this.buttonCloseExif.Size = new System.Drawing.Size(100, 25);
            this.buttonCloseExif.TabIndex = 0;
            this.buttonCloseExif.Text = "Close";
            this.buttonCloseExif.UseVisualStyleBackColor = true;
            this.buttonCloseExif.Click += new System.EventHandler(this.buttonCloseExif_Click);
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(584, 25);
            this.panel9.Margin = new System.Windows.Forms.Padding(4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(27, 837);
            this.panel9.TabIndex = 4;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 25);
            this.panel8.Margin = new System.Windows.Forms.Padding(4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(27, 837);
            this.panel8.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(611, 25);
            this.panel3.TabIndex = 2;
            // 
            // panelHistContainer
            // 
            this.panelHistContainer.BackColor = System.Drawing.Color.White;
            this.panelHistContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelHistContainer.Controls.Add(this.panelScale);
            this.panelHistContainer.Location = new System.Drawing.Point(583, 25);
            this.panelHistContainer.Margin = new System.Windows.Forms.Padding(4);
            this.panelHistContainer.Name = "panelHistContainer";
            this.panelHistContainer.Size = new System.Drawing.Size(269, 142);
            this.panelHistContainer.TabIndex = 12;
            this.panelHistContainer.Visible = false;
            this.panelHistContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHistContainer_Paint);
            // 
            // panelScale
            // 
            this.panelScale.Controls.Add(this.label4);
            this.panelScale.Controls.Add(this.label3);
            this.panelScale.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelScale.Location = new System.Drawing.Point(0, 123);
            this.panelScale.Margin = new System.Windows.Forms.Padding(4);
            this.panelScale.Name = "panelScale";
            this.panelScale.Size = new System.Drawing.Size(267, 17);
            this.panelScale.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Right;
            this.label4.Location = new System.Drawing.Point(235, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "255";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "0";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Slideshow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1059, 638);
            this.ControlBox = false;
            this.Controls.Add(this.panelHistContainer);
            this.Controls.Add(this.panelExif);
            this.Controls.Add(this.panelComments);
            this.Controls.Add(this.panelManualScore);
            this.Controls.Add(this.panelResults);
            this.Controls.Add(this.bitmapViewer2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Slideshow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Slideshow";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Slideshow_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Slideshow_KeyDown);
            this.panelResults.ResumeLayout(false);
            this.panelManualScore.ResumeLayout(false);
            this.panelMyComments.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelS.ResumeLayout(false);
            this.panelS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUp)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelDrag.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDrag)).EndInit();
            this.panelComments.ResumeLayout(false);
            this.panelExif.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panelHistContainer.ResumeLayout(false);
            this.panelScale.ResumeLayout(false);
            this.panelScale.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelResults;
        public System.Windows.Forms.Label labelResultsText;
        private System.Windows.Forms.Panel panelManualScore;
        private System.Windows.Forms.Label labelStarrating;
        private System.Windows.Forms.Panel panelS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelPhotoTitle;
        private System.Windows.Forms.PictureBox pictureBoxRight;
        private System.Windows.Forms.PictureBox pictureBoxDown;
        private System.Windows.Forms.PictureBox pictureBoxUp;
        private System.Windows.Forms.Label labelScore;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.Label labelConfirmScore;
        public System.Windows.Forms.Label labelPhotoNumber;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button buttonCommentSave;
        private System.Windows.Forms.Button buttonCommentClear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panelDrag;
        private System.Windows.Forms.PictureBox pictureBoxDrag;
        public Aurigma.GraphicsMill.WinControls.BitmapViewer bitmapViewer2;
        public System.Windows.Forms.Panel panelComments;
        public System.Windows.Forms.Label labelCommentsText;
        private System.Windows.Forms.Panel panelExif;
        private System.Windows.Forms.ListView listViewExif;
        private System.Windows.Forms.ColumnHeader columnExifKey;
        private System.Windows.Forms.ColumnHeader columnExifValue;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button buttonCloseExif;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelScale;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Panel panelMyComments;
        public System.Windows.Forms.Panel panelHistContainer;
        private System.Windows.Forms.Label labelVoiceRecord;
        private System.Windows.Forms.Label labelAddAward;
    }
}
