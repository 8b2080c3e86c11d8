/*
 * Tests the personal-data encryption screen against PostgreSQL. The helpers select tables, source
 * and target methods and the column group, then press a button and read the script box txt쿼리1.
 * Seed rows are written with _cp under the source method, and results are decrypted with _cp under
 * the target method. That shows values were converted and not just copied. Tests share one
 * database and one open screen, so each test clears the tables it uses and clears the script box
 * before it reads.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Cypto.Interface;
using NewInsManager.RENSANEX.Database;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen;
using NewInsManager.Tests.Support;
using Xunit;

namespace NewInsManager.Tests
{
    /// <summary>
    /// F3400 개인정보 암호화 설정 (PostgreSQL)
    /// </summary>
    public class F3400Tests
    {
        /// <summary>
        /// Encrypts seed values and decrypts results with the same provider the screen uses, keyed
        /// by the method codes the combo boxes hold.
        /// </summary>
        private static readonly ICryptoProvider _cp = CryptHelper.GetCryptoProvider();

        #region 도움
        /// <summary>
        /// 메인 화면 상태 표시줄의 문구
        /// </summary>
        internal static string Status()
        {
            // Reads the first item of the main form's first StatusStrip; F3100Tests reads the
            // status bar through this method as well.
            return App.Ui(() => GApplication.MainForm.Controls.OfType<StatusStrip>().First().Items[0].Text);
        }

        private static F3400 Open()
        {
            // Empties the script box because the screen is shared between tests and Text would
            // otherwise include output from an earlier test.
            F3400 f = App.Open<F3400>(3400);
            App.Ui(() => App.Find<TextBox>(f, "txt쿼리1").Text = "");
            return f;
        }

        private static string Text(F3400 f)
        {
            return App.Ui(() => App.Find<TextBox>(f, "txt쿼리1").Text);
        }

        /// <summary>
        /// 변환할 테이블만 체크하고, 방식과 컬럼 그룹을 고른다.
        /// </summary>
        private static void Choose(F3400 f, string szBe, string szAf, bool b비밀번호, bool b개인정보, params string[] arTable)
        {
            App.Ui(() =>
            {
                CheckedListBox lst = App.Find<CheckedListBox>(f, "chkListDataTable");
                // Each row is checked exactly when its text appears in arTable. An empty arTable
                // leaves nothing checked, which the rejection test relies on.
                for (int i = 0; i < lst.Items.Count; i++) { lst.SetItemChecked(i, arTable.Contains(lst.Items[i].ToString())); }
                App.Find<ComboBox>(f, "cbo암호화방식Be").SelectedValue = szBe;
                App.Find<ComboBox>(f, "cbo암호화방식Af").SelectedValue = szAf;
                App.Find<CheckBox>(f, "chk비밀번호").Checked = b비밀번호;
                App.Find<CheckBox>(f, "chk개인정보").Checked = b개인정보;
            });
        }

        /// <summary>
        /// Polls until the completion marker appears, so the caller gets the whole output and not
        /// part of it. If the box already holds a marker from an earlier run, the wait ends at
        /// once, so callers clear it first.
        /// </summary>
        private static string RunMigration(F3400 f, string szButton)
        {
            App.Click(f, szButton);
            App.Wait(() => Text(f).Contains("--암호화방식 변환 완료"));
            return Text(f);
        }

        /// <summary>
        /// Regex.Escape makes szPart match literally, and Matches counts non-overlapping
        /// occurrences.
        /// </summary>
        private static int Count(string szText, string szPart)
        {
            return Regex.Matches(szText, Regex.Escape(szPart)).Count;
        }
        #endregion

        [Fact]
        public void 암호화설정과_해제는_개인정보_컬럼의_크기변경_스크립트를_쓴다()
        {
            F3400 f = Open();
            App.Click(f, "btn암호화설정");
            string szWiden = Text(f);
            // The widen script names each table in a comment line and then gives one ALTER per
            // column. GCLIENT gets three widened columns.
            Assert.StartsWith("-- GONLINE_INFO\r\nALTER TABLE GONLINE_INFO ALTER COLUMN TEL_NB TYPE varchar(128);\r\n", szWiden);
            Assert.Contains("-- GCLIENT\r\nALTER TABLE GCLIENT ALTER COLUMN TEL_NB TYPE varchar(128);\r\nALTER TABLE GCLIENT ALTER COLUMN CELL_NB TYPE varchar(200);\r\n"
                + "ALTER TABLE GCLIENT ALTER COLUMN EMAIL TYPE varchar(128);\r\n", szWiden);
            // The count of ALTER TABLE statements is the same for both directions, 104, so every
            // widened column has a matching shrink.
            Assert.Equal(104, Count(szWiden, "ALTER TABLE"));
            Assert.DoesNotContain("GERP_DSN_INFO", szWiden);

            App.Click(f, "btn암호화해제");
            string szShrink = Text(f);
            Assert.Contains("ALTER TABLE GCLIENT ALTER COLUMN TEL_NB TYPE varchar(20);\r\nALTER TABLE GCLIENT ALTER COLUMN CELL_NB TYPE varchar(20);\r\n"
                + "ALTER TABLE GCLIENT ALTER COLUMN EMAIL TYPE varchar(40);\r\n", szShrink);
            Assert.Equal(104, Count(szShrink, "ALTER TABLE"));
            // On PostgreSQL neither direction touches key constraints.
            Assert.DoesNotContain("CONSTRAINT", szShrink);

            // MS-SQL: 키에 개인정보 컬럼이 있는 테이블은 늘릴 때도 키 제약을 지웠다가 다시 만든다.
            DatabaseManager dbm = GContainer.M_DB_MS;
            // The manager's connected flag is private, so it is set through reflection. Together
            // with DbType, this makes the screen produce MS-SQL syntax with no server connected.
            FieldInfo fiConnected = typeof(DatabaseManager).GetField("_bConnected", BindingFlags.NonPublic | BindingFlags.Instance);
            DatabaseManager.DatabaseType dbType = dbm.DbType;
            try
            {
                // GKSNET_CARD_APPR has CARD_NO in its primary key, so even the widen script drops
                // the key, alters the column and adds the key back with the same four columns.
                dbm.DbType = DatabaseManager.DatabaseType.MSSQL;
                fiConnected.SetValue(dbm, true);
                App.Click(f, "btn암호화설정");
                Assert.Contains("-- GKSNET_CARD_APPR\r\nALTER TABLE [dbo].[GKSNET_CARD_APPR] DROP CONSTRAINT [PK_GKSNET_CARD_APPR];\r\n"
                    + "ALTER TABLE [dbo].[GKSNET_CARD_APPR] ALTER COLUMN CARD_NO nvarchar(128) NOT NULL;\r\n"
                    + "ALTER TABLE [dbo].[GKSNET_CARD_APPR] ADD CONSTRAINT [PK_GKSNET_CARD_APPR] PRIMARY KEY (CARD_INI,CARD_NO,APPR_NO,TRANS_DATE);\r\n", Text(f));
            }
            finally
            {
                // Restored in finally so that later tests in the shared process see the PostgreSQL
                // manager again, even if the assertion fails.
                fiConnected.SetValue(dbm, false);
                dbm.DbType = dbType;
            }
        }

        [Fact]
        public void 쿼리실행은_스크립트를_실행하고_오류는_메시지로_보인다()
        {
            F3400 f = Open();
            // Shrinks tel_nb first so that reading 128 afterwards proves the generated script
            // really ran.
            App.Sql("ALTER TABLE gclient ALTER COLUMN tel_nb TYPE varchar(20)");
            App.Click(f, "btn암호화설정");
            App.Click(f, "btn쿼리실행1");
            Assert.Equal("쿼리실행 완료!", Status());
            Assert.Equal(128, App.Sql("SELECT character_maximum_length FROM information_schema.columns WHERE table_name = 'gclient' AND column_name = 'tel_nb'").Rows[0][0]);

            App.Ui(() => App.Find<TextBox>(f, "txt쿼리1").Text = "ALTER TABLE gno_such_table ALTER COLUMN tel_nb TYPE varchar(128);");
            // Posted because a failing script raises a message box. App.Message returns its text,
            // which names the missing table.
            App.Click(f, "btn쿼리실행1", post: true);
            Assert.Contains("gno_such_table", App.Message());
            Assert.Equal("쿼리실행 오류!", Status());
        }

        [Fact]
        public void 쿼리보기는_새_방식의_UPDATE문을_보이고_자료는_그대로_둔다()
        {
            App.Sql("DELETE FROM gonline_info; DELETE FROM gerp_dsn_info");
            // A1 has two encrypted passwords, A2 has one and A3 has none. All use method "0".
            App.Sql("INSERT INTO gonline_info (online_info_id, online_web_pwd, cert_pwd, tran_pwd) VALUES ('A1', @p0, @p1, NULL), ('A2', @p2, NULL, NULL), ('A3', NULL, NULL, NULL)",
                _cp.EncryptString("웹비번1", "0"), _cp.EncryptString("cert-1", "0"), _cp.EncryptString("web2", "0"));
            F3400 f = Open();
            // Converts passwords only, from "0" to "3", on GONLINE_INFO and GERP_DSN_INFO (which
            // was just emptied).
            Choose(f, "0", "3", true, false, "GONLINE_INFO", "GERP_DSN_INFO");

            string szText = RunMigration(f, "btn쿼리보기");
            Assert.Contains("--GONLINE_INFO 변환대상 Row 3 건", szText);
            // All three rows are counted as targets, but A3 has only NULLs and gets no UPDATE.
            // That gives 2.
            Assert.Equal(2, Count(szText, "UPDATE GONLINE_INFO SET"));
            Assert.Contains("ONLINE_WEB_PWD = '" + _cp.EncryptString("웹비번1", "3") + "'", szText);
            // A1's single UPDATE sets both columns, with CERT_PWD after a comma. Each value is
            // re-encrypted under "3".
            Assert.Contains(", CERT_PWD = '" + _cp.EncryptString("cert-1", "3") + "'", szText);
            Assert.Contains("ONLINE_WEB_PWD = '" + _cp.EncryptString("web2", "3") + "'", szText);
            Assert.Contains("WHERE ONLINE_INFO_ID = 'A2'", szText);
            Assert.DoesNotContain("'A3'", szText);
            Assert.Contains("--GONLINE_INFO 변환 완료", szText);
            Assert.Contains("--GERP_DSN_INFO 변환대상 데이터 없음", szText);
            // Viewing the script leaves stored data unchanged: A1 still holds its method "0"
            // ciphertext.
            Assert.Equal(_cp.EncryptString("웹비번1", "0"), App.Sql("SELECT online_web_pwd FROM gonline_info WHERE online_info_id = 'A1'").Rows[0][0]);
        }

        [Fact]
        public void 데이터변경은_여러_테이블의_값을_새_방식으로_바꾼다()
        {
            App.Sql("DELETE FROM gonline_info; DELETE FROM gacct; DELETE FROM gclient; DELETE FROM gfb_acct_tran_sum");
            // Generates 1001 distinct numbers, with n formatted to four digits: 1 becomes "0001"
            // and 1001 stays "1001". The ordered decrypt check can then show that each row kept
            // its own value.
            string[] arTel = Enumerable.Range(1, 1001).Select(n => "010-" + n.ToString("0000") + "-5678").ToArray();
            // WITH ORDINALITY gives each array element its 1-based position, used as client_seq.
            // So client_seq n holds arTel[n-1], and every row shares one email.
            App.Sql("INSERT INTO gclient (client_seq, contract_id, tel_nb, cell_nb, email) SELECT n, 'C1', t, NULL, @p1 FROM unnest(@p0::text[]) WITH ORDINALITY AS u(t, n)",
                arTel.Select(t => _cp.EncryptString(t, "1")).ToArray(), _cp.EncryptString("hong@example.com", "1"));
            App.Sql("INSERT INTO gonline_info (online_info_id, tel_nb) VALUES ('A1', @p0), ('A2', @p1)", _cp.EncryptString("02-123-4567", "1"), _cp.EncryptString("대표 전화", "1"));
            App.Sql("INSERT INTO gacct (acct_seq, acct_nb, acct_nb_new) VALUES (1, @p0, @p1), (2, @p2, NULL)",
                _cp.EncryptString("110-222-333333", "1"), _cp.EncryptString("110-222-444444", "1"), _cp.EncryptString("기업 계좌 1", "1"));
            // 키에 개인정보 컬럼(ACCT_NB)이 있는 테이블
            App.Sql("INSERT INTO gfb_acct_tran_sum VALUES ('B1', 'C1', @p0, '20261201'), ('B1', 'C1', @p1, '20261201')",
                _cp.EncryptString("333-01", "1"), _cp.EncryptString("333-02", "1"));
            F3400 f = Open();
            // Personal-data group only, from "1" to "2", across four tables. GFB_ACCT_TRAN_SUM has
            // ACCT_NB in its key.
            Choose(f, "1", "2", false, true, "GONLINE_INFO", "GACCT", "GCLIENT", "GFB_ACCT_TRAN_SUM");

            string szText = RunMigration(f, "btnCryptChange");
            Assert.Contains("--GCLIENT 변환대상 Row 1001 건", szText);
            Assert.Contains("--GCLIENT 변환 완료", szText);
            // Running the change reports progress lines but writes no UPDATE text into the box.
            Assert.DoesNotContain("UPDATE", szText);

            DataTable dt = App.Sql("SELECT tel_nb, cell_nb, email FROM gclient ORDER BY client_seq");
            Assert.Equal(arTel, dt.Rows.Cast<DataRow>().Select(r => _cp.DecryptString((string)r[0], "2")));
            Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal("hong@example.com", _cp.DecryptString((string)r[2], "2")));
            // NULL cell_nb values stay NULL instead of being encrypted.
            Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal(DBNull.Value, r[1]));
            // The email no longer decrypts to the original under the old method, so the stored
            // text really changed.
            Assert.NotEqual("hong@example.com", _cp.DecryptString((string)dt.Rows[0][2], "1"));
            dt = App.Sql("SELECT tel_nb FROM gonline_info ORDER BY online_info_id");
            Assert.Equal(new[] { "02-123-4567", "대표 전화" }, dt.Rows.Cast<DataRow>().Select(r => _cp.DecryptString((string)r[0], "2")));
            dt = App.Sql("SELECT acct_nb, acct_nb_new FROM gacct ORDER BY acct_seq");
            Assert.Equal("110-222-333333", _cp.DecryptString((string)dt.Rows[0][0], "2"));
            Assert.Equal("110-222-444444", _cp.DecryptString((string)dt.Rows[0][1], "2"));
            Assert.Equal("기업 계좌 1", _cp.DecryptString((string)dt.Rows[1][0], "2"));
            // An empty acct_nb_new is left as NULL while acct_nb in the same row is converted.
            Assert.Equal(DBNull.Value, dt.Rows[1][1]);
            dt = App.Sql("SELECT acct_nb FROM gfb_acct_tran_sum");
            // The rows are read without ORDER BY, so the decrypted values are sorted before
            // comparing.
            Assert.Equal(new[] { "333-01", "333-02" }, dt.Rows.Cast<DataRow>().Select(r => _cp.DecryptString((string)r[0], "2")).OrderBy(s => s));
        }

        [Fact]
        public void 키가_없는_테이블은_바꿀_컬럼의_옛_값으로_행을_찾아_바꾸고_되돌린다()
        {
            App.Sql("DELETE FROM gmanual_acct; DELETE FROM gacct");
            // Seeds plaintext, which source method "X" reads as unencrypted.
            App.Sql("INSERT INTO gmanual_acct VALUES ('111-01'), ('111-02'); INSERT INTO gacct (acct_seq, acct_nb) VALUES (1, '222-01')");
            F3400 f = Open();
            Choose(f, "X", "1", false, true, "GMANUAL_ACCT", "GACCT");
            string szText = RunMigration(f, "btn쿼리보기");
            Assert.Equal(2, Count(szText, "UPDATE GMANUAL_ACCT SET"));
            // GMANUAL_ACCT has no key, so each UPDATE finds its row by the column's old plaintext
            // value. GACCT is matched by ACCT_SEQ instead.
            Assert.Matches("ACCT_NB = '" + Regex.Escape(_cp.EncryptString("111-02", "1")) + @"'\s*WHERE ACCT_NB = '111-02'", szText);
            Assert.Contains("WHERE ACCT_SEQ = '1'", szText);

            // Cleared so that RunMigration waits for this run's marker and not the one left by the
            // preview.
            App.Ui(() => App.Find<TextBox>(f, "txt쿼리1").Text = "");
            Assert.Contains("--GMANUAL_ACCT 변환 완료", RunMigration(f, "btnCryptChange"));
            Assert.Equal(new[] { "111-01", "111-02" }, App.Sql("SELECT acct_nb FROM gmanual_acct").Rows.Cast<DataRow>().Select(r => _cp.DecryptString((string)r[0], "1")).OrderBy(v => v));
            Assert.Equal("222-01", _cp.DecryptString((string)App.Sql("SELECT acct_nb FROM gacct").Rows[0][0], "1"));

            // Reverses the conversion from "1" back to "X", which restores the plaintext values.
            Choose(f, "1", "X", false, true, "GMANUAL_ACCT");
            RunMigration(f, "btnCryptChange");
            Assert.Equal(new[] { "111-01", "111-02" }, App.Sql("SELECT acct_nb FROM gmanual_acct ORDER BY 1").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void 적용은_암호화_설정을_GSYS_CONFIG에_저장한다()
        {
            // Emptied so that Single proves the save writes exactly one row.
            App.Sql("DELETE FROM gsys_config");
            F3400 f = Open();
            App.Ui(() => { App.Find<ComboBox>(f, "cbo암호화방식").SelectedValue = "2"; App.Find<CheckBox>(f, "chk개인정보암호화").Checked = true; });
            App.Click(f, "btn적용");
            Assert.Equal("암호화설정 저장이 완료되었습니다.", Text(f));
            DataTable dt = App.Sql("SELECT crypt_mode, pi_encrypt_yn FROM gsys_config");
            Assert.Equal(new object[] { "2", "Y" }, dt.Rows.Cast<DataRow>().Single().ItemArray);

            // The second apply replaces the stored values instead of adding a row, as Single
            // shows.
            App.Ui(() => { App.Find<ComboBox>(f, "cbo암호화방식").SelectedValue = "3"; App.Find<CheckBox>(f, "chk개인정보암호화").Checked = false; });
            App.Click(f, "btn적용");
            dt = App.Sql("SELECT crypt_mode, pi_encrypt_yn FROM gsys_config");
            Assert.Equal(new object[] { "3", "N" }, dt.Rows.Cast<DataRow>().Single().ItemArray);
        }

        [Fact]
        public void 잘못된_선택은_메시지로_거절한다()
        {
            F3400 f = Open();
            // Both migration buttons are rejected for the same three inputs, in this order: no
            // table checked, same source and target, and both column groups chosen.
            foreach (string szButton in new[] { "btn쿼리보기", "btnCryptChange" })
            {
                Choose(f, "0", "1", true, false);
                App.Click(f, szButton, post: true);
                Assert.Equal("대상 테이블을 선택해주세요.", App.Message());

                Choose(f, "X", "X", true, false, "GONLINE_INFO");
                App.Click(f, szButton, post: true);
                Assert.Equal("동일한 암호화방식으로 변환은 불가능합니다.", App.Message());

                Choose(f, "0", "1", true, true, "GONLINE_INFO");
                App.Click(f, szButton, post: true);
                Assert.Equal("비밀번호와 개인정보는 동시에 암호화 할 수 없습니다.", App.Message());
            }
            // No rejected press wrote anything to the script box.
            Assert.Equal("", Text(f));

            // The apply button rejects method "X" with its own message.
            App.Ui(() => App.Find<ComboBox>(f, "cbo암호화방식").SelectedValue = "X");
            App.Click(f, "btn적용", post: true);
            Assert.Equal("암호화 방식은 'None'으로 지정이 불가능합니다.", App.Message());
        }
    }
}
