/*
 * Runs named queries through GDBService and appends their results, as labelled text lines, to the
 * multiline tbResult box, reporting progress through GApplication.SetStatusText. Each button
 * handler runs on its own and shares only tbResult, whose text builds up across clicks until the
 * reset button clears it. The optimize button asks for confirmation, runs a fixed DBCC
 * SHRINKDATABASE statement through GDBManage, and then calls the DZICUBE info handler so the file
 * sizes after the shrink are printed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Common;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen.Base;
using Newtonsoft.Json;

namespace NewInsManager.Screen
{
    /// <summary>
    /// 조회화면 템플릿을 상속 받아서 해당 클래스가 갖는
    /// 추상 메소드들을 재정의(Overriding) 해야 한다
    /// </summary>
    public partial class F3100 : FormScreenBase
    {
        /// <summary>
        /// InitializeComponent creates tbResult and wires the button Click events, so it must run
        /// before any handler can be raised.
        /// </summary>
        public F3100()
        {
            InitializeComponent();
        }

        #region [ implements FormScreenBase ]

        /// <summary>
        /// 해당 Form Xml 의 Code를 반환.
        /// 파일에서 읽지 않고 파일에서 읽는 경우 중간에 발생하는 IO Exception 등의 에러를 방지하기 위해서
        /// Code 는 이렇게 Hard Code를 추천.
        /// </summary>
        /// <returns>"SCREEN_CODE"</returns>
        public override string GetScreenCode()
        {
            // The code is returned as a literal, so the screen needs no file read to identify
            // itself.
            return "3100";
        }

        /// <summary>
        /// 해당 From에 대한 이름 반환.
        /// 화면의 탭 페이지와 같은 곳에 나타나는 제목 부분과 같다.
        /// </summary>
        /// <returns>"[SCREEN_CODE] SCREEN_NAME"</returns>
        public override string GetScreenName()
        {
            return "[F3100] MS-SQL 데이터베이스 조회";
        }

        /// <summary>
        /// Supplies the description text that goes with the code and name above.
        /// </summary>
        public override string GetScreenDescription()
        {
            return "데이터베이스 정보를 조회합니다.";
        }
        #endregion

        #region "event"
        private void btnVersion_Click(object sender, EventArgs e)
        {
            DataSet tempDs = new DataSet();
            DataTable dt = null;
            ObjectDictionary param = new ObjectDictionary();

            // Execute reports success through its int return, where a negative value means
            // failure, and hands back the result through the out DataSet, which replaces the
            // instance created above.
            if ((GDBService.Execute("MSSQL버전조회", param, out tempDs)) < 0)
            {
                GApplication.SetStatusText(this, "MSSQL버전조회 중 오류가 발생하였습니다.");                
            }
            // Output is skipped only when the DataSet is null, so a negative return that still
            // comes with a DataSet goes on to print.
            if (tempDs == null)
                return;

            //로컬 DB
            dt = tempDs.Tables[0];
            tbResult.AppendText("\r\n");
            tbResult.AppendText("=== DB별 버전 체크 ==========================================================" + "\r\n");
            // Only the first cell of the first row of the first table is shown as the version
            // string.
            tbResult.AppendText("Local Database Version : " + dt.Rows[0][0].ToString() + "\r\n");
           

            GApplication.SetStatusText(this, "MS-SQL 버전 체크완료");

        }

        /// <summary>
        /// Prints one line per database using column positions 0, 1 and 2, not column names.
        /// </summary>
        private void btnDatabaseSize_Click(object sender, EventArgs e)
        {
            GApplication.SetStatusText(this, "Database별 사이즈를 체크중입니다.");

            DataSet tempDs = new DataSet();
            DataTable dt = null;
            ObjectDictionary param = new ObjectDictionary();

            if ((GDBService.Execute("DATABASE별사이즈조회", param, out tempDs)) < 0)
            {
                GApplication.SetStatusText(this, "MSSQL버전조회 중 오류가 발생하였습니다.");
            }
            if (tempDs == null)
                return;

            //로컬 DB
            dt = tempDs.Tables[0];
            tbResult.AppendText("\r\n");
            tbResult.AppendText("=== DB별 로그공간 체크 ==========================================================" + "\r\n");
            // When the table has no rows, an error line is written in place of the list, but the
            // completion status below is still set.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // For a row ("master", 2.5, 30.1) this appends "Database명 : master | Log
                    // Size(MB) : 2.5 | Log Space Used(%) : 30.1".
                    tbResult.AppendText("Database명 : " + dt.Rows[i][0].ToString() + " | Log Size(MB) : " + dt.Rows[i][1].ToString() + " | Log Space Used(%) : " + dt.Rows[i][2].ToString() + "\r\n");
                }

            }
            else
            {
                tbResult.AppendText("Database별 사이즈공간을 확인하는 도중 오류가 발생하였습니다." + "\r\n");
            }

            GApplication.SetStatusText(this, "Database별 사이즈 체크완료");

        }

        /// <summary>
        /// Expects two result tables: Tables[0] with name, db_size and status, and Tables[1] with
        /// name, filename, size and growth.
        /// </summary>
        private void btnDZICUBE_Click(object sender, EventArgs e)
        {
            GApplication.SetStatusText(this, "insidebankdb DB용량을 체크중입니다.");

            DataSet tempDs = new DataSet();
            DataTable dtInfo, dtInfo2 = null;
            ObjectDictionary param = new ObjectDictionary();

            if ((GDBService.Execute("DZICUBE정보조회", param, out tempDs)) < 0)
            {
                GApplication.SetStatusText(this, "MSSQL버전조회 중 오류가 발생하였습니다.");
                // Unlike the other handlers, this one also writes the failure into the text box so
                // it stays visible after the status changes.
                tbResult.AppendText("인스턴스별 DB용량을 확인하는중 오류가 발생하였습니다.\r\nTrace Log를 확인하세요." + "\r\n");
            }
            if (tempDs == null)
                return;

            //로컬 DB
            dtInfo = tempDs.Tables[0];
            // The query must return at least two tables, because Tables[1] is indexed without a
            // count check.
            dtInfo2 = tempDs.Tables[1];

            if (dtInfo.Rows.Count > 0)
            {
                tbResult.AppendText("\r\n");
                tbResult.AppendText("=== DB정보영역 ==========================================================" + "\r\n");
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    
                    tbResult.AppendText("DB Name : " + dtInfo.Rows[i]["name"].ToString() + " \r\n" +
                                        "DB Size : " + dtInfo.Rows[i]["db_size"].ToString() + " \r\n" +
                                        "DB Status : " + dtInfo.Rows[i]["status"].ToString() + "\r\n");

                }
            }

            if (dtInfo2.Rows.Count > 0)
            {
                tbResult.AppendText("\r\n");
                tbResult.AppendText("=== DB파일정보영역 ==========================================================" + "\r\n");
                // A file named "insidebankdb_log" gets the "DB Log" labels, and one named
                // "insidebankdb" gets the plain "DB" labels, while both use the same four columns.
                for (int i = 0; i < dtInfo2.Rows.Count; i++)
                {
                    // A name containing "LOG" in any case and at any position is a log file.
                    if(dtInfo2.Rows[i]["name"].ToString().IndexOf("LOG", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        tbResult.AppendText("\r\n");
                        tbResult.AppendText(
                                        "DB Log Name : " + dtInfo2.Rows[i]["name"].ToString() + " \r\n" + 
                                        "DB Log File : " + dtInfo2.Rows[i]["filename"].ToString() + " \r\n" + 
                                        "DB Log FileSize : " + dtInfo2.Rows[i]["size"].ToString() + " \r\n" +
                                        "DB Log Usage : " + dtInfo2.Rows[i]["growth"].ToString() + "\r\n");
                    }
                    else
                    {
                        tbResult.AppendText("\r\n");
                        tbResult.AppendText( 
                                        "DB Name : " + dtInfo2.Rows[i]["name"].ToString() + " \r\n" +
                                        "DB File : " + dtInfo2.Rows[i]["filename"].ToString() + " \r\n" +
                                        "DB FileSize : " + dtInfo2.Rows[i]["size"].ToString() + " \r\n" +
                                        "DB Usage : " + dtInfo2.Rows[i]["growth"].ToString() + "\r\n");
                    }
                }
            }

            GApplication.SetStatusText(this, "insidebankdb DB용량체크완료");

            // Moving the caret to position 0 scrolls the box to the very top of all its text,
            // including output from earlier clicks, not to the newest block.
            tbResult.SelectionStart = 0;
            tbResult.ScrollToCaret();

        }

        /// <summary>
        /// Prints one line per table from the t_name, m_size and t_size columns of the first result
        /// table.
        /// </summary>
        private void btnDZICUBESize_Click(object sender, EventArgs e)
        {
            GApplication.SetStatusText(this, "insidebankdb Table 용량을 체크중입니다.");

            DataSet tempDs = new DataSet();
            DataTable dtInfo = null;
            ObjectDictionary param = new ObjectDictionary();

            if ((GDBService.Execute("DZICUBE테이블사이즈정보조회", param, out tempDs)) < 0)
            {
                GApplication.SetStatusText(this, "MSSQL버전조회 중 오류가 발생하였습니다.");
                

            }
            // A null DataSet prints a message and returns, leaving the error status.
            if (tempDs != null)
            {
                //로컬 DB
                dtInfo = tempDs.Tables[0];

                if (dtInfo.Rows.Count > 0)
                {
                    tbResult.AppendText("\r\n");
                    tbResult.AppendText("=== Table정보영역 ==========================================================" + "\r\n");
                    for (int i = 0; i < dtInfo.Rows.Count; i++)
                    {

                        // A row with t_name "A", m_size "10 MB" and t_size "10240" appends "Table
                        // Name : A  | Table Size : 10 MB (10240)".
                        tbResult.AppendText("Table Name : " + dtInfo.Rows[i]["t_name"].ToString() + "  | Table Size : " + dtInfo.Rows[i]["m_size"].ToString() + " (" + dtInfo.Rows[i]["t_size"].ToString() + ")\r\n");

                    }
                }
            }
            else
            {
                tbResult.AppendText("테이블별 용량을 확인하는중 오류가 발생하였습니다.\r\nTrace Log를 확인하세요." + "\r\n");
                return;
            }

            GApplication.SetStatusText(this, "insidebankdb Table 용량체크완료");

        }

        /// <summary>
        /// Empties the accumulated output and resets the status to the waiting message.
        /// </summary>
        private void btn초기화_Click(object sender, EventArgs e)
        {
            tbResult.Text = "";
            GApplication.SetStatusText(this, "대기 중입니다.");

        }

        #endregion


        private void btnDB축소_Click(object sender, EventArgs e)
        {

            // Nothing runs unless the user answers Yes in the confirmation box.
            if (MessageBoxYn("해당 작업은 시간이 많이 소요되며 다른서비스에 영향을 미칠수 있습니다. insidebankdb DB를 최적화하시겠습니까?") == DialogResult.Yes)
            {

                // The statement is a fixed string naming the database directly, so no parameters
                // are passed.
                string strSQL = "dbcc shrinkdatabase (insidebankdb)";

                DataSet tempDs = new DataSet();

                // This path goes through GDBManage.ExecuteReader, and any nonzero return counts as
                // failure, whereas the GDBService calls above treat only negative returns that
                // way.
                if (GDBManage.ExecuteReader(strSQL, out tempDs) != 0)
                {
                    tbResult.AppendText("\r\n");
                    tbResult.AppendText("=== 데이터베이스 최적화 ==========================================================" + "\r\n");
                    tbResult.AppendText("데이터베이스 최적화 중 오류가 발생하였습니다." + "\r\n");
                    return;
                }

                // The null sender and arguments go unused by that handler, which prints the
                // database and file information and scrolls to the top; its completion status is
                // then replaced by the message on the next line.
                btnDZICUBE_Click(null, null);

                GApplication.SetStatusText(this, "insidebankdb 데이터베이스 최적화 완료");

            }
        }
    }
}
