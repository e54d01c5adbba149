// Stand-in for ASP.NET Identity (not available): UserStore<TUser> of Microsoft.AspNet.Identity.EntityFramework.
// Instead of the sign-in database it reads the accounts and their installations from accounts.json next to this dll
// ({"Users":[{"UserName","FullName","PasswordHash","Installations":[{"MtxImei","Ip","Name"}]}]}, the file the cloud
// relay stand-in reads too).
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Microsoft.AspNet.Identity.EntityFramework
{
    public class UserStore<TUser> : IUserStore<TUser> where TUser : IdentityUser
    {
        private class Cuentas
        {
            public List<TUser> Users { get; set; } = new List<TUser>();
        }

        public UserStore(DbContext context)
        {
            Context = context;
        }

        public DbContext Context { get; private set; }

        public Task<TUser> FindByNameAsync(string userName)
        {
            return Task.Run(() =>
            {
                string fichero = Path.Combine(Path.GetDirectoryName(typeof(UserStore<TUser>).Assembly.Location), "accounts.json");
                Cuentas cuentas = JsonConvert.DeserializeObject<Cuentas>(File.ReadAllText(fichero));
                return cuentas.Users.FirstOrDefault(u => u.UserName == userName);
            });
        }

        public Task<string> GetPasswordHashAsync(TUser user)
        {
            return Task.FromResult(user.PasswordHash);
        }
    }
}
