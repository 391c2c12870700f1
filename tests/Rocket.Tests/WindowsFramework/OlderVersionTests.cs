/*
 * Covers two handler base classes and several helpers. BaseHandlerUnPluged is driven over a plain
 * list the test owns, and BaseHandler over an in-memory repository with an AutoMapper mapping
 * between Note and NoteRecord. Both are checked for adding, replacing, listing and removing, and
 * for the status or message each operation returns. The remaining tests round-trip values through
 * AdditionalData, Encryption and ZipManager, and check DataManager's pattern validation and
 * conversion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using Rocket.Tests.Core;
using Rocket.Windows.Framework;
using Rocket.Windows.Framework.Common;
using Xunit;

namespace Rocket.Tests.WindowsFramework
{
    public class OlderVersionTests
    {
        private class Note : Rocket.Windows.Framework.BaseObject
        {
            public string Text { get; set; }
        }

        /// <summary>
        /// Handler over the caller's own list; the test watches that list to see each change.
        /// </summary>
        private class NoteHandler : BaseHandlerUnPluged<Note>
        {
            public NoteHandler(List<Note> notes) : base(notes) { }
            protected override Type LogPrefix { get { return typeof(NoteHandler); } }
        }

        [Fact]
        public void UnplugedHandlerAddsReplacesAndRemovesInItsList()
        {
            var notes = new List<Note>();
            var handler = new NoteHandler(notes);

            // An Id of 0 adds the note; the handler sets no id itself, so the test numbers the
            // stored notes by hand, 1 then 2, to address them later.
            Assert.Equal(StatusCodes.Successful, handler.Update(new Note { Id = 0, Text = "new" }).StatusCode);
            notes[0].Id = 1;
            handler.Update(new Note { Id = 0, Text = "other" });
            notes[1].Id = 2;

            // An update with an existing id puts that very instance in the list in place of the
            // old note.
            var replacement = new Note { Id = 1, Text = "replaced" };
            Assert.Equal(StatusCodes.Successful, handler.Update(replacement).StatusCode);
            Assert.Same(replacement, handler.GetAll()[0]);

            // Remove matches by id alone, so a new note with Id 2 removes the second entry.
            Assert.Equal(StatusCodes.Successful, handler.Remove(new Note { Id = 2 }).StatusCode);
            Assert.Equal(new[] { replacement }, handler.GetAll());
            handler.RemoveAll();
            // RemoveAll empties the list passed to the constructor, showing the handler works on
            // that list itself.
            Assert.Empty(notes);
        }

        private class NoteRecord
        {
            public int Id { get; set; }
            public string Text { get; set; }
        }

        // A caller hands the older handler its repository; this one keeps the records in a list.
        private class ListRepository : IRepository<NoteRecord>
        {
            /// <summary>
            /// Public so the test can check what the handler stored.
            /// </summary>
            public readonly List<NoteRecord> Records = new List<NoteRecord>();
            /// <summary>
            /// Returns a copy, so a caller changing the result doesn't change the store.
            /// </summary>
            public IList<NoteRecord> GetAll() { return Records.ToList(); }
            public IList<NoteRecord> GetAll(Expression<Func<NoteRecord, bool>> whereCondition) { return Records.Where(whereCondition.Compile()).ToList(); }
            public NoteRecord GetSingle(Expression<Func<NoteRecord, bool>> whereCondition) { return Records.Single(whereCondition.Compile()); }
            public IQueryable<NoteRecord> GetQueryable() { return Records.AsQueryable(); }
            public void DeleteAll() { Records.Clear(); }
            public long Count() { return Records.Count; }
            public long Count(Expression<Func<NoteRecord, bool>> whereCondition) { return Records.Count(whereCondition.Compile()); }
            /// <summary>
            /// Replaces the record whose Id matches the incoming one.
            /// </summary>
            public void Update(NoteRecord entity) { Records[Records.FindIndex(r => r.Id == entity.Id)] = entity; }
            public void Delete(NoteRecord entity) { Records.RemoveAll(r => r.Id == entity.Id); }

            public void Add(NoteRecord entity)
            {
                // Refusing a note without text gives the handler a failing repository call to
                // report.
                if (entity.Text == null) throw new InvalidOperationException("Text is required");
                // Ids follow the count: the first record gets 1, the second 2.
                entity.Id = Records.Count + 1;
                Records.Add(entity);
            }
        }

        private class NoteRecordHandler : BaseHandler<Note, NoteRecord>
        {
            public NoteRecordHandler(IRepository<NoteRecord> repository) : base(repository) { }
            protected override Type LogPrefix { get { return typeof(NoteRecordHandler); } }
            /// <summary>
            /// The empty override adds no custom rules to the Note to NoteRecord map it receives.
            /// </summary>
            public override void ForwardMap(IMappingExpression<Note, NoteRecord> mappingExpression) { }

            public override void BackwardMap(IMappingExpression<NoteRecord, Note> mappingExpression)
            {
                // Each Note mapped back keeps the NoteRecord it came from in its SourcePoco
                // member.
                mappingExpression.ForMember(dst => dst.SourcePoco, opt => opt.MapFrom(src => src));
            }
        }

        [Fact]
        public void OlderHandlerAddsUpdatesListsAndRemovesThroughItsRepository()
        {
            var repository = new ListRepository();
            var handler = new NoteRecordHandler(repository);

            // Id 0 means add, and the handler's message says so; the repository then numbers the
            // two records 1 and 2.
            Assert.Equal("Record Adding is Successfully Completed!!", handler.Update(new Note { Id = 0, Text = "first" }).Message);
            handler.Update(new Note { Id = 0, Text = "second" });
            var first = handler.GetAll()[0];
            Assert.Equal("first", first.Text);
            first.Text = "changed";
            // Updating a fetched note changes its record in place, keeping the order.
            Assert.Equal("Record Updating is Successfully Completed!!", handler.Update(first).Message);
            Assert.Equal(new[] { "changed", "second" }, repository.Records.Select(r => r.Text));

            // Removing the second note leaves only the record with Id 1.
            Assert.Equal(StatusCodes.Successful, handler.Remove(handler.GetAll()[1]).StatusCode);
            Assert.Equal(new[] { 1 }, handler.GetAll().Select(n => n.Id));
            // A note without text makes the repository throw; the handler is expected to return
            // Failed, with its failure text followed by the exception message.
            var refused = handler.Update(new Note { Id = 0 });
            Assert.Equal(StatusCodes.Failed, refused.StatusCode);
            Assert.Equal("Operation is Failed\r\nError: Text is required", refused.Message);
            Assert.Equal(StatusCodes.Successful, handler.RemoveAll().StatusCode);
            Assert.Empty(handler.GetAll());
        }

        [Fact]
        public void AdditionalDataRoundTripsMarkedValues()
        {
            var marked = new AdditionalData { { "Dish", "Fish & Chips" }, { "Rule", "a<b" }, { "Answer Code", "7" } };
            // Values with an ampersand or an angle bracket, and a key with a space, must come back
            // unchanged after ToString and Resolve.
            Assert.Equal(marked, AdditionalData.Resolve(marked.ToString()));
        }

        [Fact]
        public void EncryptionRoundTripsAndHashesPasswords()
        {
            var encryption = new Encryption();
            string secret = encryption.DoEncrypt("rocket text");

            Assert.NotEqual("rocket text", secret);
            // Decrypting the encrypted text restores it; input that is not valid Base64 yields an
            // empty string rather than an exception.
            Assert.Equal("rocket text", encryption.DoDecrypt(secret));
            Assert.Equal("", encryption.DoDecrypt("not base64!"));
            // Password hashing is repeatable and case sensitive, and its Base64 result decodes to
            // 48 bytes.
            Assert.Equal(encryption.GetEncryptedPassword("pass"), encryption.GetEncryptedPassword("pass"));
            Assert.NotEqual(encryption.GetEncryptedPassword("pass"), encryption.GetEncryptedPassword("Pass"));
            Assert.Equal(48, Convert.FromBase64String(encryption.GetEncryptedPassword("pass")).Length);
        }

        [Fact]
        public void ZipManagerRoundTripsAndSkipsEntriesOutsideTheFolder()
        {
            // The action is expected to run with the temporary folder as current directory, which
            // the relative file names rely on.
            CoreTests.InTemporaryFolder(folder =>
            {
                File.WriteAllText("a.txt", "first");
                Directory.CreateDirectory("inner");
                File.WriteAllText("inner/b.txt", "second");
                // The list form takes full paths and a base folder ending in a separator, and
                // unzipping below shows the entry comes back as a.txt.
                Assert.True(ZipManager.ZipFiles(new ArrayList { Path.Combine(folder, "a.txt") }, "list.zip", folder + Path.DirectorySeparatorChar));
                Directory.SetCurrentDirectory("inner");
                // The array form takes paths relative to the current folder inner, one of them
                // pointing one level up.
                Assert.True(ZipManager.ZipFiles(new[] { "b.txt", "../a.txt" }, "array.zip"));
                // The originals are deleted so that unzipping has to recreate them.
                File.Delete("../a.txt");
                File.Delete("b.txt");

                // Unzipping extracts only b.txt; the entry pointing outside the folder is skipped,
                // so ../a.txt is not recreated.
                Assert.Equal(new List<string> { "b.txt" }, ZipManager.UnzipFile("array.zip"));
                Assert.Equal("second", File.ReadAllText("b.txt"));
                Assert.False(File.Exists("../a.txt"));
                Directory.SetCurrentDirectory(folder);
                // Back in the top folder, the list archive restores a.txt with its content.
                Assert.Equal(new List<string> { "a.txt" }, ZipManager.UnzipFile("list.zip"));
                Assert.Equal("first", File.ReadAllText("a.txt"));
            });
        }

        [Fact]
        public void DataManagerValidatesPatterns()
        {
            // Each pattern accepts one well-formed value and refuses a malformed or empty one.
            Assert.True(DataManager.ValidatePattern("10.0.0.1", RegXPatterns.IsIPAddress));
            Assert.False(DataManager.ValidatePattern("10.0.0", RegXPatterns.IsIPAddress));
            Assert.True(DataManager.ValidatePattern("12345", RegXPatterns.IsUSAZip));
            Assert.False(DataManager.ValidatePattern("1234a", RegXPatterns.IsUSAZip));
            Assert.True(DataManager.ValidatePattern("123-45-6789", RegXPatterns.IsUSASSNumber));
            Assert.False(DataManager.ValidatePattern("", RegXPatterns.IsUSASSNumber));
            // ConvertAny parses an ISO date string into a DateTime.
            Assert.Equal(new DateTime(2020, 1, 2), DataManager.ConvertAny<DateTime>("2020-01-02"));
        }
    }
}
