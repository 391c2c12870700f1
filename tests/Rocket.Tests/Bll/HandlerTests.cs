/*
 * Tests the business-layer handlers against the shared SQLite store. The constructor empties the
 * store before each test, and the first use of Store builds the database file. The helpers add
 * rows through the handlers and then find the new id by a text or code that is unique in the test.
 * The tests check add, edit, list, filter and remove, and that each listed view has its own Data.
 * They also check the summary counts and the Failed status on a stale or refused change.
 */
using System.Collections.Generic;
using System.Linq;
using Rocket.Bll;
using Rocket.Bll.Models;
using Rocket.Core;
using Rocket.Core.Common;
using Xunit;

namespace Rocket.Tests.Bll
{
    public class HandlerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from an empty store;
        /// CoreTests turns off parallel runs for the whole assembly, so no two tests share the
        /// store at once.
        /// </summary>
        public HandlerTests()
        {
            Store.Empty();
        }

        /// <summary>
        /// Update with id 0 adds a question but does not return its id, so the id is read back by
        /// text; Single throws if two questions in the test share the text.
        /// </summary>
        internal static int AddQuestion(string text)
        {
            var handler = new HandlerQuestion();
            Assert.Equal(StatusCodes.Successful, handler.Update(new QuestionView { QuestionId = 0, Text = text }).StatusCode);
            return handler.GetAll().Single(q => q.Text == text).Id;
        }

        /// <summary>
        /// As with AddQuestion, the new id is found by code, so each code must be unique within a
        /// test.
        /// </summary>
        internal static int AddApplication(string code, string name)
        {
            var handler = new HandlerReaderApplication();
            Assert.Equal(StatusCodes.Successful, handler.Update(new ReaderApplicationView { Id = 0, Code = code, Name = name }).StatusCode);
            return handler.GetAll().Single(a => a.Code == code).Id;
        }

        /// <summary>
        /// The handler is built for the application code, and every link gets the same fixed
        /// values, which AnApplicationsQuestionsAreFoundByItsCode reads back: ManualEntry,
        /// LorryCode, a waiting count of 3 and Colour=red.
        /// </summary>
        internal static void AddApplicationQuestion(string code, int applicationId, int questionId, int sequence)
        {
            var entry = new ReaderApplicationQuestionView
            {
                Id = 0, ReaderApplicationId = applicationId, QuestionId = questionId, Sequence = sequence,
                AcceptedAnswerCode = AcceptedAnswerCodes.ManualEntry, AnswerValidationCode = AnswerValidationCodes.LorryCode,
                WaitingCount = 3, Data = new AdditionalData { { "Colour", "red" } }
            };
            Assert.Equal(StatusCodes.Successful, new HandlerReaderApplicationQuestion(code).Update(entry).StatusCode);
        }

        [Fact]
        public void QuestionsAreAddedEditedListedAndRemoved()
        {
            AddQuestion("first");
            AddQuestion("second");
            var handler = new HandlerQuestion();
            // The texts are sorted because the test does not rely on any order from GetAll.
            Assert.Equal(new[] { "first", "second" }, handler.GetAll().Select(q => q.Text).OrderBy(t => t));
            var listed = handler.GetAll();
            // A key written into the first row's Data must not appear in the second row, so each
            // listed view holds its own collection.
            listed[0].Data["Note"] = "only the first";
            Assert.Empty(listed[1].Data);

            var first = handler.GetAll().Single(q => q.Text == "first");
            first.Text = "changed";
            Assert.Equal(StatusCodes.Successful, handler.Update(first).StatusCode);
            Assert.Equal(new[] { "changed", "second" }, new HandlerQuestion().GetAll().Select(q => q.Text).OrderBy(t => t));
            // The predicate overload of GetAll returns only matching rows: "sec" matches "second"
            // but not "changed".
            Assert.Equal(new[] { "second" }, handler.GetAll(q => q.Text.StartsWith("sec")).Select(q => q.Text));

            Assert.Equal(StatusCodes.Successful, handler.Remove(first).StatusCode);
            Assert.Equal(new[] { "second" }, handler.GetAll().Select(q => q.Text));
            Assert.Equal(StatusCodes.Successful, handler.RemoveAll().StatusCode);
            Assert.Empty(handler.GetAll());
        }

        [Fact]
        public void ApplicationsAreAddedEditedListedAndRemoved()
        {
            AddApplication("A1", "Alpha");
            AddApplication("B2", "Beta");
            var handler = new HandlerReaderApplication();
            var alpha = handler.GetAll().Single(a => a.Code == "A1");
            Assert.Equal("Alpha", alpha.Name);
            alpha.Data["Note"] = "only Alpha";
            Assert.Empty(handler.GetAll().Single(a => a.Code == "B2").Data);

            alpha.Name = "Alpha Two";
            Assert.Equal(StatusCodes.Successful, handler.Update(alpha).StatusCode);
            Assert.Equal("Alpha Two", new HandlerReaderApplication().GetAll().Single(a => a.Code == "A1").Name);

            // A new application with a code but no name is refused with Failed rather than an
            // exception, and the message starts "Operation is Failed".
            var refused = handler.Update(new ReaderApplicationView { Id = 0, Code = "C3" });
            Assert.Equal(StatusCodes.Failed, refused.StatusCode);
            Assert.StartsWith("Operation is Failed", refused.Message);

            Assert.Equal(StatusCodes.Successful, handler.Remove(alpha).StatusCode);
            Assert.Equal(new[] { "B2" }, handler.GetAll().Select(a => a.Code));
            Assert.Equal(StatusCodes.Successful, handler.RemoveAll().StatusCode);
            Assert.Empty(handler.GetAll());
        }

        [Fact]
        public void AnApplicationsQuestionsAreFoundByItsCode()
        {
            // Each application is linked to a different question, so a lookup by the wrong code
            // would show the wrong question text.
            int alpha = AddApplication("A1", "Alpha"), beta = AddApplication("B2", "Beta");
            int colour = AddQuestion("Colour?"), size = AddQuestion("Size?");
            AddApplicationQuestion("A1", alpha, colour, 1);
            AddApplicationQuestion("B2", beta, size, 4);

            var handler = new HandlerReaderApplicationQuestion("A1");
            var entry = handler.GetAll().Single();
            Assert.Equal("Colour?", entry.QuestionText);
            Assert.Equal(1, entry.Sequence);
            Assert.Equal(AcceptedAnswerCodes.ManualEntry, entry.AcceptedAnswerCode);
            Assert.Equal(AnswerValidationCodes.LorryCode, entry.AnswerValidationCode);
            Assert.Equal(3, entry.WaitingCount);
            Assert.Equal("red", entry.Data["Colour"]);

            // Changing QuestionId has to change QuestionText after a fresh read, and the "&" must
            // survive being stored in Data.
            entry.Sequence = 2;
            entry.QuestionId = size;
            entry.Data["Dish"] = "Fish & Chips";
            Assert.Equal(StatusCodes.Successful, handler.Update(entry).StatusCode);
            entry = new HandlerReaderApplicationQuestion("A1").GetAll().Single();
            Assert.Equal(2, entry.Sequence);
            Assert.Equal("Size?", entry.QuestionText);
            Assert.Equal("Fish & Chips", entry.Data["Dish"]);

            Assert.Equal(StatusCodes.Successful, handler.Remove(entry).StatusCode);
            Assert.Empty(handler.GetAll());
            // Removing A1's link leaves B2's link, and an unknown code gives an empty list, not a
            // failure.
            Assert.Single(new HandlerReaderApplicationQuestion("B2").GetAll());
            Assert.Empty(new HandlerReaderApplicationQuestion("none").GetAll());
        }

        [Fact]
        public void SummaryCountsTheApplicationsAndTheirQuestions()
        {
            // On an empty store the counts are the string "0". The highest-question label is an
            // empty name followed by " (0 Questions)", and the no-questions name is "".
            var empty = new HandlerSummaryView().GetView();
            Assert.Equal("0", empty.TotalApplications);
            Assert.Equal("0", empty.TotalQuestions);
            Assert.Equal(" (0 Questions)", empty.ApplicationWithHeighestQuestions);
            Assert.Equal("", empty.ApplicationWithNoQuestions);

            int alpha = AddApplication("A1", "Alpha"), beta = AddApplication("B2", "Beta");
            AddApplication("C3", "Gamma");
            int one = AddQuestion("One?"), two = AddQuestion("Two?");
            AddApplicationQuestion("B2", beta, one, 1);
            AddApplicationQuestion("A1", alpha, one, 1);
            AddApplicationQuestion("A1", alpha, two, 2);

            // Alpha has 2 links, Beta 1 and Gamma none, so Alpha is highest with "2 Questions" and
            // Gamma has no questions. TotalQuestions is "2" because it counts the two questions,
            // not the three links.
            var summary = new HandlerSummaryView().GetView();
            Assert.Equal("3", summary.TotalApplications);
            Assert.Equal("2", summary.TotalQuestions);
            Assert.Equal("Alpha (2 Questions)", summary.ApplicationWithHeighestQuestions);
            Assert.Equal("Gamma", summary.ApplicationWithNoQuestions);
        }

        [Fact]
        public void UpdatingARowRemovedMeanwhileFails()
        {
            // The view is loaded before its row is deleted through another handler, so both the
            // update and the removal then target a row that is gone.
            AddQuestion("gone");
            var loaded = new HandlerQuestion().GetAll().Single();
            new HandlerQuestion().RemoveAll();

            var response = new HandlerQuestion().Update(loaded);
            Assert.Equal(StatusCodes.Failed, response.StatusCode);
            Assert.StartsWith("Operation is Failed\r\nError: ", response.Message);
            Assert.Equal(StatusCodes.Failed, new HandlerQuestion().Remove(loaded).StatusCode);
        }

        [Fact]
        public void ARefusedRemovalLeavesTheStoreWorking()
        {
            // The question is in use by a link, so its removal is refused. The question stays, and
            // a later add still succeeds, which shows the failed removal left the store usable.
            int alpha = AddApplication("A1", "Alpha"), used = AddQuestion("Used?");
            AddApplicationQuestion("A1", alpha, used, 1);
            var question = new HandlerQuestion().GetAll().Single();

            Assert.Equal(StatusCodes.Failed, new HandlerQuestion().Remove(question).StatusCode);
            Assert.Single(new HandlerQuestion().GetAll());
            AddQuestion("Next?");
            Assert.Equal(2, new HandlerQuestion().GetAll().Count);
        }
    }
}
