using System;

namespace ElmeLix.Net
{
    /// <summary>
    /// 서버와 주고받는 메시지의 머리 코드.
    /// A message is its fields joined with Constant.Delimiter ('#'), the first field being
    /// (int)Header; NetClient sends each one as a 4-byte length (machine byte order, as NetFile
    /// writes its length) followed by that many UTF-8 bytes.
    /// </summary>
    public enum Header
    {
        /// <summary>
        /// 작업그룹 대화 : CLIENT_OTHER_MSG#kim^lee^&amp;text
        /// </summary>
        CLIENT_OTHER_MSG = 0,

        /// <summary>
        /// 프로젝트 전송 요청 : CLIENT_SENDPROJ_REQ#target&amp;name#
        /// </summary>
        CLIENT_SENDPROJ_REQ = 1,

        /// <summary>
        /// 파일 전송 요청 : CLIENT_SENDFILE_REQ#target&amp;name#
        /// </summary>
        CLIENT_SENDFILE_REQ = 2,

        /// <summary>
        /// 접속 정보 요청 : CLIENT_CONNINFO_REQ#kim^lee^#
        /// </summary>
        CLIENT_CONNINFO_REQ = 3,

        /// <summary>
        /// 로그인 요청 : CLIENT_LOGIN_REQ#userID#userPwd#
        /// </summary>
        CLIENT_LOGIN_REQ = 4,

        /// <summary>
        /// 로그인 인증 성공 : SERVER_LOGIN_OK#userName#coin#userDB#surveyorName#
        /// </summary>
        SERVER_LOGIN_OK = 5,

        /// <summary>
        /// 로그인 인증 실패 : SERVER_LOGIN_FAIL#
        /// </summary>
        SERVER_LOGIN_FAIL = 6,

        /// <summary>
        /// 코인 상태 : SERVER_COIN_INFO#coin#
        /// </summary>
        SERVER_COIN_INFO = 7
    }
}
