/*
 * Covers the F2100 closed-account registration screen. Open reseeds banks, online infos, accounts
 * and daily transactions, then reopens the screen through Screens.Reopen, because the account
 * combos are filled when the form is built. Tests pick an account and add rows from the input
 * fields into an unsaved grid. Those rows are then deleted, saved, copied as SQL, or used to zero
 * the ledger, and the messages, grid cells and stored rows are checked. Screens.Reopen is shared
 * with the F2200 tests.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen;
using NewInsManager.Tests.Support;
using Xunit;

namespace NewInsManager.Tests
{
    /// <summary>
    /// F2100 해지계좌등록
    /// </summary>
    public class F2100Tests
    {
        /// <summary>
        /// Combo display text for account seq 1: number, short bank name, and seq after the bar.
        /// </summary>
        private const string 계좌1 = "111-222-333 (국민) | 1";
        private const string 계좌2 = "222-333-444 (신협중앙회) | 2";

        /// <summary>
        /// 계좌와 거래내역을 넣고 화면을 새로 연다. (계좌 목록은 화면을 만들 때 읽는다)
        /// </summary>
        private static F2100 Open()
        {
            // Account 1 already has seqs 1 and 2 on 20241201 and seq 1 on 20241215. Account 2 has
            // seq 1 on 20241220. Account 3 (type '05') must stay out of both account combos.
            App.Sql(@"delete from gacct_tr_dd; delete from gacct_tr_fd; delete from gacct_online_info; delete from gacct;
                delete from gonline_info; delete from gbank;
                insert into gbank values ('01','004','국민은행',1), ('01','048','신협중앙회',2);
                insert into gonline_info (online_info_id, contract_id, bank_type_id, bank_id) values ('O1','C001','01','004'), ('O2','C002','01','048');
                insert into gacct (acct_seq, acct_type_id, acct_nb, balance, amt_ji_avail) values
                    (1,'01','111-222-333',1500000,1200000), (2,'02','222-333-444',50000,50000), (3,'05','333-444-555',700,700);
                insert into gacct_online_info (acct_seq, online_info_id) values (1,'O1'), (2,'O2'), (3,'O1');
                insert into gacct_tr_dd (acct_seq, tr_date, tr_date_seq, tr_amt) values
                    (1,'20241201',1,10), (1,'20241201',2,20), (1,'20241215',1,30), (1,'20250105',1,40), (1,'20250301',1,50), (2,'20241220',1,60);");
            return Screens.Reopen<F2100>(2100);
        }

        private static void Pick(F2100 f, string combo, string display)
        {
            // FindStringExact returns -1 when the text is not found, which leaves nothing
            // selected.
            App.Ui(() => { ComboBox c = App.Find<ComboBox>(f, combo); c.SelectedIndex = c.FindStringExact(display); });
        }

        /// <summary>
        /// 입력란을 채우고 추가를 누른다.
        /// </summary>
        private static void Add(F2100 f, DateTime date, string amount = "1000")
        {
            // Counts the rows first and then waits for one more, because the posted click returns
            // before the row is added.
            int rows = App.Ui(() => Grid(f).Rows.Count);
            App.Ui(() =>
            {
                App.Find<DateTimePicker>(f, "TR_DATE").Value = date;
                App.Find<TextBox>(f, "txt거래금액").Text = amount;
                App.Find<TextBox>(f, "txt거래후잔액").Text = "1001000";
                App.Find<TextBox>(f, "txt거래점명").Text = "본점";
            });
            App.Click(f, "btn추가", post: true);
            App.Wait(() => Grid(f).Rows.Count == rows + 1);
        }

        private static DataGridView Grid(F2100 f) { return App.Find<DataGridView>(f, "해지계좌DataGrid"); }

        /// <summary>
        /// Raw cell values, not formatted text, so sequence numbers compare as the strings "3", "4"
        /// and so on.
        /// </summary>
        private static object[] Cells(F2100 f, string column)
        {
            return App.Ui(() => Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray());
        }

        [Fact]
        public void 계좌목록은_해지대상_종류만_보이고_고르면_잔액을_보인다()
        {
            F2100 f = Open();
            ComboBox cbo = App.Find<ComboBox>(f, "cbo계좌조회");
            // Account 3 is missing: its type is not one the list accepts.
            Assert.Equal(new[] { "선택", 계좌1, 계좌2 }, App.Ui(() => Enumerable.Range(0, cbo.Items.Count).Select(i => cbo.GetItemText(cbo.Items[i])).ToArray()));
            Assert.Equal(3, App.Ui(() => App.Find<ComboBox>(f, "cbo계좌선택").Items.Count));

            Pick(f, "cbo계좌조회", 계좌1);
            // Shows both amounts with thousands separators. Returning to "선택" leaves the brackets
            // empty.
            Assert.Equal("     잔액(BALANCE)는 [ 1,500,000 ], 지불가능잔액(AMT_JI_AVAIL)은 [ 1,200,000 ] 입니다.", App.Find<Label>(f, "lb계좌번호정보").Text);
            App.Ui(() => cbo.SelectedIndex = 0);
            Assert.Equal("     잔액(BALANCE)는 [], 지불가능잔액(AMT_JI_AVAIL)은 [] 입니다.", App.Find<Label>(f, "lb계좌번호정보").Text);
        }

        [Fact]
        public void 조회는_계좌의_기간_거래내역을_보인다()
        {
            F2100 f = Open();
            App.Click(f, "btn조회", post: true);
            Assert.Equal("조회할 계좌번호를 선택해주세요.", App.Message());

            Pick(f, "cbo계좌조회", 계좌1);
            // 20241201 falls before the period and 20250301 after it. The result is sorted in the
            // test, so the grid's own order is not checked.
            App.Ui(() => { App.Find<DateTimePicker>(f, "dtpTranFrom").Value = new DateTime(2024, 12, 10); App.Find<DateTimePicker>(f, "dtpTranTo").Value = new DateTime(2025, 1, 31); });
            App.Click(f, "btn조회");
            DataGridView grid = App.Find<DataGridView>(f, "해지계좌조회DataGrid");
            Assert.Equal(new[] { "20241215", "20250105" }, App.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["tr_date"].Value.ToString()).OrderBy(d => d).ToArray()));
        }

        [Fact]
        public void 추가는_빈_금액을_막고_당일_일련번호를_이어서_매긴다()
        {
            F2100 f = Open();
            Pick(f, "cbo계좌선택", 계좌1);
            App.Click(f, "btn추가", post: true);
            Assert.Equal("거래금액을 입력해주세요.", App.Message());
            Assert.Equal(0, App.Ui(() => Grid(f).Rows.Count));

            Add(f, new DateTime(2024, 12, 1));
            Add(f, new DateTime(2024, 12, 1));
            Add(f, new DateTime(2024, 12, 2));
            Add(f, new DateTime(2024, 12, 1));
            // 2024-12-01 은 DB 에 1, 2 가 있고, 날짜가 바뀐 뒤에는 그리드의 같은 날짜 행을 잇는다.
            Assert.Equal(new object[] { "3", "4", "1", "5" }, Cells(f, "TR_DATE_SEQ"));
            // First row defaults: formatted amount, the first deposit/withdrawal label, a dashed
            // date, 해지이자 as the summary, and the account's type id.
            Assert.Equal(new object[] { "1,000", "예금이자", "2024-12-01", "해지이자", "01" },
                new[] { "TR_AMT", "TR_IPJI_GBN", "TR_DATE", "JUKYO", "ACCT_TYPE_ID" }.Select(c => Cells(f, c)[0]).ToArray());
            // After the first add the account combo locks, so every grid row belongs to one
            // account.
            Assert.False(App.Ui(() => App.Find<ComboBox>(f, "cbo계좌선택").Enabled));
            // 새 행은 체크된 채로 보인다.
            Assert.Equal(true, App.Ui(() => Grid(f)[0, 0].FormattedValue));
        }

        [Fact]
        public void 삭제는_체크한_행만_지운다()
        {
            F2100 f = Open();
            Pick(f, "cbo계좌선택", 계좌1);
            for (int i = 0; i < 3; i++) { Add(f, new DateTime(2024, 12, 1)); }
            // Unchecks the middle row (column 0, row 1), which holds seq 4. Only that row survives
            // the delete.
            App.Ui(() => Grid(f)[0, 1].Value = false);

            App.Click(f, "btn삭제");
            Assert.Equal(new object[] { "4" }, Cells(f, "TR_DATE_SEQ"));
            App.Click(f, "btn삭제", post: true);
            Assert.Equal("선택한 데이터가 없습니다.", App.Message());
        }

        [Fact]
        public void 헤더_체크박스는_머리행에_한번_붙고_모든_행을_바꾼다()
        {
            F2100 f = Open();
            Pick(f, "cbo계좌선택", 계좌1);
            Add(f, new DateTime(2024, 12, 1));
            Add(f, new DateTime(2024, 12, 1));
            DataGridView grid = Grid(f);
            int paints = 0;
            App.Ui(() => { grid.CellPainting += (s, e) => paints++; grid.Refresh(); });
            // Gives any self-triggered repaint loop a second to pile up paints before they are
            // counted.
            System.Threading.Thread.Sleep(1000);
            // 그리기가 다시 그리기를 부르면 쉬지 않고 그린다.
            Assert.InRange(App.Ui(() => paints), 1, 200);

            CheckBox header = App.Ui(() => grid.Controls.OfType<CheckBox>().Single());
            // The header checkbox must sit within the column header band.
            Assert.InRange(App.Ui(() => header.Bottom), 1, App.Ui(() => grid.ColumnHeadersHeight));
            App.Ui(() =>
            {
                header.Checked = true;
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(header, new object[] { EventArgs.Empty });
            });
            // The new rows start checked. After this click, every check cell reads false.
            Assert.Equal(new object[] { false, false }, Cells(f, "check"));
        }

        [Fact]
        public void DB저장은_체크한_행을_계좌종류에_따라_DD_또는_FD에_넣는다()
        {
            F2100 f = Open();
            App.Click(f, "btn확인", post: true);
            Assert.Equal("처리할 데이터가 없습니다.", App.Message());

            Pick(f, "cbo계좌선택", 계좌2);
            Add(f, new DateTime(2024, 12, 20));
            Add(f, new DateTime(2024, 12, 20), "2500");
            App.Ui(() => Grid(f)[0, 0].Value = false);
            App.Click(f, "btn확인", post: true);
            // The confirm counts both grid rows, but only the one still checked is saved.
            Assert.Equal("총 2 건의 데이터를 저장하시겠습니까?", App.Message(DialogResult.Yes));
            Assert.Equal("총 1 건의 데이터가 저장되었습니다.", App.Message());
            App.Wait(() => Grid(f).Rows.Count == 0);
            // Type '02' is saved to gacct_tr_fd. It gets seq 3 on 20241220 because the database
            // holds seq 1 and the unchecked grid row took seq 2.
            Assert.Equal("2|20241220|3|000000|1|2500|1001000|본점|해지이자", Row("select * from gacct_tr_fd"));

            App.Click(f, "btn초기화");
            Pick(f, "cbo계좌선택", 계좌1);
            App.Ui(() => App.Find<ComboBox>(f, "cbo구분").SelectedIndex = 1);
            Add(f, new DateTime(2024, 12, 15));
            App.Click(f, "btn확인", post: true);
            App.Message(DialogResult.Yes);
            Assert.Equal("총 1 건의 데이터가 저장되었습니다.", App.Message());
            // The second 구분 entry stores ipji 2 and summary 해지. Type '01' goes to gacct_tr_dd,
            // where 20241215 already has seq 1, so the new row gets seq 2.
            Assert.Equal("1|20241215|2|000000|2|1000|1001000|본점|해지|0", Row("select *, amt_int_ji from gacct_tr_dd where tr_date = '20241215' and tr_date_seq = 2"));
        }

        private static string Row(string select)
        {
            // Replaces * with a fixed column list so the joined text has a known order. "select *,
            // amt_int_ji" thus gains amt_int_ji at the end.
            var r = App.Sql(select.Replace("*", "acct_seq, tr_date, tr_date_seq, tr_time, tr_ipji_gbn, tr_amt, tr_af_amt, br_nm, jukyo")).Rows.Cast<System.Data.DataRow>().Single();
            return string.Join("|", r.ItemArray);
        }

        [Fact]
        public void 쿼리복사는_모든_행의_INSERT와_원장_UPDATE를_복사한다()
        {
            F2100 f = Open();
            App.Click(f, "btn쿼리복사", post: true);
            Assert.Equal("복사할 데이터가 없습니다.", App.Message());

            Pick(f, "cbo계좌선택", 계좌2);
            App.Ui(() => App.Find<ComboBox>(f, "cbo구분").SelectedIndex = 1);
            Add(f, new DateTime(2024, 12, 20));
            App.Click(f, "btn쿼리복사", post: true);
            Assert.Equal("정상적으로 복사되었습니다.", App.Message());

            string script = "Insert Into gacct_tr_fd (ACCT_SEQ, TR_DATE, TR_DATE_SEQ, TR_TIME, TR_IPJI_GBN, TR_AMT, TR_AF_AMT, BR_NM, JUKYO, NAEYONG, AMT_INT_JI) " +
                "VALUES ('2','20241220','2','000000','2','1000','1001000','본점','해지','해지','0') \r\n" +
                "-- 계좌를 해지하는 경우 원장테이블 업데이트가 필요합니다. 아래의 쿼리를 실행해주세요. \r\n" +
                "UPDATE GACCT SET BALANCE = '0' , AMT_JI_AVAIL ='0' WHERE ACCT_SEQ = '2' \r\n";
            // The status box shows the same script with one leading CRLF.
            Assert.Equal("\r\n" + script, App.Find<TextBox>(f, "tb해지Status").Text);
            Assert.Equal(script, App.Ui(() => Clipboard.GetText()));
        }

        [Fact]
        public void 원장갱신은_고른_계좌의_잔액만_0으로_하고_목록에_없는_계좌는_막는다()
        {
            F2100 f = Open();
            App.Click(f, "btn원장갱신", post: true);
            Assert.Equal("계좌번호를 선택해주세요.", App.Message());
            // 콤보에 목록에 없는 계좌를 입력하면 추가와 원장갱신이 같은 메시지로 막는다.
            App.Ui(() => { ComboBox c = App.Find<ComboBox>(f, "cbo계좌선택"); c.SelectedIndex = -1; c.Text = "999"; });
            App.Click(f, "btn추가", post: true);
            Assert.Equal("계좌번호를 선택해주세요.", App.Message());
            App.Click(f, "btn원장갱신", post: true);
            Assert.Equal("계좌번호를 선택해주세요.", App.Message());

            Pick(f, "cbo계좌선택", 계좌1);
            App.Click(f, "btn원장갱신");
            App.NoMessage();
            // Only account 1's balance and available amount become 0.
            Assert.Equal("1:0:0,2:50000:50000,3:700:700", string.Join(",",
                App.Sql("select acct_seq, balance, amt_ji_avail from gacct order by 1").Rows.Cast<System.Data.DataRow>().Select(r => string.Join(":", r.ItemArray))));
        }

        [Fact]
        public void 초기화는_입력과_그리드를_비우고_계좌선택을_푼다()
        {
            F2100 f = Open();
            Pick(f, "cbo계좌선택", 계좌1);
            App.Ui(() => App.Find<ComboBox>(f, "cbo구분").SelectedIndex = 1);
            Add(f, new DateTime(2024, 12, 1));
            App.Click(f, "btn쿼리복사", post: true);
            App.Message();

            App.Click(f, "btn초기화");
            App.Ui(() =>
            {
                Assert.Equal(0, Grid(f).Rows.Count);
                Assert.True(App.Find<ComboBox>(f, "cbo계좌선택").Enabled);
                Assert.Equal(0, App.Find<ComboBox>(f, "cbo계좌선택").SelectedIndex);
                Assert.Equal(0, App.Find<ComboBox>(f, "cbo구분").SelectedIndex);
                Assert.Equal(DateTime.Today, App.Find<DateTimePicker>(f, "TR_DATE").Value.Date);
                Assert.All(new[] { "txt거래금액", "txt거래후잔액", "txt거래점명", "tb해지Status" }, n => Assert.Equal("", App.Find<TextBox>(f, n).Text));
            });
        }
    }

    /// <summary>
    /// 화면을 닫고 메뉴로 다시 연다. (화면이 만들어질 때 읽는 목록을 테스트 자료로 채운다)
    /// </summary>
    internal static class Screens
    {
        /// <summary>
        /// When no tab with key "F"+code is open, it goes straight to App.Open, so first use and
        /// later reuse share one path.
        /// </summary>
        public static T Reopen<T>(int code) where T : Form
        {
            App.Main();
            App.Ui(() =>
            {
                TabPage page = GApplication.MDIControl.TabPages["F" + code];
                if (page == null) { return; }
                // 포커스가 든 탭을 지우면 Mono 의 TabControl 이 예외를 내고 프로그램이 끝나므로 포커스를 탭 밖으로 옮긴다.
                GApplication.MDIControl.Focus();
                ((Form)page.Controls[0]).Close();
                // 닫은 화면의 글꼴을 UI 스레드가 쉬는 동안 정리한다. (libgdiplus 글꼴 해제가 그리기와 겹치면 프로세스가 죽는다)
                GC.Collect();
                GC.WaitForPendingFinalizers();
            });
            return App.Open<T>(code);
        }
    }
}
