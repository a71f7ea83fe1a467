/*
 * Entity Framework context that exposes the project's tables as DbSet properties, such as
 * colleges, degrees, college-degree links, college requests, admins, items and clients.
 * Repositories like StudentRepository create their own instance and query these sets directly.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Web;

namespace EAD_Term_Project.Models
{
    public class ProjectDataBaseEntities3 : DbContext
    {
        public ProjectDataBaseEntities3()
            : base("name=ProjectDataBaseEntities3")
        {
        }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops the context from being used in Code First mode, so the model
            // must come from the mapping referenced by the connection string.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Admin> Admins { get; set; }
        public virtual DbSet<College> Colleges { get; set; }
        public virtual DbSet<College_Degree> College_Degree { get; set; }
        public virtual DbSet<CollegeRequest> CollegeRequests { get; set; }
        public virtual DbSet<Degree> Degrees { get; set; }
        public virtual DbSet<Item> Items { get; set; }
        public virtual DbSet<Client> Clients { get; set; }
    }
}
