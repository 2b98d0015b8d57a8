/*
 * Database-first Entity Framework context. The constructor takes the connection string named
 * CareerEntities from configuration. OnModelCreating throws UnintentionalCodeFirstException, so
 * the model must come from the mapping named in that connection string and not from code-first
 * conventions. Each DbSet maps one table. Controllers and repositories create their own instances
 * rather than sharing one.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Template.Models
{
    public partial class CareerEntities : DbContext
    {
        public CareerEntities()
            : base("name=CareerEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Academic> Academics { get; set; }
        public DbSet<Achievement> Achievements { get; set; }
        public DbSet<Exprience> Expriences { get; set; }
        public DbSet<Job> Jobs { get; set; }
        public DbSet<Language> Languages { get; set; }
        public DbSet<Organization> Organizations { get; set; }
        public DbSet<Project> Projects { get; set; }
        public DbSet<SavedJob> SavedJobs { get; set; }
        public DbSet<Skill> Skills { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<PersonalInformation> PersonalInformations { get; set; }
        public DbSet<Resume> Resumes { get; set; }
        public DbSet<Table> Tables { get; set; }
        public DbSet<SavedResume> SavedResumes { get; set; }
        public DbSet<ReceivedResume> ReceivedResumes { get; set; }
        public DbSet<Inbox> Inboxes { get; set; }
    }
}
