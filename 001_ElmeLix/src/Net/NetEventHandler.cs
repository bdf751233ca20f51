using System;

namespace ElmeLix.Net
{

    /// <summary>
    /// 예외가 잡히면 호출
    /// </summary>
    /// <param name="sender">에러를 발생시킨 객체</param>
    /// <param name="e">이벤트 테이터</param>
    public delegate void CatchedExceptionHandler(Object sender, NetEventArgs e);

    /// <summary>
    /// 서버에 연결되면 호출
    /// </summary>
    /// <param name="sender">이벤트를 발생시킨 객체</param>
    /// <param name="e">이벤트 테이터</param>
    public delegate void ConnectedHandler(Object sender, NetEventArgs e);

    /// <summary>
    /// 서버에 연결이 끊어지면 호출
    /// </summary>
    /// <param name="sender">이벤트를 발생시킨 객체</param>
    /// <param name="e">이벤트 테이터</param>
    public delegate void DisconnectedHandler(Object sender, NetEventArgs e);

    /// <summary>
    /// 내가 클라이언트고 서버로 부터 파일을 받기 위한 핸들러
    /// </summary>
    /// <param name="strClientIP"></param>
    /// <param name="nFilePort"></param>
    /// <param name="sFilePath"></param>
    /// <param name="nOldDataSize"></param>
    internal delegate void RecvFileHandler(String strClientIP, Int32 nFilePort, String sFilePath, Int32 nOldDataSize);

    /// <summary>
    /// 내가 서버고 클라이언트로 파일을 보내기 위한 핸들러
    /// </summary>
    /// <param name="sServerIP"></param>
    /// <param name="nFilePort"></param>
    /// <param name="sFilePath"></param>
    /// <param name="nOldDataSize"></param>
    internal delegate void SendFileHandler(String sServerIP, Int32 nFilePort, String sFilePath, Int32 nOldDataSize);
}
