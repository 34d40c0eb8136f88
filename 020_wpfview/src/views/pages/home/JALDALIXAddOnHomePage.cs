/*
 * Supplies home pages to a page factory and holds the home page's layout settings as static
 * fields, each read once from AppSetting with a built-in fallback. The camera value is
 * interpolated between two calibrated viewport widths, so the front tier keeps the same
 * perspective at any width.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models.properties;
using PelviMex;
using PelviMex.View;

namespace wpfview.views.pages.home
{
	internal class JALDALIXAddOnHomePageFactory : IPageFactory
	{
		/// <summary>
		/// Without a ToString override, the default returns the type's full name, so every factory
		/// instance yields the same key.
		/// </summary>
		public string getHash()
		{
			return this.ToString();
		}

		public object getNewPage()
		{
			return new JALDALIXAddOnHomePage();
		}
	}

	internal class HomePageConstants
	{
		public static string MessagesCategoryId = "messages";

		public static string ValueCategoryId = AppSetting.HOMEPAGE_DEFAULT_TAB.StringValue;

		// FOV and ViewportSize are used to calculate cameraPositionZ so that the perspective to the front tier
		// is consistent.
		public static double FOV1 = GetFOV1();

		public static double FOV2 = GetFOV2();

		public static int ViewportWidth1 = GetViewportWidth1();

		public static int ViewportWidth2 = GetViewportWidth2();

		public static int ElementHeight = GetElementHeight();

		public static int ElementWidth = GetElementWidth();

		public static double PopoutDistance = GetPopoutDistance();

		public static double ItemGap = GetItemGap();

		public static double FrontItemGap = GetFrontItemGap();

		public static double TiltAngle = GetTiltAngle();

		/// <summary>
		/// Static initializers run in textual order, so these two must stay below the fields they
		/// read. Together they fit a line through the points (width, FOV/width) at the two
		/// calibrated widths, which must differ.
		/// </summary>
		private static double posConst1 = (FOV2 / ViewportWidth2 - FOV1 / ViewportWidth1) / (ViewportWidth2 - ViewportWidth1);
		private static double posConst2 = FOV2 / ViewportWidth2 - ViewportWidth2 * posConst1;

		public static double GetCameraFOV(double currentWidth)
		{
			// The fitted ratio times the width gives back FOV1 at ViewportWidth1 and FOV2 at
			// ViewportWidth2. With the defaults, width 1574 gives about 0.05105 times 1574, which
			// is 80.36, and widths in between blend smoothly.
			double cameraPositionZ = (currentWidth * posConst1 + posConst2) * currentWidth;
			return cameraPositionZ;
		}

		public HomePageConstants()
		{
		}

		static double GetFOV1 ()
		{
			double value = AppSetting.HOMEPAGE_CAMERA_POSITION1.DoubleValue;
			// A zero or negative setting falls back to the default here. The gap and tilt getters
			// below accept zero and replace only negative values.
			return value > 0 ? value : 45;
		}

		static double GetFOV2 ()
		{
			double value = AppSetting.HOMEPAGE_CAMERA_POSITION2.DoubleValue;
			return value > 0 ? value : 80.36;
		}

		static int GetViewportWidth1 ()
		{
			int value =  AppSetting.HOMEPAGE_VIEWPORT_WIDTH1.IntValue;
			return value <= 0 ? 774 : value;
		}

		static int GetViewportWidth2 ()
		{
			int value =  AppSetting.HOMEPAGE_VIEWPORT_WIDTH2.IntValue;
			return value <= 0 ? 1574 : value;
		}

		static int GetElementHeight ()
		{
			int value = AppSetting.HOMEPAGE_ELEMENT_HEIGHT.IntValue;
			return value <= 0 ? 277 : value;
		}

		static int GetElementWidth ()
		{
			int value = AppSetting.HOMEPAGE_ELEMENT_WIDTH.IntValue;
			return value <= 0 ? 453 : value;
		}

		static double GetPopoutDistance ()
		{
			double value = AppSetting.HOMEPAGE_POPOUT_DISTANCE.DoubleValue;
			return value > 0 ? value : 1.6615;
		}

		static double GetItemGap ()
		{
			double value = AppSetting.HOMEPAGE_ITEM_GAP.DoubleValue;
			return value >= 0 ? value : 0.15;
		}

		static double GetTiltAngle()
		{
			double value = AppSetting.HOMEPAGE_TILT_ANGLE.DoubleValue;
			return value >= 0 ? value : 50;
		}

		static double GetFrontItemGap ()
		{
			double value = AppSetting.HOMEPAGE_FRONT_ITEM_GAP.DoubleValue;
			return value >= 0 ? value : 0.6;
		}

	}
}
