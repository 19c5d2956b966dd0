/*
 * Starts the desktop app by reading the first user row from a local SQLite database, decrypting
 * its protected columns with SimpleEncryption, and loading interface and report language keys into
 * dictionaries, with language 10 as the fallback. It then checks the decrypted expiry date, copies
 * user settings and key tables into static fields on frmChoose, and only after that runs the form,
 * which relies on those fields being set. SimpleEncryption derives one 256-bit key with PBKDF2 in
 * its constructor and reuses it for CBC encryption to Base64 and back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.IO;

namespace BarList
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            
            // Both calls must happen before any window is created;
            // SetCompatibleTextRenderingDefault throws once a form exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                connection connection = new connection();
                connection.thisConnection.Open();
                // Only the first user row is read; ifnull supplies -1 for a missing language or
                // report language and empty strings for the report text fields, and the LEFT JOINs
                // keep the row even when no language or unit matches, leaving iso, unit and the
                // unit ratios null.
                SQLiteDataAdapter da = new SQLiteDataAdapter("select u.id, userType, fname || ' ' || lname name, userid, isActive, expirydate  expirydate, ifnull(u.lang,-1) lang, l.code iso, ifnull(u.rptLanguage,-1) rptLanguage, ifnull(liscense,1) liscense,  0 wallexpirydate, isSpecialUser, un.id unit, un.small2Mid, un.mid2large, ifnull(u.reportTextParam1,'') reportTextParam1, ifnull(u.reportTextParam2,'') reportTextParam2, u.company, u.additional1  FROM user u LEFT JOIN t_language l on u.lang = l.id LEFT JOIN t_units un on u.unit = un.id where 1=1 limit 1", connection.thisConnection);
                DataSet ds = new DataSet();
                da.Fill(ds, "table");
                connection.thisConnection.Close();
                SimpleEncryption crypto = new SimpleEncryption("YOUR_ENCRYPTION_PASSWORD");
                // With no user row the empty else branch runs and Main returns without showing any
                // form.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The stored expiry is encrypted; after decryption only the text before the
                    // first space is kept, so a date-time value yields just its date part.
                    string ex = crypto.Decrypt(ds.Tables[0].Rows[0]["expirydate"].ToString()).Split(' ')[0];
                    // This default lies in the past, so an expiry that fails to decrypt or parse
                    // makes the check below treat the user as expired.
                    DateTime ex_d = DateTime.Now.AddHours(-24);
                    try
                    {
                        // Adding 24 hours moves the limit to midnight after the stored day, so the
                        // whole expiry day still counts: a stored day D parses to D 00:00 and
                        // becomes D+1 00:00.
                        ex_d = DateTime.ParseExact(ex, "yyyy-MM-dd", System.Globalization.CultureInfo.CurrentCulture).AddHours(24);
                    }
                    catch (Exception)
                    { }
                    Dictionary<string, string> keys = new Dictionary<string, string>();
                    try
                    {
                        connection.thisConnection.Open();
                        da = new SQLiteDataAdapter("select `key`, `value` from t_alllanguagekeys where lang_id = @lang", connection.thisConnection);
                        da.SelectCommand.Parameters.AddWithValue("@lang", ds.Tables[0].Rows[0]["lang"]);
                        da.Fill(ds, "keys");
                        connection.thisConnection.Close();
                        // When the user's language, including the -1 default, has no keys, the
                        // keys table is refilled from language 10; the first fill added no rows,
                        // so the table then holds only the fallback rows.
                        if (ds.Tables["keys"].Rows.Count < 1)
                        {
                            connection.thisConnection.Open();
                            da = new SQLiteDataAdapter("select `key`, `value` from t_alllanguagekeys where lang_id = 10", connection.thisConnection);
                            da.Fill(ds, "keys");
                            connection.thisConnection.Close();
                        }
                        for (int i = 0; i < ds.Tables["keys"].Rows.Count; i++)
                        {
                            // Keys and values are trimmed; Add throws on a duplicate trimmed key,
                            // which abandons the rest of this block and lands in the catch below.
                            keys.Add(ds.Tables["keys"].Rows[i][0].ToString().Trim(), ds.Tables["keys"].Rows[i][1].ToString().Trim());
                        }
                        keys.Add("reportTextParam1", crypto.Decrypt(ds.Tables[0].Rows[0]["reportTextParam1"].ToString()));
                        keys.Add("reportTextParam2", crypto.Decrypt(ds.Tables[0].Rows[0]["reportTextParam2"].ToString()));
                        keys.Add("company", crypto.Decrypt(ds.Tables[0].Rows[0]["company"].ToString()));
                        keys.Add("additional1", crypto.Decrypt(ds.Tables[0].Rows[0]["additional1"].ToString()));
                        // The interface keys double as report keys when no report language is set
                        // or it equals the interface language; otherwise a separate set is loaded,
                        // falling back to the interface keys if that language has none.
                        if (ds.Tables[0].Rows[0]["rptLanguage"].ToString().Equals("-1") || ds.Tables[0].Rows[0]["lang"].ToString().Equals(ds.Tables[0].Rows[0]["rptLanguage"].ToString()))
                        {
                            frmChoose.rptLanguageKeys = keys;
                        }
                        else
                        {
                            connection.thisConnection.Open();
                            da = new SQLiteDataAdapter("select `key`, `value` from t_alllanguagekeys where lang_id = @lang", connection.thisConnection);
                            da.SelectCommand.Parameters.AddWithValue("@lang", ds.Tables[0].Rows[0]["rptLanguage"]);
                            da.Fill(ds, "rptkeys");
                            connection.thisConnection.Close();
                            if (ds.Tables["rptkeys"].Rows.Count < 1)
                            {
                                frmChoose.rptLanguageKeys = keys;
                            }
                            else
                            {
                                Dictionary<string, string> rptkeys = new Dictionary<string, string>();
                                for (int i = 0; i < ds.Tables["rptkeys"].Rows.Count; i++)
                                {
                                    rptkeys.Add(ds.Tables["rptkeys"].Rows[i][0].ToString().Trim(), ds.Tables["rptkeys"].Rows[i][1].ToString().Trim());
                                }
                                frmChoose.rptLanguageKeys = rptkeys;
                            }
                        }
                    }
                    catch (Exception oee)
                    {
                        // A failure between Open and Close would leave the connection open, so it
                        // is closed here; execution then continues with whatever keys were loaded.
                        if (connection.thisConnection.State == ConnectionState.Open) connection.thisConnection.Close();
                        MessageBox.Show(oee.Message);
                    }
                    // An expired user sees the localized lblPasswordExpired text and Main returns
                    // before the form runs; if that key was never loaded, the lookup throws and
                    // the outer catch shows its message instead.
                    if (ex_d < DateTime.Now)
                    {
                        MessageBox.Show(keys["lblPasswordExpired"].ToString(), "Barlist", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // userType and isSpecialUser are stored encrypted, while id, unit and the two
                    // unit ratios are parsed directly; a null unit from the LEFT JOIN makes
                    // int.Parse throw into the outer catch.
                    frmChoose.userType = int.Parse(crypto.Decrypt(ds.Tables[0].Rows[0]["userType"].ToString()));
                    frmChoose.userName = ds.Tables[0].Rows[0]["userid"].ToString();
                    frmChoose.userId = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                    frmChoose.user = ds.Tables[0].Rows[0]["userid"].ToString();
                    frmChoose.iso = ds.Tables[0].Rows[0]["iso"].ToString();
                    frmChoose.langCode = ds.Tables[0].Rows[0]["lang"].ToString();
                    frmChoose.unit = int.Parse(ds.Tables[0].Rows[0]["unit"].ToString());
                    frmChoose.small2mid = int.Parse(ds.Tables[0].Rows[0]["small2Mid"].ToString());
                    frmChoose.mid2large = int.Parse(ds.Tables[0].Rows[0]["mid2large"].ToString());
                    // This alert threshold comes from the language keys, so each language set must
                    // define it as an integer string.
                    frmChoose.DAYS_BEFORE_EXPIRY_4_ALERT = int.Parse(keys["DAYS_BEFORE_EXPIRY_4_ALERT"]);

                    frmChoose.expiryDate = ex_d;
                    if (keys["Orientation"].ToString().Equals("R2L"))
                    {
                        frmChoose.lang = "he-IL";
                    }
                    if (crypto.Decrypt(ds.Tables[0].Rows[0]["isSpecialUser"].ToString()).Equals("1")) frmChoose.isSpecialUser = true; else frmChoose.isSpecialUser = false;
                    frmChoose.LanguageKeys = keys;
                    Properties.Settings.Default.isFirstTImeUser = false;
                    Properties.Settings.Default.Save();
                    Application.Run(new frmChoose());
                }
                else
                { }
            }
            catch (Exception en)
            {
                // Any exception not handled above, such as a parse failure or missing key, ends
                // startup with its message in a warning box.
                MessageBox.Show(en.Message,"Barlist",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }
    }
    /// <summary>
    /// Symmetric string encryption whose key is derived once from the password and a constant salt;
    /// Encrypt and Decrypt only round-trip when the password, salt, iteration count and IV are
    /// unchanged.
    /// </summary>
    internal class SimpleEncryption
    {
        private readonly Rfc2898DeriveBytes _DeriveBytes;
        private readonly byte[] _InitVectorBytes;
        private readonly byte[] _KeyBytes;
        /// <summary>
        /// Changing the iteration count, salt or IV changes the key or first block, so text
        /// encrypted earlier would then decrypt to an empty string or wrong text.
        /// </summary>
        private const int PasswordIterations = 1000;
        private const string InitVector = "PLACEHOLDER_IV16";
        private const string SaltValue = "YOUR_SALT_VALUE";
        public SimpleEncryption(string password)
        {
            var password_bytes = System.Text.Encoding.UTF8.GetBytes(password);
            var salt_bytes = System.Text.Encoding.UTF8.GetBytes(SaltValue);
            _DeriveBytes = new Rfc2898DeriveBytes(password_bytes, salt_bytes, PasswordIterations);

            // RijndaelManaged uses a 128-bit block by default, so this constant must encode to
            // exactly 16 UTF-8 bytes or creating the encryptor or decryptor throws.
            _InitVectorBytes = System.Text.Encoding.UTF8.GetBytes(InitVector);
            _KeyBytes = _DeriveBytes.GetBytes(32);
        }

        // Encrypts a string
        public string Encrypt(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);

            var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC };
            string cipherText;
            using (var encryptor = symmetricKey.CreateEncryptor(_KeyBytes, _InitVectorBytes))
            {
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        cs.Write(plainTextBytes, 0, plainTextBytes.Length);
                        
                        // FlushFinalBlock pads and writes the last block, so it must come before
                        // ToArray; with the default PKCS7 padding, 5 plaintext bytes become one
                        // 16-byte block, which Base64 turns into 24 characters.
                        cs.FlushFinalBlock();

                        var cipherTextBytes = ms.ToArray();

                        cipherText = Convert.ToBase64String(cipherTextBytes);
                    }
                }
            }

            return cipherText;
        }

        // Decrypts a previously-encrypted string
        public string Decrypt(string encryptedText)
        {
            // Text that is not valid Base64 throws FormatException here, outside the try, so it
            // reaches the caller instead of becoming an empty string.
            var cipherTextBytes = Convert.FromBase64String(encryptedText);
            string str;

            var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC };
            try
            {
                using (var decryptor = symmetricKey.CreateDecryptor(_KeyBytes, _InitVectorBytes))
                {
                    using (var ms = new MemoryStream(cipherTextBytes))
                    {
                        using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                        {
                            // Plaintext is never longer than the padded ciphertext, so this buffer
                            // is large enough; the count read excludes the padding.
                            var plainTextBytes = new byte[cipherTextBytes.Length];

                            var decryptedByteCount = cs.Read(plainTextBytes, 0, plainTextBytes.Length);

                            str = System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                        }
                    }
                }
            }
            catch (CryptographicException)
            {
                // A wrong key or damaged padding raises CryptographicException and becomes an
                // empty string, which callers such as the expiry and userType parsing then fail
                // on.
                str = string.Empty;
            }

            return str;
        }
    }
}
