/*
 * Copies an existing list and all of its bars into a new list, inside one SQLite transaction.
 * btnSave_Click checks the list number, then calls getMaxOid, which stores the current largest bar
 * oid in the hidden txtOid box. It then inserts a new t_list row copied from the source list,
 * copies that list's bars with fresh oids numbered on from that maximum, and copies each bar's
 * parameters onto the matching new oids. The static user field has to be set before Save is
 * pressed, and Cancel clears it.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace BarList
{
    public partial class frmDuplicateList : Form
    {
        /// <summary>
        /// Static, so its value is shared by every instance of the form. It is matched against
        /// user.userid to fill the usercode and user columns.
        /// </summary>
        public static string user;
        connection conn = new connection();
        public frmDuplicateList()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int listno;
            // TryParse fails on empty text or on text that is not a whole number.
            if (!int.TryParse(txtListNo.Text.Trim(), out listno))
            {
                MessageBox.Show("Please provide List no to copy!", "BarList", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtListNo.Focus();
                return;
            }
            // Cancel sets user to an empty string, so Save stops here until user is set again.
            if (user == string.Empty)
            {
                MessageBox.Show("No user !", "BarList", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtListNo.Focus();
                return;
            }

            string sSQL = "";
            // If a name is typed, the copy takes that name. Otherwise it keeps the source list's
            // name.
            if (txtListName.Text.Trim().Length > 0) sSQL = "insert into t_list (list, project, `owner`, info, postdate,  usercode) select @listname as list, project, `owner`, info, date('now'), (select id from user where userid = @user) user from t_list where id = " + listno.ToString();
            else sSQL = "insert into t_list (list, project, `owner`, info, postdate,  usercode) select list, project, `owner`, info, date('now'), (select id from user where userid = @user) user from t_list where id = " + listno.ToString();
            SQLiteTransaction tr = null;
            try
            {
                // Get maximum Oid
                getMaxOid();
                SQLiteCommand dcmd = null;

                // getMaxOid has already closed the connection, so it is opened again here. All
                // three inserts share one transaction.
                conn.thisConnection.Open();
                tr = conn.thisConnection.BeginTransaction();
                dcmd = new SQLiteCommand(sSQL, conn.thisConnection);
                dcmd.Parameters.AddWithValue("@listname", txtListName.Text.Trim());
                dcmd.Parameters.AddWithValue("@user", user);
                dcmd.ExecuteNonQuery();

                //get list inserted idd

                long id = conn.thisConnection.LastInsertRowId;

                // Each new oid is the old maximum plus the bar's row number, ordered by barid and
                // then oid. For example, with a maximum of 500 and source bars (barid 1, oid 20),
                // (1, 35), (2, 10), the new oids are 501, 502 and 503, all pointing at the new
                // list id.
                sSQL = "insert into t_bars (`oid`, `barid`, `shapeid`, `name`, `nickname` ,`steeltype`,`diameter`,`diameter2`,`quantity` ,`totalweight`, `totallength`,  `function`,  `project`,  `element` , `location`, `remark`,`date`, `user`,`picture`,`note`,`list`,`bendings`, bareimage)  select " + txtOid.Text + " + row_number() over (ORDER BY barid, oid) rownum, `barid`, `shapeid`, `name`, `nickname` ,  `steeltype`,`diameter`,`diameter2`,`quantity` ,`totalweight`, `totallength`,`function`,  `project`,  `element` , `location`, `remark`, date('now') date, (select id from user where userid = @user) user,`picture`,`note`, " + id.ToString() + " list,`bendings`, bareimage FROM t_bars where list = " + listno.ToString() + " ORDER BY barid";
                dcmd = new SQLiteCommand(sSQL, conn.thisConnection);
                dcmd.Parameters.AddWithValue("@user", user);
                dcmd.ExecuteNonQuery();

                // The subquery numbers the source bars in the same order as above, so a parameter
                // row of old oid 35 gets barid 502. Rows match only when both the oid and the
                // shapeid agree.
                sSQL = "insert into t_bar_parameters (barid, shapeid, parameter, `value`, type, x, y)  SELECT " + txtOid.Text + " +b.rownum, a.shapeid, a.parameter, a.`value`, a.type,  a.x, a.y  from t_bar_parameters a, (select oid, barid, shapeid, row_number() over (ORDER BY barid, oid) rownum from t_bars where list = " + listno.ToString() + ") b  where a.barid = b.oid and a.shapeid = b.shapeid ORDER BY b.barid";
                dcmd = new SQLiteCommand(sSQL, conn.thisConnection);
                dcmd.ExecuteNonQuery();

                // Nothing is kept unless all three inserts succeed.
                tr.Commit();
                MessageBox.Show("Copied successfully", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtListName.Text = "";
                txtListNo.Text = "";
                this.Close();
            }

            catch (Exception ex)
            {
                // tr is still null if getMaxOid or Open failed. The form then stays open and shows
                // the message.
                if (tr != null)
                    tr.Rollback();
                MessageBox.Show(ex.Message, "Error");
            }
            finally
            {
                if (conn.thisConnection.State == ConnectionState.Open)
                {
                    conn.thisConnection.Close();
                }
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            user = string.Empty;
            this.Close();
        }

        private void frmLocation_Load(object sender, EventArgs e)
        {
        }

        private void getMaxOid()
        {
            try
            {
                conn.thisConnection.Open();
                // IFNULL gives 0 when t_bars is empty, so the first copied oids start at 1.
                SQLiteDataAdapter da = new SQLiteDataAdapter("select IFNULL(max(oid),0) oid from t_bars", conn.thisConnection);
                DataSet ds = new DataSet();
                da.Fill(ds, "oid");
                if (ds.Tables["oid"].Rows.Count > 0)
                {
                    txtOid.Text = ds.Tables["oid"].Rows[0]["oid"].ToString();
                }

                ds.Dispose();
                da.Dispose();
                conn.thisConnection.Close();
            }
            catch (Exception)
            {
                if (conn.thisConnection.State == ConnectionState.Open)
                    conn.thisConnection.Close();
                // The exception is rethrown so that btnSave_Click's handler reports it.
                throw;
            }
        }

        private void txtListName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to Save only after a name has been typed.
            if (e.KeyChar == (char)Keys.Return && txtListName.Text.Trim().Length > 0)
            {
                btnSave.Focus();
            }
        }

        private void txtListNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every key except digits and Backspace. Enter is blocked too, but the check
            // below still acts on it.
            if (!char.IsNumber(e.KeyChar) && !e.KeyChar.Equals((char)Keys.Back))
            {
                     e.Handled = true;
            }
            if (e.KeyChar == (char)Keys.Return && txtListNo.Text.Trim().Length > 0)
            {
                txtListName.Focus();
            }
        }

        private void frmDuplicateList_Load(object sender, EventArgs e)
        {

        }
    }
}
