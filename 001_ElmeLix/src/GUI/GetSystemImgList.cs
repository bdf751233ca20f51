/*
 * Gives the icon for a drive, folder or file path. On Windows NT platforms each call asks the
 * shell for the icon and returns a copy of it. Elsewhere the path is sorted into one of four
 * kinds, by whether it equals its own root or is an existing directory. An icon is drawn once per
 * kind and size, kept in the dictionary, and handed back again on later calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 드라이브, 폴더, 파일의 아이콘을 구한다 (탐색기 트리와 파일목록에 사용).
    /// Windows 에서는 시스템 이미지리스트(SHGetFileInfo)의 아이콘을, 그 밖의 환경에서는
    /// 종류별(드라이브, 닫힌/열린 폴더, 파일)로 직접 그린 아이콘을 돌려준다.
    /// </summary>
    public class GetSystemImgList
    {
        /// <summary>
        /// Field order and the fixed string lengths must match the native structure, because it is
        /// marshalled by layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        private const uint SHGFI_ICON = 0x100;
        private const uint SHGFI_LARGEICON = 0x0;
        private const uint SHGFI_SMALLICON = 0x1;
        private const uint SHGFI_OPENICON = 0x2;

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        private enum IconKind { Drive, Folder, FolderOpen, File }

        // 그린 아이콘은 종류와 크기별로 한번만 만든다
        private Dictionary<string, Icon> m_dicIcons = new Dictionary<string, Icon>();

        /// <summary>
        /// path 의 아이콘. smallIcon 이면 16x16, 아니면 32x32. openState 는 폴더의 열린 모양.
        /// </summary>
        public Icon GetIcon(string path, bool smallIcon, bool openState)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SHFILEINFO shfi = new SHFILEINFO();
                // The flags ask for an icon, small or large, and for the open-folder image when
                // openState is set; small and open gives SHGFI_ICON | SHGFI_SMALLICON |
                // SHGFI_OPENICON.
                uint flags = SHGFI_ICON | (smallIcon ? SHGFI_SMALLICON : SHGFI_LARGEICON) | (openState ? SHGFI_OPENICON : 0);
                SHGetFileInfo(path, 0, ref shfi, (uint)Marshal.SizeOf(shfi), flags);
                // The clone is taken before DestroyIcon releases the shell's handle, so the
                // returned Icon does not rely on that handle.
                Icon icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone();
                DestroyIcon(shfi.hIcon);
                return icon;
            }

            IconKind kind;
            // A path equal to its own root, such as "C:\" or "/", counts as a drive. Any other
            // existing directory counts as a folder, and anything else counts as a file, including
            // a path that does not exist.
            if (Path.GetPathRoot(path) == path)
                kind = IconKind.Drive;
            else if (Directory.Exists(path))
                kind = openState ? IconKind.FolderOpen : IconKind.Folder;
            else
                kind = IconKind.File;

            int size = smallIcon ? 16 : 32;
            // The key is the kind's name plus the pixel size; a small folder gives "Folder16".
            // Each kind is drawn at most once per size, and the same Icon object is returned
            // afterwards, so callers should not dispose it.
            string key = kind.ToString() + size;
            if (!m_dicIcons.ContainsKey(key))
            {
                m_dicIcons[key] = DrawIcon(kind, size);
            }
            return m_dicIcons[key];
        }

        /// <summary>
        /// 16x16 좌표로 그려서 size 에 맞게 늘린다.
        /// </summary>
        private static Icon DrawIcon(IconKind kind, int size)
        {
            using (Bitmap bmp = new Bitmap(size, size))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The transparent clear makes only the drawn shape visible.
                    g.Clear(Color.Transparent);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // Every shape is given on a 16x16 grid, and the scale is 1 for small icons and
                    // 2 for 32 pixels, so the point (14, 5) lands at (28, 10).
                    g.ScaleTransform(size / 16f, size / 16f);

                    using (Pen outline = new Pen(Color.FromArgb(90, 90, 90), 1f))
                    {
                        switch (kind)
                        {
                            case IconKind.Drive:
                                g.FillRectangle(Brushes.Silver, 1, 5, 14, 7);
                                g.FillRectangle(Brushes.Gray, 1, 10, 14, 2);
                                g.DrawRectangle(outline, 1, 5, 14, 7);
                                g.FillEllipse(Brushes.LimeGreen, 11, 7, 2, 2);
                                break;
                            case IconKind.Folder:
                                g.FillPolygon(Brushes.Goldenrod, new PointF[] { new PointF(1, 3), new PointF(6, 3), new PointF(7, 5), new PointF(1, 5) });
                                g.FillRectangle(Brushes.Gold, 1, 5, 14, 9);
                                g.DrawRectangle(outline, 1, 5, 14, 9);
                                break;
                            case IconKind.FolderOpen:
                                g.FillPolygon(Brushes.Goldenrod, new PointF[] { new PointF(1, 3), new PointF(6, 3), new PointF(7, 5), new PointF(14, 5), new PointF(14, 14), new PointF(1, 14) });
                                PointF[] flap = new PointF[] { new PointF(3, 8), new PointF(16, 8), new PointF(14, 14), new PointF(1, 14) };
                                g.FillPolygon(Brushes.Khaki, flap);
                                g.DrawPolygon(outline, flap);
                                break;
                            default:
                                PointF[] page = new PointF[] { new PointF(3, 1), new PointF(10, 1), new PointF(13, 4), new PointF(13, 15), new PointF(3, 15) };
                                g.FillPolygon(Brushes.White, page);
                                g.DrawPolygon(outline, page);
                                g.DrawLines(outline, new PointF[] { new PointF(10, 1), new PointF(10, 4), new PointF(13, 4) });
                                // This draws three text lines, at y = 7, 9 and 11.
                                for (int y = 7; y <= 12; y += 2)
                                    g.DrawLine(Pens.SteelBlue, 5, y, 11, y);
                                break;
                        }
                    }
                }
                // GetHicon makes a separate icon handle from the bitmap, so the Icon stays usable
                // after the bitmap is disposed.
                return Icon.FromHandle(bmp.GetHicon());
            }
        }
    }
}
