/*
 * Calls database services by name through App.Service with key/value parameters, as the screens
 * do, and checks rows, return codes and error messages on PostgreSQL. Od turns a flat list into
 * the parameter dictionary. Ok and Rows assert a non-negative return. Error asserts -4 and returns
 * GDBService.LastErrorMessage. Col flattens one column to strings for comparison. Each test first
 * deletes and reseeds the tables it reads, because tests share one database, and SeedOnline and
 * SeedAcct give the common bank, online and account rows.
 */
using System.Data;
using System.Linq;
using NewInsManager.RENSANEX.Common.Data;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Tests.Support;
using Xunit;

namespace NewInsManager.Tests
{
    /// <summary>
    /// 서비스 그룹별로 화면이 부르듯 GDBService.Execute 로 PostgreSQL 에서 실행한다. (notes/schema.md §2, §9)
    /// </summary>
    public class ServiceTests
    {
        #region 도우미
        internal static ObjectDictionary Od(params object[] kv)
        {
            var od = new ObjectDictionary();
            // Reads kv as name, value, name, value. An odd-length kv fails with an
            // IndexOutOfRangeException on kv[i + 1], and a non-string name fails the cast.
            for (int i = 0; i < kv.Length; i += 2) { od[(string)kv[i]] = kv[i + 1]; }
            return od;
        }

        /// <summary>
        /// 서비스를 실행해 성공(0 이상)을 확인하고 결과 값을 돌려준다.
        /// </summary>
        internal static int Ok(string name, out DataSet ds, params object[] kv)
        {
            int ret = App.Service(name, Od(kv), out ds);
            // On failure the assertion message carries the service name, its return code and the
            // last error text, so the cause appears in the test output.
            Assert.True(ret >= 0, name + " " + ret + " " + GDBService.LastErrorMessage);
            return ret;
        }

        internal static DataTable Rows(string name, params object[] kv)
        {
            DataSet ds;
            Ok(name, out ds, kv);
            // Only the first table is returned. Services that return several tables are read
            // through Ok instead.
            return ds.Tables[0];
        }

        /// <summary>
        /// 실패(-4)를 확인하고 오류 메시지를 돌려준다.
        /// </summary>
        internal static string Error(string name, params object[] kv)
        {
            DataSet ds;
            Assert.Equal(-4, App.Service(name, Od(kv), out ds));
            return GDBService.LastErrorMessage;
        }

        internal static string[] Col(DataTable dt, string col)
        {
            // ToString turns DBNull into an empty string, so NULL cells compare as "".
            return dt.Rows.Cast<DataRow>().Select(r => r[col].ToString()).ToArray();
        }

        internal static string[] Col(string sql, string col = null)
        {
            DataTable dt = App.Sql(sql);
            // When no column is named, the first column of the result is used.
            return Col(dt, col ?? dt.Columns[0].ColumnName);
        }

        /// <summary>
        /// 은행/카드사와 온라인정보 (KB001, SH001: 10001 은행, KC001: 10002 카드, XX001: 사용 안 함)
        /// </summary>
        internal static void SeedOnline()
        {
            // Clears the dependent tables together with their parents, then inserts contracts
            // 10001 and 10002, three banks, four online entries and one certificate row for KB001.
            // XX001 is the only online entry with use_yn 'N'.
            App.Sql(@"delete from gonline_cert; delete from gonline_info; delete from gbanking_type; delete from gbank; delete from gbank_type;
insert into gbank_type values ('01','은행'),('02','카드');
insert into gbank values ('01','004','국민은행',2),('01','088','신한은행',1),('02','301','국민카드',1);
insert into gbanking_type values ('01','004','10','기업뱅킹'),('01','088','10','기업뱅킹');
insert into gonline_info (online_info_id, online_info_nm, co_reg_nb, contract_id, bank_type_id, bank_id, banking_type_id, master_gbn, tel_nb, use_yn) values
 ('KB001','국민 총괄','1234567890','10001','01','004','10','1','010-1','Y'),
 ('SH001','신한','1234567890','10001','01','088','10','0','010-2','Y'),
 ('KC001','국민카드','2234567890','10002','02','301','20','1',null,'Y'),
 ('XX001','삭제','1234567890','10001','01','004','10','0',null,'N');
insert into gonline_cert values ('KB001','','/cert/kb','20240101000000');");
        }
        #endregion

        #region 화면 서비스 (§2)
        [Fact]
        public void 온라인정보_조회_금융기관목록_정렬순서갱신()
        {
            SeedOnline();
            // XX001 belongs to 10001 but is left out; it is the only row with use_yn 'N'.
            DataTable dt = Rows("온라인정보조회", "contract_id", "10001");
            Assert.Equal(new[] { "KB001", "SH001" }, Col(dt, "online_info_id"));
            Assert.Equal(new[] { "국민은행", "은행", "기업뱅킹", "/cert/kb" },
                new[] { "bank_nm", "bank_type_nm", "banking_type_nm", "cert_path" }.Select(c => dt.Rows[0][c].ToString()));
            // searchgbn and searchid filter by bank type and bank id, and "123" matches part of
            // the registration number.
            Assert.Equal(new[] { "SH001" }, Col(Rows("온라인정보조회", "searchgbn", "01", "searchid", "088", "co_reg_nb", "123"), "online_info_id"));

            // The order follows the fourth gbank value: bank 088 has 1 and bank 004 has 2.
            Assert.Equal(new[] { "088", "004" }, Col(Rows("은행목록조회_이용자별"), "bank_id"));
            Assert.Equal(new[] { "301" }, Col(Rows("카드사목록조회"), "bank_id"));

            DataSet ds;
            Ok("온라인정보SortOrder갱신", out ds, "online_info_id", "SH001", "sort_order", "99");
            // KB001 shows "" because its sort_order stays NULL; only the named row is updated.
            Assert.Equal(new[] { "", "99" }, Col("select sort_order from gonline_info where online_info_id in ('KB001','SH001') order by online_info_id"));
            // Leaving out online_info_id makes the update fail with -4.
            Error("온라인정보SortOrder갱신", "sort_order", "1");
        }

        [Fact]
        public void 인증서정보와_CertPath_갱신_일괄갱신()
        {
            SeedOnline();
            DataSet ds;
            Ok("온라인정보인증서정보갱신", out ds, "online_info_id", "KB001", "cert_nm", "cn=new", "cert_reg_org", "yessign", "cert_reg_date", "20240101", "cert_exp_date", "20250101");
            Assert.Equal(new[] { "cn=new", "" }, Col("select cert_nm from gonline_info where online_info_id in ('KB001','SH001') order by 1 nulls last"));
            // Repeating the update with an empty cert_reg_org leaves cert_nm and cert_exp_date
            // NULL in every row. That is why both counts add up to zero.
            Ok("온라인정보인증서정보갱신", out ds, "online_info_id", "KB001", "cert_nm", "cn=new", "cert_reg_org", "", "cert_reg_date", "20240101", "cert_exp_date", "20250101");
            Assert.Equal(0L, App.Sql("select count(cert_nm) + count(cert_exp_date) from gonline_info").Rows[0][0]);
            Error("온라인정보인증서정보갱신", "cert_nm", "x");

            Ok("온라인정보CertPath갱신", out ds, "online_info_id", "SH001", "cert_path", "/cert/a", "mac_addr", "AA");
            // A second call for the same id replaces the path, and only one certificate row
            // remains.
            Ok("온라인정보CertPath갱신", out ds, "online_info_id", "SH001", "cert_path", "/cert/b", "mac_addr", "AA");
            Assert.Equal(new[] { "/cert/b" }, Col("select cert_path from gonline_cert where online_info_id = 'SH001'"));

            // The ids are passed as an array. At this point gonline_cert holds exactly the KB001
            // and SH001 rows, and both get the new path.
            Ok("온라인정보CertPath일괄갱신", out ds, "online_info_id", new[] { "KB001", "SH001" }, "cert_path", "/cert/all");
            Assert.Equal(new[] { "/cert/all", "/cert/all" }, Col("select cert_path from gonline_cert"));
            Error("온라인정보CertPath일괄갱신", "cert_path", "/x");
        }

        [Fact]
        public void 해지계좌_목록_거래내역_일련번호_등록_원장갱신()
        {
            SeedOnline();
            App.Sql(@"delete from gacct_online_info; delete from gacct; delete from gacct_tr_dd; delete from gacct_tr_fd;
insert into gacct (acct_seq, acct_type_id, acct_nb, balance, amt_ji_avail) values (1,'01','111',1000,900),(2,'31','222',5000,5000),(3,'05','333',1,1);
insert into gacct_online_info (acct_seq, online_info_id) values (1,'KB001'),(2,'KB001'),(3,'KB001');
insert into gacct_tr_dd (acct_seq, tr_date, tr_date_seq, tr_amt) values (1,'20240105',1,10),(1,'20240105',2,10),(1,'20240105',10,10),(1,'20240201',1,10);");

            // Accounts 1 and 2 are listed and account 3 is not. The bank name comes from the
            // account's online entry.
            DataTable dt = Rows("해지계좌목록조회");
            Assert.Equal(new[] { "111", "222" }, Col(dt, "acct_nb"));
            Assert.Equal("국민은행", dt.Rows[0]["bank_nm"]);
            // Three of account 1's four transactions fall inside the range; the fourth is dated
            // after it.
            Assert.Equal(3, Rows("해지계좌거래내역조회", "acct_seq", "1", "tr_date_from", "20240101", "tr_date_to", "20240131").Rows.Count);
            // The last sequence is 10 and not 2, so the rows are ordered numerically: as text,
            // "10" would sort before "2".
            Assert.Equal("10", Col(Rows("계좌당일일련번호조회", "ACCT_SEQ", "1", "TRAN_DATE", "20240105"), "tr_date_seq").Last());

            DataSet ds;
            foreach (string szType in new[] { "1", "2" })
            {
                // Each call reports one row inserted. The union below shows type "1" writing
                // gacct_tr_dd and type "2" writing gacct_tr_fd.
                Assert.Equal(1, Ok("해지계좌거래내역등록", out ds, "ACCT_TYPE_ID", szType, "ACCT_SEQ", "1", "TR_DATE", "20240105", "TR_DATE_SEQ", "11",
                    "TR_IPJI_GBN", "1", "TR_AMT", "1500", "TR_AF_AMT", "2500", "BR_NM", "본점", "JUKYO", "입금", "NAEYONG", "해지"));
            }
            Assert.Equal(new[] { "1500", "1500" }, Col("select tr_amt from gacct_tr_dd where tr_date_seq = 11 union all select tr_amt from gacct_tr_fd"));

            Assert.Equal(1, Ok("해지계좌원장갱신", out ds, "ACCT_SEQ", "1"));
            // After the ledger update, both amount columns of account 1 read zero.
            Assert.Equal(new[] { "0", "0" }, Rows("해지계좌원장조회", "acct_seq", "1").Rows[0].ItemArray.Select(v => v.ToString()));
        }

        [Fact]
        public void 스케줄러로그_조회_건수_삭제_비우기()
        {
            App.Sql(@"delete from glog;
insert into glog (log_date, log_time, contract_id, message) values ('20240106','090000','10001','b'),('20240105','101010','10001','a'),
 ('20240106','100000','10002','c'),('20240301','100000','10001','d');");
            // Matches only contract 10001 within the range: a and b. Row c belongs to the other
            // contract and d falls outside the dates.
            object[] arWhere = { "contract_id", "10001", "start_date", "20240101", "end_date", "20240131" };

            // Results come in date order, so a comes before b even though b was inserted first.
            Assert.Equal(new[] { "a", "b" }, Col(Rows("스케줄러로그조회", arWhere), "message"));
            Assert.Equal("2", Rows("스케줄러로그건수조회", arWhere).Rows[0]["cnt"].ToString());
            DataSet ds;
            Ok("스케줄러로그삭제", out ds, arWhere);
            Assert.Equal(new[] { "c", "d" }, Col("select message from glog order by 1"));
            // Dropping and recreating the table leaves it empty.
            Ok("스케줄러로그테이블삭제생성", out ds);
            Assert.Empty(App.Sql("select * from glog").Rows);
        }

        [Fact]
        public void 설정변경로그_조회와_상세()
        {
            App.Sql(@"delete from gtrack_log;
insert into gtrack_log values ('20240105','111111','10001','u1','127.0.0.1','[LOG] 이용자ID user0001 변경','<x>','</x>',null,null,'메뉴','M01'),
 ('20240105','101010','10001','u1','127.0.0.1','[LOG] 이용자ID user0001 조회','<y/>',null,null,null,'메뉴','M02'),
 ('20240105','101010','10002','u2','127.0.0.1','[LOG] 이용자ID user0002 조회',null,null,null,null,'메뉴','M03');");
            object[] arWhere = { "contract_id", "10001", "start_date", "20240101", "end_date", "20240131" };

            DataTable dt = Rows("설정변경로그조회", arWhere);
            // Only 10001's two rows are returned, in ascending log_time, so M02 comes before M01.
            // The column list shows that all twelve columns are returned in table order.
            Assert.Equal(new[] { "M02", "M01" }, Col(dt, "menu_id"));
            Assert.Equal("log_date,log_time,contract_id,bank_user_id,user_ip,message,config_info1,config_info2,config_info3,config_info4,menu_name,menu_id",
                string.Join(",", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            // Adding log_time narrows the result to the single matching row.
            Assert.Equal(new[] { "M01" }, Col(Rows("상세정보조회", arWhere.Concat(new object[] { "log_time", "111111" }).ToArray()), "menu_id"));
        }

        [Fact]
        public void 암호화_대상조회_데이터전환_설정저장()
        {
            SeedOnline();
            App.Sql("delete from gsys_config");
            // Returns only the named columns, lower-cased, for all four online rows including
            // XX001.
            DataTable dt = Rows("암호화대상데이터조회", "TableName", "GONLINE_INFO", "ColumnNames", "ONLINE_INFO_ID,TEL_NB");
            Assert.Equal(new[] { "online_info_id", "tel_nb" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(4, dt.Rows.Count);

            // The conversion reads each changed value from a column named after the target column
            // with _ENC added. It writes only rows whose EncYn is "Y", so KB001 changes and SH001
            // keeps its number.
            dt.Columns.Add("TEL_NB_ENC");
            dt.Columns.Add("EncYn");
            foreach (DataRow dr in dt.Rows)
            {
                dr["TEL_NB_ENC"] = "enc:" + dr["tel_nb"];
                dr["EncYn"] = dr["online_info_id"].ToString() == "KB001" ? "Y" : "N";
            }
            DataSet ds;
            object[] arParam = { "TableName", "GONLINE_INFO", "PrimaryKeys", "ONLINE_INFO_ID", "ColumnNames", "TEL_NB", "dataTable", dt };
            Ok("암호화데이터전환", out ds, arParam);
            Assert.Equal(new[] { "enc:010-1", "010-2" }, Col("select tel_nb from gonline_info where online_info_id in ('KB001','SH001') order by online_info_id"));
            // 바꿀 행이 없는 묶음도 성공한다.
            foreach (DataRow dr in dt.Rows) { dr["EncYn"] = "N"; }
            Ok("암호화데이터전환", out ds, arParam);
            // The error text ends with a newline and the missing parameter name in brackets.
            Assert.EndsWith("필수입력 항목이 없습니다.\n[TableName]", Error("암호화대상데이터조회", "ColumnNames", "TEL_NB"));

            Ok("암호화설정저장", out ds, "crypt_mode", "0", "privacy_yn", "Y");
            // The second save replaces the first, leaving one row whose concatenated values read
            // "1N".
            Ok("암호화설정저장", out ds, "crypt_mode", "1", "privacy_yn", "N");
            Assert.Equal(new[] { "1N" }, Col("select crypt_mode || pi_encrypt_yn from gsys_config"));
        }
        #endregion

        #region 화면이 부르지 않는 서비스 (§9)
        private static void SeedAcct()
        {
            // Adds three account types and three accounts. Account 1 is under KB001, and accounts
            // 2 and 3 are under SH001. It also adds transactions in the daily, CMA and
            // foreign-currency tables.
            SeedOnline();
            App.Sql(@"delete from gacct_online_info; delete from gacct; delete from gacct_type; delete from gacct_tr_dd; delete from gacct_tr_cma; delete from gacct_tr_fcd;
insert into gacct_type values ('01','보통예금'),('05','외화'),('31','MMDA');
insert into gacct (acct_seq, acct_type_id, acct_nb, acct_tonghwa, acct_nick, use_yn) values (1,'01','1110001','KRW','운영',  'Y'),(2,'31','2220002','KRW','예비','Y'),(3,'05','3330003','USD','외화','Y');
insert into gacct_online_info (acct_seq, online_info_id, inquiry_yn) values (1,'KB001','Y'),(2,'SH001','Y'),(3,'SH001','Y');
insert into gacct_tr_dd (acct_seq, tr_date, tr_date_seq, tr_time, tr_ipji_gbn, tr_amt, tr_af_amt, tr_af_date) values
 (1,'20240105',1,'090000','1',1000,1000,''),(1,'20240106',1,'090000','2',300,700,'20240107');
insert into gacct_tr_cma (acct_seq, tr_date, tr_nb, tr_time, tr_ipji_gbn, tr_amt, tr_af_amt) values (2,'20240105',1,'100000','1',50,50);
insert into gacct_tr_fcd (acct_seq, tr_date, tr_date_seq, tr_time, tr_ipji_gbn, tr_amt, tr_af_amt) values (3,'20240105',1,'110000','2',7,0);");
        }

        [Fact]
        public void 은행원장_조회와_갱신_계좌목록()
        {
            SeedAcct();
            // acct_nb filters by partial match; with no filter all three accounts are returned.
            Assert.Equal(new[] { "1110001" }, Col(Rows("은행원장조회", "acct_nb", "111"), "acct_nb"));
            Assert.Equal(3, Rows("은행원장조회").Rows.Count);
            DataSet ds;
            // acct_column names the column to set and acct_date the value, and only account 2
            // receives it.
            Ok("은행원장갱신", out ds, "acct_seq", "2", "acct_column", "last_tran_upd_dt", "acct_date", "20240105");
            Assert.Equal(new[] { "20240105" }, Col("select last_tran_upd_dt from gacct where last_tran_upd_dt is not null"));

            DataTable dt = Rows("은행계좌목록조회", "contract_id", "10001");
            // The two accounts under SH001 come before the one under KB001. The account order
            // within a bank is not fixed, so the joined strings are sorted.
            Assert.Equal(new[] { "신한은행", "신한은행", "국민은행" }, Col(dt, "bank_nm"));
            Assert.Equal(new[] { "1110001:보통예금", "2220002:MMDA", "3330003:외화" }, dt.Rows.Cast<DataRow>().Select(r => r["acct_nb"] + ":" + r["acct_type_nm"]).OrderBy(s => s));
        }

        [Fact]
        public void 전계좌거래내역_조회()
        {
            SeedAcct();
            DataTable dt = Rows("전계좌거래내역조회", "start_date", "20240101", "end_date", "20240131");
            // Combines the three transaction tables and names each row's source table. The last
            // daily row shows its tr_af_date instead of its tr_date, so it sorts last.
            Assert.Equal(new[] { "GACCT_TR_DD", "GACCT_TR_CMA", "GACCT_TR_FCD", "GACCT_TR_DD" }, Col(dt, "table_nm"));
            Assert.Equal(new[] { "20240105", "20240105", "20240105", "20240107" }, Col(dt, "거래일자"));
            // tr_ipji_gbn '1' puts the amount under deposit and '2' under withdrawal. The
            // foreign-currency 7 and the daily 300 are withdrawals.
            Assert.Equal(new[] { 1000m, 50m, 0m, 0m }, dt.Rows.Cast<DataRow>().Select(r => (decimal)r["입금"]));
            Assert.Equal(new[] { 0m, 0m, 7m, 300m }, dt.Rows.Cast<DataRow>().Select(r => (decimal)r["지급"]));
            // Filtering by account 2 leaves only its CMA row.
            Assert.Single(Rows("전계좌거래내역조회", "acct_seq", "2").Rows);
        }

        [Fact]
        public void 계좌거래내역_건수_삭제_업무삭제()
        {
            SeedAcct();
            App.Sql(@"delete from gerp_upmu_gbn; delete from gerp_upmu_gbn_dtl;
insert into gerp_upmu_gbn values (1,'20240101120000'),(2,'20240301120000');
insert into gerp_upmu_gbn_dtl values (1),(1),(2);");
            // seq is a comma list with a trailing comma, naming accounts 1 and 2 for the check
            // column. The date is written with dashes.
            object[] arWhere = { "table_nm", "gacct_tr_dd", "check_column", "tr_date", "start_date", "2024-01-05", "seq", "1,2,", "check", "acct_seq" };

            // One gacct_tr_dd row matches; the later-dated row of account 1 is outside the
            // condition and survives the delete.
            Assert.Equal("1", Rows("계좌거래내역건수조회", arWhere).Rows[0]["acccnt"].ToString());
            DataSet ds;
            Ok("계좌거래내역삭제", out ds, arWhere);
            Assert.Equal(new[] { "20240106" }, Col("select tr_date from gacct_tr_dd"));
            Error("계좌거래내역삭제", "table_nm", "gacct_tr_dd");

            // Rows with list_nb 1 are removed and list 2 stays. In the seed, only parent 1 is
            // stamped before start_date.
            Ok("계좌거래내역업무삭제", out ds, "table_nm", "gerp_upmu_gbn_dtl", "start_date", "2024-01-31");
            Assert.Equal(new[] { "2" }, Col("select list_nb from gerp_upmu_gbn_dtl"));
        }

        [Fact]
        public void SWIFT파일변환정보_조회_수정_삭제()
        {
            App.Sql(@"delete from gmanual_input;
insert into gmanual_input (contract_id, upmu_cd, seq, input_nm, input_value) values
 ('10001','SWIFT_MT940_거래내역_메세지순번',1,'1','5'),('10001','SWIFT_MT940_거래내역_메세지순번',2,'1','5'),
 ('10001','SWIFT_MT940_거래내역_메세지순번',3,'2','9'),('10001','다른업무',4,'1','1');");
            // Only rows of the SWIFT upmu code are returned, in descending seq. acct_seq 1 then
            // keeps the rows whose input_nm is '1'.
            Assert.Equal(new[] { "3", "2", "1" }, Col(Rows("SWIFT파일변환정보조회", "contract_id", "10001"), "seq"));
            Assert.Equal(new[] { "2", "1" }, Col(Rows("SWIFT파일변환정보조회", "contract_id", "10001", "acct_seq", "1"), "seq"));
            DataSet ds;
            // Update and delete each return one affected row, and the untouched rows keep their
            // values.
            Assert.Equal(1, Ok("SWIFT파일변환정보수정", out ds, "contract_id", "10001", "seq", "1", "input_value", "6"));
            Assert.Equal(1, Ok("SWIFT파일변환정보삭제", out ds, "contract_id", "10001", "seq", "2"));
            Assert.Equal(new[] { "1:6", "3:9", "4:1" }, Col("select seq || ':' || input_value from gmanual_input order by seq"));
        }

        [Fact]
        public void 카드_원장조회_갱신_목록_KSNET카드()
        {
            SeedOnline();
            App.Sql(@"delete from gcard; delete from gcard_online_info; delete from gksnet_card;
insert into gcard (card_seq, card_nb, card_user_nm) values (1,'9400123400001111','홍길동'),(2,'9400567800002222','김철수');
insert into gcard_online_info values (1,'KC001','Y'),(2,'KC001','N');
insert into gksnet_card (card_ini, card_no, contract_id, class, user_name) values ('KB','1111222233334444','10001','1','가'),('KB','5555666677778888','10001','2','나');");
            // "1234" matches part of card 1's number only.
            Assert.Equal(new[] { "1" }, Col(Rows("카드원장조회", "card_nb", "1234"), "card_seq"));
            DataSet ds;
            Ok("카드원장갱신", out ds, "card_seq", "2", "card_column", "last_bill_upd_dt", "card_date", "20240105");
            // coalesce turns NULL into '' so the card that was not updated compares as empty.
            Assert.Equal(new[] { "", "20240105" }, Col("select coalesce(last_bill_upd_dt, '') from gcard order by card_seq"));
            DataTable dt = Rows("카드목록조회");
            // The list returns only card 1, whose online link has 'Y' as its third value.
            Assert.Equal(new[] { "1" }, Col(dt, "card_seq"));
            Assert.Equal("국민카드", dt.Rows[0]["card_nm"]);

            Assert.Equal(new[] { "5555666677778888" }, Col(Rows("KSNET카드원장조회", "card_no", "5555"), "card_no"));
            Ok("KSNET카드원장갱신", out ds, "card_no", "1111222233334444", "card_column", "last_appr_upd_dt", "card_date", "20240106");
            Assert.Equal(new[] { "20240106", "" }, Col("select coalesce(last_appr_upd_dt, '') from gksnet_card order by card_no"));
        }

        [Fact]
        public void 타ERP연동_조회와_등록()
        {
            SeedOnline();
            App.Sql(@"delete from gerp_dsn_info; delete from gerp_service; delete from gerp_map_table; delete from gerp_table_dtl; delete from gerp_map_table_dtl;
insert into gerp_dsn_info (contract_id, dsn, uid) values ('10001','erp1','u1'),('10002','erp2','u2');
insert into gerp_service values ('01S00002','매출',2),('01R00015','잔액',1),('0','더존',3),('99','기타',4);
insert into gerp_map_table values ('10001','01S00002','GACCT','ERP_ACCT',null,null,'I'),('10001','01R00015','GCARD','ERP_CARD',null,null,'I');
insert into gerp_table_dtl values ('GACCT','ACCT_NB','Y',20),('GACCT','ACCT_NM','N',100);
insert into gerp_map_table_dtl (contract_id, service_id, table_nm, col_nm, col_nm_map) values ('10001','01S00002','GACCT','ACCT_NB','NO'),('10001','01S00002','GACCT','ACCT_NM','NM');");

            // These results are unordered, so they are sorted before comparing.
            Assert.Equal(new[] { "erp1", "erp2" }, Col(Rows("ERP_DSN조회"), "dsn").OrderBy(s => s));
            Assert.Equal(new[] { "10001", "10002" }, Col(Rows("타ERP연동기업번호조회"), "contract_id").OrderBy(s => s));
            // The order follows gerp_service's third column: the GCARD mapping's service has 1 and
            // the GACCT mapping's service has 2.
            Assert.Equal(new[] { "GCARD", "GACCT" }, Col(Rows("타ERP연동테이블목록조회", "contract_id", "10001"), "table_nm"));
            Assert.EndsWith("필수입력 항목이 없습니다.\n[contract_id]", Error("타ERP연동테이블목록조회"));
            Assert.Equal(new[] { "NO", "NM" }, Col(Rows("타ERP연동컬럼조회", "contract_id", "10001", "table_nm", "GACCT"), "col_nm_map").OrderByDescending(s => s));
            Assert.EndsWith("[table_nm]", Error("타ERP연동컬럼조회", "contract_id", "10001"));
            // Returns the named table's column names in definition order.
            Assert.Equal(new[] { "service_id", "service_nm", "sort_order" }, Col(Rows("타ERP연동테이블컬럼조회", "erp_table_nm", "gerp_service"), "column_name"));
            Assert.Equal(2, Rows("타ERP연동테이블상세조회", "erp_table_nm", "gerp_map_table", "erp_contract_id", "10001").Rows.Count);

            DataSet ds;
            // erp_sql is run as given; here it adds a service with sort order 0.
            Ok("타ERP연동정보등록", out ds, "erp_sql", "insert into gerp_service values ('01S00001','매입',0)");
            Assert.EndsWith("[erp_sql]", Error("타ERP연동정보등록"));
            // The list excludes '0' and '99' and is ordered by sort order, so the new service
            // comes first. The other list returns only '0'.
            Assert.Equal(new[] { "01S00001", "01R00015", "01S00002" }, Col(Rows("영림원ERP연동서비스목록조회"), "service_id"));
            Assert.Equal(new[] { "0" }, Col(Rows("더존ERP연동서비스목록조회"), "service_id"));
        }

        [Fact]
        public void 아마란스로그_조회_개수_삭제_전체삭제()
        {
            App.Sql(@"delete from gapi_srlog;
insert into gapi_srlog (contract_id, log_date, log_time_msec, api_code) values ('10001','20240105','1','A::IN'),('10001','20240106','2','A::IN'),
 ('10001','20240106','3','A::OUT'),('10002','20240106','4','A::IN');");
            // service_type IN matches api_codes ending in IN within the contract and date range:
            // the first two rows.
            object[] arWhere = { "contract_id", "10001", "start_date", "20240101", "end_date", "20240131", "service_type", "IN" };

            // Results come in descending log_time_msec.
            Assert.Equal(new[] { "2", "1" }, Col(Rows("아마란스로그조회", arWhere), "log_time_msec"));
            DataSet ds;
            // The count and delete services report 2 through their return value rather than a
            // result table.
            Assert.Equal(2, Ok("아마란스로그개수조회", out ds, arWhere));
            Assert.Equal(2, Ok("아마란스로그삭제", out ds, arWhere));
            Assert.Equal(new[] { "3", "4" }, Col("select log_time_msec from gapi_srlog order by 1"));
            Ok("아마란스로그전체삭제", out ds);
            Assert.Empty(App.Sql("select * from gapi_srlog").Rows);
        }

        [Fact]
        public void 펌뱅킹_로그와_서비스전문정보()
        {
            App.Sql(@"delete from gfb_srlog; delete from gfb_service_cdata; delete from gfb_service_pdata;
insert into gfb_srlog values ('20240105'),('20240110'),('20240301');
insert into gfb_service_cdata values ('004','10',1,'공통1','C',10,null),('004','10',2,'공통2','N',5,null),('088','10',1,'다른','C',1,null);
insert into gfb_service_pdata values ('004','10','100','S',2,'개별2','C',3,null),('004','10','100','S',1,'개별1','C',3,null),('004','10','100','R',1,'응답','C',3,null);");
            // Only dates inside the range are returned, newest first. Leaving out toDate fails
            // with its name in the message.
            Assert.Equal(new[] { "20240110", "20240105" }, Col(Rows("펌뱅킹로그조회", "fromDate", "20240101", "toDate", "20240131"), "tr_date"));
            Assert.EndsWith("[toDate]", Error("펌뱅킹로그조회", "fromDate", "20240101"));

            DataSet ds;
            Ok("펌뱅킹_서비스전문정보조회", out ds, "bank_id", "004", "banking_type_id", "10", "sr_type", "S", "service_cd", "100");
            // Returns two named tables: common fields for the bank and banking type, and detail
            // fields for the sr_type and service code. The detail rows are ordered by their fifth
            // value, 1 before 2.
            Assert.Equal(new[] { "firmLogInfo", "firmLogInfo_dtl" }, ds.Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.Equal(new[] { "공통1", "공통2" }, Col(ds.Tables[0], "항목").OrderBy(s => s));
            Assert.Equal(new[] { "개별1", "개별2" }, Col(ds.Tables[1], "항목"));
            Assert.EndsWith("[sr_type]", Error("펌뱅킹_서비스전문정보조회", "bank_id", "004", "banking_type_id", "10"));
        }

        [Fact]
        public void 기업별환경설정_조회와_저장()
        {
            App.Sql("delete from gsys_env_co; insert into gsys_env_co values ('10001','<a/>'),('10002','<b/>');");
            Assert.Equal(new[] { "<b/>" }, Col(Rows("기업별환경설정조회", "CONTRACT_ID", "10002"), "config_info"));
            DataSet ds;
            // Saving replaces the config for CONTRACT_ID 10002 only, and the other contract's row
            // is untouched.
            Ok("기업별환경설정저장", out ds, "CONTRACT_ID", "10002", "CONFIG_INFO", "<c x='1'/>");
            Assert.Equal(new[] { "<a/>", "<c x='1'/>" }, Col("select config_info from gsys_env_co order by contract_id"));
            Assert.EndsWith("[CONFIG_INFO]", Error("기업별환경설정저장", "CONTRACT_ID", "10002"));
        }

        [Fact]
        public void 맞춤서비스_등록_조회_삭제_일괄삭제()
        {
            App.Sql("delete from gcustsvc_auth_info");
            DataSet ds;
            // Three registrations leave two services for 10001 and one for 10002.
            foreach (string szSvc in new[] { "S1", "S2" }) { Ok("맞춤서비스등록", out ds, "contract_id", "10001", "service_cd", szSvc); }
            Ok("맞춤서비스등록", out ds, "contract_id", "10002", "service_cd", "S1");
            Assert.Equal(new[] { "S1", "S2" }, Col(Rows("맞춤서비스조회", "CONTRACT_ID", "10001"), "service_cd").OrderBy(s => s));
            Assert.EndsWith("[service_cd]", Error("맞춤서비스등록", "contract_id", "10001"));

            Ok("맞춤서비스삭제", out ds, "contract_id", "10001", "service_cd", "S1");
            Assert.Equal(new[] { "10001:S2", "10002:S1" }, Col("select contract_id || ':' || service_cd from gcustsvc_auth_info order by 1"));
            // The bulk delete runs the SQL passed in sql, leaving only the 10002 row.
            Ok("맞춤서비스삭제일괄", out ds, "sql", "delete from gcustsvc_auth_info where contract_id = '10001'");
            Assert.Single(App.Sql("select * from gcustsvc_auth_info").Rows);
            Assert.EndsWith("[sql]", Error("맞춤서비스삭제일괄"));
        }
        #endregion
    }
}
