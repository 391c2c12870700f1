/*
 * Small controls and managers built on Rocket.Windows.Framework's base classes for the framework
 * tests. The editors bind a new BindingSource to a view type and copy control values back in
 * MapIt, and the viewer only displays. The filters build an expression over an entity, and the
 * combo loads questions through a handler. The managers join a handler, view, container or editor,
 * grid and entity type purely through generic arguments, and their constructors only pass these
 * on.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Rocket.Bll;
using Rocket.Bll.Models;
using Rocket.Data;
using Rocket.Windows.Framework;
using Rocket.Windows.Framework.Utilities;

namespace Rocket.Tests.WindowsFramework
{
    // The small data controls and managers a program writes on the framework.

    internal class QuestionEditor : BaseDataEditor
    {
        public readonly TextBox TextBox = new TextBox();

        public QuestionEditor() { Controls.Add(TextBox); }

        public override void SetRocketBindingSource(ref BindingSource bindingSource)
        {
            bindingSource = new BindingSource { DataSource = typeof(QuestionView) };
            // The method replaces the caller's BindingSource through ref. Never stops typing from
            // writing into the bound view, so edits reach a view only through MapIt.
            TextBox.DataBindings.Add("Text", bindingSource, "Text", true, DataSourceUpdateMode.Never);
        }

        public override V MapIt<V>(int Id, V bindedView)
        {
            // Builds a new QuestionView from the id and the box and ignores bindedView; the cast
            // through object works only when V is QuestionView.
            return (V)(object)new QuestionView { QuestionId = Id, Text = TextBox.Text };
        }
    }

    internal class QuestionViewer : BaseDataViewer
    {
        public readonly Label TextLabel = new Label();

        public QuestionViewer() { Controls.Add(TextLabel); }

        public override void SetRocketBindingSource(ref BindingSource bindingSource)
        {
            bindingSource = new BindingSource { DataSource = typeof(QuestionView) };
            // A label is only displayed, so the default update mode is enough here.
            TextLabel.DataBindings.Add("Text", bindingSource, "Text");
        }
    }

    internal class QuestionFilter : BaseDataFilter<Question>
    {
        public readonly TextBox Word = new TextBox();

        public QuestionFilter() { Controls.Add(Word); }

        public override Expression<Func<Question, bool>> GetFilterExpression()
        {
            // The text is copied to a local so the expression keeps the word as it was at this
            // call, not the TextBox. An empty box gives null instead of an expression.
            string word = Word.Text;
            if (word == "") return null;
            return q => q.Text.Contains(word);
        }
    }

    internal class EntryEditor : BaseDataEditor
    {
        public readonly NumericTextBox Sequence = new NumericTextBox();

        public EntryEditor() { Controls.Add(Sequence); }

        public override void SetRocketBindingSource(ref BindingSource bindingSource)
        {
            bindingSource = new BindingSource { DataSource = typeof(ReaderApplicationQuestionView) };
            Sequence.DataBindings.Add("Text", bindingSource, "Sequence", true, DataSourceUpdateMode.Never);
        }

        public override V MapIt<V>(int Id, V bindedView)
        {
            // Unlike QuestionEditor, this changes the bound view in place, so its ids, codes and
            // Data stay and only Sequence comes from the box's IntValue.
            var entry = (ReaderApplicationQuestionView)(object)bindedView;
            entry.Sequence = Sequence.IntValue;
            return bindedView;
        }
    }

    internal class ApplicationFilter : BaseDataFilter<ReaderApplicationQuestion>
    {
        public readonly TextBox Code = new TextBox();

        public ApplicationFilter() { Controls.Add(Code); }

        public override Expression<Func<ReaderApplicationQuestion, bool>> GetFilterExpression()
        {
            // An expression is always returned; an empty box filters for applications whose code
            // is "".
            string code = Code.Text;
            return x => x.ReaderApplication.Code == code;
        }
    }

    internal class QuestionCombo : BaseCombo
    {
        public override void LoadData()
        {
            // DisplayMember is set before the questions are loaded into the list.
            DisplayMember = "Text";
            LoadData<HandlerQuestion, QuestionView>(new HandlerQuestion());
        }
    }

    internal class QuestionManager : BaseManager<HandlerQuestion, QuestionView, ContainerEditor<HandlerQuestion, QuestionView, QuestionEditor>, DataGridViewPlus<QuestionView>>
    {
        public QuestionManager(HandlerQuestion h, ContainerEditor<HandlerQuestion, QuestionView, QuestionEditor> c, DataGridViewPlus<QuestionView> g)
            : base(h, c, g) { }
    }

    internal class FilteredQuestionManager : BaseManager<HandlerQuestion, QuestionView, ContainerFilter<HandlerQuestion, QuestionView, QuestionFilter, Question>, DataGridViewPlus<QuestionView>, Question>
    {
        public FilteredQuestionManager(HandlerQuestion h, IFormContainerEditor<QuestionView> ce, ContainerFilter<HandlerQuestion, QuestionView, QuestionFilter, Question> cf, DataGridViewPlus<QuestionView> g)
            : base(h, ce, cf, g) { }
    }

    /// <summary>
    /// This overload takes the filter and the editor directly rather than in containers, with
    /// ReaderApplicationQuestion as the entity type the filter expression works on.
    /// </summary>
    internal class EntryManager : BaseManager<HandlerReaderApplicationQuestion, ReaderApplicationQuestionView, ApplicationFilter, EntryEditor, DataGridViewPlus<ReaderApplicationQuestionView>, ReaderApplicationQuestion>
    {
        public EntryManager(HandlerReaderApplicationQuestion h, EntryEditor e, ApplicationFilter f, DataGridViewPlus<ReaderApplicationQuestionView> g)
            : base(h, e, f, g) { }
    }
}
