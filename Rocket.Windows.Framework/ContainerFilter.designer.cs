using System.ComponentModel;
using System.Windows.Forms;
namespace Rocket.Windows.Framework
{
    partial class ContainerFilter<H, V,D, DTO>
    {
        private IContainer components = null;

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

        private System.Windows.Forms.GroupBox groupBoxFiltering;
        private System.Windows.Forms.Panel panelFilteringBottom;
        private System.Windows.Forms.ProgressBar progressBarFiltering;
        private AdminController adminController1;
        
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.groupBoxFiltering = new System.Windows.Forms.GroupBox();
            this.progressBarFiltering = new System.Windows.Forms.ProgressBar();
            this.panelFilteringBottom = new System.Windows.Forms.Panel();
            this.adminController1 = new Rocket.Windows.Framework.AdminController();
            this.groupBoxFiltering.SuspendLayout();
            this.panelFilteringBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFiltering
            // 
            this.groupBoxFiltering.Controls.Add(this.progressBarFiltering);
            this.groupBoxFiltering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFiltering.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFiltering.Name = "groupBoxFiltering";
            this.groupBoxFiltering.Size = new System.Drawing.Size(631, 19);
            this.groupBoxFiltering.TabIndex = 1;
            this.groupBoxFiltering.TabStop = false;
            this.groupBoxFiltering.Text = "Filtering Options";
            // 
            // progressBarFiltering
            // 
            this.progressBarFiltering.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.progressBarFiltering.Location = new System.Drawing.Point(87, 5);
            this.progressBarFiltering.Name = "progressBarFiltering";
            this.progressBarFiltering.Size = new System.Drawing.Size(545, 5);
            this.progressBarFiltering.Step = 0;
            this.progressBarFiltering.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarFiltering.TabIndex = 1;
            // 
            // panelFilteringBottom
            // 
            this.panelFilteringBottom.Controls.Add(this.adminController1);
            this.panelFilteringBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFilteringBottom.Location = new System.Drawing.Point(0, 19);
            this.panelFilteringBottom.Name = "panelFilteringBottom";
            this.panelFilteringBottom.Size = new System.Drawing.Size(631, 36);
            this.panelFilteringBottom.TabIndex = 2;
            // 
            // adminController1
            // 
            this.adminController1.Location = new System.Drawing.Point(0, 0);
            this.adminController1.Name = "adminController1";
            this.adminController1.Padding = new System.Windows.Forms.Padding(2);
            this.adminController1.Size = new System.Drawing.Size(690, 34);
            this.adminController1.TabIndex = 0;
            this.adminController1.ViewModes = Rocket.Windows.Framework.ButtonPanelViewModes.Filter;
            // 
            // ContainerFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxFiltering);
            this.Controls.Add(this.panelFilteringBottom);
            this.Name = "ContainerFilter";
            this.Size = new System.Drawing.Size(631, 55);
            this.groupBoxFiltering.ResumeLayout(false);
            this.panelFilteringBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
