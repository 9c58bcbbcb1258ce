/*
 * Exercises BLL.Note end to end on a SQLite file, covering insert, selectAll, the three searches,
 * update and delete. The constructor runs before every test. It copies Database1.sdf from the
 * output directory into a new temporary directory and points the process-wide DataDirectory at it,
 * which SqlCeConnection resolves when it builds its connection string. Failed writes are matched
 * only on their leading error prefix.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace tests
{
    /// <summary>
    /// Each test runs BLL.Note -> DAL.Note -> the stand-in on a fresh copy of the shipped Database1.sdf.
    /// "DataDirectory" is process-wide, so these tests stay in one class and never run in parallel.
    /// </summary>
    public class NoteTests
    {
        private readonly BLL.Note note = new BLL.Note();

        public NoteTests()
        {
            string directory = Directory.CreateTempSubdirectory().FullName;
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Database1.sdf"), Path.Combine(directory, "Database1.sdf"));
            AppDomain.CurrentDomain.SetData("DataDirectory", directory);
        }

        /// <summary>
        /// Reads the ID of the first row that selectAll returns; each caller inserts first, since
        /// an empty table would throw on Rows[0].
        /// </summary>
        private string FirstId()
        {
            return note.selectAll().Rows[0]["ID"].ToString();
        }

        [Fact]
        public void insert_note_saves_once_and_refuses_the_same_title_text_and_date()
        {
            Assert.Equal("موفق", note.insert_note("Meeting", "Call the office", "1405/9/22", "10:5"));
            // Same title, text and date with a different time still counts as a duplicate, so the
            // time is not part of the check.
            Assert.Equal("تکراری", note.insert_note("Meeting", "Call the office", "1405/9/22", "11:0"));
            Assert.Single(note.selectAll().Rows);
        }

        [Fact]
        public void selectAll_returns_every_note()
        {
            note.insert_note("Meeting", "a", "1405/9/22", "10:5");
            note.insert_note("Doctor", "b", "1405/9/23", "10:5");
            Assert.Equal(2, note.selectAll().Rows.Count);
        }

        [Fact]
        public void Search_title_matches_a_prefix()
        {
            note.insert_note("Meeting", "a", "1405/9/22", "10:5");
            Assert.Equal("Meeting", note.Search_title("Meet").Rows[0]["Title"]);
            Assert.Empty(note.Search_title("Doctor").Rows);
        }

        [Fact]
        public void Search_date_matches_the_stored_date()
        {
            note.insert_note("Meeting", "a", "1405/9/22", "10:5");
            note.insert_note("Doctor", "b", "1405/9/23", "10:5");
            DataTable found = note.Search_date("1405/9/23");
            Assert.Single(found.Rows);
            Assert.Equal("Doctor", found.Rows[0]["Title"]);
        }

        [Fact]
        public void Search_date_time_finds_pending_notes_only()
        {
            note.insert_note("Meeting", "a", "1405/9/22", "10:5");
            Assert.Single(note.Search_date_time("1405/9/22", "10:5").Rows);
            // Setting the type to "1" takes the note out of Search_date_time's results.
            note.update_note("Meeting", "a", "1405/9/22", "10:5", "1", FirstId(), false);
            Assert.Empty(note.Search_date_time("1405/9/22", "10:5").Rows);
        }

        [Fact]
        public void update_note_changes_the_row_unless_duplicate_or_type_is_not_a_number()
        {
            note.insert_note("Meeting", "a", "1405/9/22", "10:5");
            string id = FirstId();
            Assert.Equal("موفق", note.update_note("Doctor", "b", "1405/9/23", "8:0", "0", id, false));
            Assert.Equal("Doctor", note.selectAll().Rows[0]["Title"]);

            note.insert_note("Meeting", "a", "1405/9/22", "10:5");
            // With the final argument true, the update is refused because another row now holds
            // the same title, text and date.
            Assert.Equal("تکراری", note.update_note("Meeting", "a", "1405/9/22", "8:0", "0", id, true));
            // A non-numeric type makes the update fail with the error prefix, and the next assert
            // shows that no row took the new title.
            Assert.StartsWith("خطا سیستم ", note.update_note("Other", "c", "1405/9/24", "8:0", "x", id, false));
            Assert.Empty(note.Search_title("Other").Rows);
        }

        [Fact]
        public void delete_note_removes_the_row()
        {
            note.insert_note("Meeting", "a", "1405/9/22", "10:5");
            Assert.Equal("موفق", note.delete_note(FirstId()));
            Assert.Empty(note.selectAll().Rows);
        }

        [Fact]
        public void Without_a_database_file_queries_throw_and_writes_fail()
        {
            // Pointing DataDirectory at an empty directory makes opening fail, since the
            // connection opens read-write without creating the file. Queries let the exception
            // escape, while delete_note reports it as a reply starting with the error prefix.
            AppDomain.CurrentDomain.SetData("DataDirectory", Directory.CreateTempSubdirectory().FullName);
            Assert.ThrowsAny<Exception>(() => note.selectAll());
            Assert.StartsWith("خطا سیستم ", note.delete_note("1"));
        }
    }
}
