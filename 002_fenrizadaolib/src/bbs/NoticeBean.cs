/*
 * Carries one notice record as plain public fields, with no behavior of its own.
 */
namespace fenriza.daolib.bbs
{
    public class NoticeBean
    {
        public int UID;
        public int GID;
        public string UserID;
        public string Title;
        public string Content;
        public byte Html;
        public string RegDate;
        public string File1;
        public string File2;
    }
}
