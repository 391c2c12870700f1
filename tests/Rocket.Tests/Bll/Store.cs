using System.IO;
using Mono.Data.Sqlite;
using Rocket.Bll;

namespace Rocket.Tests.Bll
{
    /// <summary>
    /// The test database: made once per run from Rocket.Data's schema beside the tests, then
    /// emptied through the handlers before each test.
    /// </summary>
    internal static class Store
    {
        static Store()
        {
            string folder = System.AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(folder, "rocket.db");
            File.Delete(file);
            using (var connection = new SqliteConnection("Data Source=" + file))
            using (var command = new SqliteCommand(File.ReadAllText(Path.Combine(folder, "RocketModel.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public static void Empty()
        {
            new HandlerReaderApplicationQuestion(null).RemoveAll();
            new HandlerQuestion().RemoveAll();
            new HandlerReaderApplication().RemoveAll();
        }
    }
}
