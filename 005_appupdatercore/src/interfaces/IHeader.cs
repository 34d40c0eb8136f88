/*
 * A header component that is initialized with the main form it belongs to.
 */
namespace appupdatercore.interfaces
{
	public interface IHeader
	{
		void Initialize(IMainForm mainForm);
	}
}
