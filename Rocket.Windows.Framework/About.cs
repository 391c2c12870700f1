namespace Rocket.Windows.Framework
{
    using System.Drawing;
    using System.Windows.Forms;

    public class About : Form
    {
        private Panel gradientPanel1;
        private Label LabelCopyRight;
        public Label VersionNumber;
        public Label ProgramNameTitle;
        public Label CompatibleProgramList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.gradientPanel1 = new System.Windows.Forms.Panel();
            this.CompatibleProgramList = new System.Windows.Forms.Label();
            this.VersionNumber = new System.Windows.Forms.Label();
            this.LabelCopyRight = new System.Windows.Forms.Label();
            this.ProgramNameTitle = new System.Windows.Forms.Label();
            this.gradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Controls.Add(this.CompatibleProgramList);
            this.gradientPanel1.Controls.Add(this.VersionNumber);
            this.gradientPanel1.Controls.Add(this.LabelCopyRight);
            this.gradientPanel1.Controls.Add(this.ProgramNameTitle);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(10, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(264, 210);
            this.gradientPanel1.TabIndex = 2;
            // 
            // CompatibleProgramList
            // 
            this.CompatibleProgramList.AutoSize = true;
            this.CompatibleProgramList.Location = new System.Drawing.Point(117, 96);
            this.CompatibleProgramList.Name = "CompatibleProgramList";
            this.CompatibleProgramList.Size = new System.Drawing.Size(18, 13);
            this.CompatibleProgramList.TabIndex = 4;
            this.CompatibleProgramList.Text = "All";
            // 
            // VersionNumber
            // 
            this.VersionNumber.AutoSize = true;
            this.VersionNumber.Location = new System.Drawing.Point(97, 81);
            this.VersionNumber.Name = "VersionNumber";
            this.VersionNumber.Size = new System.Drawing.Size(41, 13);
            this.VersionNumber.TabIndex = 3;
            this.VersionNumber.Text = "V 1.0.0";
            // 
            // LabelCopyRight
            // 
            this.LabelCopyRight.BackColor = System.Drawing.Color.Transparent;
            this.LabelCopyRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabelCopyRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelCopyRight.Location = new System.Drawing.Point(0, 31);
            this.LabelCopyRight.Name = "LabelCopyRight";
            this.LabelCopyRight.Padding = new System.Windows.Forms.Padding(10);
            this.LabelCopyRight.Size = new System.Drawing.Size(264, 179);
            this.LabelCopyRight.TabIndex = 1;
            this.LabelCopyRight.Text = resources.GetString("LabelCopyRight.Text");
            this.LabelCopyRight.Click += new System.EventHandler(this.LabelCopyRight_Click);
            // 
			// ProgramNameTitle
            // 
            this.ProgramNameTitle.BackColor = System.Drawing.Color.Silver;
            this.ProgramNameTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProgramNameTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.ProgramNameTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ProgramNameTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgramNameTitle.Location = new System.Drawing.Point(0, 0);
            this.ProgramNameTitle.Name = "ProgramNameTitle";
            this.ProgramNameTitle.Size = new System.Drawing.Size(264, 31);
            this.ProgramNameTitle.TabIndex = 2;
            this.ProgramNameTitle.Text = "Name of the Program";
            this.ProgramNameTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 220);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.Opacity = 0.9;
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        public Icon FormIcon
        {
            get
            {
                return this.Icon;
            }
            set
            {
                this.Icon = value;
            }
        }
        #region Variables

        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// InitializeComponent creates the public labels, so they stay null until this constructor
        /// has run.
        /// </summary>
        public About()
        {
            InitializeComponent();
        }
        #region Button Actions

        /// <summary>
        /// The notice docks to fill the panel under the title, so a click on most of the dialog's
        /// body closes the form.
        /// </summary>
        private void LabelCopyRight_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void buttonPlus1_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Hello");
        }
        #endregion
    }
}
