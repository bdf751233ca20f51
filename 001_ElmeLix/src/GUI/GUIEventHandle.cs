using System;
using System.Windows.Forms;
using System.IO;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 이미지 캡쳐추가 이벤트
    /// </summary>
    /// <param name="fileInfo"></param>
    public delegate void AddCapImgToListHandler(FileInfo fileInfo);

    /// <summary>
    /// 자동시공사, 조사장비 검색 Event Handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void AutoFinderHandler(Object sender, EventArgs e);

    /// <summary>
    /// Disable App
    /// </summary>
    internal delegate void DisableAppHandler();

    /// <summary>
    /// Enable App
    /// </summary>
    internal delegate void EnableAppHandler();

    /// <summary>
    /// Form Chat Res ChatMsg
    /// </summary>
    internal delegate void ResChatMsgHandler(String sUserID, String strMsg);

    /// <summary>
    /// Form Main Res SysMsg
    /// </summary>
    internal delegate void ResSysMsgHandler(String strMsg);

    /// <summary>
    /// Form Main Res UserList
    /// </summary>
    internal delegate void ResUsersHandler(String arUsers);

    /// <summary>
    /// 진행 상황 바 셋팅
    /// </summary>
    /// <param name="nCur"></param>
    internal delegate void SetPrgWorkHandler(Int32 nCur);

    /// <summary>
    /// 메시지 박스
    /// </summary>
    /// <param name="strMsg"></param>
    internal delegate void ShowMsgBoxHandler(String strMsg);

    /// <summary>
    /// 코인 상태 업데이트
    /// </summary>
    /// <param name="strNewcoin"></param>
    internal delegate void UpdateCoinStatusHandler(String strNewcoin);

    /// <summary>
    /// 상태 업데이트
    /// </summary>
    /// <param name="strMsg"></param>
    internal delegate void UpdateConnectedHandler(String strMsg);

    /// <summary>
    /// 상태 업데이트
    /// </summary>
    /// <param name="strMsg"></param>
    internal delegate void UpdateDisconnectedHandler(String strMsg);
}
