/*
 * Loads one XML configuration file, found from the folder the program runs in, and exposes its
 * entries as static typed properties grouped by section: application, component, Windows service,
 * database, service, service pool, firmbanking, scheduler and web server. Initialize must run
 * first. It derives the install root from the given folder, opens the file into the shared
 * _profile, computes the test and debug flags from AppMode, fills the default folder paths,
 * records the first local IPv4 address and loads the crypto provider. After that, nearly every
 * property reads or writes _profile on each access and passes a built-in default. The database
 * password and connection string also go through I_CP.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using NewInsManager.RENSANEX.Common.Profile;
using Xml = NewInsManager.RENSANEX.Common.Profile.Xml;
using NewInsManager.RENSANEX.Common.Utility;
using NewInsManager.RENSANEX.Cypto.Interface;
using System.Net.Sockets;

namespace DRADEREX.Common.Application
{
    /// <summary>
    /// 현재 구성에서 InsConfigure 를 객체화 하기에는 너무 많은 구성과 영향이 있다
    /// 여러개 프로젝트 파일이 있다면 공통 분모를 가진 프로젝트에서 구현해도 무방
    /// </summary>
    public static class InsConfigure
    {
        /// <summary>
        /// Shared profile opened by Initialize. It stays null until then, so any property that does
        /// not check for null throws NullReferenceException if it is used earlier; only the
        /// scheduler properties check for it.
        /// </summary>
        private static Profile _profile = null;

        /// <summary>
        /// Section names in the XML file. Each property passes one of these together with its key,
        /// so the same key name in two sections (ConfigChangeNy, IsDebug, BANK_USER_ID,
        /// MASTERLOGIN) refers to separate entries.
        /// </summary>
        private static readonly string _SectionApplication = "APPLICATION";
        private static readonly string _SectionComponent = "COMPONENT";
        private static readonly string _SectionDatabase = "DATABASE";
        private static readonly string _SectionService = "SERVICE";
        private static readonly string _SectionServicePool = "SERVICEPOOL";
        private static readonly string _SectionWinService = "WINSERVICE";
        private static readonly string _SectionFirmbanking = "FIRMBANKING";
        /// <summary>
        /// Section used by the scheduler properties, which also keep a copy of each value in a
        /// field so they still answer before a profile is loaded.
        /// </summary>
        private static readonly string _profileSection = "SCHEDULER";
        private static readonly string _SectionWebServer = "WEBSERVER";

        /// <summary>
        /// Folder passed to Initialize, kept exactly as given with no trimming of a trailing
        /// separator. It is the base for most derived folders and for the updater and starter
        /// file-name defaults.
        /// </summary>
        private static string _AppDirectory = string.Empty;
        /// <summary>
        /// Install root: _AppDirectory with a trailing "\Client" or "\Service" removed, or the
        /// whole folder when it has neither suffix. The configuration file and the AppData folder
        /// are located from here.
        /// </summary>
        private static string _InsideBankDirectory = string.Empty;
        /// <summary>
        /// Client and scheduler folders. Both are filled by SetOtherAppDirectory from _AppDirectory
        /// and the scheduler flag, and serve as defaults for AppDirectoryByInsideBank and
        /// AppDirectoryByScheduler.
        /// </summary>
        private static string _AppDirectoryByInsideBank = string.Empty;
        private static string _AppDirectoryByScheduler = string.Empty;
        /// <summary>
        /// Computed defaults for the directory properties below. Initialize sets them, and they are
        /// used only when the profile has no entry of its own under the matching key.
        /// </summary>
        private static string _AppReportDirectory = string.Empty;
        private static string _AppDocumentsDirectory = string.Empty;
        private static string _AppSaveDocumentsDirectory = string.Empty;
        private static string _AppDatabaseDirectory = string.Empty;
        private static string _AppIASDirectory = string.Empty;
        private static string _AppUserDirectory = string.Empty;
        private static string _AppHelpDirectory = string.Empty;
        private static string _AppNPKIDirectory = string.Empty;
        private static bool _APP_MODE_SCHEDULER = false;

        public static bool APP_MODE_SCHEDULER
        {
            get
            {
                return _APP_MODE_SCHEDULER;
            }
            // Setting the flag recomputes the client and scheduler folders at once. If it is set
            // before Initialize, the paths are first built from an empty base, but Initialize
            // calls SetOtherAppDirectory again with the real folder and the stored flag, so either
            // order ends with correct paths.
            set
            {
                _APP_MODE_SCHEDULER = value;
                SetOtherAppDirectory();
            }
        }

        public static bool APP_MODE_MANAGEMENT = false;
        public static bool APP_MODE_TEST = false;
        public static bool APP_MODE_DEBUG = false;
        public static bool APP_WEBSERVER_MODE = false;
        public static bool APP_FIRMSERVER_MODE = false;
        public static bool APP_DUAL_MODE = false;
        public static string LocalIP = string.Empty;
        /// <summary>
        /// Provider used to encrypt and decrypt the database credentials. It is assigned at the end
        /// of Initialize, so DbUserPassword and DbConnectionString can only be used after
        /// Initialize has run to completion.
        /// </summary>
        public static ICryptoProvider I_CP { get; set; }

        /// <summary>
        /// Field copies behind the scheduler properties. They hold the last value read or written
        /// and are returned as they are while _profile is null; the initial values here act as
        /// defaults before anything is set.
        /// </summary>
        private static string _szBankUserID = string.Empty;
        private static string _szBankUserIDList = string.Empty;
        private static bool _bFirmSchedule = false;
        private static bool _bDualSchedule = false;
        private static bool _bMasterLogin = true;
        private static string _SchedulerAlarmYN = "Y";
        private static bool _bHideForm = false;
        private static string _sShortLogService = string.Empty;
        private static bool _useSchedulerViewer = false;
        private static bool _activateSchedulerViewer = false;
        private static string _SchedulerConfigChangeYN = "Y";

        public static string AppPid = "";

        /// <summary>
        /// 애플리케이션 정보에 실행되는 위치
        /// ApplicationTypeEx에 정의 된 값 사용
        /// </summary>
        /// <param name="appDirectory">실행 위치</param>
        /// <returns></returns>
        public static int Initialize(string appDirectory)
        {
            // Call this once before any member that reads the profile. It returns 0 when every
            // step succeeds and throws if the configuration file is absent. A null argument fails
            // at the EndsWith call below.
            _AppDirectory = appDirectory;

            var mark = "";

            // The suffix test is case-sensitive and needs a leading backslash. A folder such as
            // "C:\X\client", or one that ends in "\Client\", matches neither branch, so the whole
            // folder is then taken as the install root.
            if (appDirectory.EndsWith("\\Client"))
            {
                mark = "\\Client";
            }
            else if (appDirectory.EndsWith("\\Service"))
            {
                mark = "\\Service";
            }

            // Example: "C:\X\Client" gives mark "\Client" and idx = LastIndexOf = 4, so the
            // install root is "C:\X". With no mark, idx is the full length and the root equals the
            // folder itself.
            int idx = mark.Length == 0 ? _AppDirectory.Length : _AppDirectory.LastIndexOf(mark);
            _InsideBankDirectory = _AppDirectory.Substring(0, idx);

            // The configuration file sits under the install root, not under the executable's
            // folder. For "C:\X\Client" it is "C:\X\Config\DRADEREXConfig.xml".
            var path = _InsideBankDirectory + "\\Config\\DRADEREXConfig.xml";
            // When the file is missing, start-up stops with an exception whose message carries the
            // full path. In that case _profile stays null and every profile-backed property stays
            // unusable.
            if (!File.Exists(path))
            {
                throw new Exception("경로에 설정파일이 존재하지 않습니다.\r\n" + path);
            }

            // Every later profile read and write goes through this one instance, which is opened
            // from the path checked just above.
            _profile = new Xml(path);

            // These flags are computed once here from the stored AppMode bits and are not
            // recomputed if AppMode is set later. Example: AppMode 18 has bits 2 and 16, so test
            // and debug are both true. AppMode 16 alone gives neither, because debug also needs
            // test mode. The default of 1 gives neither.
            IsAppModeTest = (AppMode & 2) != 0 || (AppMode & 4) != 0;
            IsAppModeDebug = (AppMode & 16) != 0 && IsAppModeTest;

            // These are only fallbacks, because each directory property returns the profile's
            // entry when one is present. The documents and save-documents folders start out equal.
            // The AppData folder sits under the install root, not under the executable's folder.
            _AppReportDirectory = _AppDirectory + "\\Reports";
            _AppDocumentsDirectory = _AppDirectory + "\\Documents";
            _AppSaveDocumentsDirectory = _AppDocumentsDirectory;
            _AppDatabaseDirectory = _AppDirectory + "\\Database";
            _AppIASDirectory = _AppDirectory + "\\Lib\\IAS";
            _AppUserDirectory = _AppDirectory + "\\User";
            _AppHelpDirectory = _AppDirectory + "\\Help";
            _AppNPKIDirectory = _InsideBankDirectory + "\\AppData";

            //클라이언트 IP정보를 수집하여 셋팅합니다
            SetLocalIP();
            //환경설정의 형태별로 다른 디렉토리 경로를 설정합니다
            SetOtherAppDirectory();

            //DB암호화
            I_CP = CryptHelper.GetCryptoProvider();

            // Any failure in the steps above leaves this method through an exception, so reaching
            // this return means every step ran; the value itself is always 0.
            return 0;
        }

        #region Application 환경 정보

        /// <summary>
        /// 계약 구분 ( 1, 2, 3, 4 )
        /// </summary>
        public static string AgencyDivision
        {
            // Stored as text, and the default "1" is returned when the entry is missing.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AgencyDivision", "1"); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AgencyDivision", value);  }
        }

        /// <summary>
        /// 애플리케이션 종류 (클라이언트, 서비스)
        /// </summary>
        private static int AppType
        {
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppType", 0); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppType", value); }
        }

        /// <summary>
        /// 테스트 운영 환경
        /// 1 - 운영 / 2 - 테스트 / 4 테스트 센터 / 8 테스트 xml / 16 추가 DEBUG, Log 등 테스트
        /// </summary>
        public static int AppMode
        {
            // Bit flags as described in the summary. Reading this before Initialize fails because
            // _profile is null. Setting it writes the profile, but IsAppModeTest and
            // IsAppModeDebug keep their values until Initialize runs again.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppMode", 1); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppMode", value); }
        }

        /// <summary>
        /// Set only by Initialize from the AppMode bits, so both are false before it runs;
        /// AppRegistryKey depends on the first one.
        /// </summary>
        public static bool IsAppModeTest { get; private set; }
        public static bool IsAppModeDebug { get; private set; }

        /// <summary>
        /// 버전
        /// </summary>
        public static string AppVersion
        {
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppVersion", "1.0.0"); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppVersion", value); }
        }

        /// <summary>
        /// 프로그램이 실행되는 경로 (클라이언트)
        /// </summary>
        public static string AppDirectory
        {
            // A stored AppDirectory entry overrides the folder passed to Initialize. The updater
            // and starter file defaults further down use the _AppDirectory field, not this
            // property, so they do not follow such an override.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppDirectory", _AppDirectory); }
        }

        /// <summary>
        /// 인사이드뱅크 디렉토리(최초 설치시)
        /// </summary>
        public static string InsideBankDirectory
        {
            // Same pattern: a stored entry wins over the root that Initialize computed by
            // stripping the suffix.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "InsideBankDirectory", _InsideBankDirectory); }
        }

        /// <summary>
        /// AppDirectory Path (realpath to client Directory , in case of Scheduler)
        /// </summary>
        public static string AppDirectoryByInsideBank
        {
            // The default comes from SetOtherAppDirectory, so it reflects the APP_MODE_SCHEDULER
            // value at the time of the last recompute. A stored entry replaces it in either mode.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppDirectoryByInsideBank", _AppDirectoryByInsideBank); }
        }

        /// <summary>
        /// AppDirectory Pathh (realpath to scheduler Directory , in case of Client)
        /// </summary>
        public static string AppDirectoryByScheduler
        {
            // The counterpart of AppDirectoryByInsideBank. In scheduler mode it equals the running
            // folder; otherwise it points at the sibling "Service" folder.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppDirectoryByScheduler", _AppDirectoryByScheduler); }
        }

        /// <summary>
        /// 프로그램이 실행되는 경로 보고서
        /// </summary>
        public static string AppReportDirectory
        {
            // Default "<folder>\Reports" under the running folder, unless the profile stores a
            // path of its own.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppReportDirectory", _AppReportDirectory); }
        }

        /// <summary>
        /// 프로그램이 실행되는 경로 전문서장
        /// </summary>
        public static string AppDocumentsDirectory
        {
            // Read-only, unlike AppSaveDocumentsDirectory. Both default to "<folder>\Documents",
            // so they differ only once a save folder has been stored through the setter below.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppDocumentsDirectory", _AppDocumentsDirectory); }
        }

        /// <summary>
        /// 프로그램이 실행되는 경로 전문서장
        /// </summary>
        public static string AppSaveDocumentsDirectory
        {
            // Writing here stores an explicit entry. From then on that entry is returned instead
            // of the Documents default, while AppDocumentsDirectory stays unchanged.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppSaveDocumentsDirectory", _AppSaveDocumentsDirectory); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppSaveDocumentsDirectory", value); }
        }

        /// <summary>
        /// User 설정 폴더 (MDI 창 세팅, 사용자 Config 등)
        /// </summary>
        public static string AppUserDirectory
        {
            get
            {
                // Default "<folder>\User". AppWindowStateCommonFile builds its own default from
                // this property, so a stored value here moves that file too.
                return _profile.GetValue(
                    InsConfigure._SectionApplication,
                    "AppUserDirectory",
                    _AppUserDirectory);
            }
        }

        public static string AppNPKIDirectory
        {
            // Default "<install root>\AppData". It is derived from the install root, so the client
            // and scheduler folders under one root share it.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppNPKIDirectory", _AppNPKIDirectory); }
        }

        /// <summary>
        /// 이력을 보관하는 레지스트리 키 값
        /// </summary>
        public static string AppRegistryKey
        {
            get
            {
                // The registry path is chosen by IsAppModeTest, which is fixed from Initialize
                // onward and false before it, so the non-test path is returned until then. The two
                // paths differ only by the extra "T" before the trailing backslash.
                return IsAppModeTest
                           ? @"Software\BelbevexBank\InsideBankNewT\"
                           : @"Software\BelbevexBank\InsideBankNew\";
            }
        }

        /// <summary>
        /// 지역 코드
        /// </summary>
        public static string AppCultureCode
        {
            // Culture name text with "ko-KR" as the default. No validation happens here, so
            // callers receive whatever the file holds.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppCultureCode", "ko-KR"); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppCultureCode", value); }
        }

        /// <summary>
        /// 스킨명
        /// </summary>
        public static string AppSkinName
        {
            // Free text that is passed through unchanged. The default is used only when the key is
            // absent.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppSkinName", "DRADEREX Office Blue"); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppSkinName", value); }
        }

        /// <summary>
        /// 폰트 명
        /// </summary>
        public static string AppFontName
        {
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppFontName", "Tahoma"); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppFontName", value); }
        }

        /// <summary>
        /// 폰트 크기
        /// </summary>
        public static int AppFontSize
        {
            // Integer entry with a default of 9 when it is not stored.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppFontSize", 9); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppFontSize", value); }
        }

        public static string AppWindowStateCommonFile
        {
            get
            {
                // The default is built from the AppUserDirectory property. Example: a user folder
                // of "C:\X\Client\User" gives "C:\X\Client\User\WINSTATE_COMMON.xml".
                return _profile.GetValue(
                    InsConfigure._SectionApplication,
                    "AppWindowStateCommonFile",
                    AppUserDirectory + "\\WINSTATE_COMMON.xml");
            }
        }

        /// <summary>
        /// 알림센터 실행파일 경로
        /// </summary>
        public static string AppUpdaterFileName
        {
            get
            {
                // The default is taken from the _AppDirectory field, so it always sits beside the
                // running executable unless the file stores a full path under this key.
                return _profile.GetValue(
                    InsConfigure._SectionApplication,
                    "AppUpdaterFileName",
                    _AppDirectory + "\\InsideBankUpdater.exe");
            }
        }

        /// <summary>
        /// 알림센터 업데이트 이후 파일명
        /// </summary>
        public static string AppUpdaterNewFileName
        {
            get
            {
                // Same folder and base name as AppUpdaterFileName with a ".new" extension. Both
                // defaults change together if the running folder changes.
                return _profile.GetValue(
                    InsConfigure._SectionApplication,
                    "AppUpdaterNewFileName",
                    _AppDirectory + "\\InsideBankUpdater.new");
            }
        }

        /// <summary>
        /// InsideBank7라이브러리 실행파일 경로
        /// </summary>
        public static string AppStarterFileName
        {
            get
            {
                // Built like the updater defaults, from the _AppDirectory field and not the
                // AppDirectory property.
                return _profile.GetValue(
                    InsConfigure._SectionApplication,
                    "AppStarterFileName",
                    _AppDirectory + "\\InsideBankStarter.exe");
            }
        }

        /// <summary>
        /// InsideBank7라이브러리 업데이트 이후 파일명
        /// </summary>
        public static string AppStarterNewFileName
        {
            get
            {
                // The ".new" partner of AppStarterFileName, located in the same folder.
                return _profile.GetValue(
                    InsConfigure._SectionApplication,
                    "AppStarterNewFileName",
                    _AppDirectory + "\\InsideBankStarter.new");
            }
        }

        /// <summary>
        /// 로그인 기본 ID
        /// </summary>
        public static string AppDefaultLoginId
        {
            // An empty default means no login id is preset when the key is missing.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppDefaultLoginId", ""); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppDefaultLoginId", value); }
        }

        /// <summary>
        /// ODBC 쿼리 로그 전송 / "" : 전송안함 / 거점 : 거점 전송 
        /// </summary>
        public static string SendODBCQueryLog
        {
            get { return _profile.GetValue(InsConfigure._SectionApplication, "SendODBCQueryLog", ""); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "SendODBCQueryLog", value); }
        }

        /// <summary>
        /// Component flag that defaults to true when the entry is absent.
        /// </summary>
        public static bool IAGBizMode
        {
            get { return _profile.GetValue(InsConfigure._SectionApplication, "IAGBizMode", true); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "IAGBizMode", value); }
        }

        /// <summary>
        /// 멀티 스크린 대기시간
        /// </summary>
        public static int AppScreenWaitSleepTime
        {
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppScreenWaitSleepTime", 100); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppScreenWaitSleepTime", value); }
        }

        /// <summary>
        /// 출력 Dialog
        /// true : 사용
        /// false: 사용안함
        /// </summary>
        public static bool IsPrintDialogUse
        {
            // The property name differs from the key: the value is stored under "PrintUse", and
            // that is the name to look for in the file.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "PrintUse", true); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "PrintUse", value); }
        }

        /// <summary>
        /// 문서에서 임시 인증서 복사 여부
        /// </summary>
        public static bool IsTempCertCopy
        {
            // Defaults to true, so copying happens unless the file explicitly stores false.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "IsTempCertCopy", true); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "IsTempCertCopy", value); }
        }

        public static string SaveLogDt
        {
            // Stored as a free string with an empty default. No date format is checked or enforced
            // here.
            get { return _profile.GetValue(InsConfigure._SectionApplication, "SaveLogDt", ""); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "SaveLogDt", value); }
        }

        //0:DesEnString,1:DesDeString,2:Registry,3:File,4:Oracle
        public static string AppCryptoMode
        {
            // Read as a string code on every encrypt and decrypt call below, so changing it
            // affects the very next credential read or write. The default is "0".
            get { return _profile.GetValue(InsConfigure._SectionApplication, "AppCryptoMode", "0"); }
            set { _profile.SetValue(InsConfigure._SectionApplication, "AppCryptoMode", value); }
        }
        #endregion

        #region COMPONENT 정보

        /// <summary>
        /// A-OS 모듈 설정
        /// </summary>
        public static bool AosUse
        {
            // Like the other component flags, this defaults to true when the COMPONENT section
            // lacks the key.
            get { return _profile.GetValue(InsConfigure._SectionComponent, "AosUse", true); }
            set { _profile.SetValue(InsConfigure._SectionComponent, "AosUse", value); }
        }

        /// <summary>
        /// A-OS 동기/ 비동기 모듈 설정
        /// </summary>
        public static bool AosAsyncMode
        {
            // Defaults to true. The value is read on each access, so a change to the file is seen
            // by the next reader.
            get { return _profile.GetValue(InsConfigure._SectionComponent, "AosAsyncMode", true); }
            set { _profile.SetValue(InsConfigure._SectionComponent, "AosAsyncMode", value); }
        }

        /// <summary>
        /// A-STX 모듈 설정
        /// </summary>
        public static bool ASTxUse
        {
            get { return _profile.GetValue(InsConfigure._SectionComponent, "ASTxUse", true); }
            set { _profile.SetValue(InsConfigure._SectionComponent, "ASTxUse", value); }
        }
        #endregion
        #region WINSERVICE 정보
        /// <summary>
        /// This WINSERVICE entry is separate from the SERVICE and SCHEDULER entries that use the
        /// same key name. This one defaults to "N".
        /// </summary>
        public static string WinService_ConfigChangeNy
        {
            get { return _profile.GetValue(InsConfigure._SectionWinService, "ConfigChangeNy", "N"); }
            set { _profile.SetValue(InsConfigure._SectionWinService, "ConfigChangeNy", value); }
        }

        public static bool IsNetDivision
        {
            // Reads the SERVICE section even though it is listed among the WINSERVICE members. It
            // uses the same key as NetDivisionYn, so both properties read and write one entry.
            get { return _profile.GetValue(InsConfigure._SectionService, "IsNetDivision", false); }
            set { _profile.SetValue(InsConfigure._SectionService, "IsNetDivision", value); }
        }
        /// <summary>
        /// 통신접수 오픈시간 (AP서버)
        /// ex) 17:1:0 -> 17:01 접수 오픈
        /// </summary>
        public static string ResetTime
        {
            get
            {
                // There are two fallbacks. The GetValue default covers a missing key, and the
                // check covers an entry that reads back null or empty. Because the setter also
                // stores "1:0" for empty input, this getter never returns an empty string.
                var result = _profile.GetValue(InsConfigure._SectionWinService, "ResetTime", "1:0");

                if (!string.IsNullOrEmpty(result)) return result;

                return "1:0";
            }
            set
            {
                // Null or empty input is replaced by the default "1:0", so a blank is never
                // written under this key.
                if (string.IsNullOrEmpty(value))
                {
                    _profile.SetValue(InsConfigure._SectionWinService, "ResetTime", "1:0");
                }
                else
                {
                    _profile.SetValue(InsConfigure._SectionWinService, "ResetTime", value);
                }
            }
        }

        /// <summary>
        /// 환경설정값 적용 시간
        /// (AP서버)
        /// </summary>
        public static string CheckTime
        {
            get
            {
                // Same two-step fallback as ResetTime, using "10" both for a missing key and for
                // an empty stored value.
                var result = _profile.GetValue(InsConfigure._SectionWinService, "CheckTime", "10");

                if (!string.IsNullOrEmpty(result)) return result;

                return "10";
            }
            set
            {
                // Empty input becomes "10", so the getter's empty check only matters for entries
                // edited by hand in the file.
                if (string.IsNullOrEmpty(value))
                {
                    _profile.SetValue(InsConfigure._SectionWinService, "CheckTime", "10");
                }
                else
                {
                    _profile.SetValue(InsConfigure._SectionWinService, "CheckTime", value);
                }
            }
        }

        /// <summary>
        /// config 변경 체크 기준 시간(sw서버)
        /// </summary>
        public static string CheckTimeSW
        {
            get
            {
                // A missing or empty entry gives "5", as the setter writes "5" for empty input.
                var result = _profile.GetValue(InsConfigure._SectionWinService, "CheckTimeSW", "5");

                if (!string.IsNullOrEmpty(result)) return result;

                return "5";
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _profile.SetValue(InsConfigure._SectionWinService, "CheckTimeSW", "5");
                }
                else
                {
                    _profile.SetValue(InsConfigure._SectionWinService, "CheckTimeSW", value);
                }
            }
        }

        /// <summary>
        /// Client 자동 업그레이드 여부
        /// (AP서버)
        /// </summary>
        public static bool IsAutoUpdate
        {
            // Defaults to true, so upgrades happen unless the file stores false.
            get { return _profile.GetValue(InsConfigure._SectionWinService, "IsAutoUpdate", true); }
            set { _profile.SetValue(InsConfigure._SectionWinService, "IsAutoUpdate", value); }
        }

        /// <summary>
        /// Client Service , cserver 전문 헤더 NetDivision, SendMedia에 XML 전송 여부 설정
        /// </summary>
        public static bool IsService2CServer
        {
            // Defaults to false when the WINSERVICE section has no entry.
            get { return _profile.GetValue(InsConfigure._SectionWinService, "IsService2CServer", false); }
            set { _profile.SetValue(InsConfigure._SectionWinService, "IsService2CServer", value); }
        }
        /// <summary>
        /// 2013.06.30 전문조회 서버 여부
        /// </summary>
        public static bool IsSRServer
        {
            get
            {
                // The entry is first read as text, so an empty stored value, or the "" default for
                // a missing key, yields true. Only a non-empty value reaches the bool read, where
                // the profile's own conversion decides the result.
                if (string.IsNullOrEmpty(_profile.GetValue(InsConfigure._SectionWinService, "IsSRServer", ""))) return true;

                return _profile.GetValue(InsConfigure._SectionWinService, "IsSRServer", true);
            }
            set { _profile.SetValue(InsConfigure._SectionWinService, "IsSRServer", value); }
        }

        /// <summary>
        /// 2013.07.05 스케쥴러 여부
        /// </summary>
        public static bool IsScheduler
        {
            // Defaults to false. It is a separate key from IsWebServer, and nothing here keeps the
            // two flags exclusive.
            get { return _profile.GetValue(InsConfigure._SectionWinService, "IsScheduler", false); }
            set { _profile.SetValue(InsConfigure._SectionWinService, "IsScheduler", value); }
        }

        /// <summary>
        /// 2013.07.05 웹서버 여부
        /// </summary>
        public static bool IsWebServer
        {
            get { return _profile.GetValue(InsConfigure._SectionWinService, "IsWebServer", false); }
            set { _profile.SetValue(InsConfigure._SectionWinService, "IsWebServer", value); }
        }
        #endregion
        #region DATABASE 정보

        /// <summary>
        /// 데이터베이스 사용자
        /// </summary>
        public static string DbUserId
        {
            // Plain text user name with the default "insuser". Unlike the password, it is not
            // encrypted.
            get { return _profile.GetValue(InsConfigure._SectionDatabase, "DbUserId", "insuser"); }
            set { _profile.SetValue(InsConfigure._SectionDatabase, "DbUserId", value); }
        }

        /// <summary>
        /// 데이터베이스 사용자 암호
        /// </summary>
        public static string DbUserPassword
        {
            get
            {
                // The stored value is ciphertext, decrypted with AppCryptoMode as it reads at this
                // moment. To switch modes, read the plain password, change AppCryptoMode, then
                // write the password again. Otherwise the old ciphertext meets the new mode. The
                // built-in default also goes through DecryptString.
                return I_CP.DecryptString(
                    _profile.GetValue(InsConfigure._SectionDatabase, "DbUserPassword", "DB_PASSWORD_PLACEHOLDER"),
                    AppCryptoMode);
            }
            set
            {
                // The value is handed to EncryptString with the current AppCryptoMode, and only
                // the result is stored under DbUserPassword.
                _profile.SetValue(
                    InsConfigure._SectionDatabase,
                    "DbUserPassword",
                    I_CP.EncryptString(value, AppCryptoMode));
            }
        }

        /// <summary>
        /// DB 서버 모드
        /// false : Local
        /// true : Server
        /// </summary>
        public static bool DbServerMode
        {
            // A bool entry that defaults to false when the key is absent.
            get { return _profile.GetValue(InsConfigure._SectionDatabase, "DbServerMode", false); }
            set { _profile.SetValue(InsConfigure._SectionDatabase, "DbServerMode", value); }
        }

        /// <summary>
        /// DB 서버 Ip
        /// </summary>
        public static string DbServerIp
        {
            // The loopback default matters for IsLocalDatabase, which compares this exact text.
            get { return _profile.GetValue(InsConfigure._SectionDatabase, "DbServerIp", "127.0.0.1"); }
            set { _profile.SetValue(InsConfigure._SectionDatabase, "DbServerIp", value); }
        }


        /// <summary>
        /// DB 포트
        /// </summary>
        public static string DbServerPort
        {
            // Kept as text, so callers convert it to a number. The default is "5432".
            get { return _profile.GetValue(InsConfigure._SectionDatabase, "DbServerPort", "5432"); }
            set { _profile.SetValue(InsConfigure._SectionDatabase, "DbServerPort", value); }
        }

        /// <summary>
        /// 데이터 베이스 cataloge
        /// </summary>
        public static string DbCatalog
        {
            get { return _profile.GetValue(InsConfigure._SectionDatabase, "DbCatalog", "insidebankdb"); }
            set { _profile.SetValue(InsConfigure._SectionDatabase, "DbCatalog", value); }
        }

        /// <summary>
        /// 사용DB 종류
        /// 1 - Mssql, 2 - Oracle, 3 - MsAccess, 4 - Mybase, 5 - MysqlConnector, 6 - Postgresql
        /// </summary>
        public static int DbType
        {
            // The default of 6 selects the last entry in the list above when the key is missing.
            get { return _profile.GetValue(InsConfigure._SectionDatabase, "DbType", 6); }
            set { _profile.SetValue(InsConfigure._SectionDatabase, "DbType", value); }
        }

        /// <summary>
        /// 데이터 베이스 Connection 문자열
        /// </summary>
        public static string DbConnectionString
        {
            get
            {
                // Uses the same cipher-mode pairing as DbUserPassword. The empty default is also
                // passed to DecryptString, so what an unset entry yields depends on the provider.
                return I_CP.DecryptString(
                    _profile.GetValue(InsConfigure._SectionDatabase, "DbConnectionString", string.Empty),
                    AppCryptoMode);
            }
            set
            {
                // Encrypted with the current AppCryptoMode before storing, so the mode must not
                // change between writing this and reading it back.
                _profile.SetValue(
                    InsConfigure._SectionDatabase,
                    "DbConnectionString",
                    I_CP.EncryptString(value, AppCryptoMode));
            }
        }

        /// <summary>
        /// 지속적 연결 사용 여부
        /// </summary>
        public static bool DbUsePermanentConnection
        {
            // Defaults to true when the entry is absent.
            get { return _profile.GetValue(InsConfigure._SectionDatabase, "DbUsePermanentConnection", true); }
            set { _profile.SetValue(InsConfigure._SectionDatabase, "DbUsePermanentConnection", value); }
        }

        /// <summary>
        /// DB 서버에서 명령이 실행되는 동안 곧 종료를 시도하고 오류를 생성할 때까지 대기하는 시간
        /// </summary>
        public static int DbCommandTimeout
        {
            get { return _profile.GetValue(InsConfigure._SectionDatabase, "DbCommandTimeout", 180); }
            set { _profile.SetValue(InsConfigure._SectionDatabase, "DbCommandTimeout", value); }
        }

        #endregion
        #region SERVICE 정보
        /// <summary>
        /// Client Service 환경설정 변경 여부
        /// </summary>
        public static string Service_ConfigChangeNy
        {
            // This SERVICE-section ConfigChangeNy is independent of the WINSERVICE and SCHEDULER
            // keys of the same name. It defaults to "N".
            get { return _profile.GetValue(InsConfigure._SectionService, "ConfigChangeNy", "N"); }
            set { _profile.SetValue(InsConfigure._SectionService, "ConfigChangeNy", value); }
        }

        /// <summary>
        /// Debug 모드
        /// </summary>
        public static bool IsDebug
        {
            // SERVICE-section flag. It is separate from WEB_IsDebug and from IsAppModeDebug, which
            // comes from the AppMode bits.
            get { return _profile.GetValue(InsConfigure._SectionService, "IsDebug", false); }
            set { _profile.SetValue(InsConfigure._SectionService, "IsDebug", value); }
        }

        /// <summary>
        /// Client Service 실행 포트 default값
        /// </summary>
        public static string TcpChannelPort
        {
            // Stored as text with an empty default, so no port is preset when the key is missing.
            get { return _profile.GetValue(InsConfigure._SectionService, "TcpChannelPort", ""); }
            set { _profile.SetValue(InsConfigure._SectionService, "TcpChannelPort", value); }
        }

        /// <summary>
        /// Client Service 스크랩 타임아웃
        /// </summary>
        public static int SvcScrapTimeout
        {
            // Integer entry with a default of 300 when it is not stored.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcScrapTimeout", 300); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcScrapTimeout", value); }
        }

        /// <summary>
        /// IfxService 스크랩 Pool 크기
        /// </summary>
        public static int ScrapMaxPools
        {
            // Default pool size of 10 when the SERVICE section lacks the key.
            get { return _profile.GetValue(InsConfigure._SectionService, "ScrapMaxPools", 10); }
            set { _profile.SetValue(InsConfigure._SectionService, "ScrapMaxPools", value); }
        }


        #region CMSERVER
        // CMServer에 접속 여부 
        public static bool SvcUseCmsServer
        {
            // Defaults to true, so the connection is used unless the file stores false.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcUseCmsServer", true); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcUseCmsServer", value); }
        }

        /// <summary>
        /// CMServer IP
        /// </summary>
        public static string SvcCmsServerIp
        {
            // The loopback default means a local server is assumed when the key is missing.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcCmsServerIp", "127.0.0.1"); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcCmsServerIp", value); }
        }

        /// <summary>
        /// CMServer 포트
        /// </summary>
        public static int SvcCmsServerPort
        {
            // Integer port with a default of 7901.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcCmsServerPort", 7901); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcCmsServerPort", value); }
        }

        /// <summary>
        /// CMServer 연결 타임아웃
        /// </summary>
        public static int SvcCmsConnectionTimeout
        {
            // Default of 5000 when the key is absent.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcCmsConnectionTimeout", 5000); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcCmsConnectionTimeout", value); }
        }

        /// <summary>
        /// CMServer 재연결 시간 간격
        /// </summary>
        public static int SvcCmsReconnectionInterval
        {
            // Default of 2000 when the key is absent.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcCmsReconnectionInterval", 2000); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcCmsReconnectionInterval", value); }
        }
        
        /// <summary>
        /// CMServer 응답 시간 타임아웃
        /// </summary>
        public static int SvcCmsResponseTimeout
        {
            // Default of 300 when the key is absent.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcCmsResponseTimeout", 300); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcCmsResponseTimeout", value); }
        }
        #endregion


        #region FBSERVER

        /// <summary>
        /// FIRMBANKING Server 사용여부
        /// </summary>
        public static bool SvcUseFbServer
        {
            // Defaults to false, unlike the CMServer flag above, which defaults to true.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcUseFbServer", false); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcUseFbServer", value); }
        }

        /// <summary>
        /// FBServer IP
        /// </summary>
        public static string SvcFbServerIp
        {
            // Loopback default, mirroring the CMServer address default.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcFbServerIp", "127.0.0.1"); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcFbServerIp", value); }
        }

        /// <summary>
        /// FBServer 포트
        /// </summary>
        public static int SvcFbServerPort
        {
            // Integer port with a default of 7921.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcFbServerPort", 7921); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcFbServerPort", value); }
        }

        /// <summary>
        /// FBServer 재연결 시간 간격
        /// </summary>
        public static int SvcFbReconnectTimeInterval
        {
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcFbReconnectTimeInterval", 2000); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcFbReconnectTimeInterval", value); }
        }

        /// <summary>
        /// FBServer 타임아웃
        /// </summary>
        public static int SvcFbTimeout
        {
            // Default of 30 when the key is absent.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcFbTimeout", 30); }
            set { _profile.SetValue(InsConfigure._SectionService, "SvcFbTimeout", value); }
        }
        #endregion

        /// <summary>
        /// 은행 PING CHECK IP
        /// </summary>
        public static string SvcSHBHostName
        {
            // The value is read as stored. TimeJspUrl appends a fixed suffix to it, so it should
            // hold only a host-name label.
            get { return _profile.GetValue(InsConfigure._SectionService, "SvcSHBHostName", "bizbank"); }
            set
            {
                // Null or empty input is silently dropped and the previously stored host name is
                // kept. This entry cannot be cleared through the setter.
                if (!string.IsNullOrEmpty(value))
                {
                    _profile.SetValue(InsConfigure._SectionService, "SvcSHBHostName", value);
                }
            }
        }

        /// <summary>
        /// 펌뱅킹  조작가능여부
        /// </summary>
        public static bool IsFirmBanking
        {
            // Defaults to false in the SERVICE section. It is separate from IsCServerFirmBanking,
            // which defaults to true.
            get { return _profile.GetValue(InsConfigure._SectionService, "IsFirmBanking", false); }
            set { _profile.SetValue(InsConfigure._SectionService, "IsFirmBanking", value); }
        }

        /// <summary>
        /// 스크랩 테스트 여부
        /// </summary>
        public static bool IsScrapTest
        {
            get { return _profile.GetValue(InsConfigure._SectionService, "IsScrapTest", false); }
            set { _profile.SetValue(InsConfigure._SectionService, "IsScrapTest", value); }
        }

        public static bool ServiceLogCrypto
        {
            // Defaults to false, so log encryption happens only when the file stores true.
            get { return _profile.GetValue(InsConfigure._SectionService, "ServiceLogCrypto", false); }
            set { _profile.SetValue(InsConfigure._SectionService, "ServiceLogCrypto", value); }
        }

        public static bool IsCServerFirmBanking
        {
            get { return _profile.GetValue(InsConfigure._SectionService, "IsCServerFirmBanking", true); }
            set { _profile.SetValue(InsConfigure._SectionService, "IsCServerFirmBanking", value); }
        }

        /// <summary>
        /// 은행 PING JSP URL
        /// </summary>
        public static string TimeJspUrl
        {
            // The URL is built from the stored host name with no scheme prefix. Example: "bizbank"
            // gives "bizbank.belbevex.com/sw/...".
            get { return SvcSHBHostName + ".belbevex.com/sw/initech/extension/common/tools/Time.jsp"; }
        }

        /// <summary>
        /// Client AP에서 SignalKit에게 SignalServer를 가르켜줌
        /// SignalServer가 바뀔시 sw가 알아서 셋팅해줌
        /// </summary>
        public static string SignalServerIp
        {
            // Loopback default when the key is missing.
            get { return _profile.GetValue(InsConfigure._SectionService, "SignalServerIp", "127.0.0.1"); }
            set { _profile.SetValue(InsConfigure._SectionService, "SignalServerIp", value); }
        }

        /// <summary>
        /// Client AP에서 SignalKit에게 SignalServer 포트를 가르켜줌
        /// SignalServer가 바뀔시 sw가 알아서 셋팅해줌
        /// </summary>
        public static string SignalServerPort
        {
            get
            {
                // A missing key gets "7005" from GetValue, and an empty entry gets it from the
                // check below. The setter stores anything, including an empty string, which this
                // getter then maps back to "7005".
                var value = _profile.GetValue(InsConfigure._SectionService, "SignalServerPort", "7005");

                if (string.IsNullOrEmpty(value)) value = "7005";

                return value;
            }
            set
            {
                _profile.SetValue(InsConfigure._SectionService, "SignalServerPort", value);
            }
        }

        /// <summary>
        /// Client AP에서 SignalKit에게 SignalServer 포트를 가르켜줌
        /// SignalServer가 바뀔시 sw가 알아서 셋팅해줌
        /// </summary>
        public static string SignalServerPort2
        {
            get
            {
                // Same pattern as SignalServerPort, with "7006" as the fallback for both a missing
                // key and an empty value.
                var value = _profile.GetValue(InsConfigure._SectionService, "SignalServerPort2", "7006");

                if (string.IsNullOrEmpty(value)) value = "7006";

                return value;
            }
            set
            {
                _profile.SetValue(InsConfigure._SectionService, "SignalServerPort2", value);
            }
        }

        /// <summary>
        /// 전문조회 > 물리적 이중화 2012.04.05
        /// </summary>
        public static bool SRUeseYn
        {
            // The key spelling "IsSRUese" differs from the property name. Use exactly that
            // spelling to reach the entry in the file.
            get { return _profile.GetValue(InsConfigure._SectionService, "IsSRUese", true); }
            set { _profile.SetValue(InsConfigure._SectionService, "IsSRUese", value); }
        }


        /// <summary>
        /// C서버 원격발송 IP
        /// </summary>
        public static string NetDivisionIP
        {
            // An empty default means no remote address is configured.
            get { return _profile.GetValue(InsConfigure._SectionService, "NetDivisionIP", ""); }
            set { _profile.SetValue(InsConfigure._SectionService, "NetDivisionIP", value); }
        }

        /// <summary>
        /// SignalServer 인증서 SSL
        /// </summary>
        public static bool SignalServerSSLUse
        {
            // Defaults to true, so SSL is used unless the file stores false.
            get { return _profile.GetValue(InsConfigure._SectionService, "SignalServerSSLUse", true); }
            set { _profile.SetValue(InsConfigure._SectionService, "SignalServerSSLUse", value); }
        }

        /// <summary>
        /// C서버 원격발송 사용 여부
        /// </summary>
        public static bool NetDivisionYn
        {
            // Same key and section as IsNetDivision, so writing through either property changes
            // what both return.
            get { return _profile.GetValue(InsConfigure._SectionService, "IsNetDivision", false); }
            set { _profile.SetValue(InsConfigure._SectionService, "IsNetDivision", value); }
        }

        /// <summary>
        /// Holds the last value read. SERVER_MAC_ADDR reloads it from the profile on every access
        /// and has no setter, so the field never serves an older value than the file.
        /// </summary>
        private static string _serverMacAddr = string.Empty;
        public static string SERVER_MAC_ADDR
        {
            get
            {
                _serverMacAddr = _profile.GetValue(InsConfigure._SectionService, "SERVER_MAC_ADDR", "");
                return _serverMacAddr;
            }
        }

        public static bool IsLocalDatabase
        {
            get
            {
                if (DbServerIp == "127.0.0.1") return true;
                if (LocalIP == DbServerIp) return true;
                return false;
            }
        }

        #endregion
        #region SERVICEPOOL 정보

        /// <summary>
        /// Pooling 방식의 모듈명 또는 객체의 ProgId를 사용하여 생성, Yes : 모듈명 , No : ProgId
        /// </summary>
        public static bool SvcPoolUseClsId
        {
            // Defaults to true when the SERVICEPOOL section lacks the key.
            get { return _profile.GetValue(InsConfigure._SectionServicePool, "SvcPoolUseClsId", true); }
            set { _profile.SetValue(InsConfigure._SectionServicePool, "SvcPoolUseClsId", value); }
        }

        /// <summary>
        /// 쓰레드 Pool 크기
        /// </summary>
        public static int SvcPoolThreadCount
        {
            // Default of 5 threads.
            get { return _profile.GetValue(InsConfigure._SectionServicePool, "SvcPoolThreadCount", 5); }
            set { _profile.SetValue(InsConfigure._SectionServicePool, "SvcPoolThreadCount", value); }
        }

        /// <summary>
        /// 서비스풀 Pool 큐 방식에서 쌓을 수 있는 전문건수
        /// </summary>
        public static int SvcPoolMaxQueueSize
        {
            // Default capacity of 50000 queued items.
            get { return _profile.GetValue(InsConfigure._SectionServicePool, "SvcPoolMaxQueueSize", 50000); }
            set { _profile.SetValue(InsConfigure._SectionServicePool, "SvcPoolMaxQueueSize", value); }
        }

        /// <summary>
        /// SVc Pool 요청 간 인터벌
        /// </summary>
        public static int SvcPoolRequestInterval
        {
            // Default of 2000 when the key is missing.
            get { return _profile.GetValue(InsConfigure._SectionServicePool, "SvcPoolRequestInterval", 2000); }
            set { _profile.SetValue(InsConfigure._SectionServicePool, "SvcPoolRequestInterval", value); }
        }

        #endregion
        #region FIRMBANKING 정보
        /// <summary>
        /// 테스트모드
        /// </summary>
        public static bool FbTestMode
        {
            // FIRMBANKING-section flag that defaults to false.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbTestMode", false); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbTestMode", value); }
        }

        /// <summary>
        /// 시퀀스 시작값
        /// </summary>
        public static int FbSeqStartIndex
        {
            // Default starting value of 0.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbSeqStartIndex", 0); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbSeqStartIndex", value); }
        }

        /// <summary>
        /// 펌뱅킹 인터페이스 서버 IP
        /// </summary>
        public static string FbInterfaceServerIp
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbInterfaceServerIp", "0.0.0.0"); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbInterfaceServerIp", value); }
        }

        /// <summary>
        /// 펌뱅킹 인터페이스 서버 Port
        /// </summary>
        public static int FbInterfaceServerPort
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbInterfaceServerPort", 8911); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbInterfaceServerPort", value); }
        }

        /// <summary>
        /// 펌뱅킹 인터페이스 서버 IP
        /// </summary>
        public static string FB_SERVER_IP
        {
            // The empty address default and the port default of 0 below mean no server is set
            // unless the file stores one.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FB_SERVER_IP", string.Empty); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FB_SERVER_IP", value); }
        }

        /// <summary>
        /// 펌뱅킹 인터페이스 서버 Port
        /// </summary>
        public static int FB_SERVER_PORT
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FB_SERVER_PORT", 0); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FB_SERVER_PORT", value); }
        }

        /// <summary>
        /// 펌뱅킹 서버 연결 타임아웃
        /// </summary>
        public static int FB_CONNECT_TIMEOUT
        {
            // Default of 500 when the key is absent.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FB_CONNECT_TIMEOUT", 500); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FB_CONNECT_TIMEOUT", value); }
        }

        /// <summary>
        /// 펌뱅킹 서버 재연결 시간
        /// </summary>
        public static ushort FB_RECONNECT_TIME
        {
            // The stored int is narrowed to ushort on read. The default of 60000 fits within the
            // 0–65535 range of that type.
            get { return (ushort)_profile.GetValue(InsConfigure._SectionFirmbanking, "FB_RECONNECT_TIME", 60000); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FB_RECONNECT_TIME", value); }
        }

        /// <summary>
        /// Fb인터페이스 서비스 스레드 풀크기
        /// </summary>
        public static int FbInterfaceServerThreadCount
        {
            // Default of 10 threads.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbInterfaceServerThreadCount", 10); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbInterfaceServerThreadCount", value); }
        }

        /// <summary>
        /// Fb인터페이스 서비스 스레드풀 큐 크기
        /// </summary>
        public static int FbInterfaceServerThreadQueueSize
        {
            // Default queue length of 200.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbInterfaceServerThreadQueueSize", 200); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbInterfaceServerThreadQueueSize", value); }
        }

        /// <summary>
        /// 펌뱅킹 서비스 사용여부
        /// </summary>
        public static bool FbUseStartService
        {
            // Defaults to true, while the P2P variant below defaults to false.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbUseStartService", true); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbUseStartService", value); }
        }

        /// <summary>
        /// P2P 펌뱅킹 서비스 사용여부
        /// </summary>
        public static bool FbP2PUseStartService
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbP2PUseStartService", false); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbP2PUseStartService", value); }
        }
        /// <summary>
        /// 펌뱅킹  연결 Start 서비스 Interval
        /// </summary>
        public static int FbStartServiceIntervalSec
        {
            // Default of 1800 when the key is missing.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbStartServiceIntervalSec", 1800); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbStartServiceIntervalSec", value); }
        }

        /// <summary>
        /// 펌뱅킹 S0101 사용여부(Real Time Send)
        /// </summary>
        public static bool FbUseS0101
        {
            // Both S0101 and S0102 default to true, so both are used unless the file turns them
            // off.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbUseS0101", true); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbUseS0101", value); }
        }

        /// <summary>
        /// 펌뱅킹 S0102 사용여부(Day Time Send)
        /// </summary>
        public static bool FbUseS0102
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbUseS0102", true); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbUseS0102", value); }
        }

        /// <summary>
        /// S0101용 IP (TestPort)
        /// </summary>
        public static string FbS0101Ip
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbS0101Ip", "0.0.0.0"); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbS0101Ip", value); }
        }

        /// <summary>
        /// S0101용 Port (TestPort)
        /// </summary>
        public static int FbS0101Port
        {
            // FbS0101Port and FbS0101TestPort share the default 8912. The S0102 pair has distinct
            // defaults, 8923 and 8922.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbS0101Port", 8912); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbS0101Port", value); }
        }

        /// <summary>
        /// S0102용 Port (TestPort)
        /// </summary>
        public static int FbS0102Port
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbS0102Port", 8923); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbS0102Port", value); }
        }

        /// <summary>
        /// S0101용 TestPort
        /// </summary>
        public static int FbS0101TestPort
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbS0101TestPort", 8912); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbS0101TestPort", value); }
        }

        /// <summary>
        /// S0102용 TestPort
        /// </summary>
        public static int FbS0102TestPort
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbS0102TestPort", 8922); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbS0102TestPort", value); }
        }

        /// <summary>
        /// 펌뱅킹용 C0101 IP
        /// </summary>
        public static string FbC0101Ip
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbC0101Ip", "203.0.113.11"); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbC0101Ip", value); }
        }

        /// <summary>
        /// 펌뱅킹용 C0101 TestIP
        /// </summary>
        public static string FbC0101TestIp
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbC0101TestIp", "203.0.113.18"); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbC0101TestIp", value); }
        }

        /// <summary>
        /// 펌뱅킹용 C0101 향후 Pri , Sec ip 지정 IP
        /// </summary>
        public static int FbC0101Port
        {
            // The C0101 and C0102 defaults are 9237 and 9737, and the matching test ports default
            // one higher, at 9238 and 9738.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbC0101Port", 9237); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbC0101Port", value); }
        }

        /// <summary>
        /// 펌뱅킹용 C0102 향후 Pri , Sec ip 지정 IP
        /// </summary>
        public static int FbC0102Port
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbC0102Port", 9737); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbC0102Port", value); }
        }

        /// <summary>
        /// 펌뱅킹용 C0101 TestPort 
        /// </summary>
        public static int FbC0101TestPort
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbC0101TestPort", 9238); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbC0101TestPort", value); }
        }

        /// <summary>
        /// 펌뱅킹용 C0102 TestPort
        /// </summary>
        public static int FbC0102TestPort
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbC0102TestPort", 9738); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbC0102TestPort", value); }
        }

        /// <summary>
        /// 펌뱅킹 사용자 기업번호
        /// </summary>
        public static string FbCompanyID
        {
            // An empty default means no company id is set.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbCompanyID", string.Empty); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbCompanyID", value); }
        }

        /// <summary>
        /// 펌뱅킹 사용자 약정번호
        /// </summary>
        public static string FbCompanyCD
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbCompanyCD", string.Empty); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbCompanyCD", value); }
        }

        /// <summary>
        /// 펌뱅킹 세션 조작가능 여부
        /// </summary>
        public static bool FbLockSession
        {
            // Defaults to false when the key is missing.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbLockSession", false); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbLockSession", value); }
        }

        /// <summary>
        /// 펌뱅킹 로그여부
        /// </summary>
        public static bool FBLogUsed
        {
            // The key is stored as "FbLogUsed", which differs in case from the property name
            // FBLogUsed.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbLogUsed", true); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbLogUsed", value); }
        }
        /// <summary>
        /// realtime ERP전송 사용여부
        /// </summary>
        public static bool FbRTErpSend
        {
            // Defaults to true, so sending happens unless the file stores false.
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbRTErpSend", true); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbRTErpSend", value); }
        }

        public static string FbP2PContractId
        {
            get { return _profile.GetValue(InsConfigure._SectionFirmbanking, "FbP2PContractId", string.Empty); }
            set { _profile.SetValue(InsConfigure._SectionFirmbanking, "FbP2PContractId", value); }
        }
        #endregion
        #region Schduler

        /// <summary>
        /// 스케줄러 : 은행고객번호
        /// </summary>
        public static string BANK_USER_ID
        {
            get
            {
                // Because of the null check, this works before Initialize and returns the field's
                // last value, which is empty at first. Once the profile is loaded, each read
                // overwrites the field with the stored entry, so a value set before Initialize is
                // replaced by the file's value.
                if (_profile != null) _szBankUserID = _profile.GetValue(_profileSection, "BANK_USER_ID", string.Empty);

                return _szBankUserID;
            }
            set
            {
                // The field is updated first, so the value is kept in memory when no profile is
                // loaded yet. It is not written to the file later when Initialize runs.
                _szBankUserID = value;

                if (_profile != null) _profile.SetValue(_profileSection, "BANK_USER_ID", _szBankUserID);
            }
        }

        /// <summary>
        /// 스케줄러 : 은행고객번호
        /// </summary>
        public static string BANK_USER_ID_LIST
        {
            get
            {
                // Same guarded pattern as BANK_USER_ID, stored under its own key in the SCHEDULER
                // section.
                if (_profile != null)
                    _szBankUserIDList = _profile.GetValue(_profileSection, "BANK_USER_ID_LIST", string.Empty);

                return _szBankUserIDList;
            }
            set
            {
                _szBankUserIDList = value;

                if (_profile != null) _profile.SetValue(_profileSection, "BANK_USER_ID_LIST", _szBankUserIDList);
            }
        }

        /// <summary>
        /// 스케줄러의 마스터계정 로그인 여부 셋팅 
        /// </summary>
        public static bool MASTERLOGIN
        {
            get
            {
                // Defaults to true both in the field and in the profile read, so an unloaded
                // profile and a missing key give the same answer.
                if (_profile != null)
                    _bMasterLogin = _profile.GetValue(_profileSection, "MASTERLOGIN", true);

                return _bMasterLogin;
            }
            set
            {
                _bMasterLogin = value;

                if (_profile != null)
                    _profile.SetValue(_profileSection, "MASTERLOGIN", _bMasterLogin);
            }
        }

        /// <summary>
        /// 스케줄러 : 프로그램 시작 스케줄 수행 여부
        /// 주의 : DEFAULT Y
        /// </summary>
        public static string SCHEDULER_ALARM_YN
        {
            get
            {
                // Defaults to "Y" in both places, matching the summary's note about the default.
                if (_profile != null)
                    _SchedulerAlarmYN = _profile.GetValue(_profileSection, "SCHEDULER_ALARM_YN", "Y");

                return _SchedulerAlarmYN;
            }
            set
            {
                _SchedulerAlarmYN = value;

                if (_profile != null)
                    _profile.SetValue(_profileSection, "SCHEDULER_ALARM_YN", _SchedulerAlarmYN);
            }
        }

        /// <summary>
        /// 스케줄러 : 스케줄러 뷰어 사용 여부
        /// 주의 : DEFAULT false
        /// </summary>
        public static bool USE_SCHEDULER_VIEWER
        {
            get
            {
                // Defaults to false, and ACTIVATE_SCHEDULER_VIEWER's setter depends on this value.
                if (_profile != null)
                    _useSchedulerViewer = _profile.GetValue(_profileSection, "USE_SCHEDULER_VIEWER", false);

                return _useSchedulerViewer;
            }
            set
            {
                _useSchedulerViewer = value;

                if (_profile != null)
                    _profile.SetValue(_profileSection, "USE_SCHEDULER_VIEWER", _useSchedulerViewer);
            }
        }

        /// <summary>
        /// 스케줄러 : 스케줄러 뷰어 활성화 여부
        /// 주의 : USE_SCHEDULER_VIEWER 값이 true일 경우에만 활성화 가능함
        /// </summary>
        public static bool ACTIVATE_SCHEDULER_VIEWER
        {
            get
            {
                // The read returns the stored entry as it is. The rule is enforced only in the
                // setter, so a true written directly into the file is still returned while the
                // viewer is off.
                if (_profile != null)
                    _activateSchedulerViewer = _profile.GetValue(_profileSection, "ACTIVATE_SCHEDULER_VIEWER", false);

                return _activateSchedulerViewer;
            }
            set
            {
                // This consults USE_SCHEDULER_VIEWER, reading from the profile when one is loaded,
                // so set USE_SCHEDULER_VIEWER first. Example: with USE false, assigning true here
                // stores false.
                if (!USE_SCHEDULER_VIEWER)
                {
                    value = false;
                }

                _activateSchedulerViewer = value;

                if (_profile != null)
                    _profile.SetValue(_profileSection, "ACTIVATE_SCHEDULER_VIEWER", _activateSchedulerViewer);
            }
        }

        /// <summary>
        /// 스케줄러 : 환경설정 변경여부(수동으로 변경필요)
        /// </summary>
        public static string SCHEDULER_CONFIGCHANGE_YN
        {
            get
            {
                // Uses the key ConfigChangeNy in the SCHEDULER section. It defaults to "Y", unlike
                // the "N" default of the WINSERVICE and SERVICE entries with the same key.
                if (_profile != null)
                    _SchedulerConfigChangeYN = _profile.GetValue(_profileSection, "ConfigChangeNy", "Y");

                return _SchedulerConfigChangeYN;
            }
            set
            {
                _SchedulerConfigChangeYN = value;

                if (_profile != null)
                    _profile.SetValue(_profileSection, "ConfigChangeNy", _SchedulerConfigChangeYN);
            }
        }

        /// <summary>
        /// 스케줄러 : Form 숨김 사용여부
        /// </summary>
        public static bool SCHEDULER_USE_HIDE_FORM
        {
            get
            {
                // Stored under the key "USE_HIDE_FORM" without the SCHEDULER prefix that the
                // property name carries.
                if (_profile != null)
                    _bHideForm = _profile.GetValue(_profileSection, "USE_HIDE_FORM", false);

                return _bHideForm;
            }
            set
            {
                _bHideForm = value;

                if (_profile != null)
                    _profile.SetValue(_profileSection, "USE_HIDE_FORM", _bHideForm);
            }
        }

        /// <summary>
        /// 스케줄러 실행 ID (ScrapH, DBRTUpload, CommuSRRcv2, CommuCRRcv)
        /// </summary>
        public static string SCHEDULER_EXECUTE_ID
        {
            get
            {
                // Unlike its scheduler neighbours, this has no null check and no field copy, so it
                // needs Initialize to have run.
                return _profile.GetValue(_profileSection, "SCHEDULER_EXECUTE_ID", "");
            }
            set
            {
                _profile.SetValue(_profileSection, "SCHEDULER_EXECUTE_ID", value);
            }
        }

        #endregion

        #region WEBSERVER
        /// <summary>
        /// Web Server Debug 모드
        /// </summary>
        public static bool WEB_IsDebug
        {
            // WEBSERVER-section IsDebug. It is independent of the SERVICE-section IsDebug
            // property.
            get { return _profile.GetValue(InsConfigure._SectionWebServer, "IsDebug", false); }
            set { _profile.SetValue(InsConfigure._SectionWebServer, "IsDebug", value); }
        }

        public static int WEB_IFX_SP_COUNT
        {
            // Default of 3 when the key is missing.
            get { return _profile.GetValue(InsConfigure._SectionWebServer, "IFX_SP_COUNT", 3); }
            set { _profile.SetValue(InsConfigure._SectionWebServer, "IFX_SP_COUNT", value); }
        }

        public static string IFX_WEB_SERVER_IP
        {
            get
            {
                var result = _profile.GetValue(InsConfigure._SectionWebServer, "IFX_WEB_SERVER_IP", "127.0.0.1");

                if (!string.IsNullOrEmpty(result)) return result;

                return "127.0.0.1";
            }
            set 
            {
                _profile.SetValue(InsConfigure._SectionWebServer, "IFX_WEB_SERVER_IP", value);
            }
        }

        public static string IFX_WEB_SERVER_PORT
        {
            get
            {
                // Kept as text. An empty or missing entry yields "80".
                var result = _profile.GetValue(InsConfigure._SectionWebServer, "IFX_WEB_SERVER_PORT", "80");

                if (!string.IsNullOrEmpty(result)) return result;

                return "80";
            }
            set
            {
                _profile.SetValue(InsConfigure._SectionWebServer, "IFX_WEB_SERVER_PORT", value);
            }
        }

        public static string IFX_WEB_CHARSET
        {
            get
            {
                // Encoding name text. An empty or missing entry yields "EUC-KR".
                var result = _profile.GetValue(InsConfigure._SectionWebServer, "IFX_WEB_CHARSET", "EUC-KR");

                if (!string.IsNullOrEmpty(result)) return result;

                return "EUC-KR";
            }
            set
            {
                _profile.SetValue(InsConfigure._SectionWebServer, "IFX_WEB_CHARSET", value);
            }
        }

        /// <summary>
        /// 은행 USER ID
        /// </summary>
        public static string WEB_BANK_USER_ID
        {
            // Stored in the WEBSERVER section, separate from the scheduler's BANK_USER_ID. It has
            // no field cache and no null check.
            get { return _profile.GetValue(InsConfigure._SectionWebServer, "BANK_USER_ID", string.Empty); }
            set { _profile.SetValue(InsConfigure._SectionWebServer, "BANK_USER_ID", value); }
        }

        /// <summary>
        /// 은행 USER ID LIST
        /// </summary>
        public static string WEB_BANK_USER_ID_LIST
        {
            get { return _profile.GetValue(InsConfigure._SectionWebServer, "BANK_USER_ID_LIST", string.Empty); }
            set { _profile.SetValue(InsConfigure._SectionWebServer, "BANK_USER_ID_LIST", value); }
        }

        /// <summary>
        /// 은행 KSNET CODE
        /// </summary>
        public static string IFX_WEB_KSNET_CODE
        {
            get { return _profile.GetValue(InsConfigure._SectionWebServer, "IFX_WEB_KSNET_CODE", string.Empty); }
            set { _profile.SetValue(InsConfigure._SectionWebServer, "IFX_WEB_KSNET_CODE", value); }
        }

        /// <summary>
        /// 은행 마스터계정 로그인 여부 셋팅 
        /// </summary>
        public static bool WEB_MASTERLOGIN
        {
            // Defaults to true, like the scheduler's MASTERLOGIN, but it is read from the
            // WEBSERVER section.
            get { return _profile.GetValue(InsConfigure._SectionWebServer, "MASTERLOGIN", true); }
            set { _profile.SetValue(InsConfigure._SectionWebServer, "MASTERLOGIN", value); }
        }

        /// <summary>
        /// HTTPS 사용
        /// </summary>
        public static bool IFX_WEB_SSL_USE
        {
            // Defaults to false. IFX_WEB_SERVER_SSLPORT below holds the port used alongside this
            // flag.
            get { return _profile.GetValue(InsConfigure._SectionWebServer, "IFX_WEB_SSL_USE", false); }
            set
            {
                _profile.SetValue(InsConfigure._SectionWebServer, "IFX_WEB_SSL_USE", value);
            }
        }

        public static string IFX_WEB_SERVER_SSLPORT
        {
            get
            {
                // An empty or missing entry yields "443".
                var result = _profile.GetValue(InsConfigure._SectionWebServer, "IFX_WEB_SERVER_SSLPORT", "443");

                if (!string.IsNullOrEmpty(result)) return result;

                return "443";
            }
            set
            {
                _profile.SetValue(InsConfigure._SectionWebServer, "IFX_WEB_SERVER_SSLPORT", value);
            }
        }

        #endregion

        //IP 셋팅부분
        #region 사설 IP 05.09 변경
        /// <summary>
        /// NIC에 설정된값을 읽어 유효한 ip를 찾지 못하면 사설 Ip로 강제 셋팅을 한다
        /// (사설 IP로 강제 셋팅하는 이유 : 가상화 구조에서 AP에 NIC카드가 없는 경우가 있음.)
        /// </summary>
        public static void SetLocalIP()
        {
            string szLocalIP = IPAddress.Loopback.ToString(); //우선 사설 아이피를 셋팅 

            //IP4는 다른 대역의 아이피가 존재할수있으므로 모두 수집하여 사이즈가 0이상이면 유효한 IP이다
            ArrayList v4IPs = GetClientIPv4();
            if (v4IPs.Count > 0)  // 사설IP가 아닌 유효한 IP를 찾았으면 해당값으로 셋팅을 한다
            {
                LocalIP = v4IPs[0].ToString();
            }
            else
            {
                LocalIP = szLocalIP;
            }
        }
        #endregion

        /// <summary>
        ///  I-netAP DB 접속정보 변경을 파일암호화로 변경
        ///  기본이 registry 이면 registry로 암호화하지만,  파일교체를 하는 경우 파일로 암호화 할수 있도록 기능추가
        /// </summary>
        public static bool SINGLE_USER_PASSWORD_USE
        {
            get
            {
                // A constant false. No profile entry is consulted.
                return false;
            }
        }

        private static void SetOtherAppDirectory()
        {
            // Example outside scheduler mode: "C:\X\Client" keeps itself as the client folder, and
            // the scheduler folder becomes GetFullPath("C:\X\Client\..\Service") = "C:\X\Service".
            // In scheduler mode, "C:\X\Service" gives "C:\X\Client". The two folders are assumed
            // to be siblings under one parent, whatever the current folder is named.
            if (_APP_MODE_SCHEDULER)
            {
                _AppDirectoryByInsideBank = Path.GetFullPath(_AppDirectory + "\\..\\Client");
                _AppDirectoryByScheduler = _AppDirectory;
            }
            else
            {
                _AppDirectoryByInsideBank = _AppDirectory;
                _AppDirectoryByScheduler = Path.GetFullPath(_AppDirectory + "\\..\\Service");
            }
        }

        /// <summary>
        /// 클라이언트에 세팅되어있는 NIC에셋팅된 IPv4값을 읽어온다
        /// </summary>
        /// <returns>(0)번째에 있는 값이 기본 사용하는 IP가 된다</returns>
        public static ArrayList GetClientIPv4()
        {
            // A new list is built on each call, so callers never share it. It holds address
            // strings, not IPAddress objects.
            var ipsV4 = new ArrayList();

            //주소가 A클래스 , B클래스 네트워크 통신을 할수있는 대역일수있으므로  모두 읽어온다
            var ipEntry = Dns.GetHostEntry(Dns.GetHostName());
            // Addresses come from resolving the local host name, in the order DNS returns them.
            // IPv6 entries are skipped, so an IPv6-only host gives an empty list, which SetLocalIP
            // turns into the loopback fallback.
            if (ipEntry.AddressList.Length != 0)
            {
                foreach (var addr in ipEntry.AddressList)
                {
                    if (addr.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ipsV4.Add(addr.ToString());
                    }
                }
            }

            // The result may be empty but is never null, so callers can check Count directly, as
            // SetLocalIP does.
            return ipsV4;
        }
    }
}
