using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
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

            Assert.Equal(StatusCodes.Successful, handler.Update(new Note { Id = 0, Text = "new" }).StatusCode);
            notes[0].Id = 1;
            handler.Update(new Note { Id = 0, Text = "other" });
            notes[1].Id = 2;

            var replacement = new Note { Id = 1, Text = "replaced" };
            Assert.Equal(StatusCodes.Successful, handler.Update(replacement).StatusCode);
            Assert.Same(replacement, handler.GetAll()[0]);

            Assert.Equal(StatusCodes.Successful, handler.Remove(new Note { Id = 2 }).StatusCode);
            Assert.Equal(new[] { replacement }, handler.GetAll());
            handler.RemoveAll();
            Assert.Empty(notes);
        }

        [Fact]
        public void EncryptionRoundTripsAndHashesPasswords()
        {
            var encryption = new Encryption();
            string secret = encryption.DoEncrypt("rocket text");

            Assert.NotEqual("rocket text", secret);
            Assert.Equal("rocket text", encryption.DoDecrypt(secret));
            Assert.Equal("", encryption.DoDecrypt("not base64!"));
            Assert.Equal(encryption.GetEncryptedPassword("pass"), encryption.GetEncryptedPassword("pass"));
            Assert.NotEqual(encryption.GetEncryptedPassword("pass"), encryption.GetEncryptedPassword("Pass"));
            Assert.Equal(48, Convert.FromBase64String(encryption.GetEncryptedPassword("pass")).Length);
        }

        [Fact]
        public void ZipManagerRoundTripsAndSkipsEntriesOutsideTheFolder()
        {
            CoreTests.InTemporaryFolder(folder =>
            {
                File.WriteAllText("a.txt", "first");
                Directory.CreateDirectory("inner");
                File.WriteAllText("inner/b.txt", "second");
                Assert.True(ZipManager.ZipFiles(new ArrayList { Path.Combine(folder, "a.txt") }, "list.zip", folder + Path.DirectorySeparatorChar));
                Directory.SetCurrentDirectory("inner");
                Assert.True(ZipManager.ZipFiles(new[] { "b.txt", "../a.txt" }, "array.zip"));
                File.Delete("../a.txt");
                File.Delete("b.txt");

                Assert.Equal(new List<string> { "b.txt" }, ZipManager.UnzipFile("array.zip"));
                Assert.Equal("second", File.ReadAllText("b.txt"));
                Assert.False(File.Exists("../a.txt"));
                Directory.SetCurrentDirectory(folder);
                Assert.Equal(new List<string> { "a.txt" }, ZipManager.UnzipFile("list.zip"));
                Assert.Equal("first", File.ReadAllText("a.txt"));
            });
        }

        [Fact]
        public void DataManagerValidatesPatterns()
        {
            Assert.True(DataManager.ValidatePattern("10.0.0.1", RegXPatterns.IsIPAddress));
            Assert.False(DataManager.ValidatePattern("10.0.0", RegXPatterns.IsIPAddress));
            Assert.True(DataManager.ValidatePattern("12345", RegXPatterns.IsUSAZip));
            Assert.False(DataManager.ValidatePattern("1234a", RegXPatterns.IsUSAZip));
            Assert.True(DataManager.ValidatePattern("123-45-6789", RegXPatterns.IsUSASSNumber));
            Assert.False(DataManager.ValidatePattern("", RegXPatterns.IsUSASSNumber));
        }
    }
}
