// Stand-in for ASP.NET Identity (not available): IdentityDbContext<TUser> of Microsoft.AspNet.Identity.EntityFramework.
// The stand-in UserStore does not query it; it only keeps the EF6 context the program builds.
using System.Data.Entity;

namespace Microsoft.AspNet.Identity.EntityFramework
{
    public class IdentityDbContext<TUser> : DbContext where TUser : IdentityUser
    {
        public IdentityDbContext(string nameOrConnectionString, bool throwIfV1Schema)
            : base(nameOrConnectionString)
        {
        }
    }
}
