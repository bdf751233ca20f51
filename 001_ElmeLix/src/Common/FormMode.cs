namespace ElmeLix.Common
{
    /// <summary>
    /// FormMode
    /// </summary>
    public enum FormMode
    {
        /// <summary>
        /// 추가
        /// </summary>
        Add = 0,

        /// <summary>
        /// 삽입
        /// </summary>
        Insert,

        /// <summary>
        /// 수정
        /// </summary>
        Edit,

        /// <summary>
        /// 삭제
        /// </summary>
        Delete,
    }
}
