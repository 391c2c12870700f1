using System.ComponentModel;
using System.Windows.Forms;

namespace Rocket.Windows.Framework
{
    partial class ContainerViewer<H, V, D>
    {
        private IContainer components=null;

        /// Clean up any resources being used.
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.Windows.Forms.Panel panelFilteringBottom;
        private System.Windows.Forms.ProgressBar progressBarFiltering;
        private System.Windows.Forms.GroupBox groupBoxFiltering;
        private AdminController adminController1;

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.panelFilteringBottom = new System.Windows.Forms.Panel();
            this.adminController1 = new Rocket.Windows.Framework.AdminController();
            this.progressBarFiltering = new System.Windows.Forms.ProgressBar();
            this.groupBoxFiltering = new System.Windows.Forms.GroupBox();
            this.panelFilteringBottom.SuspendLayout();
            this.groupBoxFiltering.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFilteringBottom
            // 
            this.panelFilteringBottom.Controls.Add(this.adminController1);
            this.panelFilteringBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFilteringBottom.Location = new System.Drawing.Point(0, 19);
            this.panelFilteringBottom.Name = "panelFilteringBottom";
            this.panelFilteringBottom.Size = new System.Drawing.Size(573, 36);
            this.panelFilteringBottom.TabIndex = 6;
            // 
            // adminController1
            // 
            this.adminController1.Location = new System.Drawing.Point(0, 2);
            this.adminController1.Name = "adminController1";
            this.adminController1.Padding = new System.Windows.Forms.Padding(2);
            this.adminController1.Size = new System.Drawing.Size(574, 34);
            this.adminController1.TabIndex = 0;
            this.adminController1.ViewModes = Rocket.Windows.Framework.ButtonPanelViewModes.View;
            // 
            // progressBarFiltering
            // 
            this.progressBarFiltering.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarFiltering.Location = new System.Drawing.Point(87, 5);
            this.progressBarFiltering.Name = "progressBarFiltering";
            this.progressBarFiltering.Size = new System.Drawing.Size(487, 5);
            this.progressBarFiltering.Step = 0;
            this.progressBarFiltering.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarFiltering.TabIndex = 1;
            // 
            // groupBoxFiltering
            // 
            this.groupBoxFiltering.Controls.Add(this.progressBarFiltering);
            this.groupBoxFiltering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFiltering.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFiltering.Name = "groupBoxFiltering";
            this.groupBoxFiltering.Size = new System.Drawing.Size(573, 19);
            this.groupBoxFiltering.TabIndex = 5;
            this.groupBoxFiltering.TabStop = false;
            this.groupBoxFiltering.Text = "Filtering Options";
            // 
            // ContainerViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxFiltering);
            this.Controls.Add(this.panelFilteringBottom);
            this.Name = "ContainerViewer";
            this.Size = new System.Drawing.Size(573, 55);
            this.panelFilteringBottom.ResumeLayout(false);
            this.groupBoxFiltering.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
