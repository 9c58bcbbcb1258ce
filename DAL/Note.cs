/*
 * Stores and queries rows of a SQL Server Compact table named Note. Each write method builds a
 * parameterized command on a new connection from ConnectionString. It runs the command and reports
 * the outcome as a returned status string rather than an exception. Each read method clears and
 * refills one DataTable field owned by the instance, so every query replaces the previous result
 * on that instance. New notes are stored with Type 0, and the date-and-time search matches only
 * that type.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

namespace DAL
{
    public class Note
    {
        /// <summary>
        /// Shared result buffer: each select method clears this same table, refills it and returns
        /// it, so a table returned earlier changes on the next query.
        /// </summary>
        DataTable dt = new DataTable();
       
        /// <summary>
        /// Inserts a note with Type fixed at 0. Returns a fixed success string, or an error string
        /// carrying the full exception text (ex.ToString) on any failure, including a failed open.
        /// </summary>
        public string ADD_NOTE(string title, string minute, string date, string time)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = new SqlCeConnection(ConnectionString.connectin_string);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "INSERT INTO Note (Title,Minute,Date_,Time,Type) VALUES(@title,@minute,@date,@time,@type)";

                cmd.Parameters.AddWithValue("@title", title);
                cmd.Parameters.AddWithValue("@minute", minute);
                cmd.Parameters.AddWithValue("@date", date);
                cmd.Parameters.AddWithValue("@time", time);
                cmd.Parameters.AddWithValue("@type", 0);

                cmd.Connection.Open();
                // The inner finally closes and disposes the command even when the insert throws;
                // the outer catch then turns that exception into the returned text.
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                    cmd.Dispose();
                }
                return "موفق";

            }
            catch (Exception ex)
            {
                return "خطا سیستم " + ex;
            }

        }
        /// <summary>
        /// Overwrites every column of the row whose ID equals id. type must parse as an int: "1"
        /// gives 1, while "x" throws a FormatException that the catch returns using only
        /// ex.Message. Matching no row still reports success.
        /// </summary>
        public string Update_NOTE(string title, string minute, string date, string time, string type, string id)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = new SqlCeConnection(ConnectionString.connectin_string);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "UPDATE Note SET Title=@title,Minute=@minute,Date_=@date,Time=@time,Type=@type WHERE ID=@id";
               
                cmd.Parameters.AddWithValue("@title", title);
                cmd.Parameters.AddWithValue("@minute", minute);
                cmd.Parameters.AddWithValue("@date", date);
                cmd.Parameters.AddWithValue("@time", time);
                cmd.Parameters.AddWithValue("@type", int.Parse(type));
                cmd.Parameters.AddWithValue("@id", id);

                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                    cmd.Dispose();
                }
                return "موفق";

            }
            catch (Exception ex)
            {
                return "خطا سیستم " + ex.Message;
            }

        }
      
        /// <summary>
        /// Deletes the row with the given ID; as with the update, an ID that matches nothing still
        /// reports success.
        /// </summary>
        public string DEl_NOTE(string id)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = new SqlCeConnection(ConnectionString.connectin_string);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "DELETE FROM Note WHERE ID=@id";
                
                cmd.Parameters.AddWithValue("@id", id);

                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                    cmd.Dispose();
                }
                return "موفق";

            }
            catch (Exception ex)
            {
                return "خطا سیستم " + ex.Message;
            }

        }
        
        public DataTable selectall()
        {
           
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = new SqlCeConnection(ConnectionString.connectin_string);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "select * From Note";
               
                // The adapter opens the closed connection for the fill and closes it afterwards,
                // so no explicit Open is needed here.
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                dt.Clear();
                da.Fill(dt);
                return dt;
            }
            catch
            {
                // Rethrows unchanged, so read failures reach the caller as exceptions, unlike the
                // write methods.
                throw;
               
            }
        }
        public DataTable Serach_title(string title)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = new SqlCeConnection(ConnectionString.connectin_string);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "SELECT * From Note WHERE Title LIKE @title";
                // Appending % makes this a prefix match: "Meet" finds "Meeting" but not "Team
                // meeting". Any % or _ inside title also acts as a wildcard.
                cmd.Parameters.AddWithValue("@title", title + "%");
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                dt.Clear();
                da.Fill(dt);
                return dt;
            }
            catch
            {
                throw;

            }
        }
        public DataTable Serach_date(string date)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = new SqlCeConnection(ConnectionString.connectin_string);
                cmd.CommandType = CommandType.Text;
                // Date_ is compared exactly, so the date text must match the stored format
                // character for character.
                cmd.CommandText = "SELECT * FROM Note WHERE Date_=@date";
                cmd.Parameters.AddWithValue("@date", date);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                dt.Clear();
                da.Fill(dt);
                return dt;
            }
            catch
            {
                throw;

            }
        }
        public DataTable Serach_datetime(string date, string time)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = new SqlCeConnection(ConnectionString.connectin_string);
                cmd.CommandType = CommandType.Text;
                // Only rows with Type 0 match, which is the value ADD_NOTE stores; a note updated
                // to another type no longer appears here.
                cmd.CommandText = "SELECT * FROM Note WHERE Date_=@date AND Time=@time AND Type=0";
                cmd.Parameters.AddWithValue("@date", date);
                cmd.Parameters.AddWithValue("@time", time);
                
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                dt.Clear();
                da.Fill(dt);
                return dt;
            }
            catch
            {
                throw;

            }
        }
        /// <summary>
        /// Returns how many notes share this title, minute and date, for example 0 when none exist,
        /// or -1 when the query fails. It also leaves those rows in the shared table.
        /// </summary>
        public int check_note(string title, string minute, string date)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = new SqlCeConnection(ConnectionString.connectin_string);
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "SELECT Note.* FROM [Note] WHERE (((Note.Title)=@title) AND ((Note.Minute)=@minute) AND ((Note.Date_)=@date));";
                cmd.Parameters.AddWithValue("@title", title);
                cmd.Parameters.AddWithValue("@minute", minute);
                cmd.Parameters.AddWithValue("@date", date);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                dt.Clear();
                da.Fill(dt);
                return dt.Rows.Count;
            }
            catch
            {
                return -1;

            }
        }
    }
}
