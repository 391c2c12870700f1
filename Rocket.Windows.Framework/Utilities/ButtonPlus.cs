using System.Drawing;
using System.Windows.Forms;

namespace Rocket.Windows.Framework.Utilities
{
    public partial class ButtonPlus : Button
    {
        public ButtonPlus()
        {
            InitializeComponent();
            // Width follows the inner button (75 after InitializeComponent), replacing the
            // designer width of 76; height is kept.
            Size = new System.Drawing.Size(buttonMain.Size.Width,Height);
            progressBarMain.Size = new Size(buttonMain.Size.Width,2);
            // Copies this control's image settings once, at construction; later changes are not
            // passed to the inner button. Its text follows in OnTextChanged.
            buttonMain.Text = Text;
            buttonMain.TextAlign = TextAlign;
            buttonMain.Image = Image;
            buttonMain.ImageAlign = ImageAlign;
            buttonMain.ImageIndex = ImageIndex;
            buttonMain.ImageKey = ImageKey;
            buttonMain.ImageList = ImageList;
            // The inner button covers the face, so its click is this button's click.
            buttonMain.Click += (sender, e) => OnClick(e);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            if (buttonMain != null) buttonMain.Text = Text;
            base.OnTextChanged(e);
        }
    }
}
