/*
 * Tests the F2200 scheduler-log screen. Open seeds three contract rows and four log rows, reopens
 * the screen so the contract list is reloaded, and sets the period to December 1 through 2 by
 * default. Tests run list and count queries, a confirmed delete for that period, a table
 * drop-and-create, and a database optimization, checking the count label, the grid's data source,
 * messages and the remaining glog rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NewInsManager.Screen;
using NewInsManager.Tests.Support;
using Xunit;

namespace NewInsManager.Tests
{
    /// <summary>
    /// F2200 스케줄러 로그삭제
    /// </summary>
    public class F2200Tests
    {
        /// <summary>
        /// 기업번호와 스케줄러 로그를 넣고 화면을 새로 연다. (기업번호 목록은 화면을 열 때 읽는다)
        /// </summary>
        private static F2200 Open(int fromDay = 1, int toDay = 2)
        {
            // Logs are inserted out of time order, so the expected list shows that results are
            // sorted by date and time. Only the 20241205 row lies outside the default period.
            App.Sql(@"delete from gonline_info; delete from glog;
                insert into gonline_info (online_info_id, contract_id) values ('O1','C002'), ('O2','C001'), ('O3','C001');
                insert into glog values ('20241201','100000','2','INFO','C002','u2','10.0.0.2','둘'), ('20241201','090000','1','INFO','C001','u1','10.0.0.1','하나'),
                    ('20241202','080000','3','ERROR','C001','u1','10.0.0.1','셋'), ('20241205','120000','4','INFO','C001','u3','10.0.0.3','넷');");
            F2200 f = Screens.Reopen<F2200>(2200);
            App.Ui(() => { App.Find<DateTimePicker>(f, "dtpLogFrom").Value = new DateTime(2024, 12, fromDay); App.Find<DateTimePicker>(f, "dtpLogTo").Value = new DateTime(2024, 12, toDay); });
            return f;
        }

        private static string Count(F2200 f) { return App.Find<Label>(f, "lb총건수").Text; }

        private static void Pick(F2200 f, string contract)
        {
            App.Ui(() => { ComboBox c = App.Find<ComboBox>(f, "cboContractId"); c.SelectedIndex = c.FindStringExact(contract); });
        }

        [Fact]
        public void 내역조회는_기간과_기업번호의_로그를_보인다()
        {
            F2200 f = Open();
            ComboBox cbo = App.Find<ComboBox>(f, "cboContractId");
            // "- 전체 -" comes first, then each contract id once, even though C001 appears on two
            // rows.
            Assert.Equal(new[] { "- 전체 -", "C001", "C002" }, App.Ui(() => Enumerable.Range(0, cbo.Items.Count).Select(i => cbo.GetItemText(cbo.Items[i])).ToArray()));

            App.Click(f, "btn조회");
            DataGridView grid = App.Find<DataGridView>(f, "dgvLogList");
            // The default period, with all contracts, matches the three rows from Dec 1 and 2.
            Assert.Equal("3 건", Count(f));
            Assert.Equal(new[] { "2024-12-01 09:00:00 하나", "2024-12-01 10:00:00 둘", "2024-12-02 08:00:00 셋" }, App.Ui(() => grid.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["log_date"].FormattedValue + " " + r.Cells["log_time"].FormattedValue + " " + r.Cells["message"].Value).ToArray()));

            // 기업번호를 바꾸면 목록과 건수를 비운다.
            Pick(f, "C001");
            Assert.Equal("0 건", Count(f));
            Assert.Null(App.Ui(() => grid.DataSource));
            App.Click(f, "btn조회");
            Assert.Equal("2 건", Count(f));

            App.Ui(() => App.Find<DateTimePicker>(f, "dtpLogFrom").Value = new DateTime(2024, 12, 3));
            App.Click(f, "btn조회", post: true);
            // A start date after the end date is rejected before any query runs.
            Assert.Equal("조회시작일자가 조회종료일자보다 큽니다. \r\n다시 입력해 주시기바랍니다.", App.Message());
            App.Ui(() => App.Find<DateTimePicker>(f, "dtpLogTo").Value = new DateTime(2024, 12, 4));
            App.Click(f, "btn조회", post: true);
            // Dec 3–4 holds no logs, which produces the empty-result message.
            Assert.Equal("조회된 결과가 없습니다.", App.Message());
        }

        [Fact]
        public void 건수조회는_건수만_보인다()
        {
            // Days 1 to 31 cover all four rows; a count query leaves the grid unbound.
            F2200 f = Open(1, 31);
            App.Click(f, "btn건수조회");
            Assert.Equal("4 건", Count(f));
            Assert.Null(App.Ui(() => App.Find<DataGridView>(f, "dgvLogList").DataSource));
        }

        [Fact]
        public void 로그삭제는_건수를_본_뒤_예를_눌러야_그_기간을_지운다()
        {
            F2200 f = Open();
            App.Click(f, "btn삭제", post: true);
            // Deleting needs a count query first; without one, this message is shown.
            Assert.Equal("삭제할 내역이 없습니다.", App.Message());

            Pick(f, "C001");
            App.Click(f, "btn건수조회");
            string question = "조회기간 [20241201~20241202]\r\n총건수 : 2 건\r\n스케줄러 로그를 삭제하시겠습니까?";
            App.Click(f, "btn삭제", post: true);
            // Answering No deletes nothing, and all four rows remain.
            Assert.Equal(question, App.Message(DialogResult.No));
            App.NoMessage();
            Assert.Equal(4, App.Sql("select * from glog").Rows.Count);

            App.Click(f, "btn삭제", post: true);
            Assert.Equal(question, App.Message(DialogResult.Yes));
            Assert.Equal("스케줄러로그 삭제를 완료하였습니다.", App.Message());
            // After deleting, the screen queries again and finds nothing for C001 in the period.
            Assert.Equal("조회된 결과가 없습니다.", App.Message());
            // Only C001's rows dated Dec 1–2 are removed; C002's Dec 1 row and the Dec 5 row
            // remain.
            Assert.Equal("20241201 C002,20241205 C001", string.Join(",",
                App.Sql("select log_date || ' ' || contract_id from glog order by 1").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void 로그삭제는_건수를_본_뒤_기간을_바꾸면_다시_조회해야_한다()
        {
            F2200 f = Open();
            App.Click(f, "btn건수조회");
            Assert.Equal("3 건", Count(f));
            App.Ui(() => App.Find<DateTimePicker>(f, "dtpLogTo").Value = new DateTime(2024, 12, 5));
            App.Click(f, "btn삭제", post: true);
            // Changing the period after a count makes delete refuse with the same message as when
            // no count was taken, and no rows are removed.
            Assert.Equal("삭제할 내역이 없습니다.", App.Message(DialogResult.No));
            Assert.Equal(4, App.Sql("select * from glog").Rows.Count);
        }

        [Fact]
        public void 테이블삭제생성은_GLOG를_비운다()
        {
            F2200 f = Open();
            App.Click(f, "btn테이블삭제생성", post: true);
            Assert.Equal("GLOG 테이블을 삭제 및 생성하시겠습니까?", App.Message(DialogResult.Yes));
            Assert.Equal("스케줄러로그 테이블을 삭제 및 생성하였습니다.", App.Message());
            Assert.Equal(0, App.Sql("select * from glog").Rows.Count);
        }

        [Fact]
        public void DB최적화는_MSSQL_전용이라_PostgreSQL에서는_오류를_보인다()
        {
            F2200 f = Open();
            App.Click(f, "btnDB축소", post: true);
            Assert.Equal("해당 작업은 시간이 많이 소요되며 다른서비스에 영향을 미칠수 있습니다. insidebankdb DB를 최적화하시겠습니까?", App.Message(DialogResult.Yes));
            // On the test database the optimization fails, so the error message follows the
            // confirmation.
            Assert.Equal("데이터베이스 최적화 중 오류가 발생하였습니다.", App.Message());
        }
    }
}
