/*
 * Supplies the connection string Note uses to open Database1.sdf in the data directory.
 */
namespace DAL
{
    public class ConnectionString
    {
        public ConnectionString()
        { }

        public static string connectin_string = "Data Source=" + "|DataDirectory|" + @"\Database1.sdf" + ";Persist Security Info=False;";

    }

}
