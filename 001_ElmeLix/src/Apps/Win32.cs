/*
 * Declares Windows API constants and P/Invoke signatures from user32, shell32 and kernel32 so that
 * native functions can be called directly.
 */
using System;
using System.Runtime.InteropServices;

namespace ElmeLix.Apps
{
	/// <summary>
	/// Windows API
	/// </summary>
	public static class Win32
	{
		/// <summary>
		/// Given to SendMessage as msg, with VK_DELETE as wParam, these send a Delete key-down to a
		/// window handle.
		/// </summary>
		public const int WM_KEYDOWN = 0x0100;
		public const int VK_DELETE = 0x2E;

		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		public static extern int ShellExecute(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

		/// <summary>
		/// 메모리 복사 (주소는 32비트 정수)
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
		public static extern void memcpy(int dst, int src, int count);
	}
}
