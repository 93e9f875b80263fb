/*
 * Contract for saving a chat message's image, given JSON and the message id.
 */
using Plugin.Media.Abstractions;
using System.Threading.Tasks;

namespace CalneFen
{
	public interface IChatCacheImage
	{
		Task SaveImageAsync(string json, int messageid);
	}
}
