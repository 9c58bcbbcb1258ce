/*
 * Passes note searches straight to DAL.Note, and guards insert and update with a check_note count
 * of existing notes that share the title, minute and date. That count picks the outcome. Zero lets
 * the write run, a negative count yields the first message and a positive count yields the second.
 * Result keeps the last outcome of an insert, update or delete.
 */
using System.Data;

namespace BLL
{
    public class Note
    {
        private DAL.Note note = new DAL.Note();

        private string result;

        public string Result
        {
            get { return result; }
            set { result = value; }
        }

        public DataTable selectAll()
        {
            return note.selectall();
        }
        public DataTable Search_title(string title)
        {
            return note.Serach_title(title);
        }
        public DataTable Search_date(string date)
        {
            return note.Serach_date(date);
        }
        public DataTable Search_date_time(string date,string time )
        {
            return note.Serach_datetime(date, time);
        }
        public string insert_note(string title,string minute,string date,string time)
        {
            // The duplicate test ignores time, so a note with the same title, minute and date but
            // a different time still counts as a match.
            int count = note.check_note(title, minute, date);
            if (count == 0)
                Result = note.ADD_NOTE(title, minute, date, time);
            else if (count < 0)
                Result = "خطا سیستم";
            else
                Result = "تکراری";
            return Result;
        }

        public string update_note(string title,string minute,string date,string time,string type,string id,bool check)
        {
            // When check is false, update skips the duplicate test and always calls Update_NOTE.
            if (check == true)
            {
                int count = note.check_note(title,minute,date);
                if (count < 0)
                     Result = "خطا سیستم";
                else if(count < 1)
                     Result = note.Update_NOTE(title, minute, date, time, type, id);
                else
                     Result = "تکراری";

            }
            else
            {
           Result = note.Update_NOTE(title, minute, date, time, type, id);
            }
            return Result; 

        }
        public string delete_note(string id )
        {
            // The assignment also stores the delete outcome in Result before returning it.
            return  Result = note.DEl_NOTE(id);
        }
    }
}
