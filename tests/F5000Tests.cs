/*
 * Tests the user-settings log screen. The detail view renders stored profile XML as a grid, as raw
 * text or as a tree. Open reseeds the log and online-info tables, splits one nested profile
 * document across the four config columns of the first log row, reopens the screen and sets the
 * date range. Detail runs a search and then simulates a click on a row's detail cell. Shown and
 * XmlGrid read visibility and grid contents for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using NewInsManager.Screen;
using NewInsManager.Tests.Support;
using Xunit;

namespace NewInsManager.Tests
{
    /// <summary>
    /// F5000 이용자 설정정보
    /// </summary>
    public class F5000Tests
    {
        /// <summary>
        /// profile 형식 설정 XML. 값은 다시 XML 문서일 수 있다.
        /// </summary>
        private static string Doc(string section, params string[] nameValues)
        {
            // Builds one entry per name/value pair. An odd trailing name is dropped by the integer
            // division. Values are escaped so that a nested document is stored as element text.
            string entries = string.Concat(Enumerable.Range(0, nameValues.Length / 2)
                .Select(i => "<entry name=\"" + nameValues[2 * i] + "\">" + SecurityElement.Escape(nameValues[2 * i + 1]) + "</entry>"));
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><profile><section name=\"" + section + "\">" + entries + "</section></profile>";
        }

        // 행 문서는 위치 번호를 섹션 이름으로 갖고, 첫 행의 엔트리 이름이 그리드 열이 된다.
        private static readonly string Xml = Doc("계좌설정", "0", Doc("0", "ACCT_NB", "111-0", "USE_YN", "Y"), "1", Doc("1", "ACCT_NB", "111-1", "USE_YN", "N"));

        private static F5000 Open()
        {
            // Splits Xml into four pieces for the four config columns. The first three are n
            // characters and the last takes the rest. For a length of 400, n is 101 and the pieces
            // are 101, 101, 101 and 97. The raw-text test shows the screen joins them back in
            // order.
            int n = Xml.Length / 4 + 1;
            App.Sql(@"delete from gonline_info; delete from gtrack_log;
                insert into gonline_info (online_info_id, contract_id) values ('O1','C001'), ('O2','C002');
                insert into gtrack_log values
                    ('20241201','093000','C001','user0001','10.0.0.1','[LOG] 이용자ID : user0001 계좌설정 변경', @p0, @p1, @p2, @p3, '계좌설정', 'M100'),
                    ('20241203','101500','C002','user0002','10.0.0.2','[LOG] 이용자ID : user0002 권한 변경', '', '', '', '', '권한설정', 'M200'),
                    ('20241120','080000','C001','user0001','10.0.0.1','[LOG] 이용자ID : user0001 이전 변경', '', '', '', '', '계좌설정', 'M100');",
                Xml.Substring(0, n), Xml.Substring(n, n), Xml.Substring(2 * n, n), Xml.Substring(3 * n));
            F5000 f = Screens.Reopen<F5000>(5000);
            // The range covers the first two log rows and excludes the third, whose date falls
            // before it.
            App.Ui(() => { App.Find<DateTimePicker>(f, "dtpLogFrom").Value = new DateTime(2024, 12, 1); App.Find<DateTimePicker>(f, "dtpLogTo").Value = new DateTime(2024, 12, 31); });
            return f;
        }

        /// <summary>
        /// 조회한 목록에서 행의 "상세" 칸을 누른다.
        /// </summary>
        private static void Detail(F5000 f, int row)
        {
            App.Click(f, "btnSearch");
            DataGridView grid = App.Find<DataGridView>(f, "dgvLogList");
            // OnCellClick is protected, so it is invoked through reflection with column index 12,
            // the detail cell, for the given row of a fresh search.
            App.Ui(() => typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(12, row) }));
        }

        private static bool Shown(F5000 f, string name) { return App.Ui(() => App.Find<Control>(f, name).Visible); }

        /// <summary>
        /// Returns the column names as the first array, followed by one array of string cell values
        /// per grid row.
        /// </summary>
        private static string[][] XmlGrid(F5000 f)
        {
            DataGridView grid = App.Find<DataGridView>(f, "dgvXmlList");
            return App.Ui(() => new[] { grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray() }
                .Concat(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray())).ToArray());
        }

        [Fact]
        public void 조회는_기간과_기업번호의_변경로그를_보인다()
        {
            F5000 f = Open();
            DataGridView grid = App.Find<DataGridView>(f, "dgvLogList");
            App.Click(f, "btnSearch");
            // The shown message drops the leading log tag and label from the stored text and
            // starts at the colon.
            Assert.Equal(new[] { "2024-12-01 09:30:00 C001 user0001 : user0001 계좌설정 변경 계좌설정 M100", "2024-12-03 10:15:00 C002 user0002 : user0002 권한 변경 권한설정 M200" },
                App.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", new[] { 0, 1, 2, 3, 5, 10, 11 }.Select(i => r.Cells[i].FormattedValue))).ToArray()));

            // Choosing a company limits the result to that company's rows.
            App.Ui(() => { ComboBox c = App.Find<ComboBox>(f, "cboContractId"); c.SelectedIndex = c.FindStringExact("C002"); });
            App.Click(f, "btnSearch");
            Assert.Equal(new object[] { "C002" }, App.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["contract_id"].Value).ToArray()));

            App.Ui(() => App.Find<DateTimePicker>(f, "dtpLogTo").Value = new DateTime(2024, 11, 30));
            // An end date before the start date is refused with a message box, so the click is
            // posted.
            App.Click(f, "btnSearch", post: true);
            Assert.Equal("조회시작일자가 조회종료일자보다 큽니다. 다시 입력해 주시기바랍니다.", App.Message());
        }

        [Fact]
        public void 상세는_설정XML을_그리드로_보이고_그리드를_다시_그린다()
        {
            F5000 f = Open();
            // Row 0 is the log row that holds the nested XML.
            Detail(f, 0);
            Assert.True(Shown(f, "dgvXmlList"));
            Assert.False(Shown(f, "panelMain"));
            Assert.Equal(new[] { "계좌설정", "user0001", "계좌설정" }, new[] { "tbMenuNm", "tbUserId", "tbSection" }.Select(n => App.Find<TextBox>(f, n).Text).ToArray());
            string[][] expected = { new[] { "ACCT_NB", "USE_YN" }, new[] { "111-0", "Y" }, new[] { "111-1", "N" } };
            // The grid columns come from the first row document's entry names, and each row
            // document becomes one grid row.
            Assert.Equal(expected, XmlGrid(f));

            // Switching to raw text and back rebuilds the same grid.
            App.Click(f, "btn원본");
            App.Click(f, "btn그리드");
            Assert.True(Shown(f, "dgvXmlList"));
            Assert.False(Shown(f, "tbXmlInfo"));
            Assert.Equal(expected, XmlGrid(f));
        }

        [Fact]
        public void 원본은_XML을_트리뷰는_섹션과_엔트리를_보인다()
        {
            F5000 f = Open();
            Detail(f, 0);
            App.Click(f, "btn원본");
            Assert.True(Shown(f, "tbXmlInfo"));
            Assert.False(Shown(f, "dgvXmlList"));
            // The raw view shows the four config pieces joined back into the original document.
            Assert.Equal(Xml, App.Find<RichTextBox>(f, "tbXmlInfo").Text);

            App.Click(f, "btn정렬");
            Assert.True(Shown(f, "treeView"));
            TreeView tree = App.Find<TreeView>(f, "treeView");
            // flat is declared as null first so that the lambda can call itself. It lists node
            // texts in pre-order, each parent before its children.
            Func<TreeNodeCollection, IEnumerable<string>> flat = null;
            flat = nodes => nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(flat(n.Nodes)));
            Assert.Equal(new[] { "Section Name [ 계좌설정 ]",
                "Entry Name [ 0 ]", "Data Section Name [ 0 ] ", "ACCT_NB (111-0)", "USE_YN (Y)",
                "Entry Name [ 1 ]", "Data Section Name [ 1 ] ", "ACCT_NB (111-1)", "USE_YN (N)" }, App.Ui(() => flat(tree.Nodes).ToArray()));
        }

        [Fact]
        public void XML이_없는_상세는_없음을_보이고_초기화면은_목록으로_돌아간다()
        {
            F5000 f = Open();
            // Row 1 has empty config columns, so the detail view shows the no-data label but still
            // fills in the user id.
            Detail(f, 1);
            Assert.True(Shown(f, "dataYn"));
            Assert.Equal("해당 내역이 없습니다.", App.Find<Label>(f, "dataYn").Text);
            Assert.Equal("user0002", App.Find<TextBox>(f, "tbUserId").Text);

            // The back button returns to the list panel, and the earlier search results stay in
            // the grid.
            App.Click(f, "btnBack");
            Assert.True(Shown(f, "panelMain"));
            Assert.False(Shown(f, "panelInfo"));
            Assert.Equal(2, App.Ui(() => App.Find<DataGridView>(f, "dgvLogList").Rows.Count));
        }
    }
}
