/*
 * Exercises the record managers end to end against the data store. Most tests seed the store
 * through HandlerTests helpers and build a grid, an editor or filter, their containers and a
 * manager or container around a handler. Each test then shows it with the FormsTests helpers,
 * clicks buttons, edits cells or types searches, and compares the grid rows, the form's message
 * label and the store. The constructor empties the store before every test. Texts, Rows and
 * Message turn the store, a grid and the label into sorted strings or one prefixed line, so the
 * assertions don't depend on row order.
 */
using System.Linq;
using System.Windows.Forms;
using Rocket.Bll;
using Rocket.Bll.Models;
using Rocket.Data;
using Rocket.Tests.Bll;
using Rocket.Windows.Framework;
using Rocket.Windows.Framework.Data;
using Rocket.Windows.Framework.Utilities;
using Xunit;
using static Rocket.Tests.WindowsFramework.FormsTests;

namespace Rocket.Tests.WindowsFramework
{
    public class ManagerTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so emptying the store here gives each test
        /// a fresh start.
        /// </summary>
        public ManagerTests()
        {
            Store.Empty();
        }

        private static string[] Texts()
        {
            // Reads the store through a fresh handler, independent of any grid, and sorts the
            // texts so tests compare sets.
            return new HandlerQuestion().GetAll().Select(q => q.Text).OrderBy(t => t).ToArray();
        }

        private static string[] Rows<V>(DataGridViewPlus<V> grid, System.Func<V, string> text) where V : Rocket.Core.BaseObject
        {
            // Each row's bound item is cast to the grid's view type and turned into a string by
            // text; sorting makes the comparison ignore the grid's order.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => text((V)r.DataBoundItem)).OrderBy(t => t).ToArray();
        }

        private static string Message(Form form)
        {
            var label = Find<GradientLabel>(form, "labelMessage");
            // An empty string means no visible message; any type other than Success gets the Error
            // prefix, so a visible Success label reading Saved gives "Success: Saved".
            if (!label.Visible) return "";
            return (label.MessageType == Rocket.Core.MessageTypes.Success ? "Success: " : "Error: ") + label.Text;
        }

        private static void Click(Control container, string button)
        {
            Find<Button>(container, button).PerformClick();
            // Lets any work the click posted to the message loop run before the test checks the
            // grid or the message.
            Application.DoEvents();
        }

        private static void Select<V>(DataGridViewPlus<V> grid, string text) where V : QuestionView
        {
            // Moving the current cell to the row whose Text matches selects that row, which drives
            // the editor's binding; Single throws when no row, or more than one row, has that
            // text.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((V)r.DataBoundItem).Text == text).Cells["Text"];
        }

        private static void EditCell(DataGridView grid, int row, string column, string value)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit opens the cell's editing control with its text selected; the text is
            // replaced, and EndEdit commits the value to the bound row, which is expected to save
            // it.
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            grid.EndEdit();
        }

        /// <summary>
        /// The grid, the editor container and the manager share one handler, and LoadWhenStart
        /// makes the grid fill when the manager is shown; the editor and grid are handed back for
        /// the test to drive.
        /// </summary>
        private static QuestionManager QuestionManager(out QuestionEditor editor, out DataGridViewPlus<QuestionView> grid)
        {
            var handler = new HandlerQuestion();
            editor = new QuestionEditor();
            grid = new DataGridViewPlus<QuestionView>(handler);
            return new QuestionManager(handler, new ContainerEditor<HandlerQuestion, QuestionView, QuestionEditor>(editor, handler), grid) { LoadWhenStart = true };
        }

        [Fact]
        public void RecordManagerLoadsBindsAndSavesCellEdits()
        {
            HandlerTests.AddQuestion("Colour?");
            HandlerTests.AddQuestion("Size?");
            QuestionEditor editor;
            DataGridViewPlus<QuestionView> grid;
            using (var form = Show(QuestionManager(out editor, out grid)))
            {
                // Both seeded questions are loaded as soon as the manager is shown.
                Assert.Equal(new[] { "Colour?", "Size?" }, Rows(grid, q => q.Text));

                Select(grid, "Size?");
                // Selecting a row fills the editor with its text and with the stored question's
                // id.
                Assert.Equal("Size?", editor.TextBox.Text);
                Assert.Equal(new HandlerQuestion().GetAll().Single(q => q.Text == "Size?").Id, editor.ID);

                // Editing the cell in place saves at once: the message reports SaveDone, and the
                // store now holds Weight? instead of Size?.
                EditCell(grid, grid.CurrentRow.Index, "Text", "Weight?");
                Assert.Equal("Success: " + CoreMessages.SaveDone, Message(form));
                Assert.Equal(new[] { "Colour?", "Weight?" }, Texts());
            }
        }

        [Fact]
        public void EditorButtonsChangeTheStoreAndReloadTheGrid()
        {
            HandlerTests.AddQuestion("Colour?");
            QuestionEditor editor;
            DataGridViewPlus<QuestionView> grid;
            var manager = QuestionManager(out editor, out grid);
            using (var form = Show(manager))
            {
                editor.TextBox.Text = "Size?";
                // Create New adds the editor's text as a new question and reloads the grid.
                Click(manager, "buttonCreateNew");
                Assert.Equal("Success: " + CoreMessages.SaveDone, Message(form));
                Assert.Equal(new[] { "Colour?", "Size?" }, Rows(grid, q => q.Text));

                Select(grid, "Colour?");
                editor.TextBox.Text = "Shade?";
                // Commit saves the edited text over the selected Colour? row, so the grid shows
                // Shade? and Size?.
                Click(manager, "buttonCommit");
                Assert.Equal("Success: " + CoreMessages.SaveDone, Message(form));
                Assert.Equal(new[] { "Shade?", "Size?" }, Rows(grid, q => q.Text));

                Select(grid, "Size?");
                // Delete removes the selected row from both the grid and the store.
                Click(manager, "buttonDelete");
                Assert.Equal("Success: " + CoreMessages.DeleteDone, Message(form));
                Assert.Equal(new[] { "Shade?" }, Rows(grid, q => q.Text));
                Assert.Equal(new[] { "Shade?" }, Texts());
            }
        }

        [Fact]
        public void SearchBoxShowsTheMatchingRowsAcrossReloads()
        {
            HandlerTests.AddQuestion("What colour?");
            HandlerTests.AddQuestion("What size?");
            QuestionEditor editor;
            DataGridViewPlus<QuestionView> grid;
            var manager = QuestionManager(out editor, out grid);
            using (Show(manager))
            {
                var search = Find<TextBox>(manager, "textBoxSearch");
                // The plain manager shows a search box placed above the grid.
                Assert.True(search.Visible);
                Assert.True(search.Bottom <= grid.Top);
                ClickOn(search);
                // Typing size filters the grid down to the matching row, and the editor follows it
                // as the current row.
                Xdotool("type size");
                Assert.Equal(new[] { "What size?" }, Rows(grid, q => q.Text));
                Assert.Equal("What size?", editor.TextBox.Text);

                editor.TextBox.Text = "Shoe size?";
                // A new question that matches the search appears after the reload, so the search
                // holds across reloads.
                Click(manager, "buttonCreateNew");
                Assert.Equal(new[] { "Shoe size?", "What size?" }, Rows(grid, q => q.Text));

                // The typed keys are expected to extend the search to text no row matches,
                // emptying the grid; clearing the box brings back all three questions.
                Xdotool("type zz");
                Assert.Empty(grid.Rows);
                search.Text = "";
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        [Fact]
        public void RefusedChangesShowTheHandlersMessageAndLeaveTheGrid()
        {
            HandlerTests.AddQuestion("Colour?");
            QuestionEditor editor;
            DataGridViewPlus<QuestionView> grid;
            var manager = QuestionManager(out editor, out grid);
            using (var form = Show(manager))
            {
                Select(grid, "Colour?");
                // Empties the store behind the manager's back, so the selected row refers to a
                // question that no longer exists.
                new HandlerQuestion().RemoveAll();

                editor.TextBox.Text = "Shade?";
                // The failed commit shows the handler's failure message, and the grid keeps its
                // old row.
                Click(manager, "buttonCommit");
                Assert.StartsWith("Error: Operation is Failed", Message(form));
                Assert.Equal(new[] { "Colour?" }, Rows(grid, q => q.Text));

                // Hiding the message first makes sure the next error comes from the cell edit, not
                // from the commit.
                form.HideMessage();
                EditCell(grid, 0, "Text", "Size?");
                Assert.StartsWith("Error: Operation is Failed", Message(form));
                // The refused cell edit leaves the store empty.
                Assert.Empty(Texts());
            }
        }

        [Fact]
        public void FilteredManagerLoadsWhatTheFilterMatches()
        {
            HandlerTests.AddQuestion("What colour?");
            HandlerTests.AddQuestion("What size?");
            var handler = new HandlerQuestion();
            var editor = new QuestionEditor();
            var filter = new QuestionFilter();
            var filterContainer = new ContainerFilter<HandlerQuestion, QuestionView, QuestionFilter, Question>(filter, handler);
            // LoadWhenStart sits on the grid here, yet the filtered manager is expected to show no
            // rows and no search box until a filter is applied.
            var grid = new DataGridViewPlus<QuestionView>(handler) { LoadWhenStart = true };
            var editorContainer = new ContainerEditor<HandlerQuestion, QuestionView, QuestionEditor>(editor, handler);
            var manager = new FilteredQuestionManager(handler, editorContainer, filterContainer, grid);
            using (Show(manager))
            {
                Assert.Empty(grid.Rows);
                Assert.False(Find<TextBox>(manager, "textBoxSearch").Visible);

                filter.Word.Text = "colour";
                // The filter button belongs to the filter container; the word colour matches one
                // question.
                Click(filterContainer, "buttonFilter");
                Assert.Equal(new[] { "What colour?" }, Rows(grid, q => q.Text));

                Select(grid, "What colour?");
                editor.TextBox.Text = "Which colour?";
                // After the commit, the reload keeps the current filter, and the renamed text
                // still contains colour, so it stays the only row.
                Click(editorContainer, "buttonCommit");
                Assert.Equal(new[] { "Which colour?" }, Rows(grid, q => q.Text));

                filter.Word.Text = "weight";
                // A word that no question contains empties the grid, and Load All then lists every
                // question in the store.
                Click(filterContainer, "buttonFilter");
                Assert.Empty(grid.Rows);

                Click(filterContainer, "buttonLoadAll");
                Assert.Equal(new[] { "What size?", "Which colour?" }, Rows(grid, q => q.Text));
            }
        }

        [Fact]
        public void ManagerBuiltFromControlsFiltersAnApplicationsQuestions()
        {
            // Two applications, codes A1 and B2, each linked to one question with sequences 1 and
            // 2.
            int alpha = HandlerTests.AddApplication("A1", "Alpha"), beta = HandlerTests.AddApplication("B2", "Beta");
            int colour = HandlerTests.AddQuestion("Colour?"), size = HandlerTests.AddQuestion("Size?");
            HandlerTests.AddApplicationQuestion("A1", alpha, colour, 1);
            HandlerTests.AddApplicationQuestion("B2", beta, size, 2);
            // The handler is built for code A1, which matters below: Load All is expected to list
            // only A1's question.
            var handler = new HandlerReaderApplicationQuestion("A1");
            var editor = new EntryEditor();
            var filter = new ApplicationFilter();
            var grid = new DataGridViewPlus<ReaderApplicationQuestionView>(handler);
            // EntryManager receives the bare editor and filter and wraps them itself, so each
            // control's buttons are found in the container two levels above it.
            var manager = new EntryManager(handler, editor, filter, grid);
            using (Show(manager))
            {
                Assert.Empty(grid.Rows);

                filter.Code.Text = "B2";
                // Filtering by code B2 lists only B2's question, with the QuestionId column
                // hidden.
                Click(filter.Parent.Parent, "buttonFilter");
                Assert.Equal(new[] { "Size?" }, Rows(grid, e => e.QuestionText));
                Assert.False(grid.Columns["QuestionId"].Visible);

                grid.CurrentCell = grid.Rows[0].Cells["Sequence"];
                editor.Sequence.Text = "4";
                // Changing the sequence and committing updates both the grid and the stored link,
                // which is read back through a handler for B2.
                Click(editor.Parent.Parent, "buttonCommit");
                Assert.Equal(new[] { "4" }, Rows(grid, e => e.Sequence.ToString()));
                Assert.Equal(4, new HandlerReaderApplicationQuestion("B2").GetAll().Single().Sequence);

                Click(filter.Parent.Parent, "buttonLoadAll");
                Assert.Equal(new[] { "Colour?" }, Rows(grid, e => e.QuestionText));
            }
        }

        [Fact]
        public void ContainerViewerShowsItsObjectAndRefreshes()
        {
            var viewer = new QuestionViewer();
            var container = new ContainerViewer<HandlerQuestion, QuestionView, QuestionViewer>(viewer, new HandlerQuestion());
            int completed = 0;
            // Counts the completed-task events raised by the container.
            container.OnRocketTaskCompleted += (s, e) => completed++;
            using (Show(container))
            {
                var question = new QuestionView { QuestionId = 3, Text = "Colour?" };
                // Binding a view object directly makes that same object the container's view, and
                // the viewer's label shows its text.
                container.SetRocketBindingSourceView(question);
                Assert.Same(question, container.BindedView);
                Assert.Equal("Colour?", viewer.TextLabel.Text);

                // One refresh click is expected to complete exactly one task.
                Click(container, "buttonRefresh");
                Assert.Equal(1, completed);
            }
        }

        [Fact]
        public void ContainerFilterRaisesTheFilterOrNullForLoadAll()
        {
            var filter = new QuestionFilter();
            var container = new ContainerFilter<HandlerQuestion, QuestionView, QuestionFilter, Question>(filter, new HandlerQuestion());
            var raised = new System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<Question, bool>>>();
            // Every filter event is recorded; a null entry marks Load All.
            container.OnDataFiltered += raised.Add;
            using (Show(container))
            {
                filter.Word.Text = "colour";
                Click(container, "buttonFilter");
                Click(container, "buttonLoadAll");
            }
            // Checked after the form is disposed, since the list keeps what was raised; the first
            // expression must accept a question containing colour and reject one without it.
            Assert.Equal(2, raised.Count);
            Assert.True(raised[0].Compile()(new Question { Text = "Which colour?" }));
            Assert.False(raised[0].Compile()(new Question { Text = "Which size?" }));
            Assert.Null(raised[1]);
        }

        [Fact]
        public void ChildFormShowsItsParentInAReadOnlyGrid()
        {
            // The child form shows the one object given to its constructor as the only row of a
            // read-only grid.
            using (var form = new ChildForm<QuestionView>(new QuestionView { QuestionId = 7, Text = "Colour?" }))
            {
                form.Show();
                var grid = Find<DataGridView>(form, "DataGridViewPlusMain");
                Assert.True(grid.ReadOnly);
                Assert.Equal("Colour?", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Text"].Value);
                Assert.Equal(7, grid.Rows[0].Cells["QuestionId"].Value);
            }
        }

        [Fact]
        public void ComboListsTheHandlersItems()
        {
            HandlerTests.AddQuestion("Colour?");
            HandlerTests.AddQuestion("Size?");
            var combo = new QuestionCombo();
            using (Show(combo))
            {
                // LoadData fills the combo from the store; GetItemText gives each item's display
                // text, which must be the question text.
                combo.LoadData();
                Assert.Equal(new[] { "Colour?", "Size?" }, combo.Items.Cast<QuestionView>().Select(combo.GetItemText).OrderBy(t => t));
            }
        }
    }
}
