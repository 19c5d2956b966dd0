/*
 * Each test gets its own database file, and connection.connectionstring is pointed at it, so the
 * forms' connections and these helpers use the same data. Exec and Query open a connection per
 * call and bind their extra arguments by position as @p0, @p1 and so on. Scalar reads the first
 * cell of a Query. SampleList adds one fixed list on top of data.sql. SignIn calls Fresh, so it
 * must come before SampleList or any other data a test adds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace BarList.Tests
{
    // A fresh data.sqlite made from the shipped data.sql for each test, handed to the program through
    // connection.connectionstring; and the user as Program.Main hands it to frmChoose behind the licence check.
    public static class Db
    {
        /// <summary>
        /// Numbers the files, so the first Fresh uses test-1.sqlite, the next test-2.sqlite, and
        /// each call starts on a new name.
        /// </summary>
        private static int count;
        public static string File;

        public static void Fresh()
        {
            File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test-" + (++count) + ".sqlite");
            // A file of the same name left from an earlier run is removed, so data.sql builds on
            // an empty database.
            if (System.IO.File.Exists(File)) System.IO.File.Delete(File);
            connection.connectionstring = "Data Source=" + File + ";Version=3;New=False;Compress=True;";
            // The whole script is one command text, and SQLite runs each statement in it in turn.
            // SampleList relies on the same behaviour.
            Exec(System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.sql")));
        }

        public static void Exec(string sql, params object[] args)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connection.connectionstring))
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand(sql, conn);
                // Argument i is bound as @p + i, so Exec("delete from t_bars where oid = @p0", 5)
                // binds 5 to @p0. The SQL must name its parameters this way.
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                cmd.ExecuteNonQuery();
            }
        }

        public static DataTable Query(string sql, params object[] args)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connection.connectionstring))
            {
                conn.Open();
                SQLiteDataAdapter da = new SQLiteDataAdapter(sql, conn);
                for (int i = 0; i < args.Length; i++) da.SelectCommand.Parameters.AddWithValue("@p" + i, args[i]);
                DataTable table = new DataTable();
                da.Fill(table);
                // The DataTable holds its rows after the using block disposes the connection.
                return table;
            }
        }

        /// <summary>
        /// Throws when the query returns no rows. SQLite count(*) comes back as a long, which is
        /// why tests compare it with 0L.
        /// </summary>
        public static object Scalar(string sql, params object[] args) => Query(sql, args).Rows[0][0];

        // list 1, "Slab A" of project Tower: bars 1 and 3 on Floor 1, bar 2 on Floor 2, each with its parameter a
        public static void SampleList()
        {
            // Each bar copies picture and bareimage from shape 1 through insert … select, so no
            // bar is inserted unless data.sql has shape 1. Parameter rows use barid 1 to 3,
            // matching the bars' oid, which the tests join on.
            Exec(@"insert into t_list values (1, 'Slab A', 'Tower', 'Dana', 'north wing', '2026-12-01', 1, 1);
                insert into t_bars (oid, barid, shapeid, name, nickname, steeltype, diameter, quantity, totalweight, totallength, element, location, note, list, bendings, date, user, picture, bareimage)
                  select 1, 1, 1, 'T1', '1 11', 1, 12, 10, 22.2, 25, 'slab', 'Floor 1', 'top', 1, '250', '2026-12-01', 1, picture, bareimage from t_shapes where shapeid = 1;
                insert into t_bars (oid, barid, shapeid, name, nickname, steeltype, diameter, quantity, totalweight, totallength, element, location, note, list, bendings, date, user, picture, bareimage)
                  select 2, 2, 1, 'B1', '1 11', 1, 16, 4, 37.92, 24, 'beam', 'Floor 2', 'bottom', 1, '600', '2026-12-01', 1, picture, bareimage from t_shapes where shapeid = 1;
                insert into t_bars (oid, barid, shapeid, name, nickname, steeltype, diameter, quantity, totalweight, totallength, element, location, note, list, bendings, date, user, picture, bareimage)
                  select 3, 3, 1, 'S1', '1 11', 2, 10, 20, 14.81, 24, 'slab', 'Floor 1', 'stirrup', 1, '120', '2026-12-01', 1, picture, bareimage from t_shapes where shapeid = 1;
                insert into t_bar_parameters (barid, shapeid, parameter, value, type, x, y) values (1, 1, 'a', '250', 1, 60, 30), (2, 1, 'a', '600', 1, 60, 30), (3, 1, 'a', '120', 1, 60, 30);");
        }

        /// <summary>
        /// Looks up the program's settings type by name in frmChoose's assembly. This runs once,
        /// when Db's static fields are initialised.
        /// </summary>
        private static readonly System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(frmChoose).Assembly
            .GetType("BarList.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// The cast allows only string-typed settings; a setting of another type throws.
        /// </summary>
        public static string Setting(string name) => (string)settings[name];

        // what Program.Main sets on frmChoose once the user's licence holds
        public static void SignIn()
        {
            Fresh();
            Dictionary<string, string> keys = new Dictionary<string, string>();
            // Loads the lang_id 10 rows, the same code that langCode is given below. A duplicate
            // key makes Add throw.
            foreach (DataRow row in Query("select key, value from t_alllanguagekeys where lang_id = 10").Rows)
                keys.Add(row[0].ToString(), row[1].ToString());
            // These four keys are added empty, and Add throws if data.sql already has one of them
            // for lang_id 10.
            keys.Add("reportTextParam1", "");
            keys.Add("reportTextParam2", "");
            keys.Add("company", "");
            keys.Add("additional1", "");
            frmChoose.userType = 1;
            frmChoose.userName = "engineer";
            frmChoose.userId = 1;
            frmChoose.user = "engineer";
            frmChoose.iso = "en";
            frmChoose.langCode = "10";
            frmChoose.unit = 1;
            frmChoose.small2mid = 10;
            frmChoose.mid2large = 100;
            frmChoose.DAYS_BEFORE_EXPIRY_4_ALERT = 14;
            // Thirty days ahead, past the 14-day DAYS_BEFORE_EXPIRY_4_ALERT value set just above.
            frmChoose.expiryDate = DateTime.Now.AddDays(30);
            frmChoose.LanguageKeys = keys;
            // Both fields get the same dictionary object, so a change through one is seen through
            // the other.
            frmChoose.rptLanguageKeys = keys;
        }
    }
}
