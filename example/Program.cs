using System;
using System.Windows.Forms;
using Rocket.Bll;
using Rocket.Bll.Models;
using Rocket.Windows.Framework;
using Rocket.Windows.Framework.Utilities;

namespace Rocket.Example
{
    /// <summary>
    /// Opens one record manager over the stored questions.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for dialogs, the clipboard and drag and
        /// drop.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            var handler = new HandlerQuestion();
            var editor = new ContainerEditor<HandlerQuestion, QuestionView, QuestionEditor>(new QuestionEditor(), handler);
            var grid = new DataGridViewPlus<QuestionView>(handler);
            var manager = new QuestionManager(handler, editor, grid) { LoadWhenStart = true, Dock = DockStyle.Fill };
            var form = new BaseForm { Text = "Questions", Width = 800, Height = 600 };
            form.Controls.Add(manager);
            // With Dock set to Fill, WinForms docks the frontmost control last, so the manager
            // fills only the space that other docked controls on the form leave.
            manager.BringToFront();
            Application.Run(form);
        }
    }

    public class QuestionManager : BaseManager<HandlerQuestion, QuestionView, ContainerEditor<HandlerQuestion, QuestionView, QuestionEditor>, DataGridViewPlus<QuestionView>>
    {
        public QuestionManager(HandlerQuestion handler, ContainerEditor<HandlerQuestion, QuestionView, QuestionEditor> editor, DataGridViewPlus<QuestionView> grid)
            : base(handler, editor, grid)
        {
        }
    }

    /// <summary>
    /// Edits a question's text.
    /// </summary>
    public class QuestionEditor : BaseDataEditor
    {
        private readonly TextBox _text = new TextBox { Name = "textBoxText", Left = 60, Top = 8, Width = 500 };

        public QuestionEditor()
        {
            Height = 40;
            Controls.Add(new Label { Text = "Text", Left = 10, Top = 11, Width = 45 });
            Controls.Add(_text);
        }

        public override void SetRocketBindingSource(ref BindingSource bindingSource)
        {
            // The new binding source goes back through ref, so the caller holds the same instance
            // the text box is bound to.
            bindingSource = new BindingSource { DataSource = typeof(QuestionView) };
            // With DataSourceUpdateMode.Never, typing never writes back to the bound view, which
            // is why MapIt reads the text box itself.
            _text.DataBindings.Add("Text", bindingSource, "Text", true, DataSourceUpdateMode.Never);
        }

        /// <summary>
        /// Id 0 gives a new question.
        /// </summary>
        public override V MapIt<V>(int Id, V bindedView)
        {
            // The text comes from the box and not from bindedView, because the binding never
            // updates the view.
            return (V)(object)new QuestionView { QuestionId = Id, Text = _text.Text };
        }
    }
}
