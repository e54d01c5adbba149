/*
 * Entity Framework context that keeps the ASP.NET Identity tables for ApplicationUser alongside an
 * Installations table, with every instance opened through one shared static connection string.
 */
using System.Data.Entity;
using Microsoft.AspNet.Identity.EntityFramework;

namespace CabeceraWeb.Models
{
    public class ApplicationDbContext : IdentityDbContext<ApplicationUser>
    {
        private static string ConnectionString = "Server=tcp:sqlserver.example,1433;Initial Catalog=8000series-db;Persist Security Info=False;User ID=<db-user>;Password=<db-password>;MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;";

        /// <summary>
        /// Passing throwIfV1Schema false stops the Identity base class from throwing when it meets
        /// an older Identity schema.
        /// </summary>
        public ApplicationDbContext()
            : base(ConnectionString, throwIfV1Schema: false)
        {
        }

        /// <summary>
        /// Each call builds a new context, which the caller then owns and must dispose.
        /// </summary>
        public static ApplicationDbContext Create()
        {
            return new ApplicationDbContext();
        }

        /// <summary>
        /// MtxImei is the Installation key, so two installations cannot share one MtxImei; the base
        /// call still maps the Identity tables.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Primary Key Definition
            modelBuilder.Entity<Installation>().HasKey(c => c.MtxImei);

            // Call base method
            base.OnModelCreating(modelBuilder);
        }
        public DbSet<Installation> Installations { get; set; }
    }
}
