using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Data;

using NewInsManager.RENSANEX.Common.Data;


namespace NewInsManager.RENSANEX.Common.Utility
{
	/// <summary>
	/// 입력받은 문자열에 대한 검증
	/// </summary>
	public class Validation
	{

		#region "Fields"

		/// <summary>
		/// Static and shared. Setting StringEncoder changes IsValidLength for every caller in the
		/// process.
		/// </summary>
		private static Encoding _StringEncoder = Encoding.Default;

		#endregion

		#region "Constructors"

		#endregion

		#region "Public Properties"

		/// <summary>
		/// StringLenght 함수에서 사용할 인코딩
		/// </summary>
		public static Encoding StringEncoder
		{
			get
			{
				return _StringEncoder;
			}
			set
			{
				_StringEncoder = value;
			}
		}

		#endregion

		#region "Public Methods"

		/// <summary>
		/// 문자열의 길이를 지정 범위 검증합니다. 
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <param name="nMin">최소길이</param>
		/// <param name="nMax">최대길이</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsValidLength(string szIn, int nMin, int nMax)
		{
			// Counts encoded bytes, not characters. Under a multibyte code page one Hangul
			// character can count as more than 1. A null szIn throws.
			int nLength = StringEncoder.GetByteCount(szIn);
			if (nLength >= nMin && nLength <= nMax)
				return true;

			return false;
		}

		/// <summary>
		/// 숫자로만 이루어진 문자열에 대한 검증을 수행합니다. 
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <param name="nMin">최소길이</param>
		/// <param name="nMax">최대길이</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsNumeric(string szIn, int nMin, int nMax)
		{
			// The lengths go into a {min,max} quantifier. nMin greater than nMax makes Regex
			// throw, and a length of 0 lets an empty string pass.
			return Regex.IsMatch(szIn, @"^[0-9]{" + nMin.ToString() + "," + nMax.ToString() + "}$");
		}

		/// <summary>
		/// 실수에 대한 검증.
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsDecimal(string szIn)
		{
			// Every part is optional, so an empty string or a lone sign matches.
			return Regex.IsMatch(szIn, @"^[+-]?[0-9]*[.]?[0-9]*$");
		}

		/// <summary>
		/// 영문자에 대한 검증
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <param name="nMin">최소길이</param>
		/// <param name="nMax">최대길이</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsAlpha(string szIn, int nMin, int nMax)
		{
			return Regex.IsMatch(szIn, @"^[A-Za-z]{" + nMin.ToString() + "," + nMax.ToString() + "}$");
		}

		/// <summary>
		/// 영문 대문자에 대한 검증. 
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <param name="nMin">최소길이</param>
		/// <param name="nMax">최대길이</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsAlphaUpper(string szIn, int nMin, int nMax)
		{
			return Regex.IsMatch(szIn, @"^[A-Z]{" + nMin.ToString() + "," + nMax.ToString() + "}$");
		}

		/// <summary>
		/// 영문 소문자에 대한 검증. 
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <param name="nMin">최소길이</param>
		/// <param name="nMax">최대길이</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsAlphaLower(string szIn, int nMin, int nMax)
		{
			return Regex.IsMatch(szIn, @"^[a-z]{" + nMin.ToString() + "," + nMax.ToString() + "}$");
		}

		/// <summary>
		/// 한글에 대한 검증. 
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <param name="nMin">최소길이</param>
		/// <param name="nMax">최대길이</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsHangul(string szIn, int nMin, int nMax)
		{
			// The range covers precomposed syllables only, so standalone jamo do not match.
			return Regex.IsMatch(szIn, @"^[가-힣]{" + nMin.ToString() + "," + nMax.ToString() + "}$");
		}

		/// <summary>
		/// 숫자와 알파벳이 모두 포함되어 있는지 검증
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <param name="nMin">최소길이</param>
		/// <param name="nMax">최대길이</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsAlphaNumeric(string szIn, int nMin, int nMax)
		{
			return Regex.IsMatch(szIn, @"^[0-9A-Za-z]{" + nMin.ToString() + "," + nMax.ToString() + "}$");
		}

		/// <summary>
		/// 숫자,영문,한글이 모두 포함되어 있는지 검증
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <param name="nMin">최소길이</param>
		/// <param name="nMax">최대길이</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsAlphaNumericWithHangul(string szIn, int nMin, int nMax)
		{
			return Regex.IsMatch(szIn, @"^[가-힣0-9A-Za-z]{" + nMin.ToString() + "," + nMax.ToString() + "}$");
		}

		/// <summary>
		/// E-mail Format 검증
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsValidEmail(string szIn)
		{
			return Regex.IsMatch(szIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
		}

		/// <summary>
		/// IP 주소 검증
		/// </summary>
		/// <param name="szIn">검증 문자열</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsValidIPv4(string szIn)
		{
			return Regex.IsMatch(szIn, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$");
		}
		/// <summary>
		/// DateTime 변환 가능 검증
		/// </summary>
		/// <param name="sDateTime">검증 문자열</param>
		/// <returns>true:검증성공, false:검증실패</returns>
		public static bool IsDateTime(string sDateTime)
		{
			bool bResult = false;
			try
			{
				// Parses using the current culture. Null or unparsable input lands in the catch
				// and returns false.
				DateTime temp = DateTime.Parse(sDateTime);
				bResult = true;
			}
			catch (Exception ex)
			{
				bResult = false;
			}
			return bResult;
		}



		public static int VerifyTable(GeneralDictionary colVerifyOption, DataTable dtOrg, out DataTable dtSuccess, out DataTable dtError, bool bTrim)
		{
			VerifyOption opt = null;
			string szBuffer = null;
			// 전체 검증실패 건수.
			int nErrorRecordCount = 0;
			dtSuccess = null;
			dtError = null;

			// -1 means bad arguments, as opposed to a count of 0. Both outputs stay null.
			if (colVerifyOption == null || dtOrg == null)
				return -1;

			dtSuccess = dtOrg.Copy();
			// 새로 추가된(Added) 행은 Delete 하면 바로 빠져 아래 foreach 가 깨지므로 먼저 확정한다.
			dtSuccess.AcceptChanges();
			// Clone takes the schema only, so dtError starts empty with the same columns.
			dtError = dtOrg.Clone();

			// The outputs are created before this check, so an empty input still yields an empty
			// copy and an empty error table.
			if (dtOrg.Rows.Count <= 0)
				return 0;

			// 모든 행을 검증합니다.
			foreach (DataRow row in dtSuccess.Rows)
			{
				//각 행의 각항목에 대한 옵션을 가져와서 열단락 검증을 수행합니다.
				foreach (string szColumnName in colVerifyOption.Keys)
				{
					opt = colVerifyOption[szColumnName] as VerifyOption;
					// 옵션값을 찾을 수 없으면, 열단락을 검증하지 않습니다.
					if (opt != null)
					{
						try
						{
							szBuffer = row[szColumnName].ToString();
							// 양쪽공백 제거옵션
							if (bTrim)
								szBuffer = szBuffer.Trim();

							// 옵션에 의해 없에야 할 문자를 없에기.
							szBuffer = opt.StripIgnoreChars(szBuffer);
							// 없앤 문자열을 원본테이블에 적용.
							row[szColumnName] = szBuffer;

							// 만족시키지 못하면, 테이블의 내용을 옮기고, 원본테이블에서 제거.
							if (!(opt.IsMatchOnly(szBuffer)))
							{
								// ImportRow must run before Delete, because a deleted row's
								// current values can no longer be read. The copy in dtError keeps
								// the values already stripped for this and earlier columns.
								dtError.ImportRow(row);
								// Only marks the row. AcceptChanges below removes it, so dtSuccess
								// ends with the passing rows.
								row.Delete();
								nErrorRecordCount++;
								// The first failing column decides. A row is moved and counted at
								// most once, so the count is in rows.
								break;
							}
						}
						catch (Exception ex)
						{
							// A failing column, such as a missing one, is skipped, and the row can
							// still end up in dtSuccess.
							Trace.WriteLine(ex.ToString());
						}
					}
				}
			}
			dtSuccess.AcceptChanges();
			dtError.AcceptChanges();

			return nErrorRecordCount;
		}

		public static int VerifyTable(GeneralDictionary colVerifyOption, DataTable dtOrg, out DataTable dtOut, bool bTrim)
		{
			VerifyOption opt = null;
			string szBuffer = null;
			// 전체 검증실패 건수.
			int nErrorRecordCount = 0;
			dtOut = null;

			if (colVerifyOption == null || dtOrg == null)
				return -1;

			dtOut = dtOrg.Copy();

			//에러구분 컬럼 추가.
			if (!(dtOut.Columns.Contains("@ERROR_YN")))
			{
				dtOut.Columns.Add(new DataColumn("@ERROR_YN", typeof(string)));
			}
			//에러컬럼명 추가
			if (!(dtOut.Columns.Contains("@ERROR_COLUMN_NM")))
			{
				dtOut.Columns.Add(new DataColumn("@ERROR_COLUMN_NM", typeof(string)));
			}

			if (dtOrg.Rows.Count <= 0)
				return 0;

			// 모든 행을 검증합니다.
			foreach (DataRow row in dtOut.Rows)
			{
				//각 행의 각항목에 대한 옵션을 가져와서 열단락 검증을 수행합니다.
				foreach (string szColumnName in colVerifyOption.Keys)
				{
					opt = colVerifyOption[szColumnName] as VerifyOption;
					// 옵션값을 찾을 수 없으면, 열단락을 검증하지 않습니다.
					if (opt != null)
					{
						try
						{
							szBuffer = row[szColumnName].ToString();
							// 양쪽공백 제거옵션
							if (bTrim)
								szBuffer = szBuffer.Trim();

							// 옵션에 의해 없에야 할 문자를 없에기.
							szBuffer = opt.StripIgnoreChars(szBuffer);
							// 없앤 문자열을 원본테이블에 적용.
							row[szColumnName] = szBuffer;

							// 만족시키지 못하면, 에러구분과 에러컬럼명을 기록.
							if (opt.IsMatchOnly(szBuffer))
							{
								// Overwritten by "Y" if a later column fails. A row where no
								// column was checked keeps DBNull here.
								row["@ERROR_YN"] = "N";
								continue;
							}
							else
							{
								row["@ERROR_YN"] = "Y";
								row["@ERROR_COLUMN_NM"] = szColumnName;
								nErrorRecordCount++;
								// Only the first failing column name is kept per row, and the
								// count is in rows.
								break;
							}
						}
						catch (Exception ex)
						{
							Trace.WriteLine(ex.ToString());
						}
					}
				}
			}
			dtOut.AcceptChanges();
			return nErrorRecordCount;
		}

		public static int VerifyTableAllScan(GeneralDictionary colVerifyOption, DataTable dtOrg, out DataTable dtOut, bool bTrim)
		{
			VerifyOption opt = null;
			string szBuffer = null;
			// 전체 검증실패 건수.
			int nErrorRecordCount = 0;
			dtOut = null;

			if (colVerifyOption == null || dtOrg == null)
				return -1;

			dtOut = dtOrg.Copy();

			//에러구분 컬럼 추가.
			if (!(dtOut.Columns.Contains("@ERROR_YN")))
			{
				dtOut.Columns.Add(new DataColumn("@ERROR_YN", typeof(string)));
			}
			//에러컬럼명 추가
			if (!(dtOut.Columns.Contains("@ERROR_COLUMN_NM")))
			{
				// The column holds a List<string>, not text. Each row gets its own list, which can
				// be empty.
				dtOut.Columns.Add(new DataColumn("@ERROR_COLUMN_NM", typeof(List<string>)));
			}

			if (dtOrg.Rows.Count <= 0)
				return 0;
			
			// 모든 행을 검증합니다.
			foreach (DataRow row in dtOut.Rows)
			{
				List<string> errorColumnList = new List<string>();
				//각 행의 각항목에 대한 옵션을 가져와서 열단락 검증을 수행합니다.
				foreach (string szColumnName in colVerifyOption.Keys)
				{
					opt = colVerifyOption[szColumnName] as VerifyOption;
					// 옵션값을 찾을 수 없으면, 열단락을 검증하지 않습니다.
					if (opt != null)
					{
						try
						{
							szBuffer = row[szColumnName].ToString();
							// 양쪽공백 제거옵션
							if (bTrim)
								szBuffer = szBuffer.Trim();

							// 옵션에 의해 없에야 할 문자를 없에기.
							szBuffer = opt.StripIgnoreChars(szBuffer);
							// 없앤 문자열을 원본테이블에 적용.
							row[szColumnName] = szBuffer;

							// 만족시키지 못하면, 에러컬럼 목록에 추가.
							if (!(opt.IsMatchOnly(szBuffer)))
							{
								errorColumnList.Add(szColumnName);
								// Counts failing cells, not rows. One row with three bad columns
								// adds 3.
								nErrorRecordCount++;
							}
						}
						catch (Exception ex)
						{
							Trace.WriteLine(ex.ToString());
						}
					}
				}
				row["@ERROR_COLUMN_NM"] = errorColumnList;
				if (errorColumnList.Count > 0)
				{
					row["@ERROR_YN"] = "Y";
				}
				else
				{
					row["@ERROR_YN"] = "N";
				}
			}
			dtOut.AcceptChanges();
			return nErrorRecordCount;
		}

		/// <summary>
		/// 범용 String 검증 옵션 클래스.
		/// </summary>
		public class VerifyOption
		{
			#region "Fields"

			/// <summary>
			/// 제거해야할 문자를 찾아내기 위한 정규표현식 개체.
			/// </summary>
			protected System.Text.RegularExpressions.Regex _regexIgnore;
			/// <summary>
			/// 검증을 수행하기 위한 정규표현식 개체.
			/// </summary>
			protected System.Text.RegularExpressions.Regex _regexMatch;

			/// <summary>
			/// 제거해야할 문자를 지정한 정규표현식.
			/// </summary>
			protected string _szIgnoreChars = string.Empty;
			/// <summary>
			/// 검증을 수행하기 위한 정규표현식
			/// </summary>
			protected string _szRegexMatch = string.Empty;

			#endregion

			#region "Constructors"

			/// <summary>
			/// 주어진 정규표현식으로 정규표현식 개체를 만듭니다.
			/// </summary>
			/// <param name="szIgnoreChars">무시해야할 문자</param>
			/// <param name="szRegexMatch">검증을 수행하기 위한 정규표현식</param>
			public VerifyOption(string szIgnoreChars, string szRegexMatch)
			{
				_szIgnoreChars = szIgnoreChars;
				_szRegexMatch = szRegexMatch;
				if (!(string.IsNullOrEmpty(szIgnoreChars)))
				{
					// The argument is wrapped as a character class, so it is a set of characters
					// to delete, not a pattern.
					_regexIgnore = new Regex("[" + szIgnoreChars + "]", RegexOptions.Multiline);
				}
				if (!(string.IsNullOrEmpty(szRegexMatch)))
				{
					// The pattern is used as given, so it is unanchored unless it contains ^ or $.
					// ^ and $ match at the start and end of the whole value, not at each line.
					_regexMatch = new Regex(szRegexMatch);
				}
			}

			#endregion

			#region "Public Methods"

			/// <summary>
			/// 주어진 문자열에서 무시문자열을 제거한 후 반환합니다.
			/// </summary>
			public string StripIgnoreChars(string szValue)
			{
				if (_regexIgnore == null)
					return szValue;
				else
					return _regexIgnore.Replace(szValue, string.Empty);
			}

			/// <summary>
			/// 무시문자열을 제거하지 않고 검증을 수행합니다.
			/// </summary>
			public bool IsMatchOnly(string szValue)
			{
				// A null or empty pattern accepts every value.
				if (_regexMatch == null)
					return true;
				else
					return _regexMatch.IsMatch(szValue);
			}

			/// <summary>
			/// 무시문자열을 제거 한 후 검증을 수행합니다. 
			/// </summary>
			public bool IsValid(string szValue)
			{
				// 무시 옵션 적용
				// 매칭에 필요없는 문자열을 주어진 옵션에 따라 제거.
				szValue = StripIgnoreChars(szValue);

				if (_regexMatch == null)
					return true;
				else
					return _regexMatch.IsMatch(szValue);
			}

			#endregion
		}

		//사업자번호 체크
		public static bool VerifyCoRegNb(string szCoRegNb)
		{
			int L;
			int add = 0;
			int Nume = 0;
			int NumeLen = 0;

			string[] args = { "1", "3", "7", "1", "3", "7", "1", "3", "5" };

			// The 10-digit check also rejects null, signs and spaces before the digit arithmetic
			// runs.
			if (!IsNumeric(szCoRegNb, 10, 10)) return false;

			for (L = 0; L < 9; ++L)
			{
				add = add + (Convert.ToInt32(szCoRegNb[L].ToString()) * (int.Parse(args[L])));
			}

			// Adds floor(d9 * 5 / 10) on top of the weighted sum. Example "1234567891": the
			// weighted sum of the first nine digits is 165, plus 45 / 10 = 4 gives 169, 169 % 10 =
			// 9, so the check digit must be 10 - 9 = 1.
			add = add + ((Convert.ToInt32(szCoRegNb[8].ToString()) * 5) / 10);

			// A remainder of 0 requires check digit 0, not 10.
			NumeLen = add % 10;
			if (NumeLen != 0)
			{
				Nume = 10 - NumeLen;
			}
			else
			{
				Nume = 0;
			}
			if (Nume != Convert.ToInt32(szCoRegNb[9].ToString()))
			{
				return false;
			}
			return true;
		}

		public static bool VerifyCoRegNb(string szCoRegNb, bool IsPersonal)
		{
			int nMonth = 0;

			// Input shorter than five characters, or with a non-number at the 4th and 5th, fails.
			if (szCoRegNb.Length < 5 || !int.TryParse(szCoRegNb.Substring(3, 2), out nMonth)) return false;
	
			if (IsPersonal)
			{
				// Codes 00-79, 80, 89 and 90-99 pass when IsPersonal is true, so only 81-88 fail.
				if((nMonth >= 0 && nMonth <= 79) || (nMonth >= 90 && nMonth <= 99) || (nMonth == 89) || (nMonth == 80) )
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{

				// Mirror of the personal branch: only 81-88 pass here.
				if((nMonth >= 0 && nMonth <= 79) || (nMonth >= 90 && nMonth <= 99) || (nMonth == 89) || (nMonth == 80) )
				{
					return false;
				}
				else
				{
					return true;
				}
				
			}
		}

		public static bool VerifyJuminRegNb(string juminNo)
		{
			
			if (!IsNumeric(juminNo, 13, 13)) return false;

			// 13자리의 문자로 구성된 배열 book을 선언합니다
			string[] book = new string[13];
			// 계산결과 담을 sum 변수 선언합니다.
			int Sum = 0; int com;

			// for문을 통해서 문자열로 된 주민등록번호를 문자 하나씩 배역에 담습니다.
			for (int Cnt = 0;Cnt < 13;Cnt++)
			{
				book[Cnt] = juminNo.Substring(Cnt, 1);
			}

			// 계산식을 자리별로 정의
			Sum = Sum + (int.Parse(book[0]) * 2); 
			Sum = Sum + (int.Parse(book[1]) * 3);
			Sum = Sum + (int.Parse(book[2]) * 4);
			Sum = Sum + (int.Parse(book[3]) * 5);
			Sum = Sum + (int.Parse(book[4]) * 6); 
			Sum = Sum + (int.Parse(book[5]) * 7);
			Sum = Sum + (int.Parse(book[6]) * 8); 
			Sum = Sum + (int.Parse(book[7]) * 9);
			Sum = Sum + (int.Parse(book[8]) * 2); 
			Sum = Sum + (int.Parse(book[9]) * 3);
			Sum = Sum + (int.Parse(book[10]) * 4); 
			Sum = Sum + (int.Parse(book[11]) * 5);
			// Twelve weighted digits with weights 2-9 then 2-5, reduced mod 11.
			Sum = Sum % 11;
			com = 11 - Sum;
			// 11 - (Sum % 11) can be 10 or 11. These wrap to 0 and 1: a remainder of 0 needs check
			// digit 1, and a remainder of 1 needs 0.
			if (com > 9) com = com - 10;

			if (int.Parse(book[12]) == com)
				return true;
			else
				return false;

		}

		#endregion
	}
}
