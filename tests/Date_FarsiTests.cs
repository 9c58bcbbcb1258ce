/*
 * Checks the Persian-calendar helpers: today's date and the current time come back as unpadded
 * numbers joined by "/" and ":", check_time normalises a valid hour and minute or answers "error",
 * and split_Time splits at the colon.
 */
using System;
using System.Globalization;
using BLL;
using Xunit;

namespace tests
{
    public class Date_FarsiTests
    {
        [Fact]
        public void date_today_and_time_now_are_unpadded()
        {
            DateTime today = DateTime.Today;
            PersianCalendar pc = new PersianCalendar();
            Assert.Equal(pc.GetYear(today) + "/" + pc.GetMonth(today) + "/" + pc.GetDayOfMonth(today), Date_Farsi.date_today());

            // The time is read between two clock readings, so a minute boundary crossed during the
            // call still passes: either reading's hour:minute is accepted.
            DateTime before = DateTime.Now;
            string time = Date_Farsi.time_now();
            DateTime after = DateTime.Now;
            Assert.Contains(time, new[] { before.Hour + ":" + before.Minute, after.Hour + ":" + after.Minute });
        }

        [Theory]
        [InlineData("09", "05", "9:5")]
        [InlineData("24", "0", "error")]
        [InlineData("0", "60", "error")]
        [InlineData("a", "0", "error")]
        public void check_time_normalises_a_valid_time_or_gives_error(string hour, string min, string expected)
        {
            Assert.Equal(expected, Date_Farsi.check_time(hour, min));
        }

        [Fact]
        public void split_Time_splits_hour_and_minute()
        {
            Assert.Equal(new[] { "10", "5" }, Date_Farsi.split_Time("10:5"));
        }
    }
}
