/*
 * Formats the current Persian-calendar date and clock time as text, checks that hour and minute
 * strings form a valid time, and splits a time string at its colons. Parts are never zero-padded.
 */
using System;
using System.Globalization;


namespace BLL
{
   public class Date_Farsi
    {

       public static string date_today()
        {
            DateTime mytime = DateTime.Today;
            PersianCalendar pc = new PersianCalendar();


            // Parts are joined without padding, so month 3, day 5 of year 1402 gives "1402/3/5".
            return pc.GetYear(mytime)+"/"+pc.GetMonth(mytime)+"/"+pc.GetDayOfMonth(mytime);
        
        }
       public static string time_now()
       {
           DateTime time_now = DateTime.Now;
           // Minutes are not padded, so 9:05 comes back as "9:5".
           return time_now.Hour.ToString() + ":" + time_now.Minute.ToString();
       }
       public static string check_time (string hour , string min)
       {

           bool t = true;
           int h = 0;
           int m = 0;
           try
           {
               h = int.Parse(hour);
               m = int.Parse(min);

              // Valid ranges are hour 0–23 and minute 0–59; non-numeric input is handled by the
              // catch below.
              if(!(0<=h && h<=23)|| !(0<=m) ||  (m>59)) 
                  t=false;
              
           }
           catch
           {
               t = false;
           }
           // Parsing normalizes the parts, so "07" and "5" return "7:5".
           if (t)
               return h + ":" + m;
           else
               return("error");
       }
       public static string[] split_Time (string time)
       {
           string[] result = new string[2];
           // Splits only at a colon with word characters on both sides, so "7:5" gives ["7","5"].
           System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"\b:\b");

           result = re.Split(time);
          return result ;
       }
    }
}
