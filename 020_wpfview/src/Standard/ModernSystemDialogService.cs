using System;
using System.Runtime.InteropServices;

namespace Standard
	{

	internal struct MARGINS
		{
		public int cxLeftWidth; // width of left border that retains its size
		public int cxRightWidth; // width of right border that retains its size
		public int cyTopHeight; // height of top border that retains its size
		public int cyBottomHeight; // height of bottom border that retains its size
		};

	internal enum WINDOWTHEMEATTRIBUTETYPE : uint
		{
		WTA_NONCLIENT = 1
		};

	[StructLayout( LayoutKind.Explicit )]
	internal struct WTA_OPTIONS
		{
		public const uint Size = 8;

		[FieldOffset( 0 )]
		public WTNCA dwFlags;

		[FieldOffset( 4 )]
		public WTNCA dwMask;
		};

	[Flags]
	internal enum WTNCA : uint
		{
		NODRAWCAPTION = 1,
		NODRAWICON = 2,
		NOSYSMENU = 4,
		NOMIRRORHELP = 8,
		VALIDBITS = 15
		};
	}
