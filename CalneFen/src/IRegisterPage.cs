/*
 * Contract for registration pages to animate in and report whether navigation is allowed.
 */
using System.Threading.Tasks;

namespace CalneFen
{
    public interface IRegisterPage
    {
        Task AnimateIn();

        Task<bool> AllowNavigation();
    }
}
