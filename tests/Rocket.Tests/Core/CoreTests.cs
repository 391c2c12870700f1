/*
 * Tests the Rocket.Core helpers: the AdditionalData XML round trip, the property search in
 * BaseObject, DataManager's validation and conversions, EnumHelper, ZipManager, ConfigSettings,
 * and LoggerBase through a log4net MemoryAppender. The assembly attribute turns off parallel runs
 * for every test class. This matters because these tests change the process's current directory
 * and the thread's culture, and the Bll tests share one database file. InTemporaryFolder gives
 * each zip test a fresh current folder and removes it afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using log4net.Appender;
using Rocket.Core;
using Rocket.Core.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rocket.Tests.Core
{
    public class CoreTests
    {
        /// <summary>
        /// No member has the value 0, so default(Colour) is an unnamed 0, which is what a failed
        /// conversion must return.
        /// </summary>
        private enum Colour { Red = 1, Green = 2 }

        /// <summary>
        /// Gives FoundIt a single string property to search.
        /// </summary>
        private class Note : BaseObject
        {
            public string Text { get; set; }
        }

        private class Logged : LoggerBase
        {
            /// <summary>
            /// The type given here becomes the logger name that the logging test checks.
            /// </summary>
            protected override Type LogPrefix { get { return typeof(Logged); } }
            public void Fail(string message) { LogError(message, new InvalidOperationException("inner")); }
        }

        [Fact]
        public void AdditionalDataRoundTripsThroughItsText()
        {
            var data = AdditionalData.Resolve("<AdditionalData><Colour>red</Colour><Size>2</Size></AdditionalData>");

            Assert.Equal("red", data["Colour"]);
            Assert.Equal("2", data["Size"]);
            // ToString must write the same XML back, with the keys in the order they were read.
            Assert.Equal("<AdditionalData><Colour>red</Colour><Size>2</Size></AdditionalData>", data.ToString());
            // Empty or null text gives null rather than an empty collection, while an empty
            // collection writes "" rather than an empty root element.
            Assert.Null(AdditionalData.Resolve(""));
            Assert.Null(AdditionalData.Resolve(null));
            Assert.Equal("", new AdditionalData().ToString());
            // The test only asserts that the "&", the "<" and the key with a space come back equal
            // after ToString and Resolve.
            var marked = new AdditionalData { { "Dish", "Fish & Chips" }, { "Rule", "a<b" }, { "Answer Code", "7" } };
            Assert.Equal(marked, AdditionalData.Resolve(marked.ToString()));
        }

        [Fact]
        public void FoundItSearchesThePropertiesIgnoringCase()
        {
            var note = new Note { Text = "Rocket Question" };

            // The text has no trailing space, so " question " only matches if the search term's
            // spaces are dropped and case is ignored.
            Assert.True(note.FoundIt(" question "));
            Assert.False(note.FoundIt("answer"));
        }

        [Fact]
        public void ValidatePatternAcceptsGoodValuesOnly()
        {
            Assert.True(DataManager.ValidatePattern("192.168.0.1", RegXPatterns.IsIPAddress));
            Assert.False(DataManager.ValidatePattern("192.168.0", RegXPatterns.IsIPAddress));
            Assert.True(DataManager.ValidatePattern("someone@example.com", RegXPatterns.IsEmailAddress));
            Assert.False(DataManager.ValidatePattern("someone@", RegXPatterns.IsEmailAddress));
            Assert.True(DataManager.ValidatePattern("(555) 123-4567", RegXPatterns.IsUSAPhoneNumber));
            Assert.False(DataManager.ValidatePattern("555-1234", RegXPatterns.IsUSAPhoneNumber));
            Assert.True(DataManager.ValidatePattern("31/12/2020", RegXPatterns.IsDateTime_DDMMYYYY));
            // "12/31/2020" is refused because the pattern takes the first field as the day and the
            // second as the month.
            Assert.False(DataManager.ValidatePattern("12/31/2020", RegXPatterns.IsDateTime_DDMMYYYY));
            // Empty and null input give false rather than throwing.
            Assert.False(DataManager.ValidatePattern("", RegXPatterns.IsNumbers));
            Assert.False(DataManager.ValidatePattern(null, RegXPatterns.IsNumbers));
        }

        [Fact]
        public void DataManagerConvertsNullsAndFallsBackToDefaults()
        {
            Assert.Equal(DBNull.Value, DataManager.ValueOF((string)null));
            Assert.Equal(DBNull.Value, DataManager.ValueOF((int?)null));
            Assert.Equal("", DataManager.AvoidNullStr(DBNull.Value));
            Assert.Equal(0, DataManager.AvoidNullint(DBNull.Value));
            Assert.Null(DataManager.AvoidNullIntNullable(DBNull.Value));
            // The value from SetMinimumdate is turned into DBNull by GetDBNull.
            Assert.Equal(DBNull.Value, DataManager.GetDBNull(DataManager.SetMinimumdate()));
            Assert.Equal("01", DataManager.LeadingZero(1, 2));
            Assert.Equal("10", DataManager.LeadingZero(10, 2));
            Assert.Equal("50", DataManager.LeadingZero(50, 2));
            // The width also cuts: 100 at width 2 gives "00", its last two digits.
            Assert.Equal("00", DataManager.LeadingZero(100, 2));
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is swapped to de-DE to check that padding still gives plain digits, and
            // the finally block restores it so later tests see the original culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { Assert.Equal("00001", DataManager.LeadingZero(1, 5)); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }

            // With true the name matches regardless of case, and an unknown name gives
            // default(Colour), which is 0.
            Assert.Equal(Colour.Green, DataManager.ConvertEnum<Colour>("green", true));
            Assert.Equal(default(Colour), DataManager.ConvertEnum<Colour>("blue", true));
            Assert.Equal(12, DataManager.ConvertAny<int>("12"));
            // A failed conversion gives the type's default rather than throwing, and null converts
            // to a null int?.
            Assert.Equal(0, DataManager.ConvertAny<int>("twelve"));
            Assert.True(DataManager.ConvertAny<bool>("true"));
            Assert.Null(DataManager.ConvertAny<int?>(null));
        }

        [Fact]
        public void EnumHelperListsAnEnumAndRefusesOtherTypes()
        {
            // The list follows declaration order, and an int is refused with ArgumentException
            // because it is not an enum.
            Assert.Equal(new List<Colour> { Colour.Red, Colour.Green }, EnumHelper.EnumToList<Colour>());
            Assert.Equal(new[] { new KeyValuePair<int, string>(1, "Red"), new KeyValuePair<int, string>(2, "Green") },
                EnumHelper.EnumToKeyValueList<Colour>());
            Assert.Throws<ArgumentException>(() => EnumHelper.EnumToList<int>());
        }

        [Fact]
        public void ZipManagerZipsAndUnzipsIntoTheCurrentFolder()
        {
            InTemporaryFolder(folder =>
            {
                File.WriteAllText(Path.Combine(folder, "a.txt"), "first");
                File.WriteAllText(Path.Combine(folder, "b.txt"), "second");
                // The third argument is the folder prefix to drop, so the entries are stored as
                // "a.txt" and "b.txt", as the later unzip shows.
                Assert.True(ZipManager.ZipFiles(new ArrayList { Path.Combine(folder, "a.txt"), Path.Combine(folder, "b.txt") },
                    Path.Combine(folder, "list.zip"), folder + Path.DirectorySeparatorChar));
                // This overload takes names relative to the current directory, which
                // InTemporaryFolder has set to the temporary folder.
                Assert.True(ZipManager.ZipFiles(new[] { "a.txt" }, "array.zip"));
                File.Delete("a.txt");
                File.Delete("b.txt");

                // UnzipFile writes into the current directory and returns the entry names in the
                // order they were zipped.
                Assert.Equal(new List<string> { "a.txt", "b.txt" }, ZipManager.UnzipFile("list.zip"));
                Assert.Equal("first", File.ReadAllText("a.txt"));
                Assert.Equal("second", File.ReadAllText("b.txt"));
                File.Delete("a.txt");
                Assert.Equal(new List<string> { "a.txt" }, ZipManager.UnzipFile("array.zip"));
                Assert.Equal("first", File.ReadAllText("a.txt"));
                // Assert.Throws matches the exact type, so an empty file list must throw a plain
                // Exception.
                Assert.Throws<Exception>(() => ZipManager.ZipFiles(new string[0], "empty.zip"));
            });
        }

        [Fact]
        public void ZipManagerRefusesAnEntryOutsideTheFolder()
        {
            InTemporaryFolder(folder =>
            {
                Directory.CreateDirectory("inner");
                using (var zip = new ZipOutputStream(File.Create("inner/evil.zip")))
                {
                    // The entry name climbs one folder up, so extracting inside "inner" would
                    // write into the temporary folder itself.
                    zip.PutNextEntry(new ZipEntry("../escaped.txt"));
                    zip.Write(new byte[] { 1 }, 0, 1);
                }
                Directory.SetCurrentDirectory("inner");

                // Extraction must throw an IOException and write no file outside the current
                // folder.
                Assert.Throws<IOException>(() => ZipManager.UnzipFile("evil.zip"));
                Assert.False(File.Exists(Path.Combine(folder, "escaped.txt")));
            });
        }

        [Fact]
        public void ConfigSettingsReadsTheConfigOrTheDefault()
        {
            // The test assembly's config must set Greeting to "hello". A missing key gives the
            // given default, or "" when no default is passed.
            Assert.Equal("hello", ConfigSettings.ReadConfigValue("Greeting", "none"));
            Assert.Equal("none", ConfigSettings.ReadConfigValue("Missing", "none"));
            Assert.Equal("", ConfigSettings.ReadConfigValue("Missing"));
        }

        [Fact]
        public void LoggerBaseWritesThroughTheConfiguredAppender()
        {
            new Logged().Fail("rocket failed");

            // Single requires the test config to set up exactly one MemoryAppender; the last event
            // is the one just logged.
            var memory = LogManager.GetRepository().GetAppenders().OfType<MemoryAppender>().Single();
            var logged = memory.GetEvents().Last();
            Assert.Equal("rocket failed", logged.RenderedMessage);
            Assert.Equal(typeof(Logged).FullName, logged.LoggerName);
            Assert.Equal("inner", logged.ExceptionObject.Message);
        }

        internal static void InTemporaryFolder(Action<string> test)
        {
            string before = Directory.GetCurrentDirectory();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            try { test(folder); }
            finally
            {
                // The old directory is restored first, so the temporary folder is no longer
                // current when it is deleted with its contents.
                Directory.SetCurrentDirectory(before);
                Directory.Delete(folder, true);
            }
        }
    }
}
