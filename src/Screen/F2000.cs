/*
 * Builds a screen that lists online-info records in a grid and edits one record at a time. The
 * constructor sets up the grid columns and the combo boxes, and loads the bank and card lists from
 * the database. Load then fills the contract list and runs the first query. Every search path
 * (button, Enter key, combo changes) goes through UpdateOnlinInfoGridProc, which reads the filter
 * controls and sends them to the 온라인정보조회 query. A single check-marked grid row drives three edit
 * actions: certificate name, certificate path, and sort order. After each edit, that one row is
 * re-queried by its id and patched in place, so the rest of the grid is not reloaded.
 */
#region using
using DRADEREX.Common.Application;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Properties;
using NewInsManager.Screen.Base;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Common.Utility;
#endregion

namespace NewInsManager.Screen
{
public class F2000 : FormScreenBase
{
    #region 필드
    /// <summary>
    /// Must equal the name given to the checkbox column in InitGrid, because CellClick looks the
    /// cell up by this name.
    /// </summary>
    private const string CHECK_COLUMN = "S";
    /// <summary>
    /// Lists for the secondary combo, built once in InitCboSearchGbn and swapped into cb은행카드 when
    /// the type combo changes. Each starts with a "- 전체 -" row whose value is empty.
    /// </summary>
    private DataTable _bankDt;
    /// <summary>
    /// Stays null if the bank query in InitCboSearchGbn throws first, which is why the type-change
    /// handler checks both lists for null.
    /// </summary>
    private DataTable _cardDt;
    #endregion

    #region 컨트롤
    private IContainer components = null;
    private Panel panel2;
    private Panel panel4;
    private Button btnUpdCertPath;
    private Button btnUpdCertNm;
    private Panel panel1;
    private Button btnSearch;
    private TextBox tbSearchText;
    private ComboBox cboSearchGbn;
    private ComboBox cboContractId;
    private Label label1;
    private Panel panel3;
    private DataGridView grdOnlineInfo;
    private Label label2;
    private Label label8;
    private ComboBox cb은행카드;
    private Label label3;
    private ComboBox cb구분;
    private Button btnUpdSort;
    private Panel panelInfo;
    private Label label7;
    private Button btnCertPath일괄변경;
    private Label label4;
    private Label lbMacAddr;
    private Panel panel5;
    private Label label5;
    #endregion

    #region 생성자
    /// <summary>
    /// Order matters here: InitGrid binds an empty table, and InitCboSearchGbn queries the database
    /// for the bank and card lists. The contract combo only gets a placeholder row here; its real
    /// contents arrive in Load.
    /// </summary>
    public F2000()
    {
      try
      {
        // Controls are null until InitializeComponent runs, so it must come first. Errors during
        // construction are shown and traced. The screen still opens, and Load shows any later
        // failures.
        InitializeComponent();
        InitCboContractId();
        InitGrid();
        InitCboSearchGbn();

        // Shows the MAC address the application is configured with; the help text on the screen
        // says certificate paths are read and changed for this PC's MAC.
        lbMacAddr.Text = GConfigure.MAC_ADDR;
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }
    #endregion

    #region 소멸자
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region IScreen 멤버
    public override string GetScreenCode()
    {
      return "2000";
    }

    public override string GetScreenName()
    {
      return "[F2000] 온라인정보조회";
    }

    public override string GetScreenDescription()
    {
      return "온라인정보를 조회 및 변경합니다.";
    }
    #endregion

    #region 폼 이벤트
    /// <summary>
    /// Replaces the placeholder contract list with distinct contract ids from the database, then
    /// runs the first search using the default filters. Either step can throw, and the message is
    /// then shown to the user.
    /// </summary>
    private void F2000_Load(object sender, EventArgs e)
    {
      try
      {
        UpdateCboContractIdProc();
        UpdateOnlinInfoGridProc();
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Wired to the form's KeyDown event; KeyPreview is true, so these keys arrive before the
    /// focused control sees them. Ctrl+Shift+F opens screen 3801 and stops there. Ctrl+Shift+D
    /// copies the decrypted password of the checked row. A plain Enter reruns the search.
    /// </summary>
    private void F2000_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.Control && e.Shift && e.KeyCode == Keys.F)
        {
          Show복호화팝업();
          return;
        }
        else if (e.Control && e.Shift && e.KeyCode == Keys.D)
        {
          패스워드클립보드복사();
        }

        // Neither this handler nor the grid's handler sets Handled, so an Enter pressed in the
        // grid reaches both of them.
        if (e.KeyCode == Keys.Return)
        {
          UpdateOnlinInfoGridProc();
        }
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Reruns the search when Enter is pressed while the grid has focus.
    /// </summary>
    private void grdOnlineInfo_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          UpdateOnlinInfoGridProc();
        }
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }
    #endregion

    #region 컨트롤 이벤트
    private void btnSearch_Click(object sender, EventArgs e)
    {
      try
      {
        UpdateOnlinInfoGridProc();
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// SelectionChangeCommitted fires only for user selections, so setting DataSource in code does
    /// not start a query from here.
    /// </summary>
    private void cboContractId_SelectionChangeCommitted(object sender, EventArgs e)
    {
      try
      {
        UpdateOnlinInfoGridProc();
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Value 01 fills the second combo with banks and 02 with cards, each reset to its "- 전체 -"
    /// row. Any other type hides the combo and clears its source, so GetCbo은행카드SelectedValue
    /// returns an empty string. The search runs in every case, after the second combo has been
    /// adjusted.
    /// </summary>
    private void cb구분_SelectionChangeCommitted(object sender, EventArgs e)
    {
      try
      {
        if (cb구분.SelectedValue.ToString() == "01")
        {
          if (_bankDt != null)
          {
            cb은행카드.Visible = true;
            cb은행카드.DisplayMember = "display";
            cb은행카드.ValueMember = "value";
            cb은행카드.DataSource = _bankDt;
            cb은행카드.SelectedIndex = 0;
          }
        }
        else if (cb구분.SelectedValue.ToString() == "02")
        {
          if (_cardDt != null)
          {
            cb은행카드.Visible = true;
            cb은행카드.DisplayMember = "display";
            cb은행카드.ValueMember = "value";
            cb은행카드.DataSource = _cardDt;
            cb은행카드.SelectedIndex = 0;
          }
        }
        else
        {
          cb은행카드.Visible = false;
          cb은행카드.DataSource = null;
        }

        UpdateOnlinInfoGridProc();
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }

    private void cb은행카드_SelectionChangeCommitted(object sender, EventArgs e)
    {
      try
      {
        UpdateOnlinInfoGridProc();
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }
    #endregion

    #region 버튼 이벤트
    /// <summary>
    /// Runs the sort-order toggle on the checked row. Any exception is shown to the user and
    /// written to the trace.
    /// </summary>
    private void btnUpdSort_Click(object sender, EventArgs e)
    {
      try
      {
        UpdateSortOrderProc();
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }

    private void btnUpdCertNm_Click(object sender, EventArgs e)
    {
      try
      {
        UpdateCertInfoProc();
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }

    private void btnUpdCertPath_Click(object sender, EventArgs e)
    {
      try
      {
        UpdateCertPathProc();
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Opens screen 2004 and, once LoadScreen returns, reloads the whole grid whatever the result.
    /// The bulk change can touch many rows, so patching a single row is not enough here.
    /// </summary>
    private void btnCertPath일괄변경_Click(object sender, EventArgs e)
    {
      try
      {
        ScreenOption option = new ScreenOption();
        ScreenResult screenResult = null;
        GApplication.LoadScreen(2004, option, out screenResult);

        UpdateOnlinInfoGridProc();
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }
    #endregion

    #region Grid 이벤트
    /// <summary>
    /// Writes 1-based row numbers into the row headers after each data binding. For example, the
    /// third row gets "3". Because this runs again whenever binding completes, numbering follows
    /// the row order after each new DataSource.
    /// </summary>
    private void BindCompleteGridViewNumbering(object sender, DataGridViewBindingCompleteEventArgs args)
    {
      try
      {
        DataGridView view = (DataGridView)sender;
        foreach (DataGridViewRow row in view.Rows)
        {
          row.HeaderCell.Value = string.Format("{0}", row.Index + 1);
        }
        // Zero padding and sizing to the first header keep the header column narrow enough for the
        // numbers.
        view.RowHeadersDefaultCellStyle.Padding = new Padding(0);
        view.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Changes only what is displayed; the bound DataRow keeps its raw values. master_gbn 0 and 1
    /// become 일반 and 총괄, and any other value is shown as is. The three name columns get their
    /// hidden id appended, so a bank_nm of X with a bank_id of Y displays as "X(Y)". A cell whose
    /// value is null makes ToString throw; the exception is only traced, and the raw value is
    /// displayed.
    /// </summary>
    private void grdOnlineInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      try
      {
        DataGridView view = sender as DataGridView;
        if (view == null)
        {
          return;
        }

        int rowIndex = e.RowIndex;
        int colIndex = e.ColumnIndex;
        if (rowIndex < 0 || colIndex < 0)
        {
          return;
        }

        // The switch is on DataPropertyName rather than the column index, so the columns can be
        // reordered without changing this code.
        string columnName = view.Columns[colIndex].DataPropertyName;
        switch (columnName)
        {
          case TBL_온라인정보.MASTER_GBN:
          {
            switch (view.Rows[rowIndex].Cells[TBL_온라인정보.MASTER_GBN].Value.ToString())
            {
              case "0":
                {
                  e.Value = "일반";
                  break;
                }
              case "1":
                {
                  e.Value = "총괄";
                  break;
                }
            }
            break;
          }
          case TBL_온라인정보.ONLINE_INFO_ID:
          {
            e.Value = view.Rows[rowIndex].Cells[TBL_온라인정보.ONLINE_INFO_ID].Value.ToString();
            break;
          }
          case TBL_온라인정보.BANKING_TYPE_NM:
          {
            string bankingTypeNm = view.Rows[rowIndex].Cells[TBL_온라인정보.BANKING_TYPE_NM].Value.ToString();
            // The id cells are read by column name, so they need the hidden columns that InitGrid
            // adds for bank_id, bank_type_id and banking_type_id.
            string bankingTypeId = view.Rows[rowIndex].Cells[TBL_온라인정보.BANKING_TYPE_ID].Value.ToString();
            e.Value = $"{bankingTypeNm}({bankingTypeId})";
            break;
          }
          case TBL_온라인정보.BANK_TYPE_NM:
          {
            string bankTypeNm = view.Rows[rowIndex].Cells[TBL_온라인정보.BANK_TYPE_NM].Value.ToString();
            string bankTypeId = view.Rows[rowIndex].Cells[TBL_온라인정보.BANK_TYPE_ID].Value.ToString();
            e.Value = $"{bankTypeNm}({bankTypeId})";
            break;
          }
          case TBL_온라인정보.BANK_NM:
          {
            string bankNm = view.Rows[rowIndex].Cells[TBL_온라인정보.BANK_NM].Value.ToString();
            string bankId = view.Rows[rowIndex].Cells[TBL_온라인정보.BANK_ID].Value.ToString();
            e.Value = $"{bankNm}({bankId})";
            break;
          }
          case TBL_온라인정보.CERT_NM:
          {
            e.Value = view.Rows[rowIndex].Cells[TBL_온라인정보.CERT_NM].Value.ToString();
            break;
          }
          case TBL_온라인정보.CERT_EXP_DATE:
          {
            string certExpDate = view.Rows[rowIndex].Cells[TBL_온라인정보.CERT_EXP_DATE].Value.ToString();
            // Dates are formatted with Formatter.Date; the stored value itself stays unchanged.
            e.Value = Formatter.Date(certExpDate);
            break;
          }
          case TBL_온라인정보.CERT_REG_ORG:
          {
            e.Value = view.Rows[rowIndex].Cells[TBL_온라인정보.CERT_REG_ORG].Value.ToString();
            break;
          }
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// The checkbox column is read-only, so this handler manages the check marks and makes them
    /// behave as a single selection. It reads the clicked row's state, clears every row, and then
    /// checks the clicked row only if it was unchecked before. A click anywhere on the checked row
    /// therefore unchecks it, and a click on another row moves the mark to that row.
    /// </summary>
    private void grdOnlineInfo_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        DataGridView view = sender as DataGridView;
        if (view == null)
        {
          return;
        }

        int colIndex = e.ColumnIndex;
        int rowIndex = e.RowIndex;
        if (colIndex < 0 || rowIndex < 0)
        {
          return;
        }

        var checkBoxCell = view.Rows[rowIndex].Cells[CHECK_COLUMN] as DataGridViewCheckBoxCell;
        // A null value counts as unchecked, so rows that have never been clicked do not throw on
        // the bool cast.
        bool isChecked = checkBoxCell.Value != null && (bool)checkBoxCell.Value;
        for (int r = 0; r < view.Rows.Count; r++)
        {
          view.Rows[r].Cells[CHECK_COLUMN].Value = false;
        }

        if (!isChecked)
        {
          checkBoxCell.Value = true;
        }
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Double-clicking a certificate name or path opens screen 2003 with the full text, because
    /// these columns do not auto-size and can be cut off. Empty or non-string cells open nothing.
    /// </summary>
    private void grdOnlineInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        DataGridView view = sender as DataGridView;
        if (view == null)
        {
          return;
        }

        int colIndex = e.ColumnIndex;
        int rowIndex = e.RowIndex;
        if (colIndex < 0 || rowIndex < 0)
        {
          return;
        }

        string columnName = view.Columns[colIndex].DataPropertyName;
        if (columnName == TBL_온라인정보.CERT_NM || columnName == TBL_온라인정보.CERT_PATH)
        {
          if (view.Rows[rowIndex].Cells[colIndex].Value is string strValue && !string.IsNullOrEmpty(strValue))
          {
            ShowDetailViewDialog(strValue);
          }
        }
      }
      catch (Exception ex)
      {
        GApplication.MessageBoxStop(ex.Message);
        Trace.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Shows a hand cursor over the two columns that respond to double-click and the default cursor
    /// elsewhere, so the cursor is reset on every cell entered.
    /// </summary>
    private void grdOnlineInfo_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        DataGridView view = sender as DataGridView;
        if (view == null)
        {
          return;
        }

        int colIndex = e.ColumnIndex;
        int rowIndex = e.RowIndex;
        if (colIndex < 0 || rowIndex < 0)
        {
          return;
        }

        string columnName = view.Columns[colIndex].DataPropertyName;
        if (columnName == TBL_온라인정보.CERT_NM || columnName == TBL_온라인정보.CERT_PATH)
        {
          view.Cursor = Cursors.Hand;
        }
        else
        {
          view.Cursor = Cursors.Default;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
    }
    #endregion

    #region OnlyLetterOrNum 메소드
    /// <summary>
    /// Blocks every key except letters, digits, Backspace and Enter in the search box. Enter is let
    /// through so that the form's key handler can start a search. char.IsLetterOrDigit also accepts
    /// Hangul and other non-Latin letters.
    /// </summary>
    private void OnlyLetterOrNum(object sender, KeyPressEventArgs e)
    {
      try
      {
        if (!char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back) && e.KeyChar != Convert.ToChar(Keys.Return))
        {
          GApplication.MessageBoxStop("숫자와 문자만 입력 가능합니다.");
          e.Handled = true;
        }
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
    }
    #endregion

    #region Update 메소드
    /// <summary>
    /// Exceptions are not caught here; they reach the calling Load handler.
    /// </summary>
    private void UpdateCboContractIdProc()
    {
      DataTable dtContractId = GetDBContractId();
      SetCboContractId(dtContractId);
    }

    /// <summary>
    /// Gathers all five filters from the controls and replaces the grid's DataSource with the
    /// result. The wait cursor is always reset in finally, and exceptions are passed on to the
    /// calling event handler.
    /// </summary>
    private void UpdateOnlinInfoGridProc()
    {
      try
      {
        Cursor = Cursors.WaitCursor;

        //콤보박스 검색
        string contractId = GetCboSelectedContractId();

        //조회 텍스트박스 검색
        string cboSelectedSearchGbn = GetCboSelectedSearchGbn();
        // The text is sent even when the search type is "- 선택 -"; GetDBOnlineInfo then uses that
        // type's empty value as the parameter key.
        string searchText = GetTbSearchText();

        //뱅킹구분 콤보박스 검색
        string cboSelected구분 = GetCbo구분SelectedValue();
        string cboSelected은행카드 = GetCbo은행카드SelectedValue();

        DataTable dtOnlineInfo = GetDBOnlineInfo(contractId, cboSelectedSearchGbn, searchText, cboSelected구분, cboSelected은행카드);
        SetGrdOnlineInfo(dtOnlineInfo);
      }
      catch (Exception ex)
      {
        throw ex;
      }
      finally
      {
        Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Requires a checked row and an OK result from dialog 2002, which receives the DataRow itself.
    /// The record is then fetched again by id. If it no longer comes back, the grid row is deleted;
    /// otherwise only cert_path and mac_addr are copied into the row.
    /// </summary>
    private void UpdateCertPathProc()
    {
      DataRow dataRow = GetGrdCheckedDataRow();
      if (dataRow == null)
      {
        GApplication.MessageBoxStop("선택된 온라인정보가 없습니다.");
        return;
      }

      DialogResult result = ShowCertPathUpdateDialog(dataRow);
      if (result != DialogResult.OK)
      {
        return;
      }

      GApplication.MessageBox("정상적으로 변경되었습니다.");

      string onlineInfoId = dataRow[TBL_온라인정보.ONLINE_INFO_ID].ToString();
      DataTable dtOnlineInfo = GetDBOnlineInfo(onlineInfoId);
      if (dtOnlineInfo.Rows.Count <= 0)
      {
        // The row came from the database and is in the Unchanged state, so Delete marks it
        // Deleted, and the bound view drops it from the grid.
        dataRow.Delete();
        return;
      }

      string certPath = dtOnlineInfo.Rows[0][TBL_온라인정보.CERT_PATH].ToString();
      string macAddr = dtOnlineInfo.Rows[0][TBL_온라인정보.MAC_ADDR].ToString();
      SetGrdDataRowCertPath(dataRow, certPath, macAddr);
    }

    /// <summary>
    /// Follows the same steps as UpdateCertPathProc, using dialog 2001. The four certificate fields
    /// (name, registration date, expiry date and issuer) are copied back from the re-fetched
    /// record.
    /// </summary>
    private void UpdateCertInfoProc()
    {
      DataRow dataRow = GetGrdCheckedDataRow();
      if (dataRow == null)
      {
        GApplication.MessageBoxStop("선택된 온라인정보가 없습니다.");
        return;
      }

      DialogResult result = ShowCertNmUpdateDialog(dataRow);
      if (result != DialogResult.OK)
      {
        return;
      }

      GApplication.MessageBox("정상적으로 변경되었습니다.");

      string onlineInfoId = dataRow[TBL_온라인정보.ONLINE_INFO_ID].ToString();
      DataTable dtOnlineInfo = GetDBOnlineInfo(onlineInfoId);
      if (dtOnlineInfo.Rows.Count <= 0)
      {
        dataRow.Delete();
        return;
      }

      string certNm = dtOnlineInfo.Rows[0][TBL_온라인정보.CERT_NM].ToString();
      string certRegDate = dtOnlineInfo.Rows[0][TBL_온라인정보.CERT_REG_DATE].ToString();
      string certExpDate = dtOnlineInfo.Rows[0][TBL_온라인정보.CERT_EXP_DATE].ToString();
      string certRegOrg = dtOnlineInfo.Rows[0][TBL_온라인정보.CERT_REG_ORG].ToString();
      SetGrdDataRowCertInfo(dataRow, certNm, certRegDate, certExpDate, certRegOrg);
    }

    /// <summary>
    /// Toggles sort_order on the checked row. An empty value becomes 99, and any existing value is
    /// cleared to an empty string, so clicking twice restores the original empty state. Only rows
    /// with master_gbn 1 are allowed. The change is written first and then confirmed by reading the
    /// record back.
    /// </summary>
    private void UpdateSortOrderProc()
    {
      DataRow dataRow = GetGrdCheckedDataRow();
      if (dataRow == null)
      {
        GApplication.MessageBoxStop("선택된 온라인정보가 없습니다.");
        return;
      }

      if (dataRow["master_gbn"].ToString() != "1")
      {
        GApplication.MessageBoxStop("총괄만 SORT_ORDER를 적용할 수 있습니다.");
        return;
      }

      string sortOrder = dataRow[TBL_온라인정보.SORT_ORDER].ToString();
      string onlineInfoId = dataRow[TBL_온라인정보.ONLINE_INFO_ID].ToString();

      if (string.IsNullOrEmpty(sortOrder))
      {
        sortOrder = "99";
      }
      else
      {
        // Any non-empty value, not only 99, is cleared by the toggle.
        sortOrder = string.Empty;
      }

      SetDBSortOrder(onlineInfoId, sortOrder);
      DataTable dtOnlineInfo = GetDBOnlineInfo(onlineInfoId);
      if (dtOnlineInfo.Rows.Count <= 0)
      {
        dataRow.Delete();
        return;
      }

      GApplication.MessageBox("정상적으로 변경되었습니다.");

      string updSortOrder = dtOnlineInfo.Rows[0][TBL_온라인정보.SORT_ORDER].ToString();
      // The value read back from the database is what the row shows, not the value that was sent.
      SetGrdDataRowSortOrder(dataRow, updSortOrder);
    }
    #endregion

    #region Grid 메소드

    /// <summary>
    /// With AutoGenerateColumns off, only the columns added below appear, and each one binds
    /// through its DataPropertyName. The settings made here override the designer's, for example
    /// the header height mode. An empty table from TBL_온라인정보 is bound at the end, so the grid
    /// already has its shape before the first query.
    /// </summary>
    public void InitGrid()
    {
      grdOnlineInfo.BackgroundColor = Color.White;
      grdOnlineInfo.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(BindCompleteGridViewNumbering);
      grdOnlineInfo.AllowUserToAddRows = false;
      grdOnlineInfo.AutoGenerateColumns = false;
      grdOnlineInfo.AllowUserToDeleteRows = false;
      grdOnlineInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      grdOnlineInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      grdOnlineInfo.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
      grdOnlineInfo.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

      // Added first so that it has index 0, which GetGrdCheckedDataRow relies on.
      grdOnlineInfo.Columns.Add(CreateGridCheckBoxColumn("S"));
      grdOnlineInfo.Columns.Add(CreateGridColumn("contract_id", "기업번호", DataGridViewContentAlignment.MiddleCenter));
      grdOnlineInfo.Columns.Add(CreateGridColumn("master_gbn", "총괄구분", DataGridViewContentAlignment.MiddleCenter));
      grdOnlineInfo.Columns.Add(CreateGridColumn("online_info_id", "온라인ID", DataGridViewContentAlignment.MiddleCenter));
      grdOnlineInfo.Columns.Add(CreateGridColumn("banking_type_nm", "뱅킹유형코드", DataGridViewContentAlignment.MiddleCenter));
      grdOnlineInfo.Columns.Add(CreateGridColumn("bank_type_nm", "금융기관유형", DataGridViewContentAlignment.MiddleCenter));
      grdOnlineInfo.Columns.Add(CreateGridColumn("bank_nm", "금융기관코드", DataGridViewContentAlignment.MiddleCenter));
      grdOnlineInfo.Columns.Add(CreateGridColumn("cert_nm", "인증서명", DataGridViewContentAlignment.MiddleLeft, DataGridViewAutoSizeColumnMode.None));
      grdOnlineInfo.Columns.Add(CreateGridColumn("cert_exp_date", "만료일", DataGridViewContentAlignment.MiddleCenter));
      grdOnlineInfo.Columns.Add(CreateGridColumn("cert_reg_org", "등록기관", DataGridViewContentAlignment.MiddleCenter));
      grdOnlineInfo.Columns.Add(CreateGridColumn("cert_path", "cert_path", DataGridViewContentAlignment.MiddleLeft, DataGridViewAutoSizeColumnMode.None));
      grdOnlineInfo.Columns.Add(CreateGridColumn("sort_order", "sort_order", DataGridViewContentAlignment.MiddleCenter));
      grdOnlineInfo.Columns.Add(CreateGridColumn("mac_addr", "MAC", DataGridViewContentAlignment.MiddleLeft, DataGridViewAutoSizeColumnMode.None));

      // These hidden columns exist so that CellFormatting can read the ids by column name and the
      // password shortcut has cert_pwd in the bound row.
      grdOnlineInfo.Columns.Add(CreateGridInvisibleColumn(TBL_온라인정보.BANK_ID));
      grdOnlineInfo.Columns.Add(CreateGridInvisibleColumn(TBL_온라인정보.BANK_TYPE_ID));
      grdOnlineInfo.Columns.Add(CreateGridInvisibleColumn(TBL_온라인정보.BANKING_TYPE_ID));
      grdOnlineInfo.Columns.Add(CreateGridInvisibleColumn(TBL_온라인정보.CERT_PWD));

      var dt = TBL_온라인정보.CreateDataTable();
      SetGrdOnlineInfo(dt);
    }
    #endregion

    #region Combo 메소드

    /// <summary>
    /// A placeholder list with only "- 전체 -" and an empty value, so that SelectedValue is never
    /// null before Load replaces the list.
    /// </summary>
    public void InitCboContractId()
    {
      var dtContractId = new DataTable();
      dtContractId.Columns.Add("display");
      dtContractId.Columns.Add("value");
      dtContractId.Rows.Add("- 전체 -", "");

      cboContractId.DisplayMember = "display";
      cboContractId.ValueMember = "value";
      cboContractId.DataSource = dtContractId;
    }

    /// <summary>
    /// Fills the search-type combo, the fixed list of type codes, and the bank and card lists. The
    /// last two each need a database query, and either query can throw to the constructor. The
    /// second combo starts on the bank list because that matches nothing else until the user picks
    /// a type.
    /// </summary>
    public void InitCboSearchGbn()
    {
      var dtSearchGbn = new DataTable();
      dtSearchGbn.Columns.Add("display");
      dtSearchGbn.Columns.Add("value");
      dtSearchGbn.Rows.Add("- 선택 - ", "");
      // These values are column names, not labels: GetDBOnlineInfo uses them as parameter keys.
      dtSearchGbn.Rows.Add("아이디", "online_info_id");
      dtSearchGbn.Rows.Add("사업자번호", "co_reg_nb");

      cboSearchGbn.DisplayMember = "display";
      cboSearchGbn.ValueMember = "value";
      cboSearchGbn.DataSource = dtSearchGbn;

      var dt구분 = new DataTable();
      dt구분.Columns.Add("display");
      dt구분.Columns.Add("value");
      dt구분.Rows.Add("- 전체 - ", "");
      dt구분.Rows.Add("은행", "01");
      dt구분.Rows.Add("카드", "02");
      dt구분.Rows.Add("증권", "03");
      dt구분.Rows.Add("전자세금계산서", "05");
      dt구분.Rows.Add("가상계좌", "11");
      dt구분.Rows.Add("B2B", "12");
      dt구분.Rows.Add("전자어음통합관리", "13");
      dt구분.Rows.Add("국세청", "14");
      dt구분.Rows.Add("여신금융협회", "15");
        
      cb구분.DisplayMember = "display";
      cb구분.ValueMember = "value";
      cb구분.DataSource = dt구분;

      _bankDt = new DataTable();
      _bankDt.Columns.Add("display");
      _bankDt.Columns.Add("value");

      DataTable tmpBankDt = GetBankInfo();
      DataRow bRow = _bankDt.NewRow();
      bRow["display"] = "- 전체 - ";
      bRow["value"] = "";
      _bankDt.Rows.Add(bRow);
      for (int i = 0; i < tmpBankDt.Rows.Count; i++)
      {
        DataRow row = _bankDt.NewRow();
        row["display"] = tmpBankDt.Rows[i]["bank_nm"].ToString();
        row["value"] = tmpBankDt.Rows[i]["bank_id"].ToString();
        _bankDt.Rows.Add(row);
      }

      _cardDt = new DataTable();
      _cardDt.Columns.Add("display");
      _cardDt.Columns.Add("value");
      DataTable tmpCdDt = GetCardInfo();
      DataRow cRow = _cardDt.NewRow();
      cRow["display"] = "- 전체 -";
      cRow["value"] = "";

      _cardDt.Rows.Add(cRow);
      for (int i = 0; i < tmpCdDt.Rows.Count; i++)
      {
        DataRow row = _cardDt.NewRow();
        row["display"] = tmpCdDt.Rows[i]["bank_nm"].ToString();
        row["value"] = tmpCdDt.Rows[i]["bank_id"].ToString();
        _cardDt.Rows.Add(row);
      }

      cb은행카드.DisplayMember = "display";
      cb은행카드.ValueMember = "value";
      cb은행카드.DataSource = _bankDt;
      cb은행카드.SelectedIndex = 0;
    }

    /// <summary>
    /// When the query returns no contracts, the method returns before binding, so the placeholder
    /// list from InitCboContractId stays in place. Otherwise it builds a new list: "- 전체 -" first,
    /// then each contract id as both display and value. Binding a new list resets the selection to
    /// the first row.
    /// </summary>
    public void SetCboContractId(DataTable dtContractId)
    {
      DataTable dt = dtContractId.Copy();
      DataTable newDtContractId = new DataTable();
      newDtContractId.Columns.Add("display");
      newDtContractId.Columns.Add("value");

      if (dt.Rows.Count <= 0)
      {
        return;
      }

      DataRow allRow = newDtContractId.NewRow();
      allRow["display"] = "- 전체 -";
      allRow["value"] = string.Empty;
      newDtContractId.Rows.InsertAt(allRow, 0);

      foreach (DataRow row in dt.Rows)
      {
        DataRow newRow = newDtContractId.NewRow();
        newRow["display"] = row["contract_id"].ToString();
        newRow["value"] = row["contract_id"].ToString();

        newDtContractId.Rows.Add(newRow);
      }
      cboContractId.DataSource = newDtContractId;
    }

    public string GetCboSelectedContractId()
    {
      return cboContractId.SelectedValue.ToString();
    }

    public string GetCboSelectedSearchGbn()
    {
      return cboSearchGbn.SelectedValue.ToString();
    }

    public string GetTbSearchText()
    {
      return tbSearchText.Text;
    }

    /// <summary>
    /// Returns an empty string while the combo has no DataSource, as after a type other than 01 or
    /// 02 has been chosen.
    /// </summary>
    public string GetCbo구분SelectedValue()
    {
      if (cb구분.SelectedValue == null)
      {
        return string.Empty;
      }

      return cb구분.SelectedValue.ToString();
    }

    public string GetCbo은행카드SelectedValue()
    {
      if (cb은행카드.SelectedValue == null)
      {
        return string.Empty;
      }

      return cb은행카드.SelectedValue.ToString();
    }
    #endregion

    #region SetGrid 메소드
    /// <summary>
    /// A null table leaves the current binding in place. A new binding raises DataBindingComplete,
    /// which renumbers the rows.
    /// </summary>
    public void SetGrdOnlineInfo(DataTable dtOnlineInfo)
    {
      if (dtOnlineInfo == null)
      {
        return;
      }

      grdOnlineInfo.DataSource = dtOnlineInfo;
    }

    private void SetGrdDataRowCertPath(DataRow dataRow, string certPath, string macAddr)
    {
      dataRow[TBL_온라인정보.CERT_PATH] = certPath;
      dataRow[TBL_온라인정보.MAC_ADDR] = macAddr;
    }

    private void SetGrdDataRowCertInfo(DataRow dataRow, string certNm, string certRegDate, string certExpDate, string certRegOrg)
    {
      dataRow[TBL_온라인정보.CERT_NM] = certNm;
      dataRow[TBL_온라인정보.CERT_REG_DATE] = certRegDate;
      dataRow[TBL_온라인정보.CERT_EXP_DATE] = certExpDate;
      dataRow[TBL_온라인정보.CERT_REG_ORG] = certRegOrg;
    }

    /// <summary>
    /// An empty value is stored as DBNull instead of "". Both turn into an empty string through
    /// ToString, so the toggle in UpdateSortOrderProc sees the same state either way.
    /// </summary>
    private void SetGrdDataRowSortOrder(DataRow dataRow, string sortOrder)
    {
      if (string.IsNullOrEmpty(sortOrder))
      {
        dataRow[TBL_온라인정보.SORT_ORDER] = DBNull.Value;
        return;
      }

      dataRow["sort_order"] = sortOrder;
    }

    /// <summary>
    /// Returns the DataRow behind the first checked row, or null if no row is checked. The
    /// single-check rule in CellClick means at most one row normally qualifies. The returned row
    /// belongs to the bound table, so any change to it shows up in the grid.
    /// </summary>
    public DataRow GetGrdCheckedDataRow()
    {
      for (int i = 0; i < grdOnlineInfo.Rows.Count; i++)
      {
        if (grdOnlineInfo.Rows[i].Cells[0].Value != null && (bool)grdOnlineInfo.Rows[i].Cells[0].Value)
        {
          return (grdOnlineInfo.Rows[i].DataBoundItem as DataRowView).Row;
        }
      }
      return null;
    }
    #endregion

    #region Grid 생성메소드
    /// <summary>
    /// Read-only, so a click does not toggle the box itself; CellClick sets the values. A null from
    /// the data source is treated as false, and the column has a fixed width of 50 that cannot be
    /// resized or sorted.
    /// </summary>
    private DataGridViewCheckBoxColumn CreateGridCheckBoxColumn(string mapName)
    {
      var column = new DataGridViewCheckBoxColumn()
      {
        DataPropertyName = mapName,
        Name = mapName,
        HeaderText = string.Empty,
        ReadOnly = true,
        TrueValue = true,
        FalseValue = false,
        IndeterminateValue = false,
        DefaultCellStyle = { DataSourceNullValue = false },
        Width = 50,
        AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
        Resizable = DataGridViewTriState.False,
        SortMode = DataGridViewColumnSortMode.NotSortable
      };

      return column;
    }

    private DataGridViewTextBoxColumn CreateGridColumn(string mapName, string haederName, DataGridViewContentAlignment alignment)
    {
      // 데이터 바인딩 및 헤더 텍스트 정의
      DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn()
      {
        DataPropertyName = mapName, // 데이터 소스의 컬럼명
        Name = mapName, // 컬럼의 인덱스
        Resizable = DataGridViewTriState.True, // 사용자에 의한 컬럼 크기 조절 설정
        HeaderText = haederName, // grid 상단 헤더 텍스트
        HeaderCell = { Style = { Alignment = DataGridViewContentAlignment.MiddleCenter } }, // grid 상단 헤더 정렬방식
        ReadOnly = true, // grid 행 수정가능 여부
        AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells, // 그리드 전체를 포함한 크기 자동조절(false면 기본 100)
        DefaultCellStyle =
      {
        Font = new Font("굴림", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)129),
        Alignment = alignment // 그리드 행 텍스트 정렬방식
      }
      };
      return column;
    }

    /// <summary>
    /// Used for the long text columns (certificate name, path, MAC). They get mode None so that
    /// long values do not widen the grid.
    /// </summary>
    private DataGridViewTextBoxColumn CreateGridColumn(string mapName, string haederName, DataGridViewContentAlignment alignment, DataGridViewAutoSizeColumnMode mode)
    {
      var column = CreateGridColumn(mapName, haederName, alignment);
      column.AutoSizeMode = mode;

      return column;
    }

    /// <summary>
    /// Hidden and read-only. Such a column only carries a bound value that other code reads by
    /// column name.
    /// </summary>
    private DataGridViewTextBoxColumn CreateGridInvisibleColumn(string mapName)
    {
      var column = new DataGridViewTextBoxColumn()
      {
        DataPropertyName = mapName,
        Name = mapName,
        ReadOnly = true,
        Visible = false
      };

      return column;
    }
    #endregion

    /// <summary>
    /// Passes the DataRow to screen 2001 and returns that screen's DialogResult. Callers act only
    /// on OK.
    /// </summary>
    private DialogResult ShowCertNmUpdateDialog(DataRow dataRow)
    {
      ScreenOption option = new ScreenOption();
      option.Data.Add(D2001.PARAM_DATAROW, dataRow);
      ScreenResult screenResult = null;

      GApplication.LoadScreen(2001, option, out screenResult);
      return screenResult.DialogResult;
    }

    /// <summary>
    /// Same as the dialog above, for screen 2002, which edits the certificate path.
    /// </summary>
    private DialogResult ShowCertPathUpdateDialog(DataRow dataRow)
    {
      ScreenOption option = new ScreenOption();
      option.Data.Add(D2002.PARAM_DATAROW, dataRow);
      ScreenResult screenResult = null;

      GApplication.LoadScreen(2002, option, out screenResult);
      return screenResult.DialogResult;
    }

    private void ShowDetailViewDialog(string data)
    {
      ScreenOption option = new ScreenOption();
      option.Data.Add(D2003.PARAM_STRING, data);
      ScreenResult screenResult = null;

      GApplication.LoadScreen(2003, option, out screenResult);
    }

    public void Show복호화팝업()
    {
      ScreenOption option = new ScreenOption();
      ScreenResult screenResult = null;

      GApplication.LoadScreen(3801, option, out screenResult);
    }

    #region DB 조회메소드
    /// <summary>
    /// Returns the distinct contract ids in ascending order. For example, B, A, B gives A, B. It
    /// also sets the sort on the passed table's DefaultView.
    /// </summary>
    private DataTable GetSortedContractId(DataTable dtOnlineInfo)
    {
      dtOnlineInfo.DefaultView.Sort = "contract_id ASC";
      return dtOnlineInfo.DefaultView.ToTable(true, "contract_id");
    }

    /// <summary>
    /// Runs the same query as the grid with no parameters, and keeps only the contract ids from the
    /// result. A negative return code, a null DataSet or a DataSet with no tables is raised as an
    /// exception that includes the service's last error.
    /// </summary>
    private DataTable GetDBContractId()
    {
      DataSet outDataSet = null;
      var inParam = new ObjectDictionary();

      if (GDBService.Execute("온라인정보조회", inParam, out outDataSet, false) < 0 || outDataSet == null ||
          outDataSet.Tables.Count <= 0)
      {
        throw new Exception("기업번호 조회중 오류가 발생하였습니다. \n" + GDBService.LastErrorMessage);
      }

      return GetSortedContractId(outDataSet.Tables[0]);
    }

    /// <summary>
    /// Looks up one record by id. The empty strings for the other filters are the same values the
    /// "- 전체 -" choices produce.
    /// </summary>
    private DataTable GetDBOnlineInfo(string onlineInfoId)
    {
      return GetDBOnlineInfo(string.Empty, "online_info_id", onlineInfoId ,string.Empty, string.Empty);
    }

    private DataTable GetDBOnlineInfo(string contractId, string searchGbn, string searchText,  string bankTypeId, string bankId)
    {
      DataSet outDataSet = null;

      var inParam = new ObjectDictionary();
      inParam.Add("contract_id", contractId);
      // The key is the column chosen in the search-type combo. For example, choosing 사업자번호 and
      // typing 1234 adds co_reg_nb = 1234.
      inParam.Add(searchGbn, searchText);
      // The type code and the bank or card id go under the keys searchgbn and searchid, not under
      // their column names.
      inParam.Add("searchgbn", bankTypeId);
      inParam.Add("searchid", bankId);

      if (GDBService.Execute("온라인정보조회", inParam, out outDataSet, false) < 0 || outDataSet == null ||
          outDataSet.Tables.Count <= 0)
      {
        throw new Exception("온라인정보 조회중 오류가 발생하였습니다. \n" + GDBService.LastErrorMessage);
      }
      return outDataSet.Tables[0];
    }

    /// <summary>
    /// Loads banks for type 01; their bank_nm and bank_id become the display and value of _bankDt.
    /// </summary>
    private DataTable GetBankInfo()
    {
      DataSet outDataSet = null;
      var inParam = new ObjectDictionary();
      inParam.Add("bank_type_id", "01");
      if (GDBService.Execute("은행목록조회_이용자별", inParam, out outDataSet, false) < 0 || outDataSet == null ||
          outDataSet.Tables.Count < 0)
      {
        throw new Exception("은행목록 조회중 오류가 발생하였습니다.\n" + GDBService.LastErrorMessage);
      }

      return outDataSet.Tables[0];
    }

    /// <summary>
    /// Loads card companies for type 02 through a separate query; the result is read with the same
    /// bank_nm and bank_id columns.
    /// </summary>
    private DataTable GetCardInfo()
    {
      DataSet outDataSet = null;
      var inParam = new ObjectDictionary();
      inParam.Add("bank_type_id", "02");
      if (GDBService.Execute("카드사목록조회", inParam, out outDataSet, false) < 0 || outDataSet == null ||
          outDataSet.Tables.Count < 0)
      {
        throw new Exception("카드사목록 조회중 오류가 발생하였습니다.\n" + GDBService.LastErrorMessage);
      }

      return outDataSet.Tables[0];
    }

    /// <summary>
    /// Writes the new sort order. An empty string is sent as the cleared value. Only a negative
    /// return code counts as failure.
    /// </summary>
    private void SetDBSortOrder(string onlineInfoId, string sortorder)
    {
      DataSet outDataSet = null;
      var inParam = new ObjectDictionary();
      inParam.Add("online_info_id", onlineInfoId);
      inParam.Add("sort_order", sortorder);

      if (GDBService.Execute("온라인정보SortOrder갱신", inParam, out outDataSet, false) < 0)
      {
        throw new Exception("온라인정보[sort_order] 갱신중 오류가 발생하였습니다.\n" + GDBService.LastErrorMessage);
      }
    }
    #endregion

    /// <summary>
    /// Takes the checked row's encrypted cert_pwd, decrypts it with the configured provider and
    /// mode, and puts the plain text on the clipboard. Without a checked row, or when the decrypted
    /// text is empty, the user gets a message instead. The empty check also keeps an empty string
    /// away from Clipboard.SetText, which rejects it.
    /// </summary>
    private void 패스워드클립보드복사()
    {
      DataRow dataRow = GetGrdCheckedDataRow();
      if (dataRow == null)
      {
        GApplication.MessageBox("선택된 행이 없습니다.");
        return;
      }

      string encPwd = dataRow["cert_pwd"].ToString();
      string decPwd = InsConfigure.I_CP.DecryptString(encPwd, InsConfigure.AppCryptoMode);
      if (string.IsNullOrEmpty(decPwd))
      {
        GApplication.MessageBox("값이 존재하지 않습니다.");
        return;
      }

      Clipboard.SetText(decPwd);
      GApplication.MessageBox("클립보드에 정상적으로 복사되었습니다.");
    }

    #region 디자이너 코드
    /// <summary>
    /// The form's Controls are added with the Fill panel first. Docking lays out the last-added
    /// control outermost, so the stack from the top is: title, two help lines, filter panel, then
    /// the grid filling what is left above the bottom button bar.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel2 = new Panel();
      this.label8 = new Label();
      this.panel4 = new Panel();
      this.lbMacAddr = new Label();
      this.label4 = new Label();
      this.btnUpdSort = new Button();
      this.btnUpdCertPath = new Button();
      this.btnUpdCertNm = new Button();
      this.panel1 = new Panel();
      this.btnCertPath일괄변경 = new Button();
      this.label3 = new Label();
      this.cb구분 = new ComboBox();
      this.cb은행카드 = new ComboBox();
      this.label2 = new Label();
      this.btnSearch = new Button();
      this.tbSearchText = new TextBox();
      this.cboSearchGbn = new ComboBox();
      this.cboContractId = new ComboBox();
      this.label1 = new Label();
      this.panel3 = new Panel();
      this.grdOnlineInfo = new DataGridView();
      this.panelInfo = new Panel();
      this.label7 = new Label();
      this.panel5 = new Panel();
      this.label5 = new Label();
      this.panel2.SuspendLayout();
      this.panel4.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel3.SuspendLayout();
      ((ISupportInitialize)(this.grdOnlineInfo)).BeginInit();
      this.panelInfo.SuspendLayout();
      this.panel5.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.label8);
      this.panel2.Dock = DockStyle.Top;
      this.panel2.Location = new Point(0, 0);
      this.panel2.Margin = new Padding(0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(753, 27);
      this.panel2.TabIndex = 1;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Font = new Font("굴림", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
      this.label8.Image = Resources.blt_제목;
      this.label8.ImageAlign = ContentAlignment.TopLeft;
      this.label8.Location = new Point(4, 8);
      this.label8.Name = "label8";
      this.label8.Size = new Size(116, 12);
      this.label8.TabIndex = 1;
      this.label8.Text = "    온라인정보관리";
      this.label8.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.lbMacAddr);
      this.panel4.Controls.Add(this.label4);
      this.panel4.Controls.Add(this.btnUpdSort);
      this.panel4.Controls.Add(this.btnUpdCertPath);
      this.panel4.Controls.Add(this.btnUpdCertNm);
      this.panel4.Dock = DockStyle.Bottom;
      this.panel4.Location = new Point(0, 612);
      this.panel4.Margin = new Padding(0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new Size(753, 35);
      this.panel4.TabIndex = 3;
      // 
      // lbMacAddr
      // 
      this.lbMacAddr.AutoSize = true;
      this.lbMacAddr.Location = new Point(127, 12);
      this.lbMacAddr.Name = "lbMacAddr";
      this.lbMacAddr.Size = new Size(0, 12);
      this.lbMacAddr.TabIndex = 4;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new Point(12, 12);
      this.label4.Name = "label4";
      this.label4.Size = new Size(115, 12);
      this.label4.TabIndex = 3;
      this.label4.Text = "현재 PC Mac주소 : ";
      // 
      // btnUpdSort
      // 
      this.btnUpdSort.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnUpdSort.Location = new Point(363, 7);
      this.btnUpdSort.Name = "btnUpdSort";
      this.btnUpdSort.Size = new Size(132, 23);
      this.btnUpdSort.TabIndex = 2;
      this.btnUpdSort.Text = "SORT_ORDER 변경";
      this.btnUpdSort.UseVisualStyleBackColor = true;
      this.btnUpdSort.Click += new EventHandler(this.btnUpdSort_Click);
      // 
      // btnUpdCertPath
      // 
      this.btnUpdCertPath.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnUpdCertPath.Location = new Point(623, 7);
      this.btnUpdCertPath.Name = "btnUpdCertPath";
      this.btnUpdCertPath.Size = new Size(122, 23);
      this.btnUpdCertPath.TabIndex = 1;
      this.btnUpdCertPath.Text = "CERT_PATH 변경";
      this.btnUpdCertPath.UseVisualStyleBackColor = true;
      this.btnUpdCertPath.Click += new EventHandler(this.btnUpdCertPath_Click);
      // 
      // btnUpdCertNm
      // 
      this.btnUpdCertNm.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnUpdCertNm.Location = new Point(498, 7);
      this.btnUpdCertNm.Name = "btnUpdCertNm";
      this.btnUpdCertNm.Size = new Size(122, 23);
      this.btnUpdCertNm.TabIndex = 0;
      this.btnUpdCertNm.Text = "인증서명 변경";
      this.btnUpdCertNm.UseVisualStyleBackColor = true;
      this.btnUpdCertNm.Click += new EventHandler(this.btnUpdCertNm_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnCertPath일괄변경);
      this.panel1.Controls.Add(this.label3);
      this.panel1.Controls.Add(this.cb구분);
      this.panel1.Controls.Add(this.cb은행카드);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.btnSearch);
      this.panel1.Controls.Add(this.tbSearchText);
      this.panel1.Controls.Add(this.cboSearchGbn);
      this.panel1.Controls.Add(this.cboContractId);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Dock = DockStyle.Top;
      this.panel1.Location = new Point(0, 77);
      this.panel1.Margin = new Padding(0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(753, 62);
      this.panel1.TabIndex = 4;
      // 
      // btnCertPath일괄변경
      // 
      this.btnCertPath일괄변경.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnCertPath일괄변경.Location = new Point(594, 34);
      this.btnCertPath일괄변경.Name = "btnCertPath일괄변경";
      this.btnCertPath일괄변경.Size = new Size(151, 23);
      this.btnCertPath일괄변경.TabIndex = 10;
      this.btnCertPath일괄변경.Text = "CERT_PATH 일괄변경";
      this.btnCertPath일괄변경.UseVisualStyleBackColor = true;
      this.btnCertPath일괄변경.Click += new EventHandler(this.btnCertPath일괄변경_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
      this.label3.Location = new Point(195, 13);
      this.label3.Name = "label3";
      this.label3.Size = new Size(53, 12);
      this.label3.TabIndex = 9;
      this.label3.Text = "타입구분";
      // 
      // cb구분
      // 
      this.cb구분.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cb구분.FormattingEnabled = true;
      this.cb구분.Location = new Point(250, 9);
      this.cb구분.Name = "cb구분";
      this.cb구분.Size = new Size(133, 20);
      this.cb구분.TabIndex = 8;
      this.cb구분.SelectionChangeCommitted += new EventHandler(this.cb구분_SelectionChangeCommitted);
      // 
      // cb은행카드
      // 
      this.cb은행카드.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cb은행카드.FormattingEnabled = true;
      this.cb은행카드.Location = new Point(389, 9);
      this.cb은행카드.Name = "cb은행카드";
      this.cb은행카드.Size = new Size(137, 20);
      this.cb은행카드.TabIndex = 7;
      this.cb은행카드.SelectionChangeCommitted += new EventHandler(this.cb은행카드_SelectionChangeCommitted);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
      this.label2.Location = new Point(5, 38);
      this.label2.Name = "label2";
      this.label2.Size = new Size(53, 12);
      this.label2.TabIndex = 6;
      this.label2.Text = "조회구분";
      // 
      // btnSearch
      // 
      this.btnSearch.Location = new Point(389, 33);
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new Size(75, 23);
      this.btnSearch.TabIndex = 5;
      this.btnSearch.Text = "조회";
      this.btnSearch.UseVisualStyleBackColor = true;
      this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
      // 
      // tbSearchText
      // 
      this.tbSearchText.Location = new Point(190, 34);
      this.tbSearchText.Name = "tbSearchText";
      this.tbSearchText.Size = new Size(193, 21);
      this.tbSearchText.TabIndex = 4;
      this.tbSearchText.KeyPress += new KeyPressEventHandler(this.OnlyLetterOrNum);
      // 
      // cboSearchGbn
      // 
      this.cboSearchGbn.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboSearchGbn.FormattingEnabled = true;
      this.cboSearchGbn.Location = new Point(63, 35);
      this.cboSearchGbn.Name = "cboSearchGbn";
      this.cboSearchGbn.Size = new Size(122, 20);
      this.cboSearchGbn.TabIndex = 3;
      // 
      // cboContractId
      // 
      this.cboContractId.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cboContractId.FormattingEnabled = true;
      this.cboContractId.Location = new Point(62, 8);
      this.cboContractId.Name = "cboContractId";
      this.cboContractId.Size = new Size(124, 20);
      this.cboContractId.TabIndex = 1;
      this.cboContractId.SelectionChangeCommitted += new EventHandler(this.cboContractId_SelectionChangeCommitted);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new Point(5, 12);
      this.label1.Name = "label1";
      this.label1.Size = new Size(53, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = "기업번호";
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.grdOnlineInfo);
      this.panel3.Dock = DockStyle.Fill;
      this.panel3.Location = new Point(0, 139);
      this.panel3.Margin = new Padding(0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new Size(753, 473);
      this.panel3.TabIndex = 5;
      // 
      // grdOnlineInfo
      // 
      this.grdOnlineInfo.AllowUserToAddRows = false;
      this.grdOnlineInfo.AllowUserToDeleteRows = false;
      this.grdOnlineInfo.AllowUserToResizeRows = false;
      this.grdOnlineInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.grdOnlineInfo.Dock = DockStyle.Fill;
      this.grdOnlineInfo.Location = new Point(0, 0);
      this.grdOnlineInfo.MultiSelect = false;
      this.grdOnlineInfo.Name = "grdOnlineInfo";
      this.grdOnlineInfo.RowTemplate.Height = 23;
      this.grdOnlineInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.grdOnlineInfo.Size = new Size(753, 473);
      this.grdOnlineInfo.TabIndex = 0;
      this.grdOnlineInfo.CellClick += new DataGridViewCellEventHandler(this.grdOnlineInfo_CellClick);
      this.grdOnlineInfo.CellDoubleClick += new DataGridViewCellEventHandler(this.grdOnlineInfo_CellDoubleClick);
      this.grdOnlineInfo.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grdOnlineInfo_CellFormatting);
      this.grdOnlineInfo.CellMouseEnter += new DataGridViewCellEventHandler(this.grdOnlineInfo_CellMouseEnter);
      this.grdOnlineInfo.KeyDown += new KeyEventHandler(this.grdOnlineInfo_KeyDown);
      // 
      // panelInfo
      // 
      this.panelInfo.BackColor = SystemColors.Control;
      this.panelInfo.Controls.Add(this.label7);
      this.panelInfo.Dock = DockStyle.Top;
      this.panelInfo.Location = new Point(0, 52);
      this.panelInfo.Name = "panelInfo";
      this.panelInfo.Size = new Size(753, 25);
      this.panelInfo.TabIndex = 20;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
      this.label7.Image = Resources.blt_도움말상세;
      this.label7.ImageAlign = ContentAlignment.MiddleLeft;
      this.label7.Location = new Point(12, 6);
      this.label7.Name = "label7";
      this.label7.Size = new Size(417, 12);
      this.label7.TabIndex = 1;
      this.label7.Text = "  인증서경로(CERT_PATH)는 현재 PC(MAC) 기준으로 조회 및 변경됩니다.";
      this.label7.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // panel5
      // 
      this.panel5.BackColor = SystemColors.Control;
      this.panel5.Controls.Add(this.label5);
      this.panel5.Dock = DockStyle.Top;
      this.panel5.Location = new Point(0, 27);
      this.panel5.Name = "panel5";
      this.panel5.Size = new Size(753, 25);
      this.panel5.TabIndex = 21;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new Font("굴림", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
      this.label5.Image = Resources.blt_도움말상세;
      this.label5.ImageAlign = ContentAlignment.MiddleLeft;
      this.label5.Location = new Point(12, 6);
      this.label5.Name = "label5";
      this.label5.Size = new Size(557, 12);
      this.label5.TabIndex = 1;
      this.label5.Text = "  SORT_ORDER 변경은 총괄만 적용할 수 있으며, 총괄이 2명 이상인 경우 1명에게만 적용해야 합니다.";
      this.label5.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // F2000
      // 
      this.AutoScaleDimensions = new SizeF(7F, 12F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(753, 647);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel4);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panelInfo);
      this.Controls.Add(this.panel5);
      this.Controls.Add(this.panel2);
      this.FormBorderStyle = FormBorderStyle.None;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "F2000";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "온라인정보조회";
      this.Load += new EventHandler(this.F2000_Load);
      this.KeyDown += new KeyEventHandler(this.F2000_PreviewKeyDown);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel4.ResumeLayout(false);
      this.panel4.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel3.ResumeLayout(false);
      ((ISupportInitialize)(this.grdOnlineInfo)).EndInit();
      this.panelInfo.ResumeLayout(false);
      this.panelInfo.PerformLayout();
      this.panel5.ResumeLayout(false);
      this.panel5.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Column-name constants used for DataRow and grid lookups throughout the screen.
    /// CreateDataTable builds the empty table bound before the first query.
    /// </summary>
    private static class TBL_온라인정보
    {
      public const string ONLINE_INFO_ID = "online_info_id";
      public const string ONLINE_INFO_NM = "online_info_nm";
      public const string CO_REG_NB = "co_reg_nb";
      public const string CIF_NO = "cif_no";
      public const string CONTRACT_ID = "contract_id";
      public const string BANK_TYPE_ID = "bank_type_id";
      public const string BANK_ID = "bank_id";
      public const string BANKING_TYPE_ID = "banking_type_id";
      public const string ONLINE_WEB_ID = "online_web_id";
      public const string TEL_NB = "tel_nb";
      public const string MULTI_GBN = "multi_gbn";
      public const string MASTER_GBN = "master_gbn";
      public const string SEUNGIN_GBN = "seungin_gbn";
      public const string CERT_NM = "cert_nm";
      public const string CERT_REG_ORG = "cert_reg_org";
      public const string CERT_REG_DATE = "cert_reg_date";
      public const string CERT_EXP_DATE = "cert_exp_date";
      public const string CERT_PWD = "cert_pwd";
      public const string CERT_PATH = "cert_path";
      public const string BANK_NM = "bank_nm";
      public const string BANK_TYPE_NM = "bank_type_nm";
      public const string BANKING_TYPE_NM = "banking_type_nm";
      public const string SORT_ORDER = "sort_order";
      public const string MAC_ADDR = "mac_addr";

      /// <summary>
      /// Creates an empty table whose untyped columns are named from these constants, with no
      /// pending changes. cert_pwd is not among its columns.
      /// </summary>
      public static DataTable CreateDataTable()
      {
        DataTable dt = new DataTable()
        {
          Columns =
          {
            ONLINE_INFO_ID,
            ONLINE_INFO_NM,
            CO_REG_NB,
            CIF_NO,
            CONTRACT_ID,
            BANK_TYPE_ID,
            BANK_ID,
            BANKING_TYPE_ID,
            ONLINE_WEB_ID,
            TEL_NB,
            MULTI_GBN,
            MASTER_GBN,
            SEUNGIN_GBN,
            CERT_NM,
            CERT_REG_ORG,
            CERT_REG_DATE,
            CERT_EXP_DATE,
            CERT_PATH,
            BANK_NM,
            BANK_TYPE_NM,
            BANKING_TYPE_NM,
            SORT_ORDER,
            MAC_ADDR
          }
        };

        dt.AcceptChanges();
        return dt;
      }
    }
  }
}
