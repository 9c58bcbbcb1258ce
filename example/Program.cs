using System;
using System.Data;

namespace example
{
    /// <summary>
    /// Does a front end's part: saves the note given as title and text, now, and shows the notes due now.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            BLL.Note note = new BLL.Note();
            string date = BLL.Date_Farsi.date_today();
            string time = BLL.Date_Farsi.time_now();
            Console.WriteLine(note.insert_note(args[0], args[1], date, time));
            foreach (DataRow row in note.Search_date_time(date, time).Rows)
                Console.WriteLine(string.Join(" | ", row.ItemArray));
        }
    }
}
