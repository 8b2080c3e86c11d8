/*
 * Holds the program's version strings and a list of update notes as public static fields for other
 * code to read; nothing here computes or checks them.
 */
namespace NewInsManager.RENSANEX.Global
{
    public class GVersion
    {
        /// <summary>
        /// The constructor does nothing, since every value is static and readable without an
        /// instance.
        /// </summary>
        public GVersion()
        {
        }

        /// <summary>
        /// 프로그램 버전을 가져옵니다
        /// </summary>
        public static string preAppVersion = "2.0.4";
        /// <summary>
        /// Neither version field is readonly or const, so any caller can overwrite it at run time.
        /// </summary>
        public static string AppVersion = "2.0.5";

        public static class Notice
        {
            /// <summary>
            /// Each entry is one note: a bracketed tag, then its description.
            /// </summary>
            public static string[] 업데이트목록 = {"[더존/영림원 ERP연동] 이용내역(승인매입여부) 초기 설정 변경 ",
                                            "[설정] CServer 펌통신사용여부 설정 추가",
                                            "[암호화설정] 암호화방식 변경 및 개인정보암호화 설정 추가",
                                            "[설정] 인증서임시복사 기본값 및 멀티스크래핑 동시갯수 설정 추가",                                      
                                            "[설정] Service 섹션 ServiceLogCrypto 엔트리 설정 추가",
                                            "[기업별환경설정,설정] 스케줄러분리기능 관련항목 추가",
                                            "[온라인정보관리] Cert_Path변경 쿼리 수정(온라인ID 없으면 Insert 있으면 Update)"};
        }
    }
}
