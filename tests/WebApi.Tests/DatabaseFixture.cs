using System;
using System.IO;
using Microsoft.EntityFrameworkCore;
using WebApi.DataAccess.Data;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using Xunit;

namespace WebApi.Tests
{
    /// <summary>
    /// A fresh PostgreSQL database for the run: the model's schema and the stored function.
    /// </summary>
    public class DatabaseFixture
    {
        private readonly DbContextOptions<ApplicationDbContext> _options;

        public DatabaseFixture()
        {
            var connection = Environment.GetEnvironmentVariable("WEBAPI_TEST_DB")
                ?? "Host=localhost;Username=webapi;Password=webapi;Database=webapi_tests";
            _options = new DbContextOptionsBuilder<ApplicationDbContext>().UseNpgsql(connection).Options;
            using var db = NewContext();
            db.Database.EnsureDeleted();
            db.Database.EnsureCreated();
            db.Database.ExecuteSqlRaw(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ApprovalWorkFlowSteps.sql")));
        }

        /// <summary>
        /// One context per call, as the API makes one per request.
        /// </summary>
        public ApplicationDbContext NewContext() => new ApplicationDbContext(_options);

        /// <summary>
        /// Saves the rows and returns the first, with its generated key.
        /// </summary>
        public T Save<T>(T row, params object[] more) where T : class
        {
            using var db = NewContext();
            db.Add(row);
            db.AddRange(more);
            db.SaveChanges();
            return row;
        }

        public User SaveUser(Schedule schedule, string paid = "0", string sick = "0", string location = null)
        {
            var user = Save(new User { user_name = "Test", user_paid_leave_balance = paid, user_sick_leave_balance = sick, user_location = location });
            if (schedule != null)
            {
                schedule.user_id = user.user_id;
                Save(schedule);
            }
            return user;
        }
    }

    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
