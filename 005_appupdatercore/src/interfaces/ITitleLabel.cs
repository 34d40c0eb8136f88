/*
 * Exposes only the foreground colour of a title label.
 */
using System.Drawing;

namespace appupdatercore.interfaces
{
	public interface ITitleLabel
	{
		Color ForeColor { get; set; }
	}
}
