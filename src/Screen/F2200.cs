/*
 * Shows scheduler log rows for a date range and an optional company number, counts them, deletes
 * them, and offers two maintenance actions: shrinking the database and dropping and recreating the
 * log table. The constructor fills the company combo with a single all-companies row, and Load
 * replaces it with the distinct company numbers read through the named query service. Lookup and
 * count both clear the grid and total first and then write the total label that the delete handler
 * reads as its guard. Any change to the combo or either date picker resets that label to "0 건".
 * Queries run by name through GDBService, while the shrink sends raw SQL through GDBManage.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Common;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.Screen.Base;
using NewInsManager.RENSANEX.Global;
using NewInsManager.RENSANEX.Common.Utility;

namespace NewInsManager.Screen
{    
    public partial class F2200 : FormScreenBase
    {        
        /// <summary>
        /// 기업번호
        /// </summary>
        private string _szContractID = "";

        /// <summary>
        /// 생성자
        /// </summary>
        public F2200()
        {                        
            InitializeComponent();            
            // Both pickers start at today's date with no time part. Assigning them can raise
            // ValueChanged, which runs the combo handler and resets the total label.
            this.dtpLogFrom.Value = DateTime.Now.Date;
            this.dtpLogTo.Value = DateTime.Now.Date;

            // Binding here gives the combo a valid selection at index 0 before Load runs, so the
            // "전체" entry exists even if the database later returns no company numbers.
            InitCboContractId();
        }        
        private void F2200_Load(object sender, EventArgs e)
        {
            // Any exception thrown by GetDBContractId is not caught here and leaves the Load
            // handler.
            UpdateCboContractIdProc();        
        }

        #region -- 내부사용 함수 --
        /// <summary>
        /// 콤보박스 기업번호 기본값 설정
        /// </summary>
        public void InitCboContractId()
        {
            // The display and value columns let the combo show one text and yield another through
            // SelectedValue. The single row carries an empty value, which lookup, count and delete
            // pass on as contract_id when this entry is selected.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("display");
            dataTable.Columns.Add("value");
            dataTable.Rows.Add("- 전체 -", string.Empty);

            this.cboContractId.DisplayMember = "display";
            this.cboContractId.ValueMember = "value";
            this.cboContractId.DataSource = dataTable;
        }

        /// <summary>
        /// 기업번호 DB에서 조회하여 갱신
        /// </summary>
        private void UpdateCboContractIdProc()
        {
            DataTable dtContractId = GetDBContractId();
            SetCboContractId(dtContractId);
        }

        /// <summary>
        /// 기업번호 콤보박스 목록 설정
        /// 기업번호가 없으면 "전체" 한개의 목록만 갖는다.
        /// </summary>
        /// <param name="dtContractId">조회된 기업번호</param>
        public void SetCboContractId(DataTable dtContractId)
        {
            // Works on a copy, so rows of the caller's table are not modified.
            DataTable dataTable = dtContractId.Copy();
            DataTable dt = new DataTable();
            dt.Columns.Add("display");
            dt.Columns.Add("value");

            // With no company numbers the method returns before touching the combo and keeps the
            // list it already has, normally the single row set by InitCboContractId.
            if (dataTable.Rows.Count <= 0)
            {
                return;
            }
            else
            {
                DataRow newRow = dt.NewRow();
                newRow["display"] = "- 전체 -";
                newRow["value"] = string.Empty;
                // The all-companies row sits at index 0, which validationCheck relies on when it
                // lets index 0 through with an empty value.
                dt.Rows.InsertAt(newRow, 0);

                foreach (DataRow row in dataTable.Rows)
                {
                    DataRow dp = dt.NewRow();
                    dp["display"] = row["contract_id"].ToString();
                    dp["value"] = row["contract_id"].ToString();
                    dt.Rows.Add(dp);
                }
                // Replacing the DataSource swaps the whole list at once, with the all-companies
                // entry first and then the sorted numbers.
                cboContractId.DataSource = dt;
            }
        }

        #endregion
        #region -- 데이터베이스 관리가 아닌 DB 조회로 해결 가능한 프로시져 정리 함수 --
        /// <summary>
        /// DB에서 기업번호를 조회
        /// </summary>
        /// <returns>기업번호</returns>
        private DataTable GetDBContractId()
        {
            DataSet dsResult = null;
            ObjectDictionary odParam = new ObjectDictionary();

            // A negative return, a null DataSet or a DataSet with no tables is turned into an
            // exception carrying GDBService.LastErrorMessage.
            if (GDBService.Execute("온라인정보조회", odParam, out dsResult, false) < 0
                || dsResult == null || dsResult.Tables.Count <= 0)
            {
                throw new Exception("기업번호 조회중 오류가 발생하였습니다. \n" + GDBService.LastErrorMessage);
            }

            return this.GetSortedContractId(dsResult.Tables[0]);
        }

        /// <summary>
        /// 기업번호 데이터 중 중복 제거 및 오름차순으로 정렬
        /// </summary>
        /// <param name="dtOnlineInfo">필터링 할 온라인 정보 데이터</param>
        /// <returns>중복 제거 및 정렬한 기업번호</returns>
        private DataTable GetSortedContractId(DataTable dtOnlineInfo)
        {
            // Sorting the default view and then calling ToTable with distinct set to true yields
            // one ascending column of unique numbers. For example, rows B, A, B become A, B. The
            // sort also stays set on the input table's view.
            dtOnlineInfo.DefaultView.Sort = "contract_id ASC";
            return dtOnlineInfo.DefaultView.ToTable(true, new string[] { "contract_id" });
        }

        /// <summary>
        /// Identifiers read by the FormScreenBase framework through these overrides.
        /// </summary>
        public override string GetScreenCode() { return "2200"; }

        public override string GetScreenName() { return "[F2200] 스케줄러 로그삭제"; }

        public override string GetScreenDescription() { return "스케줄러 로그를 확인 및 삭제합니다."; }

        #endregion

        #region Event

        /// <summary>
        /// 조회 조건 검증
        /// </summary>
        private bool validationCheck()
        {
            if (String.IsNullOrEmpty(dtpLogFrom.Text))
            {
                GApplication.MessageBoxStop("조회시작일자를 입력해주시기 바랍니다.");
                dtpLogFrom.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(dtpLogTo.Text))
            {
                GApplication.MessageBoxStop("조회종료일자를 입력해주시기 바랍니다.");
                dtpLogTo.Focus();
                return false;
            }

            // Each date becomes a number made of year, month and day digits, so numeric order
            // matches calendar order; for example, 2024-03-05 gives 20240305. A start after the
            // end is refused, but equal dates pass.
            if (Convert.ToInt32(dtpLogFrom.Value.ToString("yyyMMdd")) > Convert.ToInt32(dtpLogTo.Value.ToString("yyyMMdd")))
            {
                GApplication.MessageBoxStop("조회시작일자가 조회종료일자보다 큽니다. \r\n다시 입력해 주시기바랍니다.");
                dtpLogFrom.Focus();
                return false;
            }

            // Index 0 is the all-companies row, whose empty value is allowed. Any other selected
            // row must carry a non-empty company number.
            if (cboContractId != null && cboContractId.SelectedIndex != 0 && String.IsNullOrEmpty(cboContractId.SelectedValue.ToString()))
            {
                GApplication.MessageBoxStop("기업번호를 입력해주시기 바랍니다.");
                cboContractId.Focus();
                return false;
            }

            return true;
        }

        private void GetSchLogList()
        {
            try
            {
                // The total and grid are cleared before validation. A failed check, a query error
                // or an empty result therefore all leave "0 건", which blocks deletion until a
                // lookup succeeds.
                lb총건수.Text = "0 건";
                dgvLogList.DataSource = null;
                if (!this.validationCheck())
                {
                    return;
                }

                DataSet ds = new DataSet();
                ObjectDictionary odParam = new ObjectDictionary();

                // Dates are sent as the picker text with dashes removed, so a short date shown as
                // 2024-03-05 becomes 20240305. The exact text depends on the short date format in
                // effect.
                this._szContractID = cboContractId.SelectedValue.ToString();
                odParam.Add("contract_id", _szContractID);
                odParam.Add("start_date", dtpLogFrom.Text.Replace("-", ""));
                odParam.Add("end_date", dtpLogTo.Text.Replace("-", ""));

                if (GDBService.Execute("스케줄러로그조회", odParam, out ds) < 0)
                {
                    GApplication.MessageBoxStop("스케줄러로그조회 중 오류가 발생하였습니다.");
                    return;
                }

                // An empty result shows an informational message rather than an error and keeps
                // the total at "0 건".
                if (ds == null || ds.Tables[0].Rows.Count < 1)
                {
                    GApplication.MessageBox("조회된 결과가 없습니다.");
                    return;
                }

                DataTable dtLogList = ds.Tables[0];

                // Here the total is the number of rows returned, whereas the count button shows
                // the cnt value computed by the query.
                lb총건수.Text = dtLogList.Rows.Count.ToString() + " 건";
                dgvLogList.DataSource = dtLogList;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                GApplication.MessageBoxStop("스케줄러로그조회 중 오류가 발생하였습니다.");
            }
        }

        private int DelSchLogList()
        {
            try
            {
                DataSet ds = new DataSet();
                ObjectDictionary odParam = new ObjectDictionary();

                // The filter is read again from the combo and the pickers at delete time instead of
                // from the last lookup; changing any of them clears the total, which makes the
                // delete button require a new lookup.
                this._szContractID = cboContractId.SelectedValue.ToString();
                odParam.Add("contract_id", _szContractID);
                odParam.Add("start_date", dtpLogFrom.Text.Replace("-", ""));
                odParam.Add("end_date", dtpLogTo.Text.Replace("-", ""));

                // The returned DataSet is not read; only a negative result counts as failure.
                if (GDBService.Execute("스케줄러로그삭제", odParam, out ds) < 0)
                {
                    GApplication.MessageBoxStop("스케줄러로그삭제 중 오류가 발생하였습니다.");
                    return -1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                GApplication.MessageBoxStop("스케줄러로그삭제 중 오류가 발생하였습니다.");
                return -1;
            }
        }

        /// <summary>
        /// 내역조회 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn조회_Click(object sender, EventArgs e)
        {            
            this.GetSchLogList();
        }

        /// <summary>
        /// 로그 삭제 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn삭제_Click(object sender, EventArgs e)
        {
            if (!this.validationCheck())
            {
                return;
            }

            // The check compares the exact label text, so deletion is allowed only after a lookup
            // or count has set a non-zero total; the designer's initial padded text "   0 건   "
            // is already replaced by "0 건" when the constructor binds the combo and sets the dates.
            if (lb총건수.Text == "0 건")
            {
                GApplication.MessageBoxStop("삭제할 내역이 없습니다.");
                return;
            }

            // The confirmation repeats the range and the label's total so the user sees what the
            // current filter will remove.
            if (DialogResult.Yes == GApplication.MessageBoxYn("조회기간 [" + dtpLogFrom.Value.ToString("yyyMMdd") + "~" + dtpLogTo.Value.ToString("yyyMMdd") + "]" + "\r\n총건수 : "+lb총건수.Text+"\r\n스케줄러 로그를 삭제하시겠습니까?"))
            {
                // A negative result has already shown its own message, so only success is reported
                // here.
                if (DelSchLogList() >= 0)
                {
                    GApplication.MessageBox("스케줄러로그 삭제를 완료하였습니다.");
                    // Reloading after a delete resets the total. If nothing remains, the lookup
                    // reports no results and the label stays "0 건".
                    this.GetSchLogList();
                }
            }
        }

        /// <summary>
        /// 로그 데이터 베이스 축소 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDB축소_Click(object sender, EventArgs e)
        {
            string strQuery = "";
            if (DialogResult.Yes == GApplication.MessageBoxYn("해당 작업은 시간이 많이 소요되며 다른서비스에 영향을 미칠수 있습니다. insidebankdb DB를 최적화하시겠습니까?"))
            {                
                // Raw SQL run through GDBManage instead of a named GDBService query. DBCC
                // SHRINKDATABASE reduces the size of the named database's files.
                strQuery = @"dbcc shrinkdatabase (insidebankdb)";
                DataSet dsResult = new DataSet();

                // Any non-zero result is reported as failure, and the result set is not read.
                if (GDBManage.ExecuteReader(strQuery, out dsResult) != 0)
                {
                    GApplication.MessageBoxStop("데이터베이스 최적화 중 오류가 발생하였습니다.");
                    return;
                }

                GApplication.MessageBox("데이터베이스 최적화를 완료하였습니다.");
            }
        }
        #endregion

        private void btn테이블삭제생성_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == GApplication.MessageBoxYn("GLOG 테이블을 삭제 및 생성하시겠습니까?"))
                {
                    DataSet ds = new DataSet();
                    ObjectDictionary odParam = new ObjectDictionary();

                    // Return codes map to messages: 0 means success, -1 a drop failure, -2 a
                    // create failure, and anything else a general error.
                    int ret = GDBService.Execute("스케줄러로그테이블삭제생성", odParam, out ds);

                    if (ret == 0)
                    {
                        GApplication.MessageBox("스케줄러로그 테이블을 삭제 및 생성하였습니다.");
                        return;
                    }
                    else if(ret == -1)
                    {
                        GApplication.MessageBoxStop("스케줄러로그 테이블삭제 중 오류가 발생하였습니다.");
                        return;
                    }
                    else if (ret == -2)
                    {
                        GApplication.MessageBoxStop("스케줄러로그 테이블생성 중 오류가 발생하였습니다.");
                        return;
                    }
                    else
                    {
                        GApplication.MessageBoxStop("스케줄러로그  처리 중 오류가 발생하였습니다.");
                        return;
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are only written to the trace output, and no message box is
                // shown.
                Trace.WriteLine(ex.ToString());
            }
        }

        private void btn건수조회_Click(object sender, EventArgs e)
        {
            try
            {
                // Filter handling matches GetSchLogList, but the grid stays empty and only the
                // total is filled. This lets deletion go ahead without loading every row.
                lb총건수.Text = "0 건";
                dgvLogList.DataSource = null;
                if (!this.validationCheck())
                {
                    return;
                }

                DataSet ds = new DataSet();
                ObjectDictionary odParam = new ObjectDictionary();

                this._szContractID = cboContractId.SelectedValue.ToString();
                odParam.Add("contract_id", _szContractID);
                odParam.Add("start_date", dtpLogFrom.Text.Replace("-", ""));
                odParam.Add("end_date", dtpLogTo.Text.Replace("-", ""));

                if (GDBService.Execute("스케줄러로그건수조회", odParam, out ds) < 0)
                {
                    GApplication.MessageBoxStop("스케줄러로그 건수조회 중 오류가 발생하였습니다.");
                    return;
                }

                if (ds == null || ds.Tables[0].Rows.Count < 1)
                {
                    GApplication.MessageBoxStop("조회된 결과가 없습니다.");
                    return;
                }

                DataTable dtLogList = ds.Tables[0];

                // The first row's cnt column becomes the total; for example, 1532 gives "1532 건".
                // This is the text the delete handler compares with "0 건".
                lb총건수.Text = dtLogList.Rows[0]["cnt"].ToString() + " 건";
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                GApplication.MessageBoxStop("스케줄러로그 건수조회 중 오류가 발생하였습니다.");
            }
        }

        private void dgvLogList_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            System.Windows.Forms.DataGridView dgv = (System.Windows.Forms.DataGridView)sender;

            int nColIdx = e.ColumnIndex;
            int nRowIdx = e.RowIndex;

            // Every formatted cell rewrites its row header with a one-based number, so row index 0
            // shows 1.
            this.dgvLogList.Rows[nRowIdx].HeaderCell.Value = string.Format("{0}", nRowIdx + 1);

            // Columns are found by name, so the result must contain log_date, log_time and message
            // columns. Null values are left untouched.
            if (nColIdx == this.dgvLogList.Columns["log_date"].Index && e.Value != null)
            {
                e.Value = Formatter.Date(e.Value.ToString());
            }
            else if (nColIdx == this.dgvLogList.Columns["log_time"].Index && e.Value != null)
            {
                e.Value = Formatter.Time(e.Value.ToString());
            }
            else if (nColIdx == this.dgvLogList.Columns["message"].Index && e.Value != null)
            {
                // The full message text is also placed in the cell's tooltip.
                dgvLogList.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = e.Value.ToString();
            }

            // The message column is set to fill the remaining width, and this runs again for every
            // formatted cell.
            dgvLogList.Columns["message"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// A different company or date range makes the shown list and total out of date, so both are
        /// cleared to force a new lookup before deleting.
        /// </summary>
        private void cboContractId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler is also wired to both date pickers' ValueChanged. The exact text "0 건"
            // is what the delete handler treats as nothing to delete.
            lb총건수.Text = "0 건";
            dgvLogList.DataSource = null;
        }
    }
}
