/*
 * Round-trips values through the static settings API on a new SQLite database for each test. It
 * covers integers, strings, IParsable objects and ordered string lists. It also checks header
 * bookkeeping and deletion, calls on a caller's open or closed connection, and transaction commit,
 * rollback and dispose.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SettingsToAccessDB.DAOs;
using Xunit;
using S = SettingsToAccessDB.SettingsToAccessDBSingleton;

namespace SettingsToAccessDB.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Parse upper-cases its input, so a value read back as Word shows that it went through
        /// Parse: "abc" stored comes back as "ABC".
        /// </summary>
        public class Word : S.IParsable
        {
            public string Text;
            public void Parse(string srcText) { Text = srcText.ToUpper(); }
            public override string ToString() { return Text; }
        }

        public SettingsTests()
        {
            // Runs before every test, because xUnit builds a new instance each time.
            TestDatabase.Create();
        }

        [Fact]
        public void ValuesRoundTripOnTheirOwnConnections()
        {
            S.setValue("h", "number", 5);
            // The apostrophe checks that text is stored as data and comes back unchanged.
            S.setValue("h", "text", "O'Brien");
            S.setValue<Word>("h", "word", new Word { Text = "abc" });
            S.setValue("h", "number", 7);
            // The number is written as 7 and then as "seven" on the same key. Both end up on one
            // row, so the int read gives 7, the string read gives "seven", and getValues returns a
            // single entry.
            S.setValue("h", "number", "seven");

            int number;
            S.getValue("h", "number", out number);
            Word word;
            S.getValue("h", "word", out word);
            Assert.Equal(7, number);
            Assert.Equal("seven", S.getValue("h", "number"));
            Assert.Single(S.getValues("h", "number"));
            Assert.Equal("O'Brien", S.getValue("h", "text"));
            Assert.Equal("ABC", word.Text);
            // An unknown header gives 0 for an integer read, and a missing key gives an empty
            // string.
            S.getValue("other", "number", out number);
            Assert.Equal(0, number);
            Assert.Equal("", S.getValue("h", "missing"));
        }

        [Fact]
        public void ValuesOnACallersContextAndDefaultsOnAClosedOne()
        {
            using (DAOContext con = TestDatabase.Open())
            {
                S.setValue(con, "h", "number", 3);
                // The integer 4 comes back as the text "4".
                S.setValue<Word>(con, "h", "asText", 4);
                S.setStringValues(con, "h", "list", new[] { "b", "a" });
                S.MergeHeader(con, "h");
                int number;
                S.getValue(con, "h", "number", out number);
                Assert.Equal(3, number);
                Assert.Equal("4", S.getValue(con, "h", "asText"));
                Assert.Equal(new[] { "b", "a" }, S.getValues(con, "h", "list"));
                Assert.Equal(new[] { "B", "A" }, S.getValues<Word>(con, "h", "list").Select(w => w.Text));
                Assert.True(S.isExistsHeader(con, "h"));

                // From here on the context's connection is closed: writes are not stored,
                // deleteSettings reports 0, and every read gives its default (0, an empty string,
                // an empty list, false).
                con.CloseConnection();
                S.setValue(con, "h", "number", 9);
                S.setValue(con, "h", "text", "x");
                S.setStringValues(con, "h", "list", new[] { "z" });
                Assert.Equal(0, S.deleteSettings(con, "h", "list"));
                S.getValue(con, "h", "number", out number);
                Assert.Equal(0, number);
                Assert.Equal("", S.getValue(con, "h", "asText"));
                Assert.Empty(S.getValues(con, "h", "list"));
                Assert.Empty(S.getValues<Word>(con, "h", "list"));
                Assert.False(S.isExistsHeader(con, "h"));
            }
            // New connections after the using block still see the values written before the close,
            // while "text", written only on the closed connection, is absent.
            int stored;
            S.getValue("h", "number", out stored);
            Assert.Equal(3, stored);
            Assert.Equal("", S.getValue("h", "text"));
            Assert.Equal(new[] { "b", "a" }, S.getValues("h", "list"));
        }

        [Fact]
        public void StringListsKeepTheirOrderAndAreReplaced()
        {
            S.setStringValues("h", "list", new List<string> { "c", "a", "b" });
            Assert.Equal(new[] { "c", "a", "b" }, S.getValues("h", "list"));
            Assert.Equal(new[] { "C", "A", "B" }, S.getValues<Word>("h", "list").Select(w => w.Text));

            // A second write replaces the whole list, so the three earlier rows are gone.
            S.setStringValues("h", "list", new List<string> { "x" });
            Assert.Equal(new[] { "x" }, S.getValues("h", "list"));
            Assert.Empty(S.getValues("h", "none"));
        }

        [Fact]
        public void HeadersAreMergedOnceAndDeletedWithTheirSettings()
        {
            S.MergeHeader("h");
            // Merging the same header a second time adds no second entry; the header list contains
            // "h" only once.
            S.MergeHeader("h");
            S.MergeHeader("other");
            S.setValue("h", "a", "1");
            S.setValue("h", "b", "2");
            S.setValue("other", "a", "3");
            // Header names come back sorted.
            Assert.Equal(new[] { "h", "other" }, S.getHeaderTexts());
            Assert.True(S.isExistsHeader("h"));

            S.deleteSettings("h", "a");
            Assert.Equal("", S.getValue("h", "a"));
            Assert.Equal("2", S.getValue("h", "b"));

            // Deleting by header alone removes the header and its remaining settings, while
            // "other" is untouched.
            S.deleteSettings("h");
            Assert.False(S.isExistsHeader("h"));
            Assert.Equal("", S.getValue("h", "b"));
            Assert.Equal("3", S.getValue("other", "a"));
            using (DAOContext con = TestDatabase.Open())
            {
                // A count of 1 is expected for the header "other", after which no headers remain.
                Assert.Equal(1, S.deleteSettings(con, "other"));
                Assert.Empty(S.getHeaderTexts(con));
            }
        }

        [Fact]
        public void TransactionsCommitOrRollBack()
        {
            using (DAOContext con = TestDatabase.Open())
            {
                con.BeginTransaction(IsolationLevel.ReadCommitted);
                S.setValue(con, "h", "kept", "yes");
                con.CommitTransaction();

                con.BeginTransaction(IsolationLevel.ReadCommitted);
                S.setValue(con, "h", "rolledBack", "yes");
                // The rollback discards the "rolledBack" value.
                con.RollbackTransaction();

                con.BeginTransaction(IsolationLevel.ReadCommitted);
                // The context is disposed with this transaction still open, and the value is not
                // found afterwards.
                S.setValue(con, "h", "disposed", "yes");
            }
            Assert.Equal("yes", S.getValue("h", "kept"));
            Assert.Equal("", S.getValue("h", "rolledBack"));
            Assert.Equal("", S.getValue("h", "disposed"));
        }
    }
}
