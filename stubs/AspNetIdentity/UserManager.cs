// Stand-in for ASP.NET Identity (not available): UserManager<TUser> of Microsoft.AspNet.Identity.
// The stand-in's stored PasswordHash is the lower-case hex SHA-256 of the UTF-8 password (not Identity's PBKDF2 format).
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Microsoft.AspNet.Identity
{
    public class UserManager<TUser> where TUser : class
    {
        public UserManager(IUserStore<TUser> store)
        {
            Store = store;
        }

        protected internal IUserStore<TUser> Store { get; set; }

        /// <summary>
        /// Null for an unknown user name or a wrong password, as Identity does.
        /// </summary>
        public async Task<TUser> FindAsync(string userName, string password)
        {
            TUser user = await Store.FindByNameAsync(userName);
            if (user == null)
                return null;

            string hash = await Store.GetPasswordHashAsync(user);
            using (SHA256 sha = SHA256.Create())
            {
                string calculado = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? String.Empty))).Replace("-", "").ToLowerInvariant();
                return String.Equals(calculado, hash, StringComparison.OrdinalIgnoreCase) ? user : null;
            }
        }
    }
}
