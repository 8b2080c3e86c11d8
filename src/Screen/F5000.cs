/*
 * Shows a searchable log of user setting changes and lets the operator drill into the
 * configuration stored with one entry. A search reads the date range and the contract combo box,
 * runs the change-log query through GDBService and copies the rows into the main grid. Clicking a
 * row's detail column queries that entry, joins its four CONFIG_INFO columns into one XML string
 * and switches to the info panel. That string is shared through xmlTemp and tbXmlInfo by three
 * views: raw text, a grid built by InitDetailGrid and then setGrid in that order, and a tree built
 * recursively from nested XML, with setBtnView choosing which panel and viewer are visible.
 */
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Common.Profile;
using NewInsManager.RENSANEX.Common.Utility;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen.Base;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace NewInsManager.Screen
{
    /// <summary>
    /// Log viewer screen hosted by FormScreenBase, with a main panel for the log list and an info
    /// panel for one entry's detail that occupy the same area.
    /// </summary>
    public class F5000 : FormScreenBase
    {
        /// <summary>
        /// Contract ID captured at the last search; the detail query reuses it so it matches the
        /// listed rows even if the combo box selection changed afterwards.
        /// </summary>
        private string _szContractID;
        private IContainer components;
        private Panel panelInfo;
        private Label dataYn;
        private RichTextBox tbXmlInfo;
        private DataGridView dgvXmlList;
        private TreeView treeView;
        private Panel panel2;
        private Button btn그리드;
        private TextBox tbUserId;
        private Label label3;
        private TextBox tbSection;
        private Label label2;
        private TextBox tbMenuNm;
        private Label label1;
        private Panel panelMain;
        private DataGridView dgvLogList;
        private Panel panel3;
        private Label label5;
        private Label label6;
        private DateTimePicker dtpLogTo;
        private DateTimePicker dtpLogFrom;
        private Button btnSearch;
        private Label label7;
        private Panel panelTitle;
        private Label label8;
        private Button btn정렬;
        private Button btnBack;
        private Button btn원본;
        private ComboBox cboContractId;
        /// <summary>
        /// Thirteenth grid column, at index 12 after the twelve text columns, whose click opens the
        /// detail view.
        /// </summary>
        private DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
        /// <summary>
        /// Concatenation of CONFIG_INFO1 to CONFIG_INFO4 for the selected log entry, rebuilt on
        /// each detail query.
        /// </summary>
        private string xmlTotal = string.Empty;
        /// <summary>
        /// Copy of xmlTotal that InitDetailGrid parses; an empty value makes the grid view show the
        /// no-data state.
        /// </summary>
        private string xmlTemp = string.Empty;
        /// <summary>
        /// Parsed outer document whose first section holds one XML string per grid row.
        /// </summary>
        private XmlMemory _xmlRound = new XmlMemory();
        /// <summary>
        /// Parse of the first row's XML, used only to take the column names.
        /// </summary>
        private XmlMemory _xmlHeader = new XmlMemory();
        /// <summary>
        /// Parse of the row currently being copied into the detail grid, replaced for every row.
        /// </summary>
        private XmlMemory _xmlReal = new XmlMemory();

        public F5000()
        {
            this.InitializeComponent();
            // Default search range runs from one month ago to today.
            this.dtpLogFrom.Value = DateTime.Now.AddMonths(-1);
            this.dtpLogTo.Value = DateTime.Now.Date;
            this.InitGrid();
            // Seeds the combo box with the all-contracts row so it has a selection before Load
            // replaces the list from the database.
            this.InitCboContractId();
            this.panelMain.Visible = true;
            this.panelInfo.Visible = false;
            // The detail click handler is wired here rather than in InitializeComponent, so it is
            // attached only once, after the grid columns exist.
            this.dgvLogList.CellClick +=  new DataGridViewCellEventHandler(this.dgvLogList_CellClick);
        }

        private void F5000_Load(object sender, EventArgs e)
        {
            // An exception from the contract query propagates out of Load, since nothing here
            // catches it.
            this.UpdateCboContractIdProc();
        }

        /// <summary>
        /// Binds a one-row list whose empty value means every contract, the state used until the
        /// database list arrives or when it is empty.
        /// </summary>
        public void InitCboContractId()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("display");
            dataTable.Columns.Add("value");
            dataTable.Rows.Add("- 전체 -", string.Empty);
            this.cboContractId.DisplayMember = "display";
            this.cboContractId.ValueMember = "value";
            this.cboContractId.DataSource = dataTable;
        }

        private void UpdateCboContractIdProc()
        {
            DataTable cboData = this.GetDBContractId();
            this.SetCboContractId(cboData);
        }

        /// <summary>
        /// Rebuilds the combo box list from the query's contract_id column, with the all-contracts
        /// row forced to index 0, which validationCheck relies on.
        /// </summary>
        public void SetCboContractId(DataTable dtContractId)
        {
            // Works on a copy so the caller's table is left as it was.
            DataTable dataTable = dtContractId.Copy();
            DataTable table = new DataTable();
            table.Columns.Add("display");
            table.Columns.Add("value");
            // With no contracts returned the method leaves the current data source, normally the
            // all-contracts list, in place.
            if (dataTable.Rows.Count <= 0)
                return;
            DataRow allRow = table.NewRow();
            allRow["display"] = "- 전체 -";
            allRow["value"] = string.Empty;
            table.Rows.InsertAt(allRow, 0);
            foreach (DataRow row in dataTable.Rows)
            {
                DataRow newRow = table.NewRow();
                newRow["display"] = row["contract_id"].ToString();
                newRow["value"] = row["contract_id"].ToString();
                table.Rows.Add(newRow);
            }
            this.cboContractId.DataSource = table;
        }

        /// <summary>
        /// Runs the online-info query with no parameters and returns its contract IDs sorted and
        /// distinct; a failed call, null result or missing table throws with the service's last
        /// error text.
        /// </summary>
        private DataTable GetDBContractId()
        {
            DataSet dataSet = null;
            ObjectDictionary input = new ObjectDictionary();
            if (GDBService.Execute("온라인정보조회", input, out dataSet, false) < 0 || dataSet == null || dataSet.Tables.Count <= 0)
                throw new Exception("기업번호 조회중 오류가 발생하였습니다. \n" + GDBService.LastErrorMessage);
            return this.GetSortedContractId(dataSet.Tables[0]);
        }

        /// <summary>
        /// Sorts the view by contract_id and projects it to that single column with duplicates
        /// removed, so rows A, B, A yield A, B.
        /// </summary>
        private DataTable GetSortedContractId(DataTable dtOnlineInfo)
        {
            dtOnlineInfo.DefaultView.Sort = "contract_id ASC";
            return dtOnlineInfo.DefaultView.ToTable(true, "contract_id");
        }

        /// <summary>
        /// Screen code, name and description are returned to the FormScreenBase host, which
        /// identifies the screen by them.
        /// </summary>
        public override string GetScreenCode()
        {
            return "5000";
        }

        public override string GetScreenName()
        {
            return "[F5000] 이용자 설정정보";
        }

        public override string GetScreenDescription()
        {
            return "연결된 데이터베이스에서 이용자 설정정보 로그를 확인니다.";
        }

        /// <summary>
        /// Builds twelve text columns in the order the change-log query returns its fields, because
        /// GetLogList copies cells by position; the four CONFIG_INFO columns stay hidden, as only
        /// the detail query uses them.
        /// </summary>
        public void InitGrid()
        {
            this.dgvLogList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvLogList.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvLogList.Columns.Add("log_date", "로그일자");
            this.dgvLogList.Columns.Add("log_time", "로그시간");
            this.dgvLogList.Columns.Add("contract_id", "기업번호");
            this.dgvLogList.Columns.Add("bank_user_id", "이용자ID");
            this.dgvLogList.Columns.Add("user_ip", "접속IP주소");
            this.dgvLogList.Columns.Add("message", "로그메세지");
            this.dgvLogList.Columns.Add("config_info1", "CONFIG_INFO1");
            this.dgvLogList.Columns.Add("config_info2", "CONFIG_INFO2");
            this.dgvLogList.Columns.Add("config_info3", "CONFIG_INFO3");
            this.dgvLogList.Columns.Add("config_info4", "CONFIG_INFO4");
            this.dgvLogList.Columns.Add("menu_name", "메뉴명");
            this.dgvLogList.Columns.Add("menu_id", "메뉴ID");
            this.dgvLogList.Columns[0].Width = 80;
            this.dgvLogList.Columns[0].ReadOnly = true;
            this.dgvLogList.Columns[1].Width = 80;
            this.dgvLogList.Columns[1].ReadOnly = true;
            this.dgvLogList.Columns[2].Width = 80;
            this.dgvLogList.Columns[2].ReadOnly = true;
            this.dgvLogList.Columns[3].Width = 90;
            this.dgvLogList.Columns[3].ReadOnly = true;
            this.dgvLogList.Columns[4].Width = 90;
            this.dgvLogList.Columns[4].ReadOnly = true;
            this.dgvLogList.Columns[5].Width = 405;
            this.dgvLogList.Columns[5].ReadOnly = true;
            // The log message column is left-aligned while all other cells stay centred.
            this.dgvLogList.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgvLogList.Columns[6].Visible = false;
            this.dgvLogList.Columns[7].Visible = false;
            this.dgvLogList.Columns[8].Visible = false;
            this.dgvLogList.Columns[9].Visible = false;
            this.dgvLogList.Columns[10].Width = 180;
            this.dgvLogList.Columns[10].ReadOnly = true;
            this.dgvLogList.Columns[11].Width = 80;
            this.dgvLogList.Columns[11].ReadOnly = true;
            this.imageColumn.Width = 50;
            this.imageColumn.HeaderText = "상세";
            // Added last, so this image column sits at index 12, the index dgvLogList_CellClick
            // tests.
            this.dgvLogList.Columns.Add(this.imageColumn);
            this.dgvLogList.AllowUserToAddRows = false;
            this.dgvLogList.AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// Central visibility switch: isMain picks the list or the info panel, isDataYn false shows
        /// the no-data label, and szType picks the raw text, tree or grid viewer.
        /// </summary>
        private void setBtnView(bool isMain, bool isDataYn, string szType)
        {
            // All three viewers are hidden first, so each branch below only has to turn on the one
            // it wants.
            this.tbXmlInfo.Visible = false;
            this.treeView.Visible = false;
            this.dgvXmlList.Visible = false;

            if (isMain)
            {
                this.panelMain.Visible = true;
                this.panelInfo.Visible = false;
            }
            else
            {
                this.panelMain.Visible = false;
                this.panelInfo.Visible = true;
            }
            // Without data the raw text box and the no-data label are shown whatever szType is;
            // after an empty search the info panel is hidden, so only the label appears.
            if (!isDataYn)
            {
                this.tbXmlInfo.Visible = true;
                this.dataYn.Visible = true;
            }
            else if (szType == "원본")
            {
                if (!isDataYn)
                    this.dataYn.Visible = false;
                this.tbXmlInfo.Visible = true;
                this.treeView.Visible = false;
                this.dgvXmlList.Visible = false;
            }
            else if (szType == "트리뷰")
            {
                this.dataYn.Visible = false;
                this.tbXmlInfo.Visible = false;
                this.treeView.Visible = true;
                this.dgvXmlList.Visible = false;
            }
            else if (szType == "그리드")
            {
                this.dataYn.Visible = false;
                this.tbXmlInfo.Visible = false;
                this.treeView.Visible = false;
                this.dgvXmlList.Visible = true;
            }
            else
                this.dataYn.Visible = false;
        }

        /// <summary>
        /// Checks the search inputs in order and stops at the first failure, showing a message and
        /// focusing the offending control.
        /// </summary>
        private bool validationCheck()
        {
            if (string.IsNullOrEmpty(this.dtpLogFrom.Text))
            {
                GApplication.MessageBoxStop("조회시작일자를 입력해 주시기바랍니다.");
                this.dtpLogFrom.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.dtpLogTo.Text))
            {
                GApplication.MessageBoxStop("조회종료일자를 입력해 주시기바랍니다.");
                this.dtpLogTo.Focus();
                return false;
            }
            // Dates are compared as integers built from their formatted text, so 2024-03-05
            // becomes 20240305 and a later start date gives a larger number.
            if (Convert.ToInt32(this.dtpLogFrom.Value.ToString("yyyMMdd")) > Convert.ToInt32(this.dtpLogTo.Value.ToString("yyyMMdd")))
            {
                GApplication.MessageBoxStop("조회시작일자가 조회종료일자보다 큽니다. 다시 입력해 주시기바랍니다.");
                this.dtpLogFrom.Focus();
                return false;
            }
            // Index 0 is the all-contracts row and may carry an empty value; any other selection
            // must have a non-empty value.
            if (this.cboContractId.SelectedIndex != 0 && string.IsNullOrEmpty(this.cboContractId.SelectedValue.ToString()))
            {
                GApplication.MessageBoxStop("기업번호를 입력해 주시기바랍니다.");
                this.cboContractId.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the inputs, clears the list, queries the change log for the chosen contract
        /// and date range, and fills the grid; any exception is traced and reported with the same
        /// message as a failed query.
        /// </summary>
        private void GetLogList()
        {
            try
            {
                if (!this.validationCheck())
                    return;
                this.dgvLogList.Rows.Clear();
                DataSet dataSet = new DataSet();
                ObjectDictionary input = new ObjectDictionary();
                // Stored for later detail queries; an empty string means all contracts.
                this._szContractID = this.cboContractId.SelectedValue.ToString();
                input.Add("contract_id", this._szContractID);
                // Dashes are stripped so that date text such as 2024-03-05 is sent as 20240305.
                input.Add("start_date", this.dtpLogFrom.Text.Replace("-", ""));
                input.Add("end_date", this.dtpLogTo.Text.Replace("-", ""));
                // The change-log query is sent with inquiry_yn set to Y.
                input.Add("inquiry_yn", "Y");
                if (GDBService.Execute("설정변경로그조회", input, out dataSet) < 0)
                {
                    GApplication.MessageBoxStop("설정변경로그조회 중 오류가 발생하였습니다.");
                }
                else
                {
                    DataTable dataTable = dataSet.Tables[0];
                    // An empty result keeps the main panel and shows the no-data label.
                    if (dataTable.Rows.Count == 0)
                        this.setBtnView(true, false, "");

                    else
                    {
                        for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; ++rowIndex)
                        {
                            if (this.dgvLogList != null)
                            {
                                this.dgvLogList.Rows.Add();
                                for (int colIndex = 0; colIndex < dataTable.Columns.Count; ++colIndex)
                                {
                                    // The message prefix is removed in the source row itself, so
                                    // after the first column of a row the check no longer matches
                                    // and the rewrite happens once per row.
                                    if (dataTable.Rows[rowIndex]["message"].ToString().Contains("[LOG] 이용자ID "))
                                        dataTable.Rows[rowIndex]["message"] = dataTable.Rows[rowIndex]["message"].ToString().Replace("[LOG] 이용자ID ", "");
                                    // Copies by column position, so the result's column order must
                                    // match the grid columns built in InitGrid.
                                    this.dgvLogList[colIndex, rowIndex].Value = dataTable.Rows[rowIndex][colIndex].ToString();
                                }
                            }
                        }
                        this.setBtnView(true, true, "");
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                GApplication.MessageBoxStop("설정변경로그조회 중 오류가 발생하였습니다.");
            }
        }

        /// <summary>
        /// Queries one log entry, shows its joined configuration XML and user ID, and opens the
        /// grid view; failures inside are traced only, leaving the screen as it was.
        /// </summary>
        private void GetLogDetail(ObjectDictionary obInput)
        {
            try
            {
                this.xmlTotal = string.Empty;
                this.xmlTemp = string.Empty;
                this.tbXmlInfo.Text = string.Empty;
                DataSet dataSet = new DataSet();
                // obInput carries contract_id, the search date range and the clicked row's
                // log_time.
                if (GDBService.Execute("상세정보조회", obInput, out dataSet) < 0)
                {
                    GApplication.MessageBoxStop("상세정보조회 중 오류가 발생하였습니다.");
                }
                else
                {
                    DataTable dataTable = dataSet.Tables[0];
                    // No detail row means nothing is changed and the list panel stays visible.
                    if (dataTable == null || dataTable.Rows.Count == 0)
                        return;
                    this.xmlTotal += dataTable.Rows[0]["CONFIG_INFO1"].ToString();
                    this.xmlTotal += dataTable.Rows[0]["CONFIG_INFO2"].ToString();
                    this.xmlTotal += dataTable.Rows[0]["CONFIG_INFO3"].ToString();
                    this.xmlTotal += dataTable.Rows[0]["CONFIG_INFO4"].ToString();
                    // Empty configuration text switches to the info panel in its no-data state.
                    if (string.IsNullOrEmpty(this.xmlTotal.ToString()))
                        this.setBtnView(false, false, "");
                    else
                    {
                        this.xmlTemp = this.xmlTotal.ToString();
                        this.tbXmlInfo.Text = this.xmlTemp.ToString();
                    }
                    // Menu name and user ID are filled in the header even when there is no
                    // configuration text.
                    this.tbMenuNm.Text = dataTable.Rows[0]["MENU_NAME"].ToString();
                    string message = dataTable.Rows[0]["MESSAGE"].ToString();
                    if (message.Contains("[LOG] 이용자ID "))
                        message = message.Replace("[LOG] 이용자ID ", "");
                    // Takes eight characters starting at index 2 of the message once the prefix is
                    // removed; a message shorter than ten characters throws and is caught below.
                    this.tbUserId.Text = message.Substring(2, 8).ToString();
                    if (!string.IsNullOrEmpty(this.xmlTotal.ToString()))
                    {
                        this.xmlTemp = this.xmlTotal.ToString();
                        this.tbXmlInfo.Text = this.xmlTemp.ToString();
                        // Detail always opens in the grid view; the grid must be rebuilt before it
                        // is filled, hence the fixed order of the next two calls.
                        this.setBtnView(false, true, "그리드");
                        this.InitDetailGrid();
                        this.setGrid();
                    }
                    else
                        this.setBtnView(false, false, "");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.GetLogList();
        }

        private void btn원본_Click(object sender, EventArgs e)
        {
            this.setBtnView(false, true, "원본");
        }

        /// <summary>
        /// Rebuilds the columns and then the rows from xmlTemp each time, so the grid never keeps
        /// rows from an earlier entry.
        /// </summary>
        private void btn그리드_Click(object sender, EventArgs e)
        {
            this.setBtnView(false, true, "그리드");
            this.InitDetailGrid();
            this.setGrid();
        }

        /// <summary>
        /// Handler of the button labelled as the tree view: rebuilds the tree from the raw text
        /// box, expands the top node and its children, and shows the tree.
        /// </summary>
        private void btn정렬_Click(object sender, EventArgs e)
        {
            try
            {
                this.treeView.Nodes.Clear();
                if (string.IsNullOrEmpty(this.tbXmlInfo.Text))
                {
                    this.setBtnView(false, false, "트리뷰");
                }
                else
                {
                    this.MakeTree(this.tbXmlInfo.Text);
                    // When no top node is reported the first root becomes the top; with no roots
                    // this index throws and the catch only traces it.
                    if (this.treeView.TopNode == null)
                        this.treeView.TopNode = this.treeView.Nodes[0];
                    this.treeView.SelectedNode = this.treeView.TopNode;
                    // Expands just one level below the top node, and then the top node itself.
                    foreach (TreeNode node in this.treeView.TopNode.Nodes)
                        node.Expand();
                    this.treeView.TopNode.Expand();
                    this.setBtnView(false, true, "트리뷰");
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the detail of a row only when the image column at index 12 is clicked on a data
        /// row; header clicks give a row index of -1.
        /// </summary>
        public void dgvLogList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != 12)
                    return;
                if (e.RowIndex < 0)
                    return;
                ObjectDictionary obInput = new ObjectDictionary();
                obInput.Add("contract_id", this._szContractID);
                obInput.Add("start_date", this.dtpLogFrom.Text.Replace("-", ""));
                obInput.Add("end_date", this.dtpLogTo.Text.Replace("-", ""));
                // log_time is taken from the clicked row and together with the saved contract and
                // date range selects the entry.
                obInput.Add("log_time", this.dgvLogList.Rows[e.RowIndex].Cells["log_time"].Value);
                this.GetLogDetail(obInput);
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Parses xmlTemp and creates one read-only column per entry in the first section of the
        /// first row's XML; rows are left to setGrid.
        /// </summary>
        public void InitDetailGrid()
        {
            try
            {
                // Empty XML resets _xmlRound, so setGrid then finds no stream and also shows the
                // no-data state.
                if (string.IsNullOrEmpty(this.xmlTemp))
                {
                    this._xmlRound = new XmlMemory();
                    this.setBtnView(false, false, "그리드");
                }
                else
                {
                    this.dgvXmlList.Columns.Clear();
                    this.dgvXmlList.Rows.Clear();
                    this.dgvXmlList.AllowUserToAddRows = false;
                    this.dgvXmlList.AllowUserToDeleteRows = false;
                    this._xmlRound = new XmlMemory();
                    this._xmlHeader = new XmlMemory();
                    this._xmlReal = new XmlMemory();
                    this._xmlRound.SetStream(this.xmlTemp.ToString());
                    // Stops with the grid cleared and no columns when the text cannot be read as
                    // sections.
                    if (this._xmlRound.GetStream() == null || this._xmlRound.GetSectionNames() == null)
                        return;
                    string sectionName = this._xmlRound.GetSectionNames().GetValue(0).ToString();
                    this.tbSection.Text = sectionName;
                    string[] entryNames = this._xmlRound.GetEntryNames(sectionName);
                    // Only the first entry is used for headers, so every row is expected to carry
                    // the same entry names as the first.
                    string headerXml = this._xmlRound.GetValue(sectionName, entryNames[0]).ToString();

                    this._xmlHeader.SetStream(headerXml.Trim());
                    int length = this._xmlHeader.GetEntryNames(this._xmlHeader.GetSectionNames()[0].ToString()).Length;
                    for (int columnIndex = 0; columnIndex < length; ++columnIndex)
                    {
                        this.dgvXmlList.Columns.Add(this._xmlHeader.GetEntryNames(this._xmlHeader.GetSectionNames()[0].ToString())[columnIndex].ToString(), this._xmlHeader.GetEntryNames(this._xmlHeader.GetSectionNames()[0].ToString())[columnIndex].ToString());
                        // Columns.Count grows as each column is added: with six columns the first
                        // four get width 183 and the fifth and sixth get 100.
                        if (this.dgvXmlList.Columns.Count > 4)
                            this.dgvXmlList.Columns[columnIndex].Width = 100;
                        else
                            this.dgvXmlList.Columns[columnIndex].Width = 183;
                        this.dgvXmlList.Columns[columnIndex].ReadOnly = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Adds one grid row per entry of the outer document's first section, filling cells by
        /// entry name from that entry's own XML.
        /// </summary>
        private void setGrid()
        {
            try
            {
                if (string.IsNullOrEmpty(this._xmlRound.GetStream()))
                {
                    this.setBtnView(false, false, "그리드");
                }
                else {
                    if (this._xmlRound.GetSectionNames() == null)
                    {
                        this.setBtnView(false, false, "그리드");
                    }
                    else 
                    {

                        string sectionName = this._xmlRound.GetSectionNames().GetValue(0).ToString();
                        string[] entryNames = this._xmlRound.GetEntryNames(sectionName);
                        // Rows are added in step with rowIndex, so this relies on the grid having
                        // been cleared by InitDetailGrid just before.
                        for (int rowIndex = 0; rowIndex < entryNames.Length; ++rowIndex)
                        {
                            this._xmlReal = new XmlMemory();
                            string stream = this._xmlRound.GetValue(sectionName, entryNames[rowIndex]).ToString().Trim();
                            this._xmlReal.SetStream(stream);
                            // Each row's inner XML is read from a section named after its
                            // zero-based position, so entry three is read from section "2".
                            string rowSection = rowIndex.ToString();
                            int length = this._xmlReal.GetEntryNames(rowSection).Length;
                            this.dgvXmlList.Rows.Add();
                            for (int entryIndex = 0; entryIndex < length; ++entryIndex)
                            {
                                // Row headers show 1-based numbers.
                                this.dgvXmlList.Rows[rowIndex].HeaderCell.Value = string.Format("{0}", rowIndex + 1);
                                // Cells are addressed by column name, so an entry name missing
                                // from the header columns throws and ends the filling at that row
                                // through the catch.
                                this.dgvXmlList[this._xmlReal.GetEntryNames(rowSection)[entryIndex].ToString(), rowIndex].Value = this._xmlReal.GetValue(rowSection, this._xmlReal.GetEntryNames(rowSection)[entryIndex].ToString()).ToString();
                            }
                        }
                    }
                }

            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Parses the given XML text and fills the tree; a build that reports failure shows an
        /// error message, while an exception is only traced.
        /// </summary>
        private void MakeTree(string _getXml)
        {
            try
            {
                if (string.IsNullOrEmpty(_getXml))
                    return;
                XmlMemory xml = new XmlMemory();
                xml.SetStream(_getXml);
                if (this.getTreeView(xml, this.treeView))
                    return;
                GApplication.MessageBoxStop("TreeView로 만드는 중 오류가 발생하였습니다.");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Adds a root node for each section and a child for each entry, using 0 and 1 as image
        /// indices; entries whose value contains an XML declaration are parsed and expanded by
        /// getTreeNode instead of shown inline.
        /// </summary>
        public bool getTreeView(XmlMemory _getXml, TreeView treeMain)
        {
            try
            {
                int sectionCount = _getXml.GetSectionNames().Length;
                int entryNodeCount = 0;
                for (int sectionSeq = 0; sectionSeq < sectionCount; ++sectionSeq)
                {
                    TreeNode sectionNode = treeMain.Nodes.Add(this.getSectionValue(_getXml, sectionSeq), "Section Name [ " + this.getSectionValue(_getXml, sectionSeq) + " ]", 0, 0);
                    int entryCount = _getXml.GetEntryNames(_getXml.GetSectionNames()[sectionSeq]).Length;
                    for (int entrySeq = 0; entrySeq < entryCount; ++entrySeq)
                    {
                        if (this.getEntryValue(_getXml, sectionSeq, entrySeq).Contains("xml version"))
                        {
                            TreeNode entryNode = sectionNode.Nodes.Add(this.getEntryName(_getXml, sectionSeq, entrySeq), "Entry Name [ " + this.getEntryName(_getXml, sectionSeq, entrySeq) + " ]", 1, 1);
                            // Counts entry nodes across all sections, and the count becomes the
                            // starting depth value passed to getTreeNode.
                            ++entryNodeCount;
                            XmlMemory childXml = new XmlMemory();
                            childXml.SetStream(this.getEntryValue(_getXml, sectionSeq, entrySeq).ToString());
                            // A failure anywhere in a nested branch stops the whole build and
                            // returns false.
                            if (!this.getTreeNode(childXml, entryNode, entryNodeCount))
                                return false;
                        }
                        else
                        {
                            // Plain entries show their value in parentheses after the name.
                            sectionNode.Nodes.Add(this.getEntryName(_getXml, sectionSeq, entrySeq), "Entry Name [ " + this.getEntryName(_getXml, sectionSeq, entrySeq) + " ]  (" + this.getEntryValue(_getXml, sectionSeq, entrySeq) + ")", 1, 1);
                            ++entryNodeCount;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
                
        }

        /// <summary>
        /// Recursively adds a node for each section of a nested document and a leaf for each plain
        /// entry, using untilNodes as the image index; for example a value of 1 is raised to 2 for
        /// section nodes, leaves get 3, and a deeper child call receives 3 and uses 4.
        /// </summary>
        public bool getTreeNode(XmlMemory _getXml, TreeNode treeNode, int untilNodes)
        {
            try
            {
                ++untilNodes;
                int sectionCount = _getXml.GetSectionNames().Length;
                for (int sectionSeq = 0; sectionSeq < sectionCount; ++sectionSeq)
                {
                    TreeNode sectionNode = treeNode.Nodes.Add(this.getSectionValue(_getXml, sectionSeq), "Data Section Name [ " + this.getSectionValue(_getXml, sectionSeq) + " ] ", untilNodes, untilNodes);
                    int entryCount = _getXml.GetEntryNames(_getXml.GetSectionNames()[sectionSeq]).Length;
                    for (int entrySeq = 0; entrySeq < entryCount; ++entrySeq)
                    {
                        if (this.getEntryValue(_getXml, sectionSeq, entrySeq).Contains("xml version"))
                        {
                            XmlMemory childXml = new XmlMemory();
                            childXml.SetStream(this.getEntryValue(_getXml, sectionSeq, entrySeq).ToString());
                            if (!this.getTreeNode(childXml, sectionNode, untilNodes + 1))
                                return false;
                        }
                        else
                            sectionNode.Nodes.Add(this.getEntryName(_getXml, sectionSeq, entrySeq), this.getEntryName(_getXml, sectionSeq, entrySeq) + " (" + this.getEntryValue(_getXml, sectionSeq, entrySeq) + ")", untilNodes + 1, untilNodes + 1);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            
        }

        /// <summary>
        /// Returns the section name at the given position.
        /// </summary>
        public string getSectionValue(XmlMemory xml, int sectionSeq)
        {
            return xml.GetSectionNames()[sectionSeq].ToString();
        }

        /// <summary>
        /// Returns the name of one entry, looked up by section position and entry position.
        /// </summary>
        public string getEntryName(XmlMemory xml, int sectionSeq, int entrySeq)
        {
            return xml.GetEntryNames(xml.GetSectionNames()[sectionSeq])[entrySeq].ToString();
        }

        /// <summary>
        /// Returns the value of one entry as text, located the same way as getEntryName.
        /// </summary>
        public string getEntryValue(XmlMemory xml, int sectionSeq, int entrySeq)
        {
            return xml.GetValue(xml.GetSectionNames()[sectionSeq], xml.GetEntryNames(xml.GetSectionNames()[sectionSeq])[entrySeq]).ToString();
        }

        /// <summary>
        /// Returns to the list panel with the no-data label hidden; the list contents are kept.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.setBtnView(true, true, "");
        }

        /// <summary>
        /// Runs the search when Return is pressed.
        /// </summary>
        private void txt기업번호_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            this.GetLogList();
        }

        /// <summary>
        /// Renumbers every row header on each formatted cell, then shows column 0 through
        /// Formatter.Date and column 1 through Formatter.Time; the stored cell values stay as
        /// returned by the query.
        /// </summary>
        private void dgvLogList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            int index = e.ColumnIndex;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                row.HeaderCell.Value = string.Format("{0}", row.Index + 1);
            }
            if (index == 0)
                e.Value = Formatter.Date(e.Value.ToString());
            else if (index == 1)
                e.Value = Formatter.Time(e.Value.ToString());
        }

        /// <summary>
        /// Disposes the container of designer components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the list and info panels both fill the area under the title bar and
        /// are switched by visibility, while the no-data label, added to the form first, sits in
        /// front of both panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelInfo = new Panel();
            this.treeView = new TreeView();
            this.dgvXmlList = new DataGridView();
            this.tbXmlInfo = new RichTextBox();
            this.panel2 = new Panel();
            this.btn원본 = new Button();
            this.btnBack = new Button();
            this.btn정렬 = new Button();
            this.btn그리드 = new Button();
            this.tbUserId = new TextBox();
            this.label3 = new Label();
            this.tbSection = new TextBox();
            this.label2 = new Label();
            this.tbMenuNm = new TextBox();
            this.label1 = new Label();
            this.dataYn = new Label();
            this.panelMain = new Panel();
            this.dgvLogList = new DataGridView();
            this.panel3 = new Panel();
            this.cboContractId = new ComboBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.dtpLogTo = new DateTimePicker();
            this.dtpLogFrom = new DateTimePicker();
            this.btnSearch = new Button();
            this.label7 = new Label();
            this.panelTitle = new Panel();
            this.label8 = new Label();
            this.panelInfo.SuspendLayout();
            ((ISupportInitialize)this.dgvXmlList).BeginInit();
            this.panel2.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((ISupportInitialize)this.dgvLogList).BeginInit();
            this.panel3.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            this.panelInfo.Controls.Add(this.treeView);
            this.panelInfo.Controls.Add(this.dgvXmlList);
            this.panelInfo.Controls.Add(this.tbXmlInfo);
            this.panelInfo.Controls.Add(this.panel2);
            this.panelInfo.Dock = DockStyle.Fill;
            this.panelInfo.Location = new Point(0, 27);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new Size(753, 620);
            this.panelInfo.TabIndex = 1;
            this.treeView.Dock = DockStyle.Fill;
            this.treeView.Location = new Point(0, 35);
            this.treeView.Name = "treeView";
            this.treeView.Size = new Size(753, 585);
            this.treeView.TabIndex = 6;
            this.dgvXmlList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvXmlList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvXmlList.BackgroundColor = Color.White;
            DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
            gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle1.BackColor = SystemColors.Control;
            gridViewCellStyle1.Font = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            gridViewCellStyle1.ForeColor = SystemColors.WindowText;
            gridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvXmlList.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
            this.dgvXmlList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvXmlList.Dock = DockStyle.Fill;
            this.dgvXmlList.Location = new Point(0, 35);
            this.dgvXmlList.Name = "dgvXmlList";
            this.dgvXmlList.ReadOnly = true;
            DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
            gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle2.BackColor = SystemColors.Control;
            gridViewCellStyle2.Font = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            gridViewCellStyle2.ForeColor = SystemColors.WindowText;
            gridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvXmlList.RowHeadersDefaultCellStyle = gridViewCellStyle2;
            this.dgvXmlList.RowHeadersWidth = 40;
            this.dgvXmlList.RowTemplate.Height = 23;
            this.dgvXmlList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvXmlList.Size = new Size(753, 585);
            this.dgvXmlList.TabIndex = 3;
            this.dgvXmlList.Visible = false;
            this.tbXmlInfo.BackColor = Color.White;
            this.tbXmlInfo.Dock = DockStyle.Fill;
            this.tbXmlInfo.Location = new Point(0, 35);
            this.tbXmlInfo.Name = "tbXmlInfo";
            this.tbXmlInfo.ReadOnly = true;
            this.tbXmlInfo.Size = new Size(753, 585);
            this.tbXmlInfo.TabIndex = 1;
            this.tbXmlInfo.Text = "";
            this.panel2.Controls.Add(this.btn원본);
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.btn정렬);
            this.panel2.Controls.Add(this.btn그리드);
            this.panel2.Controls.Add(this.tbUserId);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.tbSection);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.tbMenuNm);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(753, 35);
            this.panel2.TabIndex = 0;
            this.btn원본.Location = new Point(699, 4);
            this.btn원본.Name = "btn원본";
            this.btn원본.Size = new Size(70, 25);
            this.btn원본.TabIndex = 64;
            this.btn원본.Text = "원본";
            this.btn원본.UseVisualStyleBackColor = true;
            this.btn원본.Click += new EventHandler(this.btn원본_Click);
            this.btnBack.Location = new Point(485, 4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(70, 25);
            this.btnBack.TabIndex = 63;
            this.btnBack.Text = "초기화면";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btn정렬.Location = new Point(627, 4);
            this.btn정렬.Name = "btn정렬";
            this.btn정렬.Size = new Size(70, 25);
            this.btn정렬.TabIndex = 62;
            this.btn정렬.Text = "트리뷰";
            this.btn정렬.UseVisualStyleBackColor = true;
            this.btn정렬.Click += new EventHandler(this.btn정렬_Click);
            this.btn그리드.Location = new Point(556, 4);
            this.btn그리드.Name = "btn그리드";
            this.btn그리드.Size = new Size(70, 25);
            this.btn그리드.TabIndex = 61;
            this.btn그리드.Text = "그리드";
            this.btn그리드.UseVisualStyleBackColor = true;
            this.btn그리드.Click += new EventHandler(this.btn그리드_Click);
            this.tbUserId.BackColor = SystemColors.ButtonHighlight;
            this.tbUserId.Location = new Point(250, 6);
            this.tbUserId.Name = "tbUserId";
            this.tbUserId.ReadOnly = true;
            this.tbUserId.Size = new Size(80, 21);
            this.tbUserId.TabIndex = 14;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label3.Location = new Point(196, 11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "이용자ID";
            this.tbSection.BackColor = SystemColors.ButtonHighlight;
            this.tbSection.Location = new Point(380, 6);
            this.tbSection.Name = "tbSection";
            this.tbSection.ReadOnly = true;
            this.tbSection.Size = new Size(100, 21);
            this.tbSection.TabIndex = 12;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label2.Location = new Point(336, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "업무명";
            this.tbMenuNm.BackColor = SystemColors.ButtonHighlight;
            this.tbMenuNm.Location = new Point(50, 6);
            this.tbMenuNm.Name = "tbMenuNm";
            this.tbMenuNm.ReadOnly = true;
            this.tbMenuNm.Size = new Size(140, 21);
            this.tbMenuNm.TabIndex = 10;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            this.label1.Location = new Point(6, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "화면명";
            this.dataYn.AutoSize = true;
            this.dataYn.BackColor = Color.White;
            this.dataYn.Location = new Point(17, 107);
            this.dataYn.Name = "dataYn";
            this.dataYn.Size = new Size(125, 12);
            this.dataYn.TabIndex = 5;
            this.dataYn.Text = "해당 내역이 없습니다.";
            this.dataYn.Visible = false;
            this.panelMain.Controls.Add(this.dgvLogList);
            this.panelMain.Controls.Add(this.panel3);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 27);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(753, 620);
            this.panelMain.TabIndex = 2;
            this.dgvLogList.AllowUserToAddRows = false;
            this.dgvLogList.AllowUserToDeleteRows = false;
            this.dgvLogList.BackgroundColor = Color.White;
            DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
            gridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle3.BackColor = SystemColors.Control;
            gridViewCellStyle3.Font = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            gridViewCellStyle3.ForeColor = Color.Black;
            gridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvLogList.ColumnHeadersDefaultCellStyle = gridViewCellStyle3;
            this.dgvLogList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLogList.Dock = DockStyle.Fill;
            this.dgvLogList.Location = new Point(0, 35);
            this.dgvLogList.Name = "dgvLogList";
            DataGridViewCellStyle gridViewCellStyle4 = new DataGridViewCellStyle();
            gridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle4.BackColor = SystemColors.Control;
            gridViewCellStyle4.Font = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
            gridViewCellStyle4.ForeColor = SystemColors.WindowText;
            gridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvLogList.RowHeadersDefaultCellStyle = gridViewCellStyle4;
            this.dgvLogList.RowTemplate.Height = 23;
            this.dgvLogList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvLogList.Size = new Size(753, 585);
            this.dgvLogList.TabIndex = 2;
            this.dgvLogList.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvLogList_CellFormatting);
            this.panel3.Controls.Add(this.cboContractId);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.dtpLogTo);
            this.panel3.Controls.Add(this.dtpLogFrom);
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(753, 35);
            this.panel3.TabIndex = 0;
            this.cboContractId.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboContractId.FormattingEnabled = true;
            this.cboContractId.Location = new Point(386, 7);
            this.cboContractId.Name = "cboContractId";
            this.cboContractId.Size = new Size(121, 20);
            this.cboContractId.TabIndex = 70;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(196, 12);
            this.label5.Name = "label5";
            this.label5.Size = new Size(14, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "~";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(9, 12);
            this.label6.Name = "label6";
            this.label6.Size = new Size(77, 12);
            this.label6.TabIndex = 61;
            this.label6.Text = "로그조회기간";
            this.dtpLogTo.Format = DateTimePickerFormat.Short;
            this.dtpLogTo.Location = new Point(216, 7);
            this.dtpLogTo.Name = "dtpLogTo";
            this.dtpLogTo.Size = new Size(100, 21);
            this.dtpLogTo.TabIndex = 60;
            this.dtpLogFrom.Format = DateTimePickerFormat.Short;
            this.dtpLogFrom.Location = new Point(92, 7);
            this.dtpLogFrom.Name = "dtpLogFrom";
            this.dtpLogFrom.Size = new Size(100, 21);
            this.dtpLogFrom.TabIndex = 59;
            this.btnSearch.Location = new Point(512, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 58;
            this.btnSearch.Text = "조회";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(327, 12);
            this.label7.Name = "label7";
            this.label7.Size = new Size(53, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "기업번호";
            this.panelTitle.Controls.Add(this.label8);
            this.panelTitle.Dock = DockStyle.Top;
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(753, 27);
            this.panelTitle.TabIndex = 8;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("굴림", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.label8.ImageAlign = ContentAlignment.TopLeft;
            this.label8.Location = new Point(4, 8);
            this.label8.Name = "label8";
            this.label8.Size = new Size(178, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "    사용자 권한변경 로그조회";
            this.label8.TextAlign = ContentAlignment.MiddleLeft;
            this.AutoScaleDimensions = new SizeF(7f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(753, 647);
            this.Controls.Add(this.dataYn);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F5000";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "이용자 정보변경 로그분석";
            this.Load += new EventHandler(this.F5000_Load);
            this.panelInfo.ResumeLayout(false);
            ((ISupportInitialize)this.dgvXmlList).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelMain.ResumeLayout(false);
            ((ISupportInitialize)this.dgvLogList).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
