/*
 * Lets an operator change how stored personal data and passwords are encrypted, driven by a fixed
 * catalogue of tables and columns that InitData builds at construction and every handler reads.
 * The first row of buttons writes DDL into the shared text box that widens personal-data columns
 * for ciphertext or restores their sizes, and another button runs whatever the box holds on the
 * open SQL Server or PostgreSQL connection. The second row re-encrypts stored values from one
 * cipher to another on a worker thread, either previewing UPDATE statements or sending converted
 * rows to a service. The third row saves the chosen cipher.
 */
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Common.Utility;
using NewInsManager.RENSANEX.Cypto;
using NewInsManager.RENSANEX.Cypto.Interface;
using NewInsManager.RENSANEX.Database;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace NewInsManager.Screen
{
    public partial class F3400 : FormScreenBase
    {
        /// <summary>
        /// Catalogue keyed by table name; each entry holds the table's encrypted columns and, for
        /// most tables, a key constraint name and a comma-separated key column list. It is filled
        /// once in InitData and only read afterwards, by the two script generators, the table
        /// picker and 마이그레이션.
        /// </summary>
        public Dictionary<string, CryptTableInfo> CryptTables;
        /// <summary>
        /// Connection picked afresh by Btn쿼리실행1_Click on each run: the SQL Server manager when it
        /// reports a connection, otherwise the PostgreSQL one.
        /// </summary>
        DatabaseManager _dbm;
        /// <summary>
        /// Crypto provider that 마이그레이션 uses to decrypt each value with the before-cipher code and
        /// re-encrypt it with the after-cipher code.
        /// </summary>
        ICryptoProvider I_CP;

        /// <summary>
        /// Target state for the next select-all toggle. It starts true because InitData adds every
        /// table already checked, so the first click flips it to false and unchecks everything, and
        /// the second click checks everything again.
        /// </summary>
        bool bAllCheck = true;
        /// <summary>
        /// Cipher codes copied from the two conversion combo boxes on the UI thread just before the
        /// worker thread starts, so 마이그레이션 reads fixed strings such as "0" or "3" rather than the
        /// live controls.
        /// </summary>
        string 암호화방식Be = string.Empty;
        string 암호화방식Af = string.Empty;
        /// <summary>
        /// InitData must run after InitializeComponent, because it binds data to the combo boxes
        /// and fills the checked list that the designer code creates.
        /// </summary>
        public F3400()
        {
            InitializeComponent();

            InitData();
        }
        public override string GetScreenCode() { return "3400"; }
        public override string GetScreenName() { return "[F3400] 개인정보 암호화 설정"; }
        public override string GetScreenDescription() { return "개인정보 암호화를 설정/해제 합니다."; }
        /// <summary>
        /// Builds the table catalogue, then binds the same five cipher choices to all three combo
        /// boxes and adds every catalogue table, checked, to the table picker.
        /// </summary>
        public void InitData()
        {
            // Fetched once here and kept for the life of the screen; every decrypt and encrypt in
            // 마이그레이션 goes through this instance.
            I_CP = CryptHelper.GetCryptoProvider();

            CryptTables = new Dictionary<string, CryptTableInfo>();

            // In each entry the second argument splits the two groups the rest of the screen keeps
            // apart, true for personal-data columns and false for password columns, as IsPrivacy
            // is read below. The middle pair are the current and widened sizes; every password
            // column here passes 128 for both.
            Dictionary<string, CryptColumnInfo> 암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            // With sizes 20 and 128, the widen script writes nvarchar(128) for TEL_NB on SQL
            // Server and the restore script writes nvarchar(20).
            암호화컬럼정보.Add("TEL_NB", new CryptColumnInfo("TEL_NB", true, 20, 128, false));
            // Password columns pass false, so the widen and restore scripts skip them; they take
            // part only in a 마이그레이션 run with the password checkbox set.
            암호화컬럼정보.Add("ONLINE_WEB_PWD", new CryptColumnInfo("ONLINE_WEB_PWD", false, 128, 128, false));
            암호화컬럼정보.Add("CERT_PWD", new CryptColumnInfo("CERT_PWD", false, 128, 128, false));
            암호화컬럼정보.Add("TRAN_PWD", new CryptColumnInfo("TRAN_PWD", false, 128, 128, false));
            // Tables built with true as the third argument list an encrypted column inside their
            // key column list; GACCT_TR_CMS is an example. On SQL Server, the column-widen and
            // column-shrink scripts drop and re-add the primary key constraint only for these tables.
            CryptTables.Add("GONLINE_INFO", new CryptTableInfo("GONLINE_INFO", 암호화컬럼정보, false, "PK_GONLINE_INFO", "ONLINE_INFO_ID"));

            // Each table gets its own new dictionary instead of reusing the previous one, so
            // adding this table's columns cannot change the dictionary already handed to the
            // previous table. Adding the same column twice to one dictionary, or the same table
            // twice to CryptTables, would throw ArgumentException.
            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("ACCT_NB_NEW", new CryptColumnInfo("ACCT_NB_NEW", true, 20, 128, false));
            암호화컬럼정보.Add("ACCT_NB_OLD", new CryptColumnInfo("ACCT_NB_OLD", true, 20, 128, false));
            암호화컬럼정보.Add("ACCT_NB_IP", new CryptColumnInfo("ACCT_NB_IP", true, 20, 128, false));
            암호화컬럼정보.Add("ACCT_NB_LINK", new CryptColumnInfo("ACCT_NB_LINK", true, 20, 128, false));
            암호화컬럼정보.Add("ACCT_NB_AT", new CryptColumnInfo("ACCT_NB_AT", true, 20, 128, false));
            암호화컬럼정보.Add("ACCT_PWD", new CryptColumnInfo("ACCT_PWD", false, 128, 128, false));
            암호화컬럼정보.Add("ACCT_TRAN_PWD", new CryptColumnInfo("ACCT_TRAN_PWD", false, 128, 128, false));
            // GACCT holds both groups: ACCT_NB and its variants are converted in a personal-data
            // run, ACCT_PWD and ACCT_TRAN_PWD in a password run, and the checkbox rule keeps the
            // two from sharing one run.
            CryptTables.Add("GACCT", new CryptTableInfo("GACCT", 암호화컬럼정보, false, "PK_GACCT", "ACCT_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB_LINK", new CryptColumnInfo("ACCT_NB_LINK", true, 20, 128, false));
            CryptTables.Add("GACCT_TR_BC", new CryptTableInfo("GACCT_TR_BC", 암호화컬럼정보, false, "PK_GACCT_TR_BC", "ACCT_SEQ,TR_DATE,TR_DATE_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB_LINK", new CryptColumnInfo("ACCT_NB_LINK", true, 20, 128, false));
            CryptTables.Add("GACCT_TR_DD", new CryptTableInfo("GACCT_TR_DD", 암호화컬럼정보, false, "PK_GACCT_TRAN_DD", "ACCT_SEQ,TR_DATE,TR_DATE_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("TRAN_JI_ACCT_NB", new CryptColumnInfo("TRAN_JI_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("TRAN_IP_ACCT_NB", new CryptColumnInfo("TRAN_IP_ACCT_NB", false, 128, 128, true));
            암호화컬럼정보.Add("TRAN_REMITTEE_NM", new CryptColumnInfo("TRAN_REMITTEE_NM", false, 128, 128, true));
            CryptTables.Add("GACCT_TR_DD_TRAN", new CryptTableInfo("GACCT_TR_DD_TRAN", 암호화컬럼정보, false, "PK_GACCT_TR_DD_TRAN", "ACCT_SEQ,TR_DATE,TR_DATE_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            // This table has no key name or key columns, so it never gets a constraint drop or
            // re-add. Its generated updates match each row on the old value of its converted column.
            CryptTables.Add("GMANUAL_ACCT", new CryptTableInfo("GMANUAL_ACCT", 암호화컬럼정보));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("ACCT_NB_NEW", new CryptColumnInfo("ACCT_NB_NEW", true, 20, 128, false));
            암호화컬럼정보.Add("ACCT_NB_OLD", new CryptColumnInfo("ACCT_NB_OLD", true, 20, 128, false));
            암호화컬럼정보.Add("ACCT_NB_IP", new CryptColumnInfo("ACCT_NB_IP", true, 20, 128, false));
            암호화컬럼정보.Add("ACCT_NB_LINK", new CryptColumnInfo("ACCT_NB_LINK", true, 20, 128, false));
            암호화컬럼정보.Add("ACCT_NB_AT", new CryptColumnInfo("ACCT_NB_AT", true, 20, 128, false));
            암호화컬럼정보.Add("ACCT_PWD", new CryptColumnInfo("ACCT_PWD", false, 128, 128, false));
            CryptTables.Add("GBR_ACCT", new CryptTableInfo("GBR_ACCT", 암호화컬럼정보, false, "PK_GREPORT_ACCT_MANUAL", "ACCT_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NB", new CryptColumnInfo("CARD_NB", true, 20, 128, false));
            암호화컬럼정보.Add("BILL_ACCT_NB", new CryptColumnInfo("BILL_ACCT_NB", true, 20, 128, false));
            암호화컬럼정보.Add("CARD_PWD", new CryptColumnInfo("CARD_PWD", false, 128, 128, false));
            CryptTables.Add("GCARD", new CryptTableInfo("GCARD", 암호화컬럼정보, false, "PK_GCARD", "CARD_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NB", new CryptColumnInfo("CARD_NB", true, 20, 128, false));
            // Like GMANUAL_ACCT this entry has no key list, so 마이그레이션 reads only CARD_NB here and
            // the generated UPDATE matches each row on CARD_NB's old ciphertext.
            CryptTables.Add("GCARD_BCAS_FILE_DTL", new CryptTableInfo("GCARD_BCAS_FILE_DTL", 암호화컬럼정보));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("BILL_ACCT_NB", new CryptColumnInfo("BILL_ACCT_NB", true, 20, 128, false));
            암호화컬럼정보.Add("BILL_ACCT_NB_MOD", new CryptColumnInfo("BILL_ACCT_NB_MOD", true, 20, 128, true));
            CryptTables.Add("GCARD_MOD_BILLACCT", new CryptTableInfo("GCARD_MOD_BILLACCT", 암호화컬럼정보, false, "PK_GCARD_MOD_BILLACCT", "EXEC_DTL_SEQ,EXEC_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JI_ACCT_NB", new CryptColumnInfo("JI_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("IP_ACCT_NB", new CryptColumnInfo("IP_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GTRAN_DTL", new CryptTableInfo("GTRAN_DTL", 암호화컬럼정보, false, "PK_GTRAN_DTL", "TRAN_DTL_SEQ,TRAN_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JI_ACCT_NB", new CryptColumnInfo("JI_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("IP_ACCT_NB", new CryptColumnInfo("IP_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GTRAN_EXEC_DTL", new CryptTableInfo("GTRAN_EXEC_DTL", 암호화컬럼정보, false, "PK_GTRAN_EXEC_DTL", "TRAN_EXEC_DTL_SEQ,TRAN_EXEC_SEQ,TRAN_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB_MO", new CryptColumnInfo("ACCT_NB_MO", true, 20, 128, true));
            // The constraint name PK_GACCT_CMS_TR does not follow the table name; because this
            // entry's flag is true, the SQL Server scripts write it verbatim into DROP and ADD
            // CONSTRAINT, so it has to match the name the database actually uses.
            CryptTables.Add("GACCT_TR_CMS", new CryptTableInfo("GACCT_TR_CMS", 암호화컬럼정보, true, "PK_GACCT_CMS_TR", "ACCT_NB_MO,TR_DATE,TR_NB,TR_CC_GBN"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("MO_ACCT_NB", new CryptColumnInfo("MO_ACCT_NB", true, 20, 128, false));
            CryptTables.Add("GACCT_V_TR", new CryptTableInfo("GACCT_V_TR", 암호화컬럼정보, false, "PK_GACCT_V_TR", "CONTRACT_ID,TR_DATE,TR_IPJI_GBN,TR_NB"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JA_ACCT_NB", new CryptColumnInfo("JA_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("MO_ACCT_NB", new CryptColumnInfo("MO_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GSWEEP_DTL", new CryptTableInfo("GSWEEP_DTL", 암호화컬럼정보, false, "PK_GSWEEP_DTL", "SWEEP_DTL_SEQ,SWEEP_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JA_ACCT_NB", new CryptColumnInfo("JA_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("MO_ACCT_NB", new CryptColumnInfo("MO_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GSWEEP_EXEC_DTL", new CryptTableInfo("GSWEEP_EXEC_DTL", 암호화컬럼정보, false, "PK_GSWEEP_EXEC_DTL", "SWEEP_EXEC_DTL_SEQ,SWEEP_EXEC_SEQ,SWEEP_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JA_ACCT_NB", new CryptColumnInfo("JA_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("MO_ACCT_NB", new CryptColumnInfo("MO_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GBR_SWEEP_DTL", new CryptTableInfo("GBR_SWEEP_DTL", 암호화컬럼정보, false, "PK_GBR_SWEEP_DTL", "SWEEP_DTL_SEQ,SWEEP_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JA_ACCT_NB", new CryptColumnInfo("JA_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("MO_ACCT_NB", new CryptColumnInfo("MO_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GBR_SWEEP_EXEC_DTL", new CryptTableInfo("GBR_SWEEP_EXEC_DTL", 암호화컬럼정보, false, "PK_GBR_SWEEP_EXEC_DTL", "SWEEP_EXEC_DTL_SEQ,SWEEP_EXEC_SEQ,SWEEP_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GREMITTEE_ALIAS", new CryptTableInfo("GREMITTEE_ALIAS", 암호화컬럼정보, true, "PK_GREMITTEE_ALIAS", "CONTRACT_ID,BANK_ID,ACCT_NB,REMITTEE_ALIAS"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("JI_ACCT_NB", new CryptColumnInfo("JI_ACCT_NB", true, 20, 128, false));
            CryptTables.Add("GCB_ACCT", new CryptTableInfo("GCB_ACCT", 암호화컬럼정보, true, "PK_GCB_ACCT", "CONTRACT_ID,BANK_ID,ACCT_NB"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GCB_ACCT_TR", new CryptTableInfo("GCB_ACCT_TR", 암호화컬럼정보, true, "PK_GCB_ACCT_TR", "CONTRACT_ID,BANK_ID,ACCT_NB,TR_DATE,TR_NB,TR_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("IP_ACCT_NB", new CryptColumnInfo("IP_ACCT_NB", true, 20, 128, false));
            CryptTables.Add("GB2B_SALES_LIST_TA", new CryptTableInfo("GB2B_SALES_LIST_TA", 암호화컬럼정보, false, "PK_GB2B_SALES_LIST_TA", "BANK_ID,BANK_TYPE_ID,CONTRACT_ID,PC_CUST_NB,SALES_NB,SC_CUST_NB,SC_CUST_NB"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, false));
            암호화컬럼정보.Add("BEARER_ACCT_NB", new CryptColumnInfo("BEARER_ACCT_NB", true, 20, 128, false));
            CryptTables.Add("GEB_UNOTE_ISSU", new CryptTableInfo("GEB_UNOTE_ISSU", 암호화컬럼정보, false, "PK_GEB_UNOTE_ISSU_NEW", "BILL_NB,CO_REG_NB,CONTRACT_ID,DIV_NB"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, false));
            암호화컬럼정보.Add("BEARER_ACCT_NB", new CryptColumnInfo("BEARER_ACCT_NB", true, 20, 128, false));
            CryptTables.Add("GEB_UNOTE_RECV", new CryptTableInfo("GEB_UNOTE_RECV", 암호화컬럼정보, false, "PK_GEB_UNOTE_RECV", "BANK_ID,BILL_NB,BILL_PAT_SEQ,CO_REG_NB,CONTRACT_ID"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, false));
            CryptTables.Add("GEB_UNOTE_BILL_ENDRS", new CryptTableInfo("GEB_UNOTE_BILL_ENDRS", 암호화컬럼정보, false, "PK_GEB_UNOTE_BILL_ENDRS", "BANK_ID,BILL_NB,BILL_PAT_SEQ,CO_REG_NB,CONTRACT_ID,TR_GBN"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("IP_ACCT_NB", new CryptColumnInfo("IP_ACCT_NB", true, 20, 128, false));
            CryptTables.Add("GFR", new CryptTableInfo("GFR", 암호화컬럼정보, false, "PK_GFR", "FR_SEQ,ONLINE_INFO_ID"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NB", new CryptColumnInfo("CARD_NB", true, 20, 128, false));
            CryptTables.Add("GFR_APPR", new CryptTableInfo("GFR_APPR", 암호화컬럼정보, false, "PK_GFR_APPR", "APPR_DATE,APPR_DATE_SEQ,FR_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NB", new CryptColumnInfo("CARD_NB", true, 20, 128, false));
            CryptTables.Add("GFR_PC", new CryptTableInfo("GFR_PC", 암호화컬럼정보, false, "PK_GFR_PC", "FR_SEQ,PC_DATE,PC_NB_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GZERO_APPR", new CryptTableInfo("GZERO_APPR", 암호화컬럼정보, true, "PK_GZERO_APPR", "ZERO_INST_ID,CO_REG_NB,ACCT_NB,APPR_DATE,KFTC_APPR_NB,CANCEL_YN"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("GTAX_TEL_NB", new CryptColumnInfo("GTAX_TEL_NB", true, 20, 128, false));
            CryptTables.Add("GTAX_INFO", new CryptTableInfo("GTAX_INFO", 암호화컬럼정보, false, "PK_GTAX_INFO", "CONTRACT_ID,GTAX_MEMID,GTAX_REG_NB"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CP_TEL_NB", new CryptColumnInfo("CP_TEL_NB", true, 20, 128, false));
            // Email columns widen to 200 rather than 128, so the widen script writes nvarchar(200)
            // for CP_EMAIL on SQL Server and varchar(200) on PostgreSQL.
            암호화컬럼정보.Add("CP_EMAIL", new CryptColumnInfo("CP_EMAIL", true, 100, 200, false));
            CryptTables.Add("GTAX_COMPANY", new CryptTableInfo("GTAX_COMPANY", 암호화컬럼정보, false, "PK_GTAX_COMPANY_1", "CONTRACT_ID,CP_SEQ,GTAX_REG_NB"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CHRG_HP_NB", new CryptColumnInfo("CHRG_HP_NB", true, 100, 128, false));
            암호화컬럼정보.Add("CHRG_EMAIL", new CryptColumnInfo("CHRG_EMAIL", true, 100, 200, false));
            CryptTables.Add("GTAX_CHRG", new CryptTableInfo("GTAX_CHRG", 암호화컬럼정보, false, "PK_GTAX_CHRG_1", "CHRG_SEQ,CONTRACT_ID,CP_SEQ,GTAX_REG_NB"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("SUPPLIER_CELL_NB", new CryptColumnInfo("SUPPLIER_CELL_NB", true, 20, 128, false));
            암호화컬럼정보.Add("SUPPLIER_EMAIL", new CryptColumnInfo("SUPPLIER_EMAIL", true, 100, 200, false));
            암호화컬럼정보.Add("DEMANDER_CELL_NB1", new CryptColumnInfo("DEMANDER_CELL_NB1", true, 20, 128, false));
            암호화컬럼정보.Add("DEMANDER_CELL_NB2", new CryptColumnInfo("DEMANDER_CELL_NB2", true, 20, 200, false));
            암호화컬럼정보.Add("DEMANDER_EMAIL1", new CryptColumnInfo("DEMANDER_EMAIL1", true, 100, 200, true));
            암호화컬럼정보.Add("DEMANDER_EMAIL2", new CryptColumnInfo("DEMANDER_EMAIL2", true, 100, 200, false));
            CryptTables.Add("GTAX_EXEC", new CryptTableInfo("GTAX_EXEC", 암호화컬럼정보, false, "PK_GTAX_EXEC", "CONTRACT_ID,GTAX_REG_NB,ISSUE_GBN,REG_DATE,REG_DATE_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("TEL_NB", new CryptColumnInfo("TEL_NB", true, 20, 128, false));
            암호화컬럼정보.Add("CELL_NB", new CryptColumnInfo("CELL_NB", true, 20, 200, false));
            암호화컬럼정보.Add("EMAIL", new CryptColumnInfo("EMAIL", true, 40, 128, true));
            CryptTables.Add("GCLIENT", new CryptTableInfo("GCLIENT", 암호화컬럼정보, false, "PK_GCLIENT", "CLIENT_SEQ,CONTRACT_ID"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NB", new CryptColumnInfo("CARD_NB", true, 20, 128, true));
            CryptTables.Add("GCARD_USAGE", new CryptTableInfo("GCARD_USAGE", 암호화컬럼정보, false, "PK_GCARD_USAGE", "USAGE_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("SUPPLIER_EMAIL1", new CryptColumnInfo("SUPPLIER_EMAIL1", true, 40, 200, false));
            암호화컬럼정보.Add("DEMANDER_EMAIL1", new CryptColumnInfo("DEMANDER_EMAIL1", true, 40, 200, false));
            암호화컬럼정보.Add("DEMANDER_EMAIL2", new CryptColumnInfo("DEMANDER_EMAIL2", true, 40, 200, false));
            CryptTables.Add("GTAXINVOICE", new CryptTableInfo("GTAXINVOICE", 암호화컬럼정보, false, "PK_GTAXINVOICE", "ISSUE_GBN,ONLINE_INFO_ID,REG_DATE,REG_DATE_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("SUPL_CHRG_PHNO", new CryptColumnInfo("SUPL_CHRG_PHNO", true, 20, 128, false));
            암호화컬럼정보.Add("SUPL_CHRG_EMAIL", new CryptColumnInfo("SUPL_CHRG_EMAIL", true, 50, 200, false));
            CryptTables.Add("GTAXINVOICE_SUPL_INFO", new CryptTableInfo("GTAXINVOICE_SUPL_INFO", 암호화컬럼정보, false, "PK_GTAXINVOICE_SUPL_INFO", "SUPL_BIZNO,SUPL_OWNER_BIZNO"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("NO_GATHER", new CryptColumnInfo("NO_GATHER", true, 20, 128, false));
            CryptTables.Add("GKWLAND_VIRT_ACCOUNT", new CryptTableInfo("GKWLAND_VIRT_ACCOUNT", 암호화컬럼정보, false, "PK_GKWLAND_VIRT_ACCOUNT", "NO_ACCOUNT"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("ACCT_PWD", new CryptColumnInfo("ACCT_PWD", false, 128, 128, false));
            CryptTables.Add("GFB_ACCT", new CryptTableInfo("GFB_ACCT", 암호화컬럼정보, true, "PK_GFB_ACCT", "ACCT_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("TR_ACCT_NB", new CryptColumnInfo("TR_ACCT_NB", true, 20, 128, false));
            CryptTables.Add("GFB_ACCT_TR", new CryptTableInfo("GFB_ACCT_TR", 암호화컬럼정보, true, "PK_GFB_ACCT_TR", "FB_BANK_ID,FB_CO_CD,ACCT_NB,TR_DATE,TR_DATE_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("TR_ACCT_NB", new CryptColumnInfo("TR_ACCT_NB", true, 20, 128, false));
            CryptTables.Add("GFB_ACCT_TR_ERR", new CryptTableInfo("GFB_ACCT_TR_ERR", 암호화컬럼정보, true, "PK_GFB_ACCT_TR_ERR", "FB_BANK_ID,FB_CO_CD,ACCT_NB,TR_DATE,TR_DATE_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GFB_ACCT_TRAN_SUM", new CryptTableInfo("GFB_ACCT_TRAN_SUM", 암호화컬럼정보, true, "PK_GFB_ACCT_TRAN_SUM", "FB_BANK_ID,FB_CO_CD,ACCT_NB,TR_DATE"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JA_ACCT_NB", new CryptColumnInfo("JA_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("MO_ACCT_NB", new CryptColumnInfo("MO_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GFB_SWEEP_DTL", new CryptTableInfo("GFB_SWEEP_DTL", 암호화컬럼정보, false, "PK_GFB_SWEEP_DTL", "SWEEP_DTL_SEQ,SWEEP_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JA_ACCT_NB", new CryptColumnInfo("JA_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("MO_ACCT_NB", new CryptColumnInfo("MO_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GFB_SWEEP_EXEC_DTL", new CryptTableInfo("GFB_SWEEP_EXEC_DTL", 암호화컬럼정보, false, "PK_GFB_SWEEP_EXEC_DTL", "SWEEP_EXEC_DTL_SEQ,SWEEP_EXEC_SEQ,SWEEP_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JI_ACCT_NB", new CryptColumnInfo("JI_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("IP_ACCT_NB", new CryptColumnInfo("IP_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GFB_TRAN_DTL", new CryptTableInfo("GFB_TRAN_DTL", 암호화컬럼정보, false, "PK_GFB_TRAN_DTL", "TRAN_DTL_SEQ,TRAN_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JI_ACCT_NB", new CryptColumnInfo("JI_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("IP_ACCT_NB", new CryptColumnInfo("IP_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GFB_TRAN_EXEC_DTL", new CryptTableInfo("GFB_TRAN_EXEC_DTL", 암호화컬럼정보, false, "PK_GFB_TRAN_EXEC_DTL", "TRAN_EXEC_DTL_SEQ,TRAN_EXEC_SEQ,TRAN_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("ACCT_PWD", new CryptColumnInfo("ACCT_PWD", false, 128, 128, false));
            CryptTables.Add("GSECU", new CryptTableInfo("GSECU", 암호화컬럼정보, false, "PK_GSECURITY", "ACCT_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JA_ACCT_NB", new CryptColumnInfo("JA_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("MO_ACCT_NB", new CryptColumnInfo("MO_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GSECU_SWEEP_DTL", new CryptTableInfo("GSECU_SWEEP_DTL", 암호화컬럼정보, false, "PK_GSECU_SWEEP_DTL", "SWEEP_DTL_SEQ,SWEEP_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("JA_ACCT_NB", new CryptColumnInfo("JA_ACCT_NB", true, 20, 128, true));
            암호화컬럼정보.Add("MO_ACCT_NB", new CryptColumnInfo("MO_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GSECU_SWEEP_EXEC_DTL", new CryptTableInfo("GSECU_SWEEP_EXEC_DTL", 암호화컬럼정보, false, "PK_GSECU_SWEEP_EXEC_DTL", "SWEEP_EXEC_DTL_SEQ,SWEEP_EXEC_SEQ,SWEEP_SEQ"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NO", new CryptColumnInfo("CARD_NO", true, 16, 128, true));
            암호화컬럼정보.Add("SETT_ACCT_NO", new CryptColumnInfo("SETT_ACCT_NO", true, 20, 128, false));
            암호화컬럼정보.Add("MEMB_TEL", new CryptColumnInfo("MEMB_TEL", true, 14, 128, false));
            암호화컬럼정보.Add("BEFORE_CARD", new CryptColumnInfo("BEFORE_CARD", true, 16, 128, false));
            CryptTables.Add("GKSNET_CARD", new CryptTableInfo("GKSNET_CARD", 암호화컬럼정보, true, "PK_GKSNET_CARD", "CARD_INI,CARD_NO"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NO", new CryptColumnInfo("CARD_NO", true, 16, 128, true));
            CryptTables.Add("GKSNET_CARD_APPR", new CryptTableInfo("GKSNET_CARD_APPR", 암호화컬럼정보, true, "PK_GKSNET_CARD_APPR", "CARD_INI,CARD_NO,APPR_NO,TRANS_DATE"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NO", new CryptColumnInfo("CARD_NO", true, 16, 128, true));
            CryptTables.Add("GKSNET_CARD_BILL", new CryptTableInfo("GKSNET_CARD_BILL", 암호화컬럼정보, true, "PK_GKSNET_CARD_BILL", "CARD_INI,CARD_NO,SETT_DATE,BIL_TYPE,COLL_NO"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NO", new CryptColumnInfo("CARD_NO", true, 16, 128, true));
            CryptTables.Add("GKSNET_CARD_BUY", new CryptTableInfo("GKSNET_CARD_BUY", 암호화컬럼정보, true, "PK_GKSNET_CARD_BUY", "CARD_INI,CARD_NO,PURCH_DATE,COLL_NO"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NO", new CryptColumnInfo("CARD_NO", true, 16, 128, true));
            CryptTables.Add("GKSNET_CARD_LIMIT", new CryptTableInfo("GKSNET_CARD_LIMIT", 암호화컬럼정보, true, "PK_GKSNET_CARD_LIMIT", "CARD_INI,CARD_NO,TYPE_DVCD"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NO", new CryptColumnInfo("CARD_NO", true, 16, 128, true));
            CryptTables.Add("GKSNET_CARD_ONLINE_INFO", new CryptTableInfo("GKSNET_CARD_ONLINE_INFO", 암호화컬럼정보, true, "PK_GKSNET_CARD_ONLINE_INFO", "CARD_INI,CARD_NO,ONLINE_INFO_ID,BANK_USER_ID"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CARD_NO", new CryptColumnInfo("CARD_NO", true, 16, 128, true));
            CryptTables.Add("GKSNET_GROUP_CARD", new CryptTableInfo("GKSNET_GROUP_CARD", 암호화컬럼정보));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("CORP_ACC_NO", new CryptColumnInfo("CORP_ACC_NO", true, 15, 128, false));
            CryptTables.Add("GKSNET_VR_TRADE", new CryptTableInfo("GKSNET_VR_TRADE", 암호화컬럼정보, false, "PK_GKSNET_VACC", "BANK_CODE,COMP_CODE,DEAL_DATE,SEQ_NO"));


            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 16, 128, false));
            CryptTables.Add("GFB_P2P_IP", new CryptTableInfo("GFB_P2P_IP", 암호화컬럼정보, false, "PK_GFB_P2P_IP", "FB_SEQ,PARTNER_CD,SR_DATE"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("ACCT_NB", new CryptColumnInfo("ACCT_NB", true, 16, 128, false));
            CryptTables.Add("GFB_P2P_IP_CANCEL", new CryptTableInfo("GFB_P2P_IP_CANCEL", 암호화컬럼정보, false, "PK_GFB_P2P_IP_CANCEL", "FB_SEQ,PARTNER_CD,SR_DATE"));

            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("DCA_IP_ACCT_NB", new CryptColumnInfo("DCA_IP_ACCT_NB", true, 20, 128, true));
            CryptTables.Add("GFB_P2P_DC_IP", new CryptTableInfo("GFB_P2P_DC_IP", 암호화컬럼정보, false, "PK_GFB_P2P_DC_IP", "FB_SEQ,PARTNER_CD,SR_DATE"));


            암호화컬럼정보 = new Dictionary<string, CryptColumnInfo>();
            암호화컬럼정보.Add("PWD", new CryptColumnInfo("PWD", false, 128, 128, false));
            암호화컬럼정보.Add("SAP_PASSWORD", new CryptColumnInfo("SAP_PASSWORD", false, 128, 128, false));
            암호화컬럼정보.Add("AMARANTH_PW", new CryptColumnInfo("AMARANTH_PW", false, 128, 128, false));
            // Every column of GERP_DSN_INFO is a password column, so this table appears only in
            // password runs of 마이그레이션 and never in the widen or restore script.
            CryptTables.Add("GERP_DSN_INFO", new CryptTableInfo("GERP_DSN_INFO", 암호화컬럼정보, false, "PK_GERP_DSN_INFO", "CONTRACT_ID"));

            // Two-column source for the cipher combo boxes: key is the shown name and value is the
            // code that is stored and passed on, matching the DisplayMember and ValueMember set on
            // each box.
            DataTable dt = new DataTable();
            DataHelper.DataTable_AddColumn(dt, "key", "");
            DataHelper.DataTable_AddColumn(dt, "value", "");

            DataRow dr;

            // None must stay the first row: Btn적용_Click rejects index 0, and all three boxes start
            // on it.
            dr = dt.NewRow();
            dr["value"] = "X";
            dr["key"] = "None";
            dt.Rows.Add(dr);

            // These value strings are what 마이그레이션 passes to the provider as cipher codes and what
            // Btn적용_Click saves as crypt_mode, for example "3" when Aes256 is chosen.
            dr = dt.NewRow();
            dr["value"] = "0";
            dr["key"] = "Blowfish";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["value"] = "1";
            dr["key"] = "Seed";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["value"] = "2";
            dr["key"] = "Aria";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["value"] = "3";
            dr["key"] = "Aes256";
            dt.Rows.Add(dr);

            // Each box gets its own copy because controls bound to the same DataSource object in
            // one binding context share a current position, so picking Seed in one box would move
            // the others too.
            cbo암호화방식Be.DataSource = dt.Copy();
            cbo암호화방식Be.ValueMember = "value";
            cbo암호화방식Be.DisplayMember = "key";
            cbo암호화방식Be.SelectedIndex = 0;

            cbo암호화방식Af.DataSource = dt.Copy();
            cbo암호화방식Af.ValueMember = "value";
            cbo암호화방식Af.DisplayMember = "key";
            cbo암호화방식Af.SelectedIndex = 0;

            cbo암호화방식.DataSource = dt.Copy();
            cbo암호화방식.ValueMember = "value";
            cbo암호화방식.DisplayMember = "key";
            cbo암호화방식.SelectedIndex = 0;


            // Picker items are the catalogue keys, so a checked item's ToString() in 마이그레이션
            // indexes straight back into CryptTables; every table starts checked.
            foreach (string key in CryptTables.Keys)
            {
                chkListDataTable.Items.Add(key, true);
            }
        }
        #region Method
        /// <summary>
        /// Writes, without running it, a script that resizes every personal-data column (IsPrivacy
        /// true) to NewColumnSize so it can hold ciphertext. Password columns are left out; in this
        /// catalogue their original and new sizes are both 128. The dialect follows whichever
        /// connection is open, and SQL Server is checked first. On SQL Server, tables flagged as
        /// having encrypted key columns get their key constraint dropped and re-added around the
        /// ALTER COLUMNs, as in the reverse script.
        /// </summary>
        private void Btn암호화설정_Click(object sender, EventArgs e)
        {
            string tableName;
            Dictionary<string, CryptColumnInfo> cryptColumns;
            CryptColumnInfo cryptColumnInfo;
            string notNull = "NULL";
            int count = 0;

            // The box is cleared first because each click writes a complete script, and the
            // query-run button sends the whole box as one batch.
            txt쿼리1.Text = "";

            foreach (string key in CryptTables.Keys)
            {
                // count tracks the personal-data columns already written for this table; while it
                // is zero, the next such column triggers the heading and, on SQL Server, the
                // key-constraint drop.
                count = 0;
                tableName = key;
                cryptColumns = CryptTables[key].ColumnInfos;
                foreach (string ccKey in cryptColumns.Keys)
                {
                    cryptColumnInfo = cryptColumns[ccKey];
                    if (cryptColumnInfo.IsPrivacy)
                    {
                        // The heading and constraint drop are written just before a table's first
                        // personal-data column, so a table without one leaves no line at all in
                        // the script.
                        if(count == 0)
                        {
                            txt쿼리1.AppendText("-- " + key + "\r\n");
                            if (GContainer.M_DB_MS.MSConnectionState && CryptTables[key].IsPrimaryKey)
                            {
                                txt쿼리1.AppendText("ALTER TABLE [dbo].[" + key + "] DROP CONSTRAINT [" + CryptTables[key].PrimaryName + "];\r\n");
                            }
                        }

                        count++;

                        // SQL Server's ALTER COLUMN sets nullability together with the type, so
                        // the flag is restated each time; the PostgreSQL TYPE form changes only
                        // the type and leaves nullability as it is.
                        notNull = cryptColumnInfo.IsNotNull ? "NOT NULL" : "NULL";
                        if (GContainer.M_DB_MS.MSConnectionState)
                        {
                            // For TEL_NB in GONLINE_INFO, with NewColumnSize 128 and IsNotNull
                            // false, this writes ALTER TABLE [dbo].[GONLINE_INFO] ALTER COLUMN
                            // TEL_NB nvarchar(128) NULL;
                            txt쿼리1.AppendText(string.Format("ALTER TABLE [dbo].[{0}] ALTER COLUMN {1} nvarchar({2}) {3};\r\n", tableName, ccKey, cryptColumnInfo.NewColumnSize, notNull));
                        }
                        else if (GContainer.M_DB_PG.PGConnectionState)
                        {
                            // PostgreSQL gets the table and column names unquoted, so they are
                            // matched case-insensitively as lower-case identifiers there.
                            txt쿼리1.AppendText(string.Format("ALTER TABLE {0} ALTER COLUMN {1} TYPE varchar({2});\r\n", tableName, ccKey, cryptColumnInfo.NewColumnSize));
                        }
                    }
                }

                // When neither connection reports open, a table with personal-data columns still
                // gets its heading and closing blank line here, but no ALTER statements.
                if (count > 0)
                {
                    if (GContainer.M_DB_MS.MSConnectionState && CryptTables[key].IsPrimaryKey)
                    {
                        txt쿼리1.AppendText("ALTER TABLE [dbo].[" + key + "] ADD CONSTRAINT [" + CryptTables[key].PrimaryName + "] PRIMARY KEY (" + CryptTables[key].PrimaryKeys + ");\r\n");
                    }
                    txt쿼리1.AppendText("\r\n");
                }
            }
        }
        /// <summary>
        /// Writes the reverse of the widen script with the same loop, but sets each personal-data
        /// column back to OrgColumnSize; for a column with sizes 20 and 128 on SQL Server it writes
        /// nvarchar(20). Running the result needs every stored value in those columns to fit the
        /// original size.
        /// </summary>
        private void Btn암호화해제_Click(object sender, EventArgs e)
        {
            string tableName;
            Dictionary<string, CryptColumnInfo> cryptColumns;
            CryptColumnInfo cryptColumnInfo;
            string notNull = "NULL";
            int count = 0;

            txt쿼리1.Text = "";
            foreach (string key in CryptTables.Keys)
            {
                count = 0;
                tableName = key;
                cryptColumns = CryptTables[key].ColumnInfos;
                foreach (string ccKey in cryptColumns.Keys)
                {
                    cryptColumnInfo = cryptColumns[ccKey];

                    if (cryptColumnInfo.IsPrivacy)
                    {
                        if (count == 0)
                        {
                            txt쿼리1.AppendText("-- " + key + "\r\n");
                            if (GContainer.M_DB_MS.MSConnectionState && CryptTables[key].IsPrimaryKey)
                            {
                                txt쿼리1.AppendText("ALTER TABLE [dbo].[" + key + "] DROP CONSTRAINT [" + CryptTables[key].PrimaryName + "];\r\n");
                            }
                        }

                        count++;

                        notNull = cryptColumnInfo.IsNotNull ? "NOT NULL" : "NULL";
                        if (GContainer.M_DB_MS.MSConnectionState)
                        {
                            txt쿼리1.AppendText(string.Format("ALTER TABLE [dbo].[{0}] ALTER COLUMN {1} nvarchar({2}) {3};\r\n", tableName, ccKey, cryptColumnInfo.OrgColumnSize, notNull));
                        }
                        else if (GContainer.M_DB_PG.PGConnectionState)
                        {
                            txt쿼리1.AppendText(string.Format("ALTER TABLE {0} ALTER COLUMN {1} TYPE varchar({2});\r\n", tableName, ccKey, cryptColumnInfo.OrgColumnSize));
                        }
                    }
                }

                if (count > 0)
                {
                    if (GContainer.M_DB_MS.MSConnectionState && CryptTables[key].IsPrimaryKey)
                    {
                        txt쿼리1.AppendText("ALTER TABLE [dbo].[" + key + "] ADD CONSTRAINT [" + CryptTables[key].PrimaryName + "] PRIMARY KEY (" + CryptTables[key].PrimaryKeys + ");\r\n");
                    }
                    txt쿼리1.AppendText("\r\n");
                }
            }
        }
        /// <summary>
        /// Sends the whole text box as one batch to the connected database; it does nothing when
        /// the box is empty or no connection is open, and shows the manager's last error when the
        /// call reports failure.
        /// </summary>
        private void Btn쿼리실행1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt쿼리1.Text))
            {
                return;
            }

            // The SQL Server manager is preferred; PostgreSQL is tried only when SQL Server
            // reports no connection.
            _dbm = GContainer.M_DB_MS;
            if (_dbm.MSConnectionState == false)
            {
                _dbm = GContainer.M_DB_PG;
                if (_dbm.PGConnectionState == false)
                {
                    return;
                }
            }


            GApplication.SetStatusText(this, "쿼리실행 중...");

            int nRetCnt = 0;
            // A return of -1 or lower counts as failure; the affected-row count in nRetCnt is not
            // shown to the user.
            if (-1 >= _dbm.ExecuteNonQuery(txt쿼리1.Text, out nRetCnt))
            {
                GApplication.SetStatusText(this, "쿼리실행 오류!");
                GApplication.MessageBoxStop(_dbm.LastErrorMessage);
                return;
            }

            GApplication.SetStatusText(this, "쿼리실행 완료!");
        }
        /// <summary>
        /// Shows or hides the table picker over the form; focusing it when shown lets its Leave
        /// event fire once the user clicks elsewhere.
        /// </summary>
        private void BtnTableSelect_Click(object sender, EventArgs e)
        {
            chkListDataTable.Visible = !chkListDataTable.Visible;
            if (chkListDataTable.Visible)
            {
                chkListDataTable.Focus();
            }
        }
        private void ChkListDataTable_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Each click flips bAllCheck and applies it to every item regardless of each item's
        /// current state. Example: right after InitData all items are checked and bAllCheck is
        /// true; one click sets it false and unchecks all, even items the user had already
        /// unchecked by hand.
        /// </summary>
        private void Btn전체선택해제_Click(object sender, EventArgs e)
        {
            bAllCheck = !bAllCheck;
            for (int i = 0; i < chkListDataTable.Items.Count; i++)
            {
                chkListDataTable.SetItemChecked(i, bAllCheck);
            }
        }
        /// <summary>
        /// Validates the choices, then starts 마이그레이션 in preview mode so the UPDATE statements
        /// appear in the text box without touching data. Leaving both group checkboxes clear passes
        /// these checks; the run then reads key columns but builds no updates.
        /// </summary>
        private void Btn쿼리보기_Click(object sender, EventArgs e)
        {
            if (chkListDataTable.CheckedItems.Count == 0)
            {
                MessageBox("대상 테이블을 선택해주세요.");
                return;
            }

            if (cbo암호화방식Af.SelectedValue == cbo암호화방식Be.SelectedValue)
            {
                MessageBox("동일한 암호화방식으로 변환은 불가능합니다.");
                return;
            }

            // The two groups are converted in separate runs; each run handles password columns or
            // personal-data columns.
            if (chk비밀번호.Checked && chk개인정보.Checked)
            {
                MessageBox("비밀번호와 개인정보는 동시에 암호화 할 수 없습니다.");
                return;
            }

            txt쿼리1.Text = "";
            // Snapshots the selected codes on the UI thread before the worker starts, so changing
            // a combo during the run does not alter the conversion.
            암호화방식Be = cbo암호화방식Be.SelectedValue.ToString();
            암호화방식Af = cbo암호화방식Af.SelectedValue.ToString();

            // A separate thread keeps the form responsive while every checked table is read and
            // converted; its text-box output is marshalled back to the UI thread with Invoke.
            Thread thread = new Thread(() =>
            {
                마이그레이션(true);
            });
            thread.Start();
        }
        /// <summary>
        /// Same checks and snapshot as the preview button, but runs 마이그레이션 with false, so converted
        /// rows go to the 암호화데이터전환 service call and the stored data changes.
        /// </summary>
        private void BtnCryptChange_Click(object sender, EventArgs e)
        {
            if (chkListDataTable.CheckedItems.Count == 0)
            {
                MessageBox("대상 테이블을 선택해주세요.");
                return;
            }

            if (cbo암호화방식Af.SelectedValue == cbo암호화방식Be.SelectedValue)
            {
                MessageBox("동일한 암호화방식으로 변환은 불가능합니다.");
                return;
            }

            if (chk비밀번호.Checked && chk개인정보.Checked)
            {
                MessageBox("비밀번호와 개인정보는 동시에 암호화 할 수 없습니다.");
                return;
            }

            txt쿼리1.Text = "";
            암호화방식Be = cbo암호화방식Be.SelectedValue.ToString();
            암호화방식Af = cbo암호화방식Af.SelectedValue.ToString();

            Thread thread = new Thread(() =>
            {
                마이그레이션(false);
            });
            thread.Start();
        }

        /// <summary>
        /// Re-encrypts the stored values of every checked table from the "before" cipher to the
        /// "after" cipher. It runs on a worker thread started by Btn쿼리보기_Click and BtnCryptChange_Click above, so every
        /// write to txt쿼리1 goes through Invoke. When bQuery is true, it only appends UPDATE
        /// statements for review. When bQuery is false, it sends the converted table to the
        /// "암호화데이터전환" service call. Only one group is handled per run: password columns (IsPrivacy
        /// false) or personal-data columns (IsPrivacy true), depending on which checkbox is set.
        /// </summary>
        public void 마이그레이션(bool bQuery)
        {
            string sTableName;
            DataTable dt;
            string sColumns;
            CryptTableInfo cryptTableInfo;
            Dictionary<string, CryptColumnInfo> cryptColumns;
            CryptColumnInfo cryptColumnInfo;

            ObjectDictionary od = new ObjectDictionary();
            DataSet ds = new DataSet();
            // Tables are processed in the picker's checked order. A failure in either service call
            // shows a message and returns, leaving the remaining tables unprocessed and the final
            // completion line unwritten.
            for (int i = 0; i < chkListDataTable.CheckedItems.Count; i++)
            {
                sTableName = chkListDataTable.CheckedItems[i].ToString();
                cryptTableInfo = CryptTables[sTableName];

                // Invoke blocks until the UI thread runs the lambda, so the captured sTableName
                // still holds this iteration's table when the text is written, even though the
                // variable is reassigned on the next pass.
                this.Invoke(new Action(() =>
                {
                    txt쿼리1.AppendText("--" + sTableName + " 변환\r\n");
                }));

                //Primary Key
                if (!string.IsNullOrEmpty(cryptTableInfo.PrimaryKeys))
                {
                    // The column list for the read starts with the key columns so each row can be
                    // matched later, and the chosen group's columns are appended after them; for
                    // GACCT in a password run this gives ACCT_SEQ,ACCT_PWD,ACCT_TRAN_PWD.
                    sColumns = cryptTableInfo.PrimaryKeys;
                }
                else
                {
                    sColumns = "";
                }

                // Only columns of the checked group are appended; the other group's columns stay
                // out of the read.
                cryptColumns = cryptTableInfo.ColumnInfos;
                foreach (string ccKey in cryptColumns.Keys)
                {
                    cryptColumnInfo = cryptColumns[ccKey];
                    if (cryptColumnInfo.IsPrivacy && chk개인정보.Checked)
                    {
                        if (sColumns.Length > 0)
                        {
                            sColumns += ",";
                        }
                        sColumns += ccKey;
                    }
                    else if (!cryptColumnInfo.IsPrivacy && chk비밀번호.Checked)
                    {
                        if (sColumns.Length > 0)
                        {
                            sColumns += ",";
                        }
                        sColumns += ccKey;
                    }
                }

                // Because the list starts from the key columns, this message appears only for a
                // table with no key list and no column in the chosen group, such as GMANUAL_ACCT
                // in a password run.
                if (sColumns.Length == 0)
                {
                    this.Invoke(new Action(() =>
                    {
                        txt쿼리1.AppendText("--" + sTableName + " 변환대상 컬럼 없음\r\n");
                    }));
                }
                else
                {
                    // The service receives the table and the column list to read; the first table
                    // of the returned DataSet becomes the row source for the conversion.
                    od = new ObjectDictionary();
                    od["TableName"] = sTableName;
                    od["ColumnNames"] = sColumns;
                    // Any negative result stops the whole run with a message.
                    if (0 > GDBService.Execute("암호화대상데이터조회", od, out ds))
                    {
                        MessageBox("암호화대상데이터조회 중 오류가 발생하였습니다.");
                        return;
                    }
                    dt = ds.Tables[0];

                    if (dt.Rows.Count == 0)
                    {
                        this.Invoke(new Action(() =>
                        {
                            txt쿼리1.AppendText("--" + sTableName + " 변환대상 데이터 없음\r\n");
                        }));

                    }
                    else
                    {
                        // dt is captured the same way, and Invoke's synchronous wait keeps the
                        // shown count tied to this table.
                        this.Invoke(new Action(() =>
                        {
                            txt쿼리1.AppendText(string.Format("--{0} 변환대상 Row {1} 건\r\n", sTableName, dt.Rows.Count));
                        }));

                        // sColumns is rebuilt without the key columns, so it now names only the
                        // columns to rewrite and becomes ColumnNames for the update step while
                        // keys travel separately; in the GACCT password example it becomes
                        // ACCT_PWD,ACCT_TRAN_PWD.
                        sColumns = "";
                        foreach (string ccKey in cryptColumns.Keys)
                        {
                            if (chk비밀번호.Checked && !cryptColumns[ccKey].IsPrivacy)
                            {
                                // Each target column gets a companion NAME_ENC column for its new
                                // ciphertext, leaving the old value in place for the WHERE match
                                // of keyless tables.
                                dt.Columns.Add(ccKey + "_ENC");
                                if (!string.IsNullOrEmpty(sColumns))
                                {
                                    sColumns += ",";
                                }
                                sColumns += ccKey;
                            }
                            else if (chk개인정보.Checked && cryptColumns[ccKey].IsPrivacy)
                            {
                                dt.Columns.Add(ccKey + "_ENC");
                                if (!string.IsNullOrEmpty(sColumns))
                                {
                                    sColumns += ",";
                                }
                                sColumns += ccKey;
                            }



                        }

                        // EncYn marks rows with at least one non-empty catalogue value; 암호화쿼리생성
                        // skips rows marked N.
                        dt.Columns.Add("EncYn");

                        foreach (DataRow dr in dt.Rows)
                        {
                            bool isEnc = false;
                            // Every column of the row is visited, including the added _ENC and
                            // EncYn columns; those are not catalogue keys, so they are passed
                            // over.
                            foreach (DataColumn dc in dt.Columns)
                            {
                                // Uppercasing lets a lower-cased name returned by the database,
                                // such as acct_nb from PostgreSQL, still match the uppercase
                                // catalogue keys.
                                if (cryptColumns.ContainsKey(dc.ColumnName.ToUpper()))
                                {
                                    cryptColumnInfo = cryptColumns[dc.ColumnName.ToUpper()];

                                    // A NULL cell arrives as DBNull, whose ToString() is empty, so
                                    // NULLs are skipped like empty strings and leave their _ENC
                                    // cell empty.
                                    string sVal = dr[dc.ColumnName].ToString();
                                    if (!string.IsNullOrEmpty(sVal))
                                    {
                                        // Any non-empty catalogue value sets isEnc, including a
                                        // key column that belongs to the other group and gets no
                                        // _ENC value; such a row is still marked Y.
                                        isEnc = true;
                                        string plainStr = "";
                                        // Every non-empty catalogue value is decrypted with the
                                        // before code, even when neither branch below re-encrypts
                                        // it.
                                        plainStr = I_CP.DecryptString(sVal, 암호화방식Be);

                                        if (!cryptColumnInfo.IsPrivacy && chk비밀번호.Checked)
                                        {
                                            // dc.ColumnName may be lower case while the companion
                                            // was added in upper case; DataRow lookup by name
                                            // falls back to a case-insensitive match, so
                                            // acct_pwd_ENC finds ACCT_PWD_ENC.
                                            dr[dc.ColumnName + "_ENC"] = I_CP.EncryptString(plainStr, 암호화방식Af);
                                        }
                                        else if (cryptColumnInfo.IsPrivacy && chk개인정보.Checked)
                                        {
                                            dr[dc.ColumnName + "_ENC"] = I_CP.EncryptString(plainStr, 암호화방식Af);
                                        }
                                    }
                                }
                            }
                            if (isEnc)
                            {
                                dr["EncYn"] = "Y";
                            }
                            else
                            {
                                dr["EncYn"] = "N";
                            }
                        }

                        // A second, column-first pass over the same cells decrypts and re-encrypts
                        // each value again and writes it into the same _ENC cell the row pass
                        // filled.
                        foreach (DataColumn dc in dt.Columns)
                        {
                            if (cryptColumns.ContainsKey(dc.ColumnName.ToUpper()))
                            {
                                cryptColumnInfo = cryptColumns[dc.ColumnName.ToUpper()];
                                foreach (DataRow dr in dt.Rows)
                                {
                                    string sVal = dr[dc.ColumnName].ToString();
                                    if (!string.IsNullOrEmpty(sVal))
                                    {
                                        string plainStr = "";
                                        plainStr = I_CP.DecryptString(sVal, 암호화방식Be);

                                        if (!cryptColumnInfo.IsPrivacy && chk비밀번호.Checked)
                                        {
                                            dr[dc.ColumnName + "_ENC"] = I_CP.EncryptString(plainStr, 암호화방식Af);
                                        }
                                        else if (cryptColumnInfo.IsPrivacy && chk개인정보.Checked)
                                        {
                                            dr[dc.ColumnName + "_ENC"] = I_CP.EncryptString(plainStr, 암호화방식Af);
                                        }
                                    }
                                }
                            }
                        }

                        // Empty when the run's group has no column in this table; then nothing is
                        // generated or sent and no completion line is written for it.
                        if (!string.IsNullOrEmpty(sColumns))
                        {
                            od = new ObjectDictionary();
                            od["TableName"] = sTableName;
                            // PrimaryKeys is sent as the table's key list. Tables built with the
                            // two-argument CryptTableInfo constructor have none, so their converted
                            // columns are sent instead and each row is matched on its old values.
                            od["PrimaryKeys"] = string.IsNullOrEmpty(cryptTableInfo.PrimaryKeys) ? sColumns : cryptTableInfo.PrimaryKeys;
                            od["ColumnNames"] = sColumns;
                            // The table passed on carries the original columns, the _ENC columns
                            // and EncYn, and is what both the preview and the service read.
                            od["dataTable"] = dt;

                            // Preview and the real conversion receive the same parameter set; only
                            // the consumer differs.
                            if (bQuery)
                            {
                                암호화쿼리생성(od);
                            }
                            else
                            {
                                // A negative result from the service stops the whole run and shows
                                // its last error message.
                                if (0 > GDBService.Execute("암호화데이터전환", od, out ds))
                                {
                                    MessageBox("암호화데이터전환 중 오류가 발생하였습니다.\n" + GDBService.LastErrorMessage);
                                    return;
                                }
                            }

                            this.Invoke(new Action(() =>
                            {
                                txt쿼리1.AppendText("--" + sTableName + " 변환 완료\r\n");
                            }));
                        }

                    }
                }





            }

            // Reached only when the loop finishes without an early return.
            this.Invoke(new Action(() =>
            {
                txt쿼리1.AppendText("--암호화방식 변환 완료\r\n");
            }));
        }
        /// <summary>
        /// Saves the chosen cipher code and whether personal data is encrypted through the 암호화설정저장
        /// service call, then reports success in the text box.
        /// </summary>
        private void Btn적용_Click(object sender, EventArgs e)
        {
            // Index 0 is the None row that InitData adds first.
            if (cbo암호화방식.SelectedIndex == 0)
            {
                MessageBox("암호화 방식은 'None'으로 지정이 불가능합니다.");
                return;
            }


            ObjectDictionary od = new ObjectDictionary();
            // SelectedValue is the code from the value column, for example "1" when Seed is
            // chosen.
            od["crypt_mode"] = cbo암호화방식.SelectedValue;
            od["privacy_yn"] = chk개인정보암호화.Checked ? "Y" : "N";


            DataSet ds;
            if (0 > GDBService.Execute("암호화설정저장", od, out ds))
            {
                MessageBox("암호화설정저장 중 오류가 발생하였습니다.\n" + GDBService.LastErrorMessage);
                return;
            }

            txt쿼리1.Text = "암호화설정 저장이 완료되었습니다.";
        }
        /// <summary>
        /// Turns a converted table into one UPDATE statement per row and appends them all to the
        /// text box in one Invoke. Columns to set come from ColumnNames and take their NAME_ENC
        /// value; the WHERE clause matches every name in PrimaryKeys against the row's stored
        /// value. Single quotes are doubled in all literals, and every value, numbers included, is
        /// written as a quoted string.
        /// </summary>
        private void 암호화쿼리생성(ObjectDictionary odParams)
        {
            string sTableName = odParams["TableName"].ToString();
            string sPrimaryKeys = odParams["PrimaryKeys"].ToString();
            string sColumnNames = odParams["ColumnNames"].ToString();
            DataTable dtVals = odParams["dataTable"] as DataTable;

            StringBuilder sbSqlStatements = new StringBuilder(string.Empty);

            // Only these columns are set, so each must have a NAME_ENC companion in the table.
            string[] cParam = sColumnNames.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // RemoveEmptyEntries drops empty pieces such as the one in "a,,b", but keeps
            // surrounding spaces, so key lists are written without spaces.
            string[] pParam = sPrimaryKeys.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            foreach (DataRow drVal in dtVals.Rows)
            {
                // Rows with no non-empty catalogue value produce no statement.
                if (dtVals.Columns.Contains("EncYn") && Convert.ToString(drVal["EncYn"]).Equals("N"))
                {
                    continue;
                }

                StringBuilder sbColumn = new StringBuilder(string.Empty);
                foreach (string col in cParam)
                {
                    // A column whose _ENC cell is empty, because its original was NULL or empty,
                    // is left out of the SET list.
                    if (!string.IsNullOrEmpty(Convert.ToString(drVal[col + "_ENC"])))
                    {
                        if (sbColumn.ToString() != string.Empty) sbColumn.Append(", ");
                        // Doubling quotes keeps a value such as ab'c intact as the literal
                        // 'ab''c'.
                        sbColumn.Append(col + " = '" + Convert.ToString(drVal[col + "_ENC"]).Replace("'", "''") + "'");
                        sbColumn.AppendLine();
                    }
                }

                StringBuilder sbPrimaryKeys = new StringBuilder(string.Empty);
                foreach (string pk in pParam)
                {
                    if (sbPrimaryKeys.ToString() != string.Empty) sbPrimaryKeys.Append(" AND ");
                    // The key column is looked up by its lower-cased name; DataTable name lookup
                    // falls back to a case-insensitive match, so it finds the column whether the
                    // database returned it in upper or lower case.
                    sbPrimaryKeys.Append(pk + " = '" + Convert.ToString(drVal[pk.ToLower()]).Replace("'", "''") + "'");
                    sbPrimaryKeys.AppendLine();
                }

                // For GACCT with key ACCT_SEQ and one set column, a row gives UPDATE GACCT SET,
                // then ACCT_PWD = 'new', then WHERE ACCT_SEQ = '7', with the semicolon on its own
                // line because each piece ends with a line break.
                sbSqlStatements.Append("UPDATE " + sTableName + " SET");
                sbSqlStatements.AppendLine();
                sbSqlStatements.Append(sbColumn.ToString());
                sbSqlStatements.Append("WHERE " + sbPrimaryKeys.ToString() + ";");
                sbSqlStatements.AppendLine();
            }

            // The text is built entirely on the worker thread and handed to the UI thread in a
            // single call.
            this.Invoke(new Action(() =>
            {
                txt쿼리1.AppendText(sbSqlStatements.ToString());
            }));
        }
        #endregion
    }
}
