/*
 * Runs the F2000 online-info screen and its dialogs from end to end. Each test calls Open, which
 * reseeds the bank, online-info and certificate tables through App.Sql and then rebuilds the
 * screen. User actions are simulated by calling protected On... methods through reflection
 * (Raise). Results are checked in both the grid and the database. An action that may show a
 * message box is posted (post: true or App.Post) so the test is not held up by the modal box, and
 * the box's text is then read with App.Message. Dialogs are picked up with App.WaitForm, and their
 * closing is awaited with Closed.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRADEREX.Common.Application;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen;
using NewInsManager.Tests.Support;
using Xunit;

namespace NewInsManager.Tests
{
    /// <summary>
    /// F2000 온라인정보조회와 그 대화상자 D2001, D2002, D2003, D2004, D3801
    /// </summary>
    public class F2000Tests
    {
        /// <summary>
        /// Shown when a button that needs a checked row finds none. D2004 also shows it when saving
        /// with no item checked.
        /// </summary>
        private const string 없음 = "선택된 온라인정보가 없습니다.";
        /// <summary>
        /// Success text shared by the D2001, D2002 and D2004 saves and by the sort-order toggle.
        /// </summary>
        private const string 변경됨 = "정상적으로 변경되었습니다.";

        #region 준비
        /// <summary>
        /// 은행 2, 카드 1, 사용 중인 온라인정보 4건(bc01, kb01, kb02, sh01)과 쓰지 않는 1건, 인증서 경로를 넣고 F2000 을 새로 연다.
        /// 설정의 SERVER_MAC_ADDR 는 비어 있어 MAC '' 의 경로가 화면에 보인다.
        /// </summary>
        private static F2000 Open()
        {
            App.Main();
            // Seed data for the tests. kb01 is the only master row with a stored password. kb02
            // has only a certificate row for the non-empty MAC, so its visible path is empty. sh01
            // already has sort_order 99 and has paths for both MACs. old1 has use_yn 'N' and must
            // never be listed. @p0 is "pw-kb01" encrypted on the UI thread with the app's own
            // mode, so the clipboard test can expect that plain text back.
            App.Sql(@"delete from gonline_cert; delete from gonline_info; delete from gbanking_type; delete from gbank; delete from gbank_type;
                insert into gbank_type values ('01','은행'),('02','카드');
                insert into gbank values ('01','004','국민은행',1),('01','088','신한은행',2),('02','301','비씨카드',1);
                insert into gbanking_type values ('01','004','1','기업뱅킹');
                insert into gonline_info (online_info_id, online_info_nm, co_reg_nb, contract_id, bank_type_id, bank_id, banking_type_id,
                    master_gbn, cert_nm, cert_reg_org, cert_reg_date, cert_exp_date, cert_pwd, sort_order, use_yn) values
                  ('kb01','국민총괄','1234567890','C001','01','004','1','1','cn=국민','yessign','20240101','20250101',@p0,null,'Y'),
                  ('kb02','국민일반','2234567890','C001','01','004','1','0','cn=국민2','yessign','20240101','20250101',null,null,'Y'),
                  ('sh01','신한총괄','1299999999','C002','01','088','1','1',null,null,null,null,null,99,'Y'),
                  ('bc01','비씨','3333333333','C002','02','301','1','0',null,null,null,null,null,null,'Y'),
                  ('old1','안씀','1200000000','C003','01','004','1','1',null,null,null,null,null,null,'N');
                insert into gonline_cert values ('kb01','','C:\NPKI\kb01','20240101000000'),('kb02','AABBCCDDEEFF','C:\other','20240101000000'),
                  ('sh01','','C:\NPKI\sh01','20240101000000'),('sh01','AABBCCDDEEFF','C:\NPKI\sh01','20240101000000');",
                App.Ui(() => InsConfigure.I_CP.EncryptString("pw-kb01", InsConfigure.AppCryptoMode)));
            // Closes any F2000 tab left open by an earlier test. This makes App.Open build a new
            // screen that reads the freshly seeded tables. The keyed lookup returns null when no
            // such tab exists.
            App.Ui(() =>
            {
                TabPage page = GApplication.MDIControl.TabPages["F2000"];
                if (page != null) { ((Form)page.Controls[0]).Close(); }
            });
            return App.Open<F2000>(2000);
        }

        private static DataGridView Grid(F2000 f) { return App.Find<DataGridView>(f, "grdOnlineInfo"); }

        /// <summary>
        /// Row ids in the order the grid shows them. The tests compare this order directly, for
        /// example bc01, kb01, kb02, sh01 after Open.
        /// </summary>
        private static string[] Ids(F2000 f)
        {
            return App.Ui(() => Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["online_info_id"].Value.ToString()).ToArray());
        }

        /// <summary>
        /// Reads FormattedValue, so assertions see display text: cert_exp_date "20250101" comes
        /// back as "2025-01-01", and master_gbn as 총괄 or 일반. Single throws if the id is missing or
        /// appears twice.
        /// </summary>
        private static string Cell(F2000 f, string id, string column)
        {
            return App.Ui(() => Grid(f).Rows.Cast<DataGridViewRow>().Single(r => r.Cells["online_info_id"].Value.ToString() == id)
                .Cells[column].FormattedValue.ToString());
        }

        /// <summary>
        /// 사용자 동작이 부르는 보호된 On... 메소드를 부른다. (셀 클릭, 키 입력, 콤보 선택 확정)
        /// </summary>
        private static void Raise(Control control, Type type, string method, EventArgs args)
        {
            // Looks up the non-public instance method on the given type with exactly the args'
            // runtime type. When typeof(Control) is passed, Invoke still dispatches virtually, so
            // an override on the form or control runs. If the method is not found, GetMethod
            // returns null and the call throws.
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        /// <summary>
        /// 행의 셀을 눌러 그 행을 선택한다.
        /// </summary>
        private static void Select(F2000 f, string id)
        {
            App.Ui(() =>
            {
                DataGridView grid = Grid(f);
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["online_info_id"].Value.ToString() == id).Index;
                // Clicks the cell at column index 3 of the found row. The selection test shows
                // that such a click toggles that row's S check cell.
                Raise(grid, typeof(DataGridView), "OnCellClick", new DataGridViewCellEventArgs(3, row));
            });
        }

        private static void Closed(Form d)
        {
            // Waits only until the dialog is hidden; it does not check that the dialog was
            // disposed.
            App.Wait(() => !d.Visible);
        }

        private static void Press(F2000 f, Keys keys)
        {
            // Raised on the form itself through a posted call, because both shortcuts may show a
            // message box or open a dialog.
            App.Post(() => Raise(f, typeof(Control), "OnKeyDown", new KeyEventArgs(keys)));
        }

        private static void Commit(F2000 f, string combo, string value)
        {
            App.Ui(() =>
            {
                ComboBox cbo = App.Find<ComboBox>(f, combo);
                cbo.SelectedValue = value;
                // Setting SelectedValue from code does not raise SelectionChangeCommitted in
                // WinForms, so the commit is raised by hand to run the screen's reload.
                Raise(cbo, typeof(ComboBox), "OnSelectionChangeCommitted", EventArgs.Empty);
            });
        }
        #endregion

        [Fact]
        public void 목록_사용중인_온라인정보와_기업번호와_이_MAC의_경로를_보인다()
        {
            F2000 f = Open();

            // old1 is missing because its use_yn is 'N'.
            Assert.Equal(new[] { "bc01", "kb01", "kb02", "sh01" }, Ids(f));
            // A blank first entry, then the contract ids. C003 is absent because only the unused
            // old1 carries it.
            Assert.Equal(new[] { "", "C001", "C002" }, App.Ui(() => ((DataTable)App.Find<ComboBox>(f, "cboContractId").DataSource).Rows.Cast<DataRow>().Select(r => r["value"].ToString()).ToArray()));
            Assert.Equal("총괄", Cell(f, "kb01", "master_gbn"));
            Assert.Equal("일반", Cell(f, "kb02", "master_gbn"));
            Assert.Equal("국민은행(004)", Cell(f, "kb01", "bank_nm"));
            Assert.Equal("기업뱅킹(1)", Cell(f, "kb01", "banking_type_nm"));
            Assert.Equal("2025-01-01", Cell(f, "kb01", "cert_exp_date"));
            // Shows the path stored for MAC '', because SERVER_MAC_ADDR is empty. kb02 has no row
            // for that MAC, so its cell is blank.
            Assert.Equal(@"C:\NPKI\kb01", Cell(f, "kb01", "cert_path"));
            Assert.Equal("", Cell(f, "kb02", "cert_path"));
        }

        [Fact]
        public void 조회_각_조건으로_맞는_행만_보인다()
        {
            F2000 f = Open();

            App.Ui(() => App.Find<ComboBox>(f, "cboContractId").SelectedValue = "C002");
            App.Click(f, "btnSearch");
            Assert.Equal(new[] { "bc01", "sh01" }, Ids(f));

            App.Ui(() =>
            {
                App.Find<ComboBox>(f, "cboContractId").SelectedIndex = 0;
                App.Find<ComboBox>(f, "cboSearchGbn").SelectedValue = "online_info_id";
                // The contract combo is cleared, so only the id text "kb" filters the rows.
                App.Find<TextBox>(f, "tbSearchText").Text = "kb";
            });
            App.Click(f, "btnSearch");
            Assert.Equal(new[] { "kb01", "kb02" }, Ids(f));

            // kb01 (1234567890) and sh01 (1299999999) start with 12. kb02 (2234567890) has no "12"
            // in it, and old1 stays hidden because it is unused.
            App.Ui(() => { App.Find<ComboBox>(f, "cboSearchGbn").SelectedValue = "co_reg_nb"; App.Find<TextBox>(f, "tbSearchText").Text = "12"; });
            App.Click(f, "btnSearch");
            Assert.Equal(new[] { "kb01", "sh01" }, Ids(f));

            // Puts the search field back on its first entry so the "12" text filter no longer
            // applies. The later three-row result for type 01 depends on this.
            App.Ui(() => App.Find<ComboBox>(f, "cboSearchGbn").SelectedIndex = 0);
            // Type 02 keeps only the card row and reloads the bank/card combo with card banks,
            // which is why its last item is 비씨카드.
            Commit(f, "cb구분", "02");
            Assert.Equal(new[] { "bc01" }, Ids(f));
            Assert.Equal("비씨카드", App.Ui(() => App.Find<ComboBox>(f, "cb은행카드").Items.Cast<DataRowView>().Last()["display"]));

            Commit(f, "cb구분", "01");
            Assert.Equal(new[] { "kb01", "kb02", "sh01" }, Ids(f));
            Commit(f, "cb은행카드", "088");
            Assert.Equal(new[] { "sh01" }, Ids(f));

            // Type 03 matches no seeded row: the grid empties and the bank/card combo is hidden.
            Commit(f, "cb구분", "03");
            Assert.Empty(Ids(f));
            Assert.False(App.Ui(() => App.Find<ComboBox>(f, "cb은행카드").Visible));
        }

        [Fact]
        public void 조회어_문자와_숫자가_아닌_글자는_메시지를_보이고_버린다()
        {
            F2000 f = Open();
            TextBox tb = App.Find<TextBox>(f, "tbSearchText");
            var dash = new KeyPressEventArgs('-');
            // Posted because a rejected key shows a message box. Handled is polled afterwards,
            // since it is set while the box is handled on the UI thread.
            App.Post(() => Raise(tb, typeof(Control), "OnKeyPress", dash));
            Assert.Equal("숫자와 문자만 입력 가능합니다.", App.Message());
            App.Wait(() => dash.Handled);

            var letter = new KeyPressEventArgs('가');
            // A Hangul syllable counts as a letter, so it passes with no message and stays
            // unhandled.
            App.Ui(() => Raise(tb, typeof(Control), "OnKeyPress", letter));
            App.NoMessage();
            Assert.False(letter.Handled);
        }

        [Fact]
        public void 행선택_누른_행만_선택되고_다시_누르면_풀린다()
        {
            F2000 f = Open();
            Func<string[]> selected = () => App.Ui(() => Grid(f).Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells["S"].Value))
                .Select(r => r.Cells["online_info_id"].Value.ToString()).ToArray());

            // Selection is exclusive: checking sh01 unchecks kb01, and clicking sh01 again leaves
            // nothing checked.
            Select(f, "kb01");
            Assert.Equal(new[] { "kb01" }, selected());
            Select(f, "sh01");
            Assert.Equal(new[] { "sh01" }, selected());
            Select(f, "sh01");
            Assert.Empty(selected());
        }

        [Fact]
        public void 선택된_행이_없으면_각_버튼은_메시지만_보인다()
        {
            F2000 f = Open();
            foreach (string button in new[] { "btnUpdCertNm", "btnUpdCertPath", "btnUpdSort" })
            {
                App.Click(f, button, post: true);
                Assert.Equal(없음, App.Message());
            }
            // The password-copy shortcut uses its own no-row message text, different from the
            // buttons'.
            Press(f, Keys.Control | Keys.Shift | Keys.D);
            Assert.Equal("선택된 행이 없습니다.", App.Message());
            // With nothing selected, no top-level screen window other than the main form may have
            // opened.
            Assert.Empty(App.Ui(() => Application.OpenForms.OfType<Screen.Base.ScreenBase>().Where(s => s.TopLevel && s != GApplication.MainForm && s.Visible).ToArray()));
        }

        [Fact]
        public void 인증서명변경_저장하면_DB와_행이_바뀐다()
        {
            F2000 f = Open();
            Select(f, "kb01");
            App.Click(f, "btnUpdCertNm", post: true);
            D2001 d = App.WaitForm<D2001>();
            // D2001 opens filled with the selected row's stored certificate values, with the
            // expiry date left unformatted.
            Assert.Equal("cn=국민", App.Find<TextBox>(d, "txt인증서명").Text);
            Assert.Equal("20250101", App.Find<TextBox>(d, "txt만료일").Text);

            App.Ui(() =>
            {
                App.Find<TextBox>(d, "txt인증서명").Text = "cn=새인증서";
                App.Find<TextBox>(d, "txt등록기관").Text = "signkorea";
                App.Find<TextBox>(d, "txt등록일").Text = "20260101";
                App.Find<TextBox>(d, "txt만료일").Text = "20270101";
            });
            App.Click(d, "btn저장", post: true);
            Assert.Equal(변경됨, App.Message());
            Closed(d);

            DataRow row = App.Sql("select cert_nm, cert_reg_org, cert_reg_date, cert_exp_date from gonline_info where online_info_id = 'kb01'").Rows[0];
            Assert.Equal(new object[] { "cn=새인증서", "signkorea", "20260101", "20270101" }, row.ItemArray);
            // Waits because the grid reloads only after the dialog has closed.
            App.Wait(() => Cell(f, "kb01", "cert_nm") == "cn=새인증서");
            Assert.Equal("2027-01-01", Cell(f, "kb01", "cert_exp_date"));
            Assert.Equal("signkorea", Cell(f, "kb01", "cert_reg_org"));
        }

        [Fact]
        public void 인증서명변경_저장이_실패하면_메시지를_보이고_열려있으며_취소는_바꾸지_않는다()
        {
            F2000 f = Open();
            Select(f, "kb01");
            App.Click(f, "btnUpdCertNm", post: true);
            D2001 d = App.WaitForm<D2001>();

            // A 21-digit registration date makes the database update fail. This is how the failing
            // save is produced.
            App.Ui(() => App.Find<TextBox>(d, "txt등록일").Text = new string('9', 21));
            App.Click(d, "btn저장", post: true);
            Assert.StartsWith("인증서정보 갱신중 오류가 발생하였습니다.\n[온라인정보인증서정보갱신]", App.Message());
            // After the error the dialog stays open so the input can be corrected.
            Assert.True(App.Ui(() => d.Visible));

            App.Click(d, "btn취소", post: true);
            Closed(d);
            App.NoMessage();
            // Cancel closes without saving, so the seeded date is still stored.
            Assert.Equal("20240101", App.Sql("select cert_reg_date from gonline_info where online_info_id = 'kb01'").Rows[0][0]);
        }

        [Fact]
        public void CERT_PATH변경_이_MAC의_경로를_저장하고_다시_읽어_보인다()
        {
            F2000 f = Open();
            Select(f, "kb02");
            App.Click(f, "btnUpdCertPath", post: true);
            D2002 d = App.WaitForm<D2002>();
            // Empty because kb02 has no certificate row for the MAC '' that this screen uses.
            Assert.Equal("", App.Find<TextBox>(d, "txtCertPath").Text);

            App.Ui(() => App.Find<TextBox>(d, "txtCertPath").Text = @"D:\cert\kb02");
            App.Click(d, "btn저장", post: true);
            Assert.Equal(변경됨, App.Message());
            Closed(d);

            // 입력한 그대로 저장한다. 다른 MAC 의 경로는 그대로다.
            DataTable dt = App.Sql("select mac_addr, cert_path from gonline_cert where online_info_id = 'kb02' order by mac_addr");
            // The MAC '' row did not exist before the save, so saving adds it. The other MAC's row
            // keeps its old path.
            Assert.Equal(new object[] { "", @"D:\cert\kb02" }, dt.Rows[0].ItemArray);
            Assert.Equal(new object[] { "AABBCCDDEEFF", @"C:\other" }, dt.Rows[1].ItemArray);
            App.Wait(() => Cell(f, "kb02", "cert_path") == @"D:\cert\kb02");
        }

        [Fact]
        public void CERT_PATH일괄변경_체크한_온라인정보의_모든_MAC_경로를_바꾸고_목록을_다시_읽는다()
        {
            F2000 f = Open();
            App.Click(f, "btnCertPath일괄변경", post: true);
            D2004 d = App.WaitForm<D2004>();
            CheckedListBox list = App.Find<CheckedListBox>(d, "lst온라인정보");
            // Lists the four in-use online infos; old1 is left out.
            Assert.Equal(4, App.Ui(() => list.Items.Count));

            App.Click(d, "btn저장", post: true);
            Assert.Equal(없음, App.Message());

            App.Ui(() =>
            {
                // Indices 1 and 3 are kb01 and sh01, as the rows updated below show.
                list.SetItemChecked(1, true);
                list.SetItemChecked(3, true);
                App.Find<TextBox>(d, "txtCertPath").Text = @"E:\npki";
            });
            App.Click(d, "btn저장", post: true);
            Assert.Equal(변경됨, App.Message());
            Closed(d);

            // Both of sh01's MAC rows take the new path, while the unchecked kb02 keeps C:\other.
            Assert.Equal(new object[] { @"kb01:E:\npki", @"kb02:C:\other", @"sh01:E:\npki", @"sh01:E:\npki" },
                App.Sql("select online_info_id || ':' || cert_path from gonline_cert order by 1").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            App.Wait(() => Cell(f, "sh01", "cert_path") == @"E:\npki");
        }

        [Fact]
        public void SORT_ORDER_총괄은_99와_빈값을_오가고_일반은_거부한다()
        {
            F2000 f = Open();
            // kb01 is a master row with a null sort_order. The first click sets it to 99, and a
            // second click clears it back to null.
            Select(f, "kb01");
            App.Click(f, "btnUpdSort", post: true);
            Assert.Equal(변경됨, App.Message());
            Assert.Equal(99, App.Sql("select sort_order from gonline_info where online_info_id = 'kb01'").Rows[0][0]);
            App.Wait(() => Cell(f, "kb01", "sort_order") == "99");

            App.Click(f, "btnUpdSort", post: true);
            Assert.Equal(변경됨, App.Message());
            Assert.Equal(DBNull.Value, App.Sql("select sort_order from gonline_info where online_info_id = 'kb01'").Rows[0][0]);
            App.Wait(() => Cell(f, "kb01", "sort_order") == "");

            // kb02 is a general row (master_gbn '0'), so the change is refused and its sort_order
            // stays null.
            Select(f, "kb02");
            App.Click(f, "btnUpdSort", post: true);
            Assert.Equal("총괄만 SORT_ORDER를 적용할 수 있습니다.", App.Message());
            Assert.Equal(DBNull.Value, App.Sql("select sort_order from gonline_info where online_info_id = 'kb02'").Rows[0][0]);
        }

        [Fact]
        public void 상세보기_긴_인증서명을_두번_누르면_읽기전용으로_보이고_빈_셀은_열지_않는다()
        {
            string longName = "cn=" + new string('가', 300);
            F2000 f = Open();
            App.Sql("update gonline_info set cert_nm = @p0 where online_info_id = 'kb01'", longName);
            App.Click(f, "btnSearch");
            DataGridView grid = Grid(f);
            int col = App.Ui(() => grid.Columns["cert_nm"].Index);

            // Row 0 is bc01, whose cert_nm is empty. Double-clicking it must open nothing and show
            // no message.
            App.Post(() => Raise(grid, typeof(DataGridView), "OnCellDoubleClick", new DataGridViewCellEventArgs(col, 0)));
            App.NoMessage();
            Assert.Null(App.Ui(() => Application.OpenForms.OfType<D2003>().FirstOrDefault()));

            // Row 1 is kb01, now holding the 303-character name.
            App.Post(() => Raise(grid, typeof(DataGridView), "OnCellDoubleClick", new DataGridViewCellEventArgs(col, 1)));
            D2003 d = App.WaitForm<D2003>();
            TextBox text = App.Find<TextBox>(d, "txt내용");
            Assert.Equal(longName, App.Ui(() => text.Text));
            Assert.True(App.Ui(() => text.ReadOnly));
            App.Click(d, "btn닫기");
            Closed(d);
        }

        [Fact]
        public void 패스워드복사_복호화한_값을_클립보드에_넣고_빈_값은_알린다()
        {
            F2000 f = Open();
            Select(f, "kb01");
            Press(f, Keys.Control | Keys.Shift | Keys.D);
            Assert.Equal("클립보드에 정상적으로 복사되었습니다.", App.Message());
            Assert.Equal("pw-kb01", App.Ui(() => Clipboard.GetText()));

            Select(f, "kb02");
            Press(f, Keys.Control | Keys.Shift | Keys.D);
            Assert.Equal("값이 존재하지 않습니다.", App.Message());
            // kb02 has no stored password, so the earlier clipboard text is left as it was.
            Assert.Equal("pw-kb01", App.Ui(() => Clipboard.GetText()));
        }

        [Fact]
        public void 복호화팝업_고른_방식으로_풀어_보인다()
        {
            F2000 f = Open();
            Press(f, Keys.Control | Keys.Shift | Keys.F);
            D3801 d = App.WaitForm<D3801>();
            ComboBox mode = App.Find<ComboBox>(d, "cbo암호화방식");
            // The mode combo opens on the application's configured crypto mode.
            Assert.Equal(InsConfigure.AppCryptoMode, App.Ui(() => mode.SelectedValue));

            App.Ui(() =>
            {
                mode.SelectedValue = "3";
                // Encrypts with the same mode value that is selected, so decrypting must give back
                // the original text.
                App.Find<TextBox>(d, "txt암호문").Text = InsConfigure.I_CP.EncryptString("비밀 값", "3");
            });
            App.Click(d, "btn복호화");
            Assert.Equal("비밀 값", App.Ui(() => App.Find<TextBox>(d, "txt평문").Text));
            App.Click(d, "btn닫기");
            Closed(d);
        }
    }
}
