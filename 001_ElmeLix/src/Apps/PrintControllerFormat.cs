using System;
using System.Drawing.Imaging;

namespace ElmeLix.Apps
{
    /// <summary>
    /// 이미지 파일 출력시 선택할 수 있는 이미지 형식 (cboImgType 에 Name 이 나열됨)
    /// </summary>
    public class PrintControllerFormat
    {
        private string m_strName;
        private ImageFormat m_format;

        private static PrintControllerFormat[] m_formats = new PrintControllerFormat[] {
            new PrintControllerFormat("Jpeg", ImageFormat.Jpeg),
            new PrintControllerFormat("Png", ImageFormat.Png),
            new PrintControllerFormat("Bmp", ImageFormat.Bmp),
            new PrintControllerFormat("Gif", ImageFormat.Gif),
            new PrintControllerFormat("Tiff", ImageFormat.Tiff)
        };

        private PrintControllerFormat(string name, ImageFormat format)
        {
            m_strName = name;
            m_format = format;
        }

        /// <summary>
        /// 출력 가능한 이미지 형식 목록
        /// </summary>
        public static PrintControllerFormat[] Formats
        {
            get { return m_formats; }
        }

        /// <summary>
        /// 콤보박스에 표시되는 형식 이름
        /// </summary>
        public string Name
        {
            get { return m_strName; }
        }

        /// <summary>
        /// 이미지 저장에 쓰는 형식
        /// </summary>
        public ImageFormat Format
        {
            get { return m_format; }
        }
    }
}
