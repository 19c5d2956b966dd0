/*
 * Builds the connection string for data.sqlite in the application's startup folder and gives each
 * instance its own unopened connection.
 */
using System;

namespace BarList
{
   public class connection
    {
        public static string connectionstring = @"Data Source=" + System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "data.sqlite") + ";Version=3;New=False;Compress=True;";
        public System.Data.SQLite.SQLiteConnection thisConnection = new System.Data.SQLite.SQLiteConnection(connectionstring);
    }
}
