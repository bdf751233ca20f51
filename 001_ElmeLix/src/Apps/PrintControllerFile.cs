using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace ElmeLix.Apps
{
    /// <summary>
    /// 인쇄 페이지를 프린터 대신 이미지 파일로 출력하는 PrintController.
    /// 페이지마다 한 장의 이미지를 출력폴더에 "문서이름_001.jpg" 처럼 저장한다.
    /// 해상도는 300 dpi 에 배율(scale)을 곱한 값이고, 그리는 좌표는 프린터와 같이 1/100 inch 이다.
    /// </summary>
    public class PrintControllerFile : PrintController
    {
        /// <summary>
        /// 배율 1.0 일 때의 이미지 해상도
        /// </summary>
        private const float PageDpi = 300f;

        private Form m_owner;               // 출력을 시작한 폼 (출력중 커서를 바꿈)
        private ImageFormat m_format;       // 저장할 이미지 형식
        private float m_fScale;             // 배율 (1.0 = 100%)
        private long m_nJpegQuality;        // JPEG 품질 (0~100)
        private string m_strFolder;         // 이미지를 저장할 폴더

        private int m_nPage = 0;            // 현재 페이지 번호
        private Bitmap m_bmpPage = null;    // 현재 페이지 이미지
        private Graphics m_grpPage = null;  // 현재 페이지에 그리는 Graphics

        public PrintControllerFile(Form owner, ImageFormat format, float scale, long jpegQuality, string folder)
        {
            m_owner = owner;
            m_format = format;
            m_fScale = scale;
            m_nJpegQuality = jpegQuality;
            m_strFolder = folder;
        }

        public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
        {
            m_nPage = 0;
            Directory.CreateDirectory(m_strFolder);
            m_owner.Cursor = Cursors.WaitCursor;
        }

        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            m_nPage++;

            float dpi = PageDpi * m_fScale;
            // Mono 의 PageBounds 는 가로방향(Landscape) 페이지에서도 용지의 세로 크기 그대로이다
            Size page = e.PageSettings.Landscape && e.PageBounds.Width < e.PageBounds.Height
                ? new Size(e.PageBounds.Height, e.PageBounds.Width) : e.PageBounds.Size;
            int width = (int)Math.Ceiling(page.Width * dpi / 100f);
            int height = (int)Math.Ceiling(page.Height * dpi / 100f);

            m_bmpPage = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            // 그리는 동안은 100 dpi 로 두어 폰트의 포인트 크기가 1/100 inch 좌표와 맞게 하고,
            // 좌표는 변환행렬로 실제 해상도에 맞춘다 (PageScale 은 Mono 의 GDI+ 가 무시함)
            m_bmpPage.SetResolution(100f, 100f);

            m_grpPage = Graphics.FromImage(m_bmpPage);
            m_grpPage.Clear(Color.White);
            m_grpPage.PageUnit = GraphicsUnit.Pixel;
            m_grpPage.ScaleTransform(dpi / 100f, dpi / 100f);
            m_grpPage.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            m_grpPage.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            return m_grpPage;
        }

        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            m_grpPage.Dispose();
            m_grpPage = null;
            m_bmpPage.SetResolution(PageDpi * m_fScale, PageDpi * m_fScale);

            string fileName = string.Format("{0}_{1:000}.{2}", document.DocumentName, m_nPage, GetExtension(m_format));
            // GDI+ 는 역슬래시 경로를 그대로 열지 못하므로 스트림으로 저장한다
            using (FileStream fs = new FileStream(Path.Combine(m_strFolder, fileName), FileMode.Create, FileAccess.Write))
            {
                if (m_format.Guid == ImageFormat.Jpeg.Guid)
                {
                    EncoderParameters prms = new EncoderParameters(1);
                    prms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, m_nJpegQuality);
                    m_bmpPage.Save(fs, GetEncoder(m_format), prms);
                }
                else
                {
                    m_bmpPage.Save(fs, m_format);
                }
            }

            m_bmpPage.Dispose();
            m_bmpPage = null;
        }

        public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
        {
            m_nPage = 0;
            m_owner.Cursor = Cursors.Default;
        }

        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == format.Guid) return codec;
            }
            return null;
        }

        private static string GetExtension(ImageFormat format)
        {
            if (format.Guid == ImageFormat.Jpeg.Guid) return "jpg";
            if (format.Guid == ImageFormat.Png.Guid) return "png";
            if (format.Guid == ImageFormat.Gif.Guid) return "gif";
            if (format.Guid == ImageFormat.Tiff.Guid) return "tif";
            return "bmp";
        }
    }
}
