using System;

namespace Standard
	{
	internal struct POINT
		{
		/// <summary>
		///   X coordinate of the point
		/// </summary>
		public int x;

		/// <summary>
		///   Y coordinate of the point
		/// </summary>
		public int y;
		};

	internal enum DeviceCap
		{
		/// <summary>
		///   Logical pixels inch in X
		/// </summary>
		LOGPIXELSX = 88,

		/// <summary>
		///   Logical pixels inch in Y
		/// </summary>
		LOGPIXELSY = 90
		};

	[Flags]
	internal enum MF : uint
		{
		DOES_NOT_EXIST = 0xFFFFFFFF,
		ENABLED = 0,
		BYCOMMAND = 0,
		GRAYED = 1,
		DISABLED = 2
		};

	internal enum SPI
		{
		GETNONCLIENTMETRICS = 41
		};
	}
