using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rocket.Core;
using Rocket.Windows.Framework.Utilities;

namespace Rocket.Windows.Framework
{
    public class ChildForm<V> : BaseForm where V : Core.BaseObject
    {
        private V _ParenetObjectView;
        private DataGridViewPlus<V> DataGridViewPlusMain;
        private IContainer components = null;

        public ChildForm(V parentObjectView)
        {
            InitializeComponent();
            _ParenetObjectView = parentObjectView;
            DataGridViewPlusMain.DataSource = new System.Collections.Generic.List<V> { parentObjectView };
        }

        public V ParenetObjectView
        {
            get { return _ParenetObjectView; }
            set { _ParenetObjectView = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.DataGridViewPlusMain = new DataGridViewPlus<V>();
            this.panelTitle.SuspendLayout();
            ((ISupportInitialize)(this.DataGridViewPlusMain)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle

            this.panelTitle.Controls.Add(this.DataGridViewPlusMain);
            this.panelTitle.Padding = new Padding(10, 0, 10, 10);
            this.panelTitle.Size = new Size(705, 81);
            this.panelTitle.Controls.SetChildIndex(this.labelTitle, 0);
            this.panelTitle.Controls.SetChildIndex(this.DataGridViewPlusMain, 0);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new Font("Modern No. 20", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            this.labelTitle.Image = null;
            this.labelTitle.Location = new Point(10, 0);
            this.labelTitle.Size = new Size(685, 29);
            this.labelTitle.Text = "Rocket Record Editing Form";
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new Point(222, 9);
            // 
            // DataGridViewPlusMain
            // 
            this.DataGridViewPlusMain.AllowUserToAddRows = false;
            this.DataGridViewPlusMain.AllowUserToDeleteRows = false;
            this.DataGridViewPlusMain.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(((Int32)(((Byte)(247)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(247)))));
            this.DataGridViewPlusMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewPlusMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridViewPlusMain.BorderStyle = BorderStyle.Fixed3D;
            this.DataGridViewPlusMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.DataGridViewPlusMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = Color.YellowGreen;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.YellowGreen;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.DataGridViewPlusMain.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridViewPlusMain.Dock = DockStyle.Fill;
            this.DataGridViewPlusMain.Location = new Point(10, 29);
            this.DataGridViewPlusMain.MinimumSize = new Size(10, 10);
            this.DataGridViewPlusMain.MultiSelect = false;
            this.DataGridViewPlusMain.Name = "DataGridViewPlusMain";
            this.DataGridViewPlusMain.ReadOnly = true;
            this.DataGridViewPlusMain.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.YellowGreen;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.GreenYellow;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.DataGridViewPlusMain.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGridViewPlusMain.RowHeadersWidth = 20;
            this.DataGridViewPlusMain.RowTemplate.Height = 18;
            this.DataGridViewPlusMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewPlusMain.Size = new Size(685, 42);
            this.DataGridViewPlusMain.TabIndex = 9;
            // 
            // ChildForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(705, 437);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.LogoImage = null;
            this.Name = "ChildForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ChildForm";
            this.panelTitle.ResumeLayout(false);
            ((ISupportInitialize)(this.DataGridViewPlusMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
