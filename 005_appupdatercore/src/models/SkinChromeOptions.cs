using System.Drawing;

namespace appupdatercore.models
{
	public class SkinChromeOptions
	{
		public Size ControlGroupInset
		{
			get;
			set;
		}

		/// <summary>
		/// All Buttons will attempt to become this size if they can.
		/// </summary>
		public Size ButtonSize
		{
			get;
			set;
		}

		public SkinChromeOptions()
		{
			ControlGroupInset = new System.Drawing.Size(10, 0);
			ButtonSize = new Size(75, 23);
		}
	}
}
