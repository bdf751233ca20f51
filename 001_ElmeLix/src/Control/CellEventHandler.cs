namespace ElmeLix.Control
{
    /// <summary>
    /// 값이 변경되면 호출
    /// </summary>
    /// <param name="nCol"></param>
    /// <param name="nRow"></param>
    public delegate void CellValueChangedHandler(int nCol, int nRow);

    /// <summary>
    /// 마우스 더블클릭 이벤트
    /// </summary>
    /// <param name="nCol"></param>
    /// <param name="nRow"></param>
    public delegate void DoubleClickEventHandler(int nCol, int nRow);

    /// <summary>
    /// 링크가 클릭되었을때 호출
    /// </summary>
    /// <param name="nCol"></param>
    /// <param name="nRow"></param>
    public delegate void LinkClickedEventHandler2(int nCol, int nRow);

    /// <summary>
    /// 마우스 다운 이벤트
    /// </summary>
    /// <param name="nCol"></param>
    /// <param name="nRow"></param>
    public delegate void MouseDownEventHandler(int nCol, int nRow);

    /// <summary>
    /// 마우스 업 이벤트
    /// </summary>
    /// <param name="nCol"></param>
    /// <param name="nRow"></param>
    public delegate void MouseUpEventHandler(int nCol, int nRow);
}
