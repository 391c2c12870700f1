/*
 * Drives the framework's Windows Forms controls on a live display. Most tests host a control in a
 * shown BaseForm through Show, then act on it, either by direct calls such as PerformClick or by
 * real input sent through the external xdotool program. They then check the resulting text,
 * visibility, events or geometry. Find, Xdotool, ClickOn and Show are shared with ManagerTests,
 * which imports them statically. Real input only reaches a control once its form is shown and the
 * message loop is pumped, which is why the input helpers keep calling Application.DoEvents.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Rocket.Windows.Framework;
using Rocket.Windows.Framework.Utilities;
using Xunit;

namespace Rocket.Tests.WindowsFramework
{
    public class FormsTests
    {
        /// <summary>
        /// Minimal bound object with one text property, used as the data source that NoteData's
        /// binding source receives.
        /// </summary>
        private class Note : Rocket.Windows.Framework.BaseObject
        {
            public string Text { get; set; }
        }

        /// <summary>
        /// Smallest concrete BaseData: it hands back a new BindingSource through the ref parameter
        /// and ignores data-source changes, so the test sees only what BaseData itself does with
        /// the binding.
        /// </summary>
        private class NoteData : BaseData<Note>
        {
            public override void SetBindingSource(ref BindingSource raptorBindingSource)
            {
                raptorBindingSource = new BindingSource();
            }

            protected override void _raptorBindingSource_DataSourceChanged(object sender, EventArgs e) { }
        }

        /// <summary>
        /// Exposes NumericTextBox's protected message handling and focus-loss hook, so a test can
        /// drive them without key presses or focus changes.
        /// </summary>
        private class TypedBox : NumericTextBox
        {
            public void PasteMessage(string text)
            {
                Clipboard.SetText(text);
                // Builds a paste message addressed to this box's own handle and feeds it straight
                // to WndProc, so the paste checks run on the clipboard text just set; reading
                // Handle creates the window if it doesn't exist yet.
                var m = Message.Create(Handle, WM_PASTE, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
            }

            /// <summary>
            /// Runs the lost-focus handling directly; the test uses it to check what an empty box
            /// turns into on leaving.
            /// </summary>
            public void Leave() { OnLostFocus(EventArgs.Empty); }
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree below parent by name; Single throws when no control
            // or more than one matches, and the cast throws on another type, so a renamed or
            // retyped control fails the test here.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Sends keys or clicks to the display as a user does, and lets the forms handle them.
        /// </summary>
        internal static void Xdotool(string arguments)
        {
            // Runs xdotool without a shell and keeps pumping the message loop while it works, so
            // the window processes input as it arrives; this needs xdotool installed and a display
            // to send to.
            using (var process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
                while (!process.HasExited) Application.DoEvents();
            // Input sent just before xdotool exits can still be queued, so the loop is pumped for
            // a further 300 milliseconds before the caller checks results.
            DateTime until = DateTime.Now.AddMilliseconds(300);
            while (DateTime.Now < until) Application.DoEvents();
        }

        internal static void ClickOn(Control control)
        {
            // Targets the control's centre in screen coordinates, which xdotool expects: a 100 by
            // 20 control gives client point (50, 10), which PointToScreen moves to wherever the
            // form actually sits.
            Point point = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
            Xdotool("mousemove " + point.X + " " + point.Y + " click 1");
        }

        internal static BaseForm Show(Control content)
        {
            // The caller owns the returned form and disposes it, which also disposes the hosted
            // content.
            var form = new BaseForm { Width = 800, Height = 500 };
            content.Dock = DockStyle.Fill;
            form.Controls.Add(content);
            // Windows Forms docks controls from the back of the z-order to the front, so bringing
            // the filled content to the front lets it take only the space the form's other docked
            // controls leave.
            content.BringToFront();
            form.Show();
            // One pass of the message loop lets the new window lay out its controls before the
            // test reads positions or sends input.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void AdminControllerShowsTheButtonsOfEachModeAndRaisesTheirClicks()
        {
            var shown = new[]
            {
                Tuple.Create(ButtonPanelViewModes.View, new string[0]),
                Tuple.Create(ButtonPanelViewModes.Filter, new[] { "buttonLoadAll", "buttonFilter", "buttonRefresh" }),
                Tuple.Create(ButtonPanelViewModes.Edit, new[] { "buttonCreateNew", "buttonCommit", "buttonDelete" })
            };
            foreach (var mode in shown)
            {
                var controller = new AdminController { ViewModes = mode.Item1 };
                var table = Find<TableLayoutPanel>(controller, "tableLayoutPanelMain");
                // A button counts as shown when its table column's width is above zero, so hiding
                // is checked through column styles rather than the Visible property.
                var visible = table.Controls.Cast<Control>().Where(b => table.ColumnStyles[table.GetColumn(b)].Width > 0).Select(b => b.Name);
                // Both sides are sorted so only the set of names matters, not the order of the
                // table's children.
                Assert.Equal(mode.Item2.OrderBy(n => n), visible.OrderBy(n => n));
            }

            // A controller left in its default mode, where the test expects all six buttons to
            // raise their events.
            var buttons = new AdminController();
            // Each handler appends one word, so the final string records which events fired and in
            // what order; Commit is expected to raise AddUpdateClick.
            string clicked = "";
            buttons.CreateNewClick += (s, e) => clicked += "new ";
            buttons.AddUpdateClick += (s, e) => clicked += "update ";
            buttons.DeleteClick += (s, e) => clicked += "delete ";
            buttons.LoadAllClick += (s, e) => clicked += "all ";
            buttons.FilterClick += (s, e) => clicked += "filter ";
            buttons.RefreshClick += (s, e) => clicked += "refresh ";
            // The controller is shown first because PerformClick raises Click only when the button
            // can be selected, which requires it to be visible and enabled.
            using (Show(buttons))
                foreach (var name in new[] { "buttonCreateNew", "buttonCommit", "buttonDelete", "buttonLoadAll", "buttonFilter", "buttonRefresh" })
                    Find<Button>(buttons, name).PerformClick();
            Assert.Equal("new update delete all filter refresh ", clicked);
        }

        [Fact]
        public void BaseFormShowsAndHidesMessagesFromItsControls()
        {
            var control = new BaseControl();
            using (var form = Show(control))
            {
                var label = Find<GradientLabel>(form, "labelMessage");
                // Setting a message on the form shows the label with that text and type;
                // HideMessage hides it again.
                form.SetMessage("Saved", Rocket.Core.MessageTypes.Success);
                Assert.True(label.Visible);
                Assert.Equal("Saved", label.Text);
                Assert.Equal(Rocket.Core.MessageTypes.Success, label.MessageType);

                form.HideMessage();
                Assert.False(label.Visible);

                // A hosted BaseControl's SetMessage is expected to reach the same label.
                control.SetMessage("Failed", Rocket.Core.MessageTypes.Error);
                Assert.True(label.Visible);
                Assert.Equal("Failed", label.Text);
                Assert.Equal(Rocket.Core.MessageTypes.Error, label.MessageType);
                // The error styling must start its gradient with a colour other than Honeydew.
                Assert.NotEqual(Color.Honeydew, label.GradientStartColor);
            }
        }

        [Fact]
        public void AboutShowsItsNoticeAndIcon()
        {
            // About is a form of its own, so it is shown directly instead of through Show, and
            // disposing it closes it.
            using (var about = new About())
            {
                about.Show();
                Assert.Equal("Rocket Windows Framework. All rights reserved.", Find<Label>(about, "LabelCopyRight").Text);
                Assert.Equal(new Size(16, 16), about.FormIcon.Size);
            }
        }

        [Fact]
        public void RocketRefreshClearsTheDirectFieldsOnly()
        {
            // Three direct children of different kinds plus a panel holding a fourth, so the test
            // can tell direct fields from nested ones.
            var data = new BaseDataEditor();
            var text = new TextBox { Text = "typed" };
            var combo = new ComboBox { Text = "picked" };
            var check = new CheckBox { Checked = true };
            var panel = new Panel();
            var nested = new TextBox { Text = "nested" };
            panel.Controls.Add(nested);
            data.Controls.AddRange(new Control[] { text, combo, check, panel });

            // Expected to blank the text box and combo and uncheck the check box, while the text
            // box inside the panel keeps its text.
            data.RocketRefresh();

            Assert.Equal("", text.Text);
            Assert.Equal("", combo.Text);
            Assert.False(check.Checked);
            Assert.Equal("nested", nested.Text);
        }

        [Fact]
        public void BaseDataBindsTheViewOfItsBindingSource()
        {
            var data = new NoteData();
            using (Show(data))
            {
                // Before any data source is set, the view is expected to exist already, with its
                // Text still null.
                Assert.Null(data.BindedView.Text);
                var note = new Note { Text = "bound" };
                // Assigning the data source is expected to make BindedView that very object, not a
                // copy.
                data.RaptorBindingSource.DataSource = note;
                Assert.Same(note, data.BindedView);
            }
        }

        [Fact]
        public void NumericTextBoxTakesDigitsOnly()
        {
            // The box sits inside a panel so that Show fills the form with the panel while the box
            // keeps its own size.
            var box = new TypedBox();
            var panel = new Panel();
            panel.Controls.Add(box);
            using (Show(panel))
            {
                Assert.Equal("0", box.Text);
                var keys = new System.Collections.Generic.List<Keys>();
                box.KeyRejected += (s, e) => keys.Add(e.Key);
                // Emptied first so the typed digits are not appended to the initial 0; the click
                // gives the box focus for xdotool's keys.
                box.Text = "";
                ClickOn(box);
                Xdotool("type 12a3");
                // Digits go in and the letter is dropped: 12a3 becomes 123, with A reported once
                // through KeyRejected.
                Assert.Equal("123", box.Text);
                Assert.Equal(Keys.A, Assert.Single(keys));

                NumericTextBox.PasteEventArgs rejected = null;
                box.PasteRejected += (s, e) => rejected = e;
                // A clipboard text with one non-digit is refused as a whole: the event reports
                // InvalidCharacter and 123 stays.
                Clipboard.SetText("45x");
                Xdotool("key ctrl+v");
                Assert.Equal(NumericTextBox.PasteRejectReasons.InvalidCharacter, rejected.RejectReason);
                Assert.Equal("123", box.Text);
                Clipboard.SetText("45");
                // An all-digit paste is inserted at the caret, which sits at the end, so 123 plus
                // 45 gives 12345 and a second paste gives 1234545.
                Xdotool("key ctrl+v");
                Assert.Equal("12345", box.Text);
                Xdotool("key ctrl+v");
                Assert.Equal("1234545", box.Text);
                box.SelectAll();
                // Copying must keep working and must not count as a rejected key, so the list
                // still holds only A.
                Xdotool("key ctrl+c");
                Assert.Equal("1234545", Clipboard.GetText());
                Assert.Equal(Keys.A, Assert.Single(keys));

                rejected = null;
                box.Text = "12";
                // The same refusal holds for a paste arriving as a window message rather than as a
                // key combination.
                box.PasteMessage("3x");
                Assert.Equal(NumericTextBox.PasteRejectReasons.InvalidCharacter, rejected.RejectReason);
                Assert.Equal("12", box.Text);

                box.Text = "";
                // An empty box falls back to 0 when it loses focus.
                box.Leave();
                Assert.Equal("0", box.Text);
            }
        }

        [Fact]
        public void ButtonPlusRaisesItsClickAndShowsItsText()
        {
            var button = new ButtonPlus();
            button.Text = "Go";
            int clicks = 0;
            button.Click += (s, e) => clicks++;
            var panel = new Panel();
            panel.Controls.Add(button);
            using (Show(panel))
            {
                // A real click on the inner button must raise the outer Click exactly once, and
                // the inner button must show the outer Text.
                var face = Find<Button>(button, "buttonMain");
                ClickOn(face);
                Assert.Equal(1, clicks);
                Assert.Equal("Go", face.Text);
            }
        }

        [Fact]
        public void GetRoundPathClosesARoundedFigure()
        {
            using (GraphicsPath path = GradientGraphics.GetRoundPath(new Rectangle(0, 0, 100, 40), 10))
            {
                PointF first = path.PathPoints.First(), last = path.PathPoints.Last();
                // The last argument rounds both values to one decimal before comparing, so the
                // path's end must meet its start within about 0.05.
                Assert.Equal(first.X, last.X, 1);
                Assert.Equal(first.Y, last.Y, 1);
                RectangleF bounds = path.GetBounds();
                // The bounds must reach the rectangle's right and bottom edges, 100 and 40, to
                // three decimals.
                Assert.Equal(100, bounds.Right, 3);
                Assert.Equal(40, bounds.Bottom, 3);
                // A point just inside the top-left corner lies in the rounded-off corner and must
                // be outside the figure, while the centre (50, 20) is inside.
                Assert.False(path.IsVisible(0.5f, 0.5f));
                Assert.True(path.IsVisible(50, 20));
            }
        }
    }
}
