/*
 * Holds the program's fixed text and numbers as const fields grouped into stateless internal
 * classes: the GUI font, help page addresses, menu and status words, grid cell validation
 * messages, dialog messages, maximum input lengths, and table and key column names. Callers read
 * the fields directly. Because they are const, the compiler copies each value into every place
 * that uses it, so an edit takes effect only where the reading code is rebuilt. Several strings
 * are fragments that read correctly only when joined with other text.
 */
using System;
using System.Collections.Generic;

namespace ElmeLix.Common
{
    /// <summary>
    /// GUI전체에서 사용하는 폰트는 여기서 통합 관리합니다.
    /// </summary>
    internal class ResGUI
    {
        /// <summary>
        /// A font family name, not a file path; together with ForeFontSize it is the one place
        /// meant to set the face of GUI text.
        /// </summary>
        public const String ForeFont = "굴림";
        /// <summary>
        /// Kept as float because the Font constructors take a float em size; the overloads without
        /// a GraphicsUnit read it in points.
        /// </summary>
        public const float ForeFontSize = 9f;
    }

    /// <summary>
    /// 사용하는 URL모음
    /// </summary>
    internal class Helper
    {
        /// <summary>
        /// Root help page. Every other entry in this class extends this same prefix with a page
        /// name, so moving the help pages means editing all eleven values together.
        /// </summary>
        public const String Main = "http://www.manual-site.example/help";
        public const String Biz = "http://www.manual-site.example/help/Biz.html";
        public const String Rpt = "http://www.manual-site.example/help/Rpt.html";
        public const String Defect = "http://www.manual-site.example/help/Defect.html";
        public const String RptDetails = "http://www.manual-site.example/help/RptDetail.html";
        public const String ManageRptNet = "http://www.manual-site.example/help/ManageRptNet.html";
        public const String ManageRptPC = "http://www.manual-site.example/help/ManageRptPC.html";
        public const String PrintComm = "http://www.manual-site.example/help/PrintComm.html";
        public const String PrintSum = "http://www.manual-site.example/help/PrintSum.html";
        public const String PrintSumExcel = "http://www.manual-site.example/help/PrintSumExcel.html";
        public const String XMLCode = "http://www.manual-site.example/help/XMLCode.html";
    }


    /// <summary>
    /// 일반적인 문자열 (메뉴, 대화상자, 툴팁, 버튼 등)
    /// </summary>
    internal class ResStrTxt
    {
        /// <summary>
        /// Short words for menus and buttons. Add and Insert are separate entries, just as FormMode
        /// has separate Add and Insert values.
        /// </summary>
        public const String Proj = "프로젝트";
        public const String Work = "작업";
        public const String List = "목록";
        public const String View = "조회";
        public const String Exit = "종료";
        public const String Add = "추가";
        public const String Insert = "삽입";
        public const String Edit = "수정";
        public const String Del = "삭제";
        public const String Save = "저장";
        public const String Print = "출력";
        public const String Excel = "엑셀";

        public const String Online = "온라인 상태";
        public const String Offline = "오프라인 상태";
        public const String Connecting = "서버에 연결중 입니다...";
        public const String Connected = "서버와 연결 되었습니다.";
        public const String Disconnected = "서버와의 연결이 끊겼습니다.";
        public const String LoginOK = "로그인 인증 성공";
        public const String LoginFail = "로그인 인증 실패";
        /// <summary>
        /// FriendOffline starts with a particle rather than a subject, so it only reads correctly
        /// when appended directly after a user name or id.
        /// </summary>
        public const String FriendOffline = "님은 오프라인 상태입니다.";
        public const String FileTransComplete = "파일 송신 완료";

        public const String Coin = "코인";
        public const String File = "파일";
        public const String ImgFile = "이미지파일";
        public const String TempProj = "임시프로젝트";
        public const String AllFile = "모든파일";
        public const String JpegFile = "JPEG파일";
        public const String userlogin = "회원로그인";
        public const String serverip = "접속아이피";
        public const String port = "통신포트";
        public const String fileport = "파일포트";
        public const String uesrid = "회원아이디";
        public const String userpwd = "패스워드";

        /// <summary>
        /// Working ends with dots because it describes a state still in progress, while
        /// WorkComplete ends with a full stop.
        /// </summary>
        public const String Working = "작업중..";
        public const String WorkComplete = "작업완료.";

        public const String ExportCompleted = "내보내기 작업 완료.";
        public const String MergeCompleted = "합치기 작업 완료.";

        public const String FullSuervey = "완주";
        public const String NotFullSuervey = "미완주";

        public const String SelectMultiImgFile = "이미지파일을 선택하세요.(다중파일 선택 가능)";

        /// <summary>
        /// Progress messages for the spreadsheet export, numbered 0 to 2 in step order:
        /// initialising, collecting values, then writing the sheet.
        /// </summary>
        public const String PrgMsgExcel0 = "초기화중..";
        public const String PrgMsgExcel1 = "데이터값 수집중..";
        public const String PrgMsgExcel2 = "엑셀시트 작성중..";
    }

    /// <summary>
    /// 컨트롤에 발생할 수 있는 메시지
    /// </summary>
    internal class ResStrCtrl
    {
        /// <summary>
        /// The first four messages begin with the word for column and expect a column name in front
        /// of them; the last three are complete sentences that can be shown alone.
        /// </summary>
        public const String ErrorInCol = "열에 오류가 있습니다";
        public const String NotAllowEmptyInCol = "열은 빈문자열을 허용하지 않습니다.";
        public const String NotAllowOverlapInCol = "열은 중복값을 허용하지 않습니다.";
        public const String AllowOnlyNumericInCol = "열은 숫자값만을 허용합니다.";
        public const String IsInvalidValue = "형식에 맞지 않는 값을 입력하셨습니다.";
        public const String BackWithESCKey = "<ESC>키를 누르면 원래의 값으로 복원됩니다.";
        public const String FailtoReadData = "데이터를 읽어오는데 실패했습니다, 프로그램을 재설치 하시기 바랍니다.";
    }

    /// <summary>
    /// 메시지
    /// </summary>
    internal class ResStrMsg
    {
        /// <summary>
        /// Captions for dialog buttons and titles come first, then question and notice texts.
        /// Strings containing CR LF pairs break onto a new line inside a message box.
        /// </summary>
        public const String OK = "확인";
        public const String Cancel = "취소";
        public const String Error = "오류";
        public const String Warning = "경고";

        public const String ExitOK = "종료하시겠습니까?";
        public const String IDNotExist = "아이디 비밀번호를 입력하세요";
        /// <summary>
        /// UpdateOK is a yes/no question and UpdateNo is a plain notice, so each needs a different
        /// set of dialog buttons.
        /// </summary>
        public const String UpdateOK = "최신 버젼이 존재합니다.\r\n업데이트 하시겠습니까?";
        public const String UpdateNo = "현재 프로그램은 최신 버젼입니다.";
        public const String DisconnOK = "서버연결을 종료하시겠습니까?";
        
        public const String CannotConn = "서버에 접속 할 수 없습니다.";
        public const String Connected = "접속 되었습니다.";
        public const String Disconnected = "접속 종료됐습니다.";
        public const String ConnectFail = "연결에 실패했습니다.";

        public const String SameProjExist = "동일한 프로젝트가 존재합니다.";
        public const String IsCurProj = "현재 진행중인 프로젝트입니다.";
        public const String DelTempFileOK = "다운로드 받은 프로젝트/임시파일들을 삭제합니다..\r\n정말로 삭제 하시겠습니까?";
        public const String Continue = "계속 진행하시겠습니까?";
        public const String ShortOfCoin = "코인이 부족합니다.";

        public const String DeleteOK = "정말로 삭제하시겠습니까?";
        /// <summary>
        /// The double CR LF leaves a blank line between the question and the warning that dependent
        /// records are deleted too and cannot be recovered.
        /// </summary>
        public const String DeleteWithSubOK = "정말로 삭제하시겠습니까?\r\n\r\n종속된 하위정보도 함께 삭제되며 삭제된 정보는\r\n복구할 수 없습니다. 미리 백업하시기 바랍니다.";
        public const String SameBizExit = "동일한 사업코드가 존재합니다.";
        /// <summary>
        /// SameRptExit states that a report number must be unique across all business records, not
        /// only within one of them.
        /// </summary>
        public const String SameRptExit = "동일한 보고서번호가 존재합니다. 모든 사업정보내의 보고서번호는 고유해야 합니다";
        public const String SameItemExist = "동일한 항목이 존재합니다.";
        public const String RptNotExit = "존재하지 않는 보고서 번호입니다. 새로 생성 해 주세요.";
        public const String NoSelectedItem = "선택된 항목이 없습니다.";
        public const String NoSelectedDB = "선택된 프로젝트파일이 없습니다. 새로생성하거나 선택해주세요.";
        public const String NoSelectedBiz = "선택된 사업정보가 없습니다.";
        public const String NoSelectedRpt = "선택된 보고서가 없습니다.";
        public const String NoSelectedDefect = "선택된 이상정보가 없습니다.";
        public const String NoSelectedNoDB = "선택된 Database가 없습니다.";

        public const String InvalidItem = "잘못된 이름의 항목입니다.";
        public const String EmptyItemExist = "비어 있는 항목이 있습니다.";
        public const String NoItem = "작업 할 항목이 없습니다.";
        public const String NoSaveData = "저장할 내용이 없습니다.";
        public const String IsSaved = "저장되었습니다.";

        public const String NoFolder = "디렉토리가 존재하지 않습니다.";
        public const String NoFile = "파일이 존재하지 않습니다.";
        public const String ChangeFolder = "폴더위치를 변경하시겠습니까?";

        public const String CantPlayMovie = "동영상을 재생할 수 없습니다.";

        /// <summary>
        /// CharLimit and CharLimit2 are two halves of one message, and each starts with a space. A
        /// field name goes before the first half and a number goes between the halves; for example,
        /// name + CharLimit + 20 + CharLimit2 reports the limit of 20 from Len사업코드.
        /// </summary>
        public const String CharLimit = " 항목은 ";
        public const String CharLimit2 = " 글자 이상 입력하실 수 없습니다.";
        public const String StopAllWorkOK = "현재 진행하던 작업을 중단해야 합니다.\r\n계속 진행하시겠습니까?";
        public const String CantOpenCurDB = "현재 사용중인 프로젝트(*.mdb)입니다. 다른 프로젝트(*.mdb)를 선택해주세요";
        public const String SelectMovieAgain = "동영상 파일 정보가 바뀌었습니다. 파일을 다시 선택 해 주세요";
        public const String NowAutoSaveMode = "자동저장 모드 상태입니다.";
        public const String ExcelRequired = "Microsoft Excel 이 설치 되어 있어야 합니다.";
        /// <summary>
        /// DataChangeSave begins with a subject particle and expects the name of the changed item
        /// directly in front of it.
        /// </summary>
        public const String DataChangeSave = "가 변경되었습니다. 저장하시겠습니까?";

        public const String TotalHastobeBigger = "[연장]값은 [총주행거리]값보다 커야합니다";
        public const String DrainMapNotFinded = "드레인맵을 찾을 수 없습니다.";
        public const String DrainMapClosed = "드레인맵 프로그램을 종료합니다.";

        
    }

    /// <summary>
    /// DB커스텀길이
    /// </summary>
    internal class ResStrLen
    {
        /// <summary>
        /// Maximum input lengths in characters, grouped under comments by record kind. Nothing here
        /// enforces them; they only take effect where input checks compare against these constants.
        /// </summary>
        public const int LenUserID = 10;
        public const int LenUserPwd = 10;
        
        //사업정보
        public const int Len사업코드 = 20;
        public const int Len사업명 = 25;
        public const int Len발주처 = 25;

        //보고서정보
        public const int Len보고서번호 = 30;
        public const int Len관로번호 = 30;
        public const int Len도엽번호 = 15;
        public const int Len조사목적 = 15;
        public const int Len조사자 = 20;
        public const int Len시공자 = 20;
        public const int Len처리구역 = 25;
        public const int Len배수구역 = 25;
        public const int Len배수분구 = 25;
        public const int Len배수방식 = 10;
        public const int Len시군구 = 15;
        public const int Len읍면동리 = 15;
        public const int Len지번 = 10;
        public const int Len관종 = 15;
        public const int Len규격 = 15;
        public const int Len형태 = 15;
        public const int Len배수체계 = 15;
        public const int Len맨홀번호 = 15;
        public const int Len맨홀형태 = 15;
        public const int Len맨홀뚜껑 = 15;
        public const int Len맨홀인버트 = 15;
        public const int Len맨홀유향 = 15;
        /// <summary>
        /// The entries ending in 2 repeat the limits of their partners without the suffix: 15 for
        /// the manhole fields, and 20 and 50 for the reason and remark fields. A change to only one
        /// of a pair leaves the pair uneven.
        /// </summary>
        public const int Len맨홀번호2 = 15;
        public const int Len맨홀형태2 = 15;
        public const int Len맨홀뚜껑2 = 15;
        public const int Len맨홀인버트2 = 15;
        public const int Len맨홀유향2 = 15;
        public const int Len미주행사유 = 20;
        public const int Len미주행비고 = 50;
        public const int Len미주행사유2 = 20;
        public const int Len미주행비고2 = 50;
        /// <summary>
        /// Len비고 and Len동영상파일 share 100, the largest limit in this class.
        /// </summary>
        public const int Len비고 = 100;
        public const int LenCD번호 = 15;
        public const int Len동영상파일 = 100;

        //이상정보
        public const int Len주행방향 = 10;
        public const int Len등급 = 10;
        public const int Len이상항목 = 20;
        public const int Len사분면 = 10;
        public const int Len이상비고 = 50;
        public const int Len이상그림위치 = 10;
        /// <summary>
        /// LenMemberID has the same value as LenUserID, so an id that fits one limit also fits the
        /// other.
        /// </summary>
        public const int LenMemberID = 10;
    }

    /// <summary>
    /// DB컬럼명
    /// </summary>
    internal class ResStrDB
    {
        //테이블명
        public const String TableBiz = "사업정보";
        /// <summary>
        /// Table names, one for each record level. As constant strings, they only change what the
        /// code asks for and never rename anything in the database, so an edit here must match the
        /// tables that actually exist.
        /// </summary>
        public const String TableRpt = "보고서정보";
        public const String TableDefect = "이상정보";

        //PK명
        public const String PKColNameBiz = "사업코드";
        /// <summary>
        /// Key column of each table, in the same order as the table names. The first two keys match
        /// ResStrLen entries of the same name: 사업코드 with Len사업코드 = 20, and 보고서번호 with Len보고서번호 =
        /// 30.
        /// </summary>
        public const String PKColNameRpt = "보고서번호";
        public const String PKColNameDefect = "이상번호";
    }
}
