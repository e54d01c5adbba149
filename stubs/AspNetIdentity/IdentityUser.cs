// Stand-in for ASP.NET Identity (not available): IdentityUser of Microsoft.AspNet.Identity.EntityFramework,
// with only the members the program uses.
namespace Microsoft.AspNet.Identity.EntityFramework
{
    public class IdentityUser
    {
        public virtual string UserName { get; set; }

        public virtual string PasswordHash { get; set; }
    }
}
