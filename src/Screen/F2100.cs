/*
 * Builds hand-entered interest-deposit and closure-withdrawal transaction rows for one account
 * chosen from a database-loaded list, then saves them through the "해지계좌거래내역등록" command, turns them
 * into an INSERT script on the clipboard, or runs a ledger refresh for the account. The
 * constructor loads the account list once into _dt출금계좌 and binds two combos: one for entry, one
 * for looking up existing transactions and the account's balance. Btn_stat and the _P fields
 * remember the last added row so consecutive adds get rising per-day sequence numbers. A
 * successful save sets Btn_stat to "확인" and 초기화 empties it, so the next add asks the database
 * again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Global;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Common.Utility;
using NewInsManager.Screen.Base;

namespace NewInsManager.Screen
{
    public partial class F2100 : FormScreenBase
    {
        /// <summary>
        /// Account list as returned by the query, copied before the display column and the "선택"
        /// placeholder row are added; btn추가 reads acct_type_id from it.
        /// </summary>
        DataTable _dt출금계좌 = new DataTable();
        /// <summary>
        /// Empty, "추가" after an add, or "확인" after a save; btn추가 uses it to pick how the next
        /// per-day sequence number is found.
        /// </summary>
        string Btn_stat = string.Empty;
        /// <summary>
        /// Account, date (yyyy-MM-dd) and sequence of the most recently added grid row, compared
        /// against the next add.
        /// </summary>
        string _계좌일련번호_P = string.Empty;
        string _거래일자_P = string.Empty;
        string _일자별일련번호_P = string.Empty;
        /// <summary>
        /// Select-all checkbox laid over the header of grid column 0; the CellPainting handler
        /// sizes and places it on each repaint.
        /// </summary>
        CheckBox cb해지계좌헤더 = new CheckBox();


        /// <summary>
        /// InitGrid must run before any row is added, because later code reads cells by the column
        /// names it creates.
        /// </summary>
        public F2100()
        {
            InitializeComponent();

            InitGrid();
            Init_cbo구분();
            // Runs a database query; on failure it only sets the status text and returns, leaving
            // both account combos unbound.
            Init_cbo출금계좌();
            // The amount box has no text at this point, so this call does nothing here.
            InitTextBoxData();

            // Column 0's header is drawn by the handler, which positions the overlaid checkbox
            // instead of the default header.
            해지계좌DataGrid.CellPainting += 해지계좌DataGrid_CellPainting;
            cb해지계좌헤더.Click += new EventHandler(cb해지계좌헤더_Click);
            해지계좌DataGrid.Controls.Add(cb해지계좌헤더);
            // Both amount boxes accept only digits and backspace from the keyboard;
            // TxtCommaChanged then adds grouping commas.
            txt거래금액.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOnlyNum_KeyPress);
            txt거래후잔액.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOnlyNum_KeyPress);
        }

        public override string GetScreenCode()
        {
            return "2100";
        }

        public override string GetScreenName()
        {
            return "[F2100] 해지계좌등록";
        }

        public override string GetScreenDescription()
        {
            return "해지계좌 거래내역을 DB에 등록합니다.";
        }

        /// <summary>
        /// Column order is a contract: btn추가 passes Rows.Add values by position in this order, and
        /// the delete and save handlers read the check column as index 0.
        /// </summary>
        public void InitGrid()
        {
            DataGridViewCheckBoxColumn 체크박스 = new DataGridViewCheckBoxColumn() { HeaderText = "", Name = "check" };
            해지계좌DataGrid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            해지계좌DataGrid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            해지계좌DataGrid.Columns.Add(체크박스);
            해지계좌DataGrid.Columns.Add("ACCT_SEQ", "ACCT_SEQ");
            해지계좌DataGrid.Columns.Add("TR_DATE_SEQ", "TR_DATE_SEQ");
            해지계좌DataGrid.Columns.Add("TR_IPJI_GBN", "구분");
            해지계좌DataGrid.Columns.Add("TR_DATE", "거래일자");
            해지계좌DataGrid.Columns.Add("TR_AMT", "거래금액");
            해지계좌DataGrid.Columns.Add("TR_AF_AMT", "거래후잔액");
            해지계좌DataGrid.Columns.Add("BR_NM", "거래점명");
            해지계좌DataGrid.Columns.Add("JUKYO", "적요");
            해지계좌DataGrid.Columns.Add("NAEYONG", "내용");
            // Hidden column (index 10) holding the account type looked up from _dt출금계좌; save and
            // script generation branch on it.
            해지계좌DataGrid.Columns.Add("ACCT_TYPE_ID", "계좌종류");

            해지계좌DataGrid.Columns[0].Width = 50;
            해지계좌DataGrid.Columns[3].Width = 80;
            해지계좌DataGrid.Columns[4].Width = 125;
            해지계좌DataGrid.Columns[5].Width = 120;
            해지계좌DataGrid.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            해지계좌DataGrid.Columns[6].Width = 120;
            해지계좌DataGrid.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            해지계좌DataGrid.Columns[7].Width = 130;
            해지계좌DataGrid.Columns[8].Width = 130;
            해지계좌DataGrid.Columns[9].Width = 130;
            해지계좌DataGrid.Columns[10].Visible = false;
            해지계좌DataGrid.AllowUserToAddRows = false;
            해지계좌DataGrid.AllowUserToDeleteRows = false;
            // The 내용 column fills whatever width is left after the fixed widths above.
            해지계좌DataGrid.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        public void Init_cbo구분()
        {
            // Index 0 becomes "예금이자" and index 1 "해지" in the grid, which save maps to TR_IPJI_GBN
            // 1 and 2.
            string[] gubun = { "입금(예금이자)", "출금(해지)" };
            cbo구분.Items.AddRange(gubun);
            // Changing the index from -1 to 0 raises SelectedIndexChanged, which prefills 내용 and
            // 적요 with "해지이자".
            cbo구분.SelectedIndex = 0;
            // Replaces the fixed date set in the designer with today's date.
            TR_DATE.Value = DateTime.Now;
        }

        public void Init_cbo출금계좌()
        {
            DataSet ds = new DataSet();
            DataRow dr = null;
            ObjectDictionary cols = new ObjectDictionary();

            if (GDBService.Execute("해지계좌목록조회", cols, out ds) < 0)
            {
                GApplication.SetStatusText(this, "계좌목록 조회 중 오류가 발생하였습니다.");
                return;
            }

            DataTable dt = new DataTable();
            dt = ds.Tables[0];
            // DefaultView.ToTable gives a new table, so the copies below do not share rows with
            // the DataSet.
            dt = dt.DefaultView.ToTable();
            _dt출금계좌 = dt.Copy();

            dt.Columns.Add("@DISPLAY");

            // Display text is "acct_nb (bank) | acct_seq"; a bank name containing "은행" is cut to
            // its first two characters, e.g. "가나은행", "123-45", "7" gives "123-45 (가나) | 7".
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                if (dr["bank_nm"].ToString().Contains("은행")) 
                { dr["@DISPLAY"] = dr["acct_nb"]?.ToString() + " (" + dr["bank_nm"].ToString().Substring(0, 2) + ") | " + dr["acct_seq"]?.ToString(); }
                else 
                { dr["@DISPLAY"] = dr["acct_nb"]?.ToString() + " (" + dr["bank_nm"]?.ToString() + ") | " + dr["acct_seq"]?.ToString(); }
            }

            // Placeholder at index 0 has no acct_seq, so its SelectedValue is DBNull;
            // Convert.ToString turns that into an empty string, which 유효성검사 and btn원장갱신 reject.
            dr = dt.NewRow();
            dr["@DISPLAY"] = "선택";
            dt.Rows.InsertAt(dr, 0);
            cbo계좌선택.DataSource = dt;
            cbo계좌선택.DisplayMember = "@DISPLAY";
            cbo계좌선택.ValueMember = "acct_seq";
            cbo계좌선택.SelectedIndex = 0;
            cbo계좌선택.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbo계좌선택.AutoCompleteSource = AutoCompleteSource.ListItems;

            // A separate copy so the two combos do not share one position in the form's binding
            // context and move together.
            cbo계좌조회.DataSource = dt.Copy();
            cbo계좌조회.DisplayMember = "@DISPLAY";
            cbo계좌조회.ValueMember = "acct_seq";
            cbo계좌조회.SelectedIndex = 0;
            cbo계좌조회.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cbo계좌조회.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        public void InitTextBoxData()
        {
            // Acts only when the amount box already holds text.
            if (txt거래금액.Text != "")
            {
                string str = txt거래금액.Text.Replace(",", "");
                txt거래금액.Text = string.Format("{0:#,###}", str);
            }
        }

        /// <summary>
        /// Checks entry fields in screen order and stops at the first empty one, showing a message
        /// and focusing that control; btn추가 calls it. Amount boxes are only checked for emptiness
        /// here, since digit filtering happens on key press.
        /// </summary>
        public bool 유효성검사()
        {
            if (string.IsNullOrEmpty(Convert.ToString(cbo계좌선택.SelectedValue)))
            {
                GApplication.MessageBoxStop("계좌번호를 선택해주세요.");
                cbo계좌선택.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txt거래금액.Text))
            {
                GApplication.MessageBoxStop("거래금액을 입력해주세요.");
                txt거래금액.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txt거래후잔액.Text))
            {
                GApplication.MessageBoxStop("거래후잔액을 입력해주세요.");
                txt거래후잔액.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txt거래점명.Text))
            {
                GApplication.MessageBoxStop("거래점명을 입력해주세요.");
                txt거래점명.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txt적요.Text))
            {
                GApplication.MessageBoxStop("적요를 입력해주세요.");
                txt적요.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txt내용.Text))
            {
                GApplication.MessageBoxStop("내용을 입력해주세요.");
                txt내용.Focus();
                return false;
            }

            return true;
        }

        private void btn조회_Click(object sender, EventArgs e)
        {
            // Index 0 is the "선택" placeholder row.
            if (cbo계좌조회.SelectedIndex == 0)
            {
                GApplication.MessageBoxStop("조회할 계좌번호를 선택해주세요.");
                cbo계좌조회.Focus();
                return;
            }

            DateTime tranFromDt = dtpTranFrom.Value;
            DateTime tranToDt = dtpTranTo.Value;

            // yyyy-MM-dd, then the dashes are dropped below for the query, e.g. 2021-03-19 becomes
            // "20210319".
            string dtTranFrom = dtpTranFrom.Value.ToString("yyyy-MM-dd");
            string dtTranTo = dtpTranTo.Value.ToString("yyyy-MM-dd");

            if (string.IsNullOrEmpty(dtTranFrom) || string.IsNullOrEmpty(dtTranTo))
            {
                GApplication.MessageBoxStop("조회기간을 입력해주세요.");
                dtpTranFrom.Focus();
                return;
            }

            if (cbo계좌조회.SelectedValue == null)
            {
                GApplication.MessageBoxStop("조회할 계좌번호를 선택해주세요.");
                cbo계좌조회.Focus();
                return;
            }

            ObjectDictionary cols = new ObjectDictionary();
            DataSet ds = new DataSet();

            cols.Add("acct_seq", cbo계좌조회.SelectedValue.ToString());
            cols.Add("tr_date_from", dtTranFrom.Replace("-", ""));
            cols.Add("tr_date_to", dtTranTo.Replace("-", ""));

            if (GDBService.Execute("해지계좌거래내역조회", cols, out ds) < 0)
            {
                GApplication.SetStatusText(this, "해지계좌 거래내역 조회 중 오류가 발생하였습니다.");
                return;
            }

            if (ds == null) return;
            // Binds a copy of the result table, so the grid does not hold the DataSet's own table.
            해지계좌조회DataGrid.DataSource = ds.Tables[0].Copy();
        }

        private void btn추가_Click(object sender, EventArgs e)
        {
            if (!유효성검사()) return;

            DataTable dt = new DataTable();
            string cols = string.Empty;
            string 계좌종류 = string.Empty;
            string 구분 = string.Empty;
            string 거래금액 = string.Empty;
            string 거래후잔액 = string.Empty;
            string 거래점명 = string.Empty;
            string 적요 = string.Empty;
            string 내용 = string.Empty;
            string 일자별일련번호 = string.Empty;
            string 거래날짜 = string.Empty;
            string 계좌일련번호 = string.Empty;
            string 계좌종류2 = string.Empty;

            // Turns the combo index into the text stored in the grid's 구분 column; btn확인 and
            // btn쿼리복사 map that text back to 1 or 2.
            if (cbo구분.SelectedIndex.ToString() == "0") { 구분 = "예금이자"; }
            else if (cbo구분.SelectedIndex.ToString() == "1") { 구분 = "해지"; }

            // Validation has already rejected the placeholder, so SelectedValue holds an acct_seq
            // here.
            계좌일련번호 = cbo계좌선택.SelectedValue.ToString();
            string acctNb = GetAcctNb(_dt출금계좌, cbo계좌선택.SelectedValue.ToString());
            거래날짜 = TR_DATE.Value.ToString("yyyy-MM-dd");
            거래금액 = txt거래금액.Text.ToString();
            거래후잔액 = txt거래후잔액.Text.ToString();
            거래점명 = txt거래점명.Text.ToString();
            적요 = txt적요.Text.ToString();
            내용 = txt내용.Text.ToString();

            // Account type for the hidden ACCT_TYPE_ID column, taken from the first matching row
            // of the cached list; stays empty if none matches.
            DataRow[] row = _dt출금계좌.Select(string.Format("acct_seq = '" + 계좌일련번호 + "'"));
            if (row.Length > 0) { 계좌종류2 = row[0]["acct_type_id"].ToString(); }

            // First add since start, reset or a save: the next sequence comes from the database.
            // Example: the database's last TR_DATE_SEQ for the account and date is 3, so this row
            // gets 4.
            if (string.IsNullOrEmpty(Btn_stat) || Btn_stat.Equals("확인"))
            {
                일자별일련번호 = 계좌_당일_일련번호(계좌일련번호, 거래날짜.Replace("-", "")).ToString();
            }
            // "추가" 버튼을 눌렀을 때
            else if (Btn_stat.Equals("추가"))
            {
                // 거래일자와 계좌일련번호가 동일한 경우 일련번호를 +1 해줌
                if (_거래일자_P == 거래날짜 && _계좌일련번호_P == 계좌일련번호)
                {
                    // Continues straight from the previous add, e.g. previous 4 gives 5, without
                    // asking the database.
                    일자별일련번호 = (Convert.ToInt32(_일자별일련번호_P) + 1).ToString();
                }
                else
                {
                    // Date or account changed: start from the database's next number, then let a
                    // grid row with the same date and account take over. The loop keeps one more
                    // than the last such row in grid order, e.g. grid rows 4 and 5 for that date
                    // give 6.
                    일자별일련번호 = 계좌_당일_일련번호(계좌일련번호, 거래날짜.Replace("-", "")).ToString();
                    for (int i = 0; i < 해지계좌DataGrid.Rows.Count; i++)
                    {
                        if (해지계좌DataGrid.Rows[i].Cells["TR_DATE"].Value.ToString().Replace("-", "") == 거래날짜.Replace("-", "") && 해지계좌DataGrid.Rows[i].Cells["ACCT_SEQ"].Value.ToString() == 계좌일련번호)
                        {
                            일자별일련번호 = (Convert.ToInt32(해지계좌DataGrid.Rows[i].Cells["TR_DATE_SEQ"].Value.ToString()) + 1).ToString();
                        }
                    }
                }
            }

            // A failed sequence lookup gives -1; its error is already in the status bar.
            if (일자별일련번호 == "-1") return;
            // Values follow InitGrid's column order; the check column starts true, so a new row is
            // selected for save and delete.
            해지계좌DataGrid.Rows.Add(true, 계좌일련번호, 일자별일련번호, 구분, 거래날짜, 거래금액, 거래후잔액, 거래점명, 적요, 내용, 계좌종류2);
            // Remembered values steer the sequence choice on the next add.
            Btn_stat = "추가";
            _거래일자_P = 거래날짜;
            _일자별일련번호_P = 일자별일련번호;
            _계좌일련번호_P = 계좌일련번호;
            // Locks the account so every grid row belongs to one account until 초기화; btn쿼리복사 relies
            // on row 0 for the account to update.
            cbo계좌선택.Enabled = false;
        }

        private void btn삭제_Click(object sender, EventArgs e)
        {
            int chCnt = 0;
            int allCnt = 해지계좌DataGrid.Rows.Count;

            // Walks backwards so removing a row does not shift rows not yet visited.
            for (int i = 해지계좌DataGrid.Rows.Count - 1; i >= 0; i--)
            {
                if (Convert.ToBoolean(해지계좌DataGrid[0, i].Value))
                {
                    해지계좌DataGrid.Rows.Remove(해지계좌DataGrid.Rows[i]);
                }
                else { chCnt += 1; }
            }

            // chCnt counts unchecked rows; equal to the total means nothing was removed, e.g. 3
            // rows with none checked gives 3 == 3. An empty grid gives 0 == 0 and shows the
            // message as well.
            if (chCnt == allCnt)
            {
                GApplication.MessageBoxStop("선택한 데이터가 없습니다.");
            }
        }

        private void btn확인_Click(object sender, EventArgs e)
        {
            string TR_IPJI_GBN = string.Empty;
            int cnt = 0;

            DataSet ds = new DataSet();
            ObjectDictionary cols = new ObjectDictionary();

            if (해지계좌DataGrid == null || 해지계좌DataGrid.Rows.Count == 0)
            {
                GApplication.MessageBoxStop("처리할 데이터가 없습니다.");
                return;
            }

            // The prompt counts every grid row, but only checked rows are saved below.
            if (GApplication.MessageBoxYn("총 " + 해지계좌DataGrid.Rows.Count.ToString() + " 건의 데이터를 저장하시겠습니까?") != DialogResult.Yes)
            {
                return;
            }

            for (int i = 0; i < 해지계좌DataGrid.Rows.Count; i++)
            {
                if (Convert.ToBoolean(해지계좌DataGrid[0, i].Value))
                {
                    // One parameter dictionary is reused for every row, so it is cleared before
                    // each.
                    cols.Clear();
                    // 입금 출금 구분 분류
                    if (해지계좌DataGrid.Rows[i].Cells["TR_IPJI_GBN"].Value.ToString() == "예금이자")
                    {
                        cols.Add("TR_IPJI_GBN", "1");
                    }
                    else if (해지계좌DataGrid.Rows[i].Cells["TR_IPJI_GBN"].Value.ToString() == "해지")
                    {
                        cols.Add("TR_IPJI_GBN", "2");
                    }

                    // Account types "01" and "31" are sent as ACCT_TYPE_ID 1, "02" and "03" as 2;
                    // any other value leaves the key out.
                    if (해지계좌DataGrid.Rows[i].Cells["ACCT_TYPE_ID"].Value.ToString() == "01" || 해지계좌DataGrid.Rows[i].Cells["ACCT_TYPE_ID"].Value.ToString() == "31")
                    {
                        cols.Add("ACCT_TYPE_ID", "1");
                    }
                    else if (해지계좌DataGrid.Rows[i].Cells["ACCT_TYPE_ID"].Value.ToString() == "02" || 해지계좌DataGrid.Rows[i].Cells["ACCT_TYPE_ID"].Value.ToString() == "03")
                    {
                        cols.Add("ACCT_TYPE_ID", "2");
                    }

                    cols.Add("ACCT_SEQ", 해지계좌DataGrid.Rows[i].Cells["ACCT_SEQ"].Value.ToString());
                    cols.Add("TR_DATE", 해지계좌DataGrid.Rows[i].Cells["TR_DATE"].Value.ToString().Replace("-", ""));
                    cols.Add("TR_DATE_SEQ", 해지계좌DataGrid.Rows[i].Cells["TR_DATE_SEQ"].Value.ToString());
                    // Commas from the display format are removed before sending, e.g. "1,234,000"
                    // becomes "1234000".
                    cols.Add("TR_AMT", 해지계좌DataGrid.Rows[i].Cells["TR_AMT"].Value.ToString().Replace(",", ""));
                    cols.Add("TR_AF_AMT", 해지계좌DataGrid.Rows[i].Cells["TR_AF_AMT"].Value.ToString().Replace(",", ""));
                    cols.Add("BR_NM", 해지계좌DataGrid.Rows[i].Cells["BR_NM"].Value.ToString());
                    cols.Add("JUKYO", 해지계좌DataGrid.Rows[i].Cells["JUKYO"].Value.ToString());
                    cols.Add("NAEYONG", 해지계좌DataGrid.Rows[i].Cells["NAEYONG"].Value.ToString());

                    if (GDBService.Execute("해지계좌거래내역등록", cols, out ds) < 0)
                    {
                        GApplication.SetStatusText(this, "해지계좌등록 중 오류가 발생하였습니다.");
                        // Stops at the first failed row. Rows saved before it stay in the
                        // database and have already left the grid, so a second save does not
                        // insert them again.
                        return;
                    }

                    cnt += 1;
                    // The saved row leaves the grid and the next row moves into index i, so i is
                    // stepped back to visit it.
                    해지계좌DataGrid.Rows.RemoveAt(i--);
                    GApplication.SetStatusText(this, "해지계좌등록 중입니다.");
                }
            }

            if (cnt >= 1)
            {
                GApplication.MessageBox("총 " + cnt.ToString() + " 건의 데이터가 저장되었습니다.");
                // After any success the whole grid is cleared, unchecked rows included.
                해지계좌DataGrid.Rows.Clear();
                // Makes the next add ask the database, which now holds the rows just saved, for
                // its sequence number.
                Btn_stat = "확인";
            }
            else if (cnt == 0)
            {
                GApplication.MessageBoxStop("처리할 데이터가 없습니다.");
                return;
            }
        }

        /// <summary>
        /// Builds a script from every grid row whether checked or not, shows it in the status box
        /// and copies it to the clipboard; nothing is sent to the database here.
        /// </summary>
        private void btn쿼리복사_Click(object sender, EventArgs e)
        {
            if (해지계좌DataGrid == null || 해지계좌DataGrid.Rows.Count == 0)
            {
                GApplication.MessageBoxStop("복사할 데이터가 없습니다.");
                return;
            }
            string createQuery = string.Empty;
            string 구분 = string.Empty;
            string 원장테이블 = string.Empty;

            tb해지Status.Text = "\r\n";

            for (int i = 0; i < 해지계좌DataGrid.Rows.Count; i++)
            {
                // 구분 1 : 입금 2 : 출금
                if (해지계좌DataGrid.Rows[i].Cells["TR_IPJI_GBN"].Value.ToString() == "예금이자")
                {
                    구분 = "1";
                }
                else if (해지계좌DataGrid.Rows[i].Cells["TR_IPJI_GBN"].Value.ToString() == "해지")
                {
                    구분 = "2";
                }

                // Account types "01" and "31" go to gacct_tr_dd, "02" and "03" to gacct_tr_fd.
                if (해지계좌DataGrid.Rows[i].Cells["ACCT_TYPE_ID"].Value.ToString() == "01" || 해지계좌DataGrid.Rows[i].Cells["ACCT_TYPE_ID"].Value.ToString() == "31")
                { 원장테이블 = "gacct_tr_dd"; }
                else if (해지계좌DataGrid.Rows[i].Cells["ACCT_TYPE_ID"].Value.ToString() == "02" || 해지계좌DataGrid.Rows[i].Cells["ACCT_TYPE_ID"].Value.ToString() == "03") 
                { 원장테이블 = "gacct_tr_fd"; }
                

                // Text fields double their single quotes so the SQL literal stays intact; TR_TIME
                // is always '000000' and AMT_INT_JI '0'.
                createQuery += @"" +
                    "Insert Into " + 원장테이블 + " (ACCT_SEQ, TR_DATE, TR_DATE_SEQ, TR_TIME, TR_IPJI_GBN, TR_AMT, TR_AF_AMT, BR_NM, JUKYO, NAEYONG, AMT_INT_JI) " +
                    "VALUES ('" + 해지계좌DataGrid.Rows[i].Cells["ACCT_SEQ"].Value.ToString() +
                    "','" + 해지계좌DataGrid.Rows[i].Cells["TR_DATE"].Value.ToString().Replace("-", "") +
                    "','" + 해지계좌DataGrid.Rows[i].Cells["TR_DATE_SEQ"].Value.ToString() +
                    "','000000" +
                    "','" + 구분 +
                    "','" + 해지계좌DataGrid.Rows[i].Cells["TR_AMT"].Value.ToString().Replace(",", "") +
                    "','" + 해지계좌DataGrid.Rows[i].Cells["TR_AF_AMT"].Value.ToString().Replace(",", "") +
                    "','" + 해지계좌DataGrid.Rows[i].Cells["BR_NM"].Value.ToString().Replace("'", "''") +
                    "','" + 해지계좌DataGrid.Rows[i].Cells["JUKYO"].Value.ToString().Replace("'", "''") +
                    "','" + 해지계좌DataGrid.Rows[i].Cells["NAEYONG"].Value.ToString().Replace("'", "''") +
                    "','0" +
                    "') " +
                    "\r\n";
            }

            createQuery += @"-- 계좌를 해지하는 경우 원장테이블 업데이트가 필요합니다. 아래의 쿼리를 실행해주세요. " + "\r\n";
            // One update for the account of row 0; since the account combo locks after the first
            // add, every row shares that account.
            createQuery += @"UPDATE GACCT SET BALANCE = '0' , AMT_JI_AVAIL ='0' " + "WHERE ACCT_SEQ = '" + 해지계좌DataGrid.Rows[0].Cells["ACCT_SEQ"].Value.ToString() + "' " + "\r\n";

            tb해지Status.Text += createQuery;
            Clipboard.SetText(createQuery);

            GApplication.SetStatusText(this, "해지계좌스크립트 출력완료");
            GApplication.MessageBox("정상적으로 복사되었습니다.");
        }

        /// <summary>
        /// Uses the account in the entry combo, not the grid rows, and is independent of DB저장; the
        /// info label tells the user to click it separately. Success shows no message.
        /// </summary>
        private void btn원장갱신_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(cbo계좌선택.SelectedValue)))
            {
                GApplication.MessageBoxStop("계좌번호를 선택해주세요.");
                cbo계좌선택.Focus();
                return;
            }

            ObjectDictionary cols = new ObjectDictionary();
            DataSet ds = new DataSet();

            cols.Add("ACCT_SEQ", cbo계좌선택.SelectedValue.ToString());

            if (GDBService.Execute("해지계좌원장갱신", cols, out ds) < 0)
            {
                GApplication.SetStatusText(this, "해지계좌원장 갱신 중 오류가 발생하였습니다.");
                return;
            }
        }

        private void btn초기화_Click(object sender, EventArgs e)
        {
            // This can raise cbo구분_SelectedIndexChanged and prefill 적요 and 내용, but the lines below
            // clear them again.
            cbo구분.SelectedIndex = 0;
            // Unlocks the account choice that btn추가 locked.
            cbo계좌선택.Enabled = true;
            cbo계좌선택.SelectedIndex = 0;
            TR_DATE.Value = System.DateTime.Now;
            txt거래금액.Text = "";
            txt거래후잔액.Text = "";
            txt거래점명.Text = "";
            txt적요.Text = "";
            txt내용.Text = "";
            tb해지Status.Text = "";
            해지계좌DataGrid.Rows.Clear();
            // Empty state makes the next add take its sequence number from the database.
            Btn_stat = string.Empty;
        }
        /// <summary>
        /// Next per-day sequence number for an account and yyyyMMdd date: 1 when the query returns
        /// no rows, otherwise the last returned row's TR_DATE_SEQ plus 1, e.g. rows 1, 2, 3 give 4.
        /// Because it takes the last row, the command's row order decides which value counts.
        /// Returns -1 when the query fails.
        /// </summary>
        public int 계좌_당일_일련번호(string 계좌일련번호, string 거래일자)
        {
            ObjectDictionary cols = new ObjectDictionary();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            int cnt = 0;

            cols.Add("ACCT_SEQ", 계좌일련번호);
            cols.Add("TRAN_DATE", 거래일자);

            if (GDBService.Execute("계좌당일일련번호조회", cols, out ds) < 0)
            {
                GApplication.SetStatusText(this, "계좌당일일련번호조회 중 오류가 발생하였습니다.");
                return -1;
            }

            dt = ds.Tables[0];
            dt = dt.DefaultView.ToTable();

            if (dt == null || dt.Rows.Count <= 0)
            {
                cnt = 1;
            }
            else
            {
                cnt = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1]["TR_DATE_SEQ"]) + 1;
            }
            
            return cnt;
        }

        private void cb해지계좌헤더_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited so it does not keep its edited value over the
            // one set below.
            해지계좌DataGrid.EndEdit();
            foreach (DataGridViewRow row in 해지계좌DataGrid.Rows)
            {
                row.Cells["check"].Value = ((CheckBox)sender).Checked;
            }
        }

        private void cbo계좌조회_TextChanged(object sender, EventArgs e)
        {
            // Typing means the shown balance may no longer match the selected account, so its
            // values are blanked.
            lb계좌번호정보.Text = "     잔액(BALANCE)는 [], 지불가능잔액(AMT_JI_AVAIL)은 [] 입니다.";
        }

        private void cbo계좌조회_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Placeholder selected: blank the balance text and skip the query.
            if (cbo계좌조회.SelectedIndex == 0)
            {
                lb계좌번호정보.Text = "     잔액(BALANCE)는 [], 지불가능잔액(AMT_JI_AVAIL)은 [] 입니다.";
                return;
            }

            ObjectDictionary cols = new ObjectDictionary();
            DataSet ds = new DataSet();

            if (cbo계좌조회.SelectedValue == null)
            {
                GApplication.MessageBoxStop("계좌번호를 선택해주세요.");
                return;
            }

            cols.Add("acct_seq", cbo계좌조회.SelectedValue.ToString());

            if (GDBService.Execute("해지계좌원장조회", cols, out ds) < 0)
            {
                GApplication.SetStatusText(this, "해지계좌원장 조회 중 오류가 발생하였습니다.");
                return;
            }

            if (ds == null) return;

            DataTable dt = ds.Tables[0].Copy();

            // Shows balance and amt_ji_avail from the first result row, formatted by
            // Formatter.Currency.
            lb계좌번호정보.Text = "     잔액(BALANCE)는 [ " + Formatter.Currency(dt.Rows[0]["balance"].ToString()) + " ], 지불가능잔액(AMT_JI_AVAIL)은 [ " + Formatter.Currency(dt.Rows[0]["amt_ji_avail"].ToString()) + " ] 입니다.";
        }

        private void cbo구분_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Overwrites whatever the user typed in 내용 and 적요 each time the type changes.
            if (cbo구분.SelectedItem != null)
            {
                if (cbo구분.SelectedIndex == 0)
                {
                    txt내용.Text = "해지이자";
                    txt적요.Text = "해지이자";
                }
                else
                {
                    txt내용.Text = "해지";
                    txt적요.Text = "해지";
                }
            }
        }

        private void 해지계좌DataGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cell of the check column (RowIndex -1): draw only the background and center
            // the 15x15 checkbox over it. Example: a 50-wide, 23-high cell gives offsets
            // (50-15)/2+1 = 18 and (23-15)/2+1 = 5.
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);

                Point pt = e.CellBounds.Location;  // where you want the bitmap in the cell
                int nChkBoxWidth = 15;
                int nChkBoxHeight = 15;
                int offsetx = (e.CellBounds.Width - nChkBoxWidth) / 2 + 1;
                int offsety = (e.CellBounds.Height - nChkBoxHeight) / 2 + 1;

                pt.X += offsetx;
                pt.Y += offsety;
                cb해지계좌헤더.Size = new Size(nChkBoxWidth, nChkBoxHeight);
                cb해지계좌헤더.Location = pt;

                // Stops the default header drawing for this cell.
                e.Handled = true;
            }
        }

        private void txtOnlyNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 각각 숫자키 와 백스페이스 (Key Code : 8 (back space))
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back) || e.KeyChar == ',')
            {
                GApplication.MessageBoxStop("숫자만 입력가능합니다.");
                e.Handled = true; ; // 이벤트를 취소한다!! (입력이 안되게 막는다.)
            }
        }

        //3자리콤마
        private void TxtCommaChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (txt.Text != "")
            {
                // Commas are removed before conversion, then grouping is applied again, e.g.
                // "1234567" becomes "1,234,567".
                String value = txt.Text.Replace(",", "");
                if (value.Length < 30)
                {
                    txt.Text = string.Format("{0:#,##0}", Convert.ToDecimal(value));
                    // Assigning Text moves the caret to the start, so it is put back at the end
                    // for continued typing.
                    txt.Select(txt.Text.Length, 0);
                }
                else
                {
                    // At 30 or more digits the text is left unformatted.
                    GApplication.MessageBoxStop("더이상 금액을 입력 불가합니다.");
                }
            }
        }

        /// <summary>
        /// TexBox의 길이제한
        /// </summary>
        private void TxtMaxLength(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            // 21 or more characters are cut to the first 20; the TextChanged this raises sees 20
            // characters and does nothing.
            if (txt.Text.Length >= 21)
            {
                txt.Text = txt.Text.Substring(0, 20);
                GApplication.MessageBoxStop("최대 20자까지 입력가능합니다.");
            }
        }

        /// <summary>
        /// acct_nb of the first row whose acct_seq matches, or null if none does.
        /// </summary>
        private string GetAcctNb(DataTable dt계좌정보, string acctSeq)
        {
            DataRow[] rows = dt계좌정보.Select(string.Format("acct_seq = '{0}'", acctSeq));
            if (rows.Length == 0) return null;
            return rows[0]["acct_nb"].ToString();
        }
    }
}
