/*
 * Tests EncryptionHelper round trips and their compatibility with the openssl command line, then
 * the database-backed helpers for attendance, activity logs, notifications, pay and leave
 * balances. The database tests share a DatabaseFixture, build each helper over a fresh context and
 * read results back through another new context, so they check what was stored rather than tracked
 * objects. The ActiveUser supplies the tenant and user ids that the helpers stamp on rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WebApi.Helpers;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using Xunit;

namespace WebApi.Tests
{
    public class EncryptionHelperTests
    {
        /// <summary>
        /// The passphrase contains a space, so the openssl command lines wrap it in quotes.
        /// </summary>
        private const string Key = "s3cret key";
        private readonly EncryptionHelper _helper = new EncryptionHelper();

        private static string TempFile(string text)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        private static string OpenSsl(string arguments)
        {
            // Needs an openssl binary on the PATH; stdout is read to the end before WaitForExit so
            // a full pipe cannot stall the child, and a non-zero exit code fails the test.
            using var process = Process.Start(new ProcessStartInfo("openssl", arguments) { RedirectStandardOutput = true });
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            return output;
        }

        [Fact]
        public void TextRoundTripsWithAFreshIv()
        {
            var first = _helper.encryptText("Gehalt März", Key);
            // Encrypting the same text twice must give different output, as a fresh random IV per
            // call produces.
            Assert.NotEqual(first, _helper.encryptText("Gehalt März", Key));
            Assert.Equal("Gehalt März", _helper.decryptText(first, Key));
            // The same ciphertext written to a file decrypts with EncryptionAlgo.DOTNETAES, so the
            // text and file paths share one format.
            Assert.Equal("Gehalt März", _helper.decryptFileToText(TempFile(first), Key, EncryptionAlgo.DOTNETAES));
        }

        [Fact]
        public void FilesAreReadableByOpenSsl()
        {
            // encryptFileToFile returns the output path, which becomes openssl's input; openssl
            // only decrypts it if the file uses OpenSSL's salted AES-256-CBC layout with a
            // PBKDF2-derived key.
            var encrypted = _helper.encryptFileToFile(TempFile("salary,150000\n"), Path.GetTempFileName(), Key);
            Assert.Equal("salary,150000\n", OpenSsl($"enc -d -aes-256-cbc -pbkdf2 -pass \"pass:{Key}\" -in {encrypted}"));
        }

        [Fact]
        public void FilesMadeByOpenSslDecrypt()
        {
            var encrypted = Path.GetTempFileName();
            OpenSsl($"enc -aes-256-cbc -pbkdf2 -pass \"pass:{Key}\" -in {TempFile("payroll 2026")} -out {encrypted}");
            // Without an algorithm argument, decryptFileToText reads the OpenSSL-made file
            // directly.
            Assert.Equal("payroll 2026", _helper.decryptFileToText(encrypted, Key));
        }
    }

    /// <summary>
    /// Tests in one xunit collection never run in parallel, so the shared database serves one test
    /// at a time.
    /// </summary>
    [Collection("database")]
    public class HelpersTests
    {
        private readonly DatabaseFixture _db;
        private readonly ActiveUser _activeUser = new ActiveUser { company_key = 3, user_id = 44 };

        public HelpersTests(DatabaseFixture db)
        {
            _db = db;
        }

        [Fact]
        public void AttendanceIsSavedForTheActiveUser()
        {
            var saved = new AttendanceHelper(_db.NewContext(), _activeUser).Add(new DateTime(2026, 3, 10), "Late", "Traffic");
            var stored = _db.NewContext().Attendances.Single(a => a.id == saved.id);
            // Both user_id and created_by come from the active user's 44, and tenant_id comes from
            // its company_key 3.
            Assert.Equal((44, 3, 44, new DateTime(2026, 3, 10), "Late", "Traffic"), (stored.user_id, stored.tenant_id, stored.created_by, stored.date, stored.status, stored.reason));
        }

        [Fact]
        public void LogsStoreNoEntityAsNull()
        {
            var helper = new LoggingHelper(_db.NewContext(), _activeUser);
            helper.addLog("Users", "PUT", "Update", 17, "role changed");
            // Called without an entity id or notes, the log row keeps entity_id null and notes as
            // an empty string.
            helper.addLog("Users", "GET", "List");
            var logs = _db.NewContext().User_Activity_Logs.Where(l => l.controller == "Users").OrderBy(l => l.id).ToList();
            Assert.Equal(((int?)17, "role changed", 3), (logs[0].entity_id, logs[0].notes, logs[0].tenant_id));
            Assert.Equal((null, "List", ""), (logs[1].entity_id, logs[1].action, logs[1].notes));
        }

        [Fact]
        public void NotificationsReachEveryRecipient()
        {
            // The date string is parsed into the stored date, and the result is the string "true"
            // rather than a bool.
            Assert.Equal("true", new NotificationsHelper(_db.NewContext(), _activeUser).addNotifications(new List<int> { 5, 6 }, "TimeOff", "2026-03-10", "Day off", "Approved"));
            using var db = _db.NewContext();
            var notification = db.Notifications.Single(n => n.subject == "Day off");
            Assert.Equal((new DateTime(2026, 3, 10), "TimeOff", 3), (notification.date, notification.type, notification.tenant_id));
            var deliveries = db.User_Notifications.Where(u => u.notification_id == notification.id).OrderBy(u => u.user_id).ToList();
            Assert.Equal(new[] { 5, 6 }, deliveries.Select(d => d.user_id));
            // Each recipient gets a delivery that is unread and shown on the dashboard only.
            Assert.All(deliveries, d => Assert.True(d.send_on_dashboard && !d.send_on_email && !d.is_read));
        }

        [Fact]
        public void NotificationsWithoutRecipientsSaveNothing()
        {
            // An empty recipient list returns "false" and leaves no notification row behind.
            Assert.Equal("false", new NotificationsHelper(_db.NewContext(), _activeUser).addNotifications(new List<int>(), "TimeOff", "2026-03-10", "Nobody", "None"));
            Assert.False(_db.NewContext().Notifications.Any(n => n.subject == "Nobody"));
        }

        [Fact]
        public void PaymentByStatusAndType()
        {
            var helper = new PayrollHelper();
            // A disabled status pays 0 whatever the inputs; Per Hour with 500 and 120 pays 1000,
            // and Fixed returns the 150000 unchanged.
            Assert.Equal(0, helper.CalculatePayment("Per Hour", "Weekly", "disabled", 500, 120));
            Assert.Equal(1000, helper.CalculatePayment("Per Hour", "Weekly", "enabled", 500, 120));
            Assert.Equal(150000, helper.CalculatePayment("Fixed", "Monthly", "enabled", 150000, 120));
        }

        [Fact]
        public void RemainingBalanceAddsCarriedOverOfTheKind()
        {
            var user = _db.SaveUser(new Schedule { pvt_cf_balance = "2.5", pst_cf_balance = "1" }, "10", "4");
            var helper = new TimeOffHelper(_db.NewContext());
            // 2.5 and 1 are the carried-over balances of the two kinds; each kind is checked with
            // the same further arguments, and a kind other than pvt or pst gives 0.
            Assert.Equal(9, helper.RemainingLeaveBalanace(user.user_id, 1, 3, "pvt"));
            Assert.Equal(2, helper.RemainingLeaveBalanace(user.user_id, 1, 3, "pst"));
            Assert.Equal(0, helper.RemainingLeaveBalanace(user.user_id, 1, 3, "maternity"));
        }
    }
}
