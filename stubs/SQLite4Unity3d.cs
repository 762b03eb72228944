// Stand-in for the SQLite4Unity3d plug-in: it hands on to the sqlite-net-pcl package, of which the
// plug-in is a copy.
namespace SQLite4Unity3d
{
    public class SQLiteConnection : SQLite.SQLiteConnection
    {
        public SQLiteConnection(string databasePath, SQLiteOpenFlags openFlags, bool storeDateTimeAsTicks)
            : base(databasePath, (SQLite.SQLiteOpenFlags)openFlags, storeDateTimeAsTicks)
        {
        }
    }

    public enum SQLiteOpenFlags
    {
        ReadWrite = 2,
        Create = 4
    }
}
