/*
 * An Entity Framework Core context that exposes the application's tables as DbSet properties.
 * SP_Call runs its Dapper queries on this context's own connection. The example and the tests
 * build it on PostgreSQL with EnsureCreated, so the schema comes straight from these entity
 * classes.
 */
using Microsoft.EntityFrameworkCore;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;

namespace WebApi.DataAccess.Data
{
    public class ApplicationDbContext : DbContext
    {
        /// <summary>
        /// Options come from the caller, which picks the provider and the connection string;
        /// nothing here sets them.
        /// </summary>
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
        {
        }

        /// <summary>
        /// By EF Core convention each table takes its DbSet property's name, so Role_Permissions
        /// and the others keep their underscores.
        /// </summary>
        public DbSet<User> Users { get; set; }
        public DbSet<Role> Roles { get; set; }
        public DbSet<Role_Permissions> Role_Permissions { get; set; }
        public DbSet<Role_Custom_Permissions> Role_Custom_Permissions { get; set; }
        public DbSet<User_Departments> User_Departments { get; set; }
        public DbSet<Approval_Workflow> Approval_Workflows { get; set; }
        public DbSet<Approval_Workflow_Steps> Approval_Workflow_Steps { get; set; }
        public DbSet<Location> Locations { get; set; }
        public DbSet<Schedule> Schedules { get; set; }
        public DbSet<Payroll> Payrolls { get; set; }
        public DbSet<Company> Companies { get; set; }
        public DbSet<Timezone> Timezones { get; set; }
        public DbSet<Checkin> Checkins { get; set; }
        public DbSet<Attendance> Attendances { get; set; }
        public DbSet<User_Activity_Logs> User_Activity_Logs { get; set; }
        public DbSet<Notifications> Notifications { get; set; }
        public DbSet<User_Notifications> User_Notifications { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // These rows carry a [Key] of their own beside BaseEntity's id; id is the key.
            modelBuilder.Entity<Notifications>().HasKey(e => e.id);
            modelBuilder.Entity<User_Notifications>().HasKey(e => e.id);
        }
    }
}
