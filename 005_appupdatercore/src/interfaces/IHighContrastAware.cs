/*
 * Implemented by components that change their appearance from a high-contrast flag.
 */
namespace appupdatercore.interfaces
{
	public interface IHighContrastAware
	{
		void SetHighContrast(bool isHighContrast);
	}
}
