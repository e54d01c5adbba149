using System.Collections.Generic;
using Microsoft.AspNet.Identity.EntityFramework;

namespace CabeceraWeb.Models
{
    /// <summary>
    /// Cuenta de usuario de la nube (UserName y PasswordHash vienen de IdentityUser) con sus instalaciones.
    /// </summary>
    public class ApplicationUser : IdentityUser
    {
        public string FullName { get; set; }

        public virtual ICollection<Installation> Installations { get; set; } = new List<Installation>();
    }
}
