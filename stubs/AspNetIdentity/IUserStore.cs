// Stand-in for ASP.NET Identity (not available): the user store interface of Microsoft.AspNet.Identity
// (IUserStore + IUserPasswordStore), with only what UserManager<TUser>.FindAsync needs.
using System.Threading.Tasks;

namespace Microsoft.AspNet.Identity
{
    public interface IUserStore<TUser> where TUser : class
    {
        Task<TUser> FindByNameAsync(string userName);

        Task<string> GetPasswordHashAsync(TUser user);
    }
}
