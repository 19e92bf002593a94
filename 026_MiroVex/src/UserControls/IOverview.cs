/*
 * Declares a contract whose implementers supply one parameterless, void RefreshMe method.
 */
namespace MiroVex.UserControls
{
	public interface IOverview	
	{
		void RefreshMe();
	}
}
