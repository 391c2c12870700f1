namespace Rocket.Windows.Framework
{
    partial class AdminController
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.buttonCreateNew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonCommit = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonLoadAll = new System.Windows.Forms.Button();
            this.buttonFilter = new System.Windows.Forms.Button();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCreateNew
            // 
            this.buttonCreateNew.Image = global::Rocket.Windows.Framework.Properties.Resources.NewCardHS1;
            this.buttonCreateNew.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonCreateNew.Location = new System.Drawing.Point(3, 3);
            this.buttonCreateNew.Name = "buttonCreateNew";
            this.buttonCreateNew.Size = new System.Drawing.Size(90, 23);
            this.buttonCreateNew.TabIndex = 3;
            this.buttonCreateNew.Text = "Create New";
            this.buttonCreateNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCreateNew.UseVisualStyleBackColor = true;
            this.buttonCreateNew.Click += new System.EventHandler(this.buttonCreateNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Image = global::Rocket.Windows.Framework.Properties.Resources.delete_16x;
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.Location = new System.Drawing.Point(184, 3);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(71, 23);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCommit
            // 
            this.buttonCommit.Image = global::Rocket.Windows.Framework.Properties.Resources.Save;
            this.buttonCommit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCommit.Location = new System.Drawing.Point(103, 3);
            this.buttonCommit.Name = "buttonCommit";
            this.buttonCommit.Size = new System.Drawing.Size(71, 23);
            this.buttonCommit.TabIndex = 0;
            this.buttonCommit.Text = "Update";
            this.buttonCommit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCommit.UseVisualStyleBackColor = true;
            this.buttonCommit.Click += new System.EventHandler(this.buttonAddUpdate_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Image = global::Rocket.Windows.Framework.Properties.Resources.Refresh;
            this.buttonRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRefresh.Location = new System.Drawing.Point(581, 3);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonLoadAll
            // 
            this.buttonLoadAll.Location = new System.Drawing.Point(263, 3);
            this.buttonLoadAll.Name = "buttonLoadAll";
            this.buttonLoadAll.Size = new System.Drawing.Size(162, 23);
            this.buttonLoadAll.TabIndex = 6;
            this.buttonLoadAll.Text = "Load All Form Data Store";
            this.buttonLoadAll.UseVisualStyleBackColor = true;
            this.buttonLoadAll.Click += new System.EventHandler(this.buttonLoadAll_Click);
            // 
            // buttonFilter
            // 
            this.buttonFilter.Image = global::Rocket.Windows.Framework.Properties.Resources.Filter2HS;
            this.buttonFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonFilter.Location = new System.Drawing.Point(433, 3);
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Size = new System.Drawing.Size(137, 23);
            this.buttonFilter.TabIndex = 5;
            this.buttonFilter.Text = "Filter From Data Store";
            this.buttonFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonFilter.UseVisualStyleBackColor = true;
            this.buttonFilter.Click += new System.EventHandler(this.buttonFilter_Click);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 6;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanelMain.Controls.Add(this.buttonCommit, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonRefresh, 5, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonDelete, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonCreateNew, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonLoadAll, 3, 0);
            this.tableLayoutPanelMain.Controls.Add(this.buttonFilter, 4, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(667, 30);
            this.tableLayoutPanelMain.TabIndex = 7;
            // 
            // AdminController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "AdminController";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(690, 34);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Button buttonCommit;
        public System.Windows.Forms.Button buttonDelete;
        public System.Windows.Forms.Button buttonCreateNew;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonLoadAll;
        private System.Windows.Forms.Button buttonFilter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    }
}
