using System;
using System.Linq;
using System.Windows.Forms;

namespace Appreciative
{
    /// <summary>
    /// Adds one of the awards to the photo selected in the main window's list.
    /// </summary>
    public class AssignAward : Form
    {
        private Form1 mainForm = Application.OpenForms.OfType<Form1>().FirstOrDefault();
        private ListBox listBoxAwards;
        private Button buttonOK;
        private Button buttonCancel;

        public AssignAward()
        {
            InitializeComponent();
            listBoxAwards.Items.AddRange(mainForm.awards.ToArray());
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            PhotoEntry entry = (PhotoEntry)mainForm.listBoxPhotos.SelectedItem;
            Award award = (Award)listBoxAwards.SelectedItem;
            if (entry != null && award != null)
            {
                entry.AddAward(award.Code, award.Description);
                mainForm.DisplayScoreResults();
            }
            Close();
        }

        private void InitializeComponent()
        {
            listBoxAwards = new ListBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // 
            // listBoxAwards
            // 
            listBoxAwards.Location = new System.Drawing.Point(12, 12);
            listBoxAwards.Name = "listBoxAwards";
            listBoxAwards.Size = new System.Drawing.Size(260, 199);
            listBoxAwards.TabIndex = 0;
            listBoxAwards.DoubleClick += new EventHandler(buttonOK_Click);
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(116, 222);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 25);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "Add";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(197, 222);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 25);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            // 
            // AssignAward
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(284, 259);
            Controls.Add(listBoxAwards);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AssignAward";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Award";
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
