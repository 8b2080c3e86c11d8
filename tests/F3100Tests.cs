/*
 * Runs the MS-SQL query screen against PostgreSQL and checks where each button reports its
 * failure. Some buttons set the status bar, which is read through F3400Tests.Status. Others append
 * text to tbResult, so the box is emptied between clicks and each equality check sees only the
 * latest output. The last step checks that the reset button clears both.
 */
using System.Windows.Forms;
using NewInsManager.Screen;
using NewInsManager.Tests.Support;
using Xunit;

namespace NewInsManager.Tests
{
    /// <summary>
    /// F3100 MS-SQL 데이터베이스 조회: 모든 작업이 MS-SQL 전용이라 PostgreSQL 에서는 각자의 오류 문구를 보인다.
    /// </summary>
    public class F3100Tests
    {
        [Fact]
        public void PostgreSQL에서는_작업마다_오류를_보이고_초기화는_출력을_지운다()
        {
            F3100 f = App.Open<F3100>(3100);
            TextBox tbResult = App.Find<TextBox>(f, "tbResult");
            // The box starts empty so the check after btnDatabaseSize can prove that neither of
            // the first two buttons wrote to it.
            App.Ui(() => tbResult.Text = "");

            App.Click(f, "btnVersion");
            Assert.Equal("MSSQL버전조회 중 오류가 발생하였습니다.", F3400Tests.Status());
            App.Click(f, "btnDatabaseSize");
            Assert.Equal("MSSQL버전조회 중 오류가 발생하였습니다.", F3400Tests.Status());
            Assert.Equal("", App.Ui(() => tbResult.Text));

            App.Click(f, "btnDZICUBE");
            Assert.Equal("인스턴스별 DB용량을 확인하는중 오류가 발생하였습니다.\r\nTrace Log를 확인하세요.\r\n", App.Ui(() => tbResult.Text));
            App.Ui(() => tbResult.Text = "");
            App.Click(f, "btnDZICUBESize");
            Assert.Equal("테이블별 용량을 확인하는중 오류가 발생하였습니다.\r\nTrace Log를 확인하세요.\r\n", App.Ui(() => tbResult.Text));
            Assert.Equal("MSSQL버전조회 중 오류가 발생하였습니다.", F3400Tests.Status());
            App.Ui(() => tbResult.Text = "");

            // The shrink asks for confirmation first, so the click is posted, the dialog is
            // answered Yes, and the test waits until text appears before comparing it.
            App.Click(f, "btnDB축소", post: true);
            Assert.StartsWith("해당 작업은 시간이 많이 소요되며", App.Message(DialogResult.Yes));
            App.Wait(() => tbResult.Text.Length > 0);
            Assert.Equal("\r\n=== 데이터베이스 최적화 ==========================================================\r\n데이터베이스 최적화 중 오류가 발생하였습니다.\r\n", App.Ui(() => tbResult.Text));

            App.Click(f, "btn초기화");
            Assert.Equal("", App.Ui(() => tbResult.Text));
            Assert.Equal("대기 중입니다.", F3400Tests.Status());
        }
    }
}
