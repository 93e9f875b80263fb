/*
 * Contract exposing whether the user is authenticated, plus an asynchronous authenticate call.
 */
using System.Threading.Tasks;

namespace CalneFen
{
	public interface IDataService
	{
		bool IsAuthenticated { get; }

		Task AuthenticateAsync();
	}
}
