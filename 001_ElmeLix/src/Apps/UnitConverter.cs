using System;

namespace ElmeLix.Apps
{
	/// <summary>
	/// 단위 변환
	/// </summary>
	public static class UnitConverter
	{
		/// <summary>
		/// mm → inch (25.4 mm = 1 inch)
		/// </summary>
		public static double MillimeterToInch(float mm)
		{
			return mm / 25.4;
		}
	}
}
