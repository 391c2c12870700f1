using System;
using System.Drawing;
using System.Windows.Forms;
using Rocket.Core;
using Rocket.Windows.Framework.Properties;
using Rocket.Windows.Framework.Utilities;

namespace Rocket.Windows.Framework
{
    public class BaseForm : Form
    {
        public GradientPanel panelTitle;
        public Label labelTitle;
        protected GradientLabel labelMessage;

        public void SetMessage(string mesg, Core.MessageTypes type)
        {
            labelMessage.Text = mesg;
            labelMessage.Visible = true;
            labelMessage.MessageType = type;
            
            labelMessage.Location = new Point((Width - labelMessage.Width)/2, 55);
            labelMessage.BringToFront();
        }

        public Image LogoImage
        {
            get
            {
                return labelTitle.Image;
            }
            set
            {
                labelTitle.Image = value;
            }
        }

        public void HideMessage()
        {
            labelMessage.Visible = false;
        }

        public BaseForm()
        {
            InitializeComponent();
        }

        protected void InitializeComponent()
        {
            this.panelTitle = new GradientPanel();
            this.labelMessage = new GradientLabel();
            this.labelTitle = new Label();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BorderColor = Color.DarkGray;
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.Dock = DockStyle.Top;
            this.panelTitle.GradientEndColor = Color.PaleGreen;
            this.panelTitle.GradientStartColor = SystemColors.Control;
            this.panelTitle.Image = null;
            this.panelTitle.ImageLocation = new Point(4, 4);
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(284, 55);
            this.panelTitle.TabIndex = 1;
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = AnchorStyles.Top;
            this.labelMessage.AutoSize = true;
            this.labelMessage.BackColor = Color.Transparent;
            this.labelMessage.BorderColor = Color.Black;
            this.labelMessage.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.labelMessage.ForeColor = Color.Black;
            this.labelMessage.GradientEndColor = Color.Magenta;
            this.labelMessage.GradientStartColor = Color.Yellow;
            this.labelMessage.Image = null;
            this.labelMessage.ImageLocation = new Point(4, 4);
            this.labelMessage.Location = new Point(12, 9);
            this.labelMessage.MessageType = Core.MessageTypes.Error;
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Padding = new Padding(5, 5, 10, 10);
            this.labelMessage.ShadowOffSet = 3;
            this.labelMessage.Size = new Size(79, 29);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Message";
            this.labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.labelMessage.Visible = false;
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = Color.Transparent;
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Image = Resources.RocketLogoSmall2;
            this.labelTitle.ImageAlign = ContentAlignment.TopLeft;
            this.labelTitle.Location = new Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(284, 55);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Feature Demonstration    \r\n";
            this.labelTitle.TextAlign = ContentAlignment.BottomRight;

            // 
            // BaseForm
            // 
            this.ClientSize = new Size(284, 264);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.labelMessage);
            this.Name = "BaseForm";
            this.Padding = new Padding(0, 0, 0, 10);
            this.Load += new EventHandler(this.BaseForm_Load);
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void BaseForm_Load(object sender, System.EventArgs e)
        {
            panelTitle.SendToBack();
        }
    }
}
