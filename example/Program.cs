// The caller's part: builds ApplicationDbContext on PostgreSQL, makes the schema, puts in a little
// data and calls the real helpers on it, printing what comes back.
using System;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using WebApi.DataAccess.Data;
using WebApi.DataAccess.Data.Repository;
using WebApi.Helpers;
using WebApi.Helpers.Helper;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using WebApi.Models.ViewModels;
using WebApi.Models.ViewModels.UserModel;
using Company = WebApi.Models.DataModels.Company;

// The WEBAPI_DB variable overrides the local default connection string.
var connection = Environment.GetEnvironmentVariable("WEBAPI_DB")
    ?? "Host=localhost;Username=webapi;Password=webapi;Database=webapi_example";
var options = new DbContextOptionsBuilder<ApplicationDbContext>().UseNpgsql(connection).Options;
var db = new ApplicationDbContext(options);
// Dropping and recreating the database makes every run start empty, so the keys and counts printed
// below come only from this run. EnsureCreated builds the tables straight from the entity classes.
db.Database.EnsureDeleted();
db.Database.EnsureCreated();
// The approval procedure script, copied beside the binary, has to run after the recreate, because
// dropping the database would remove it too.
db.Database.ExecuteSqlRaw(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ApprovalWorkFlowSteps.sql")));

var timezone = new Timezone { timezone_name = "Asia/Karachi", timezone_offset = "+05:00" };
var location = new Location { location_name = "Head office", pvt_onoff = "Yes", pvt_type = "Hrs", pvt_atof_every = 10, pvt_atof_hr = 2,
    pst_onoff = "Yes", pst_type = "Days", pst_atof_every = 1, pst_atof_hr = 1 };
var manager = new Role { precedence = 1 };
var staff = new Role { precedence = 3 };
var workflow = new Approval_Workflow { type = "Role" };
// These rows are saved first, so the generated ids of the timezone, roles and workflow exist
// before the rows below refer to them.
db.AddRange(timezone, location, manager, staff, workflow);
db.SaveChanges();
var company = new Company { timezone_id = timezone.timezone_id };
// The workflow has one step, the manager role. The manager role may read time-off requests with
// Custom access limited to entity 7, the department the new user is put in below. These rows are
// saved by the next SaveChanges.
db.AddRange(company, new Approval_Workflow_Steps { approval_workflow_id = workflow.id, role_id = manager.id, flow_type = "Sequential" },
    new Role_Permissions { role_id = manager.id, permission_id = (int)Permissions.time_off_request, read = true, access_level = "Custom" },
    new Role_Custom_Permissions { role_id = manager.id, entity = 7 });

// A new employee from the API's request shape, saved with the payroll and schedule rows beside it.
var request = new UserDTO
{
    basic_information = new User_PersonalInfoDTO { user_name = "Ayesha Khan", email = "ayesha@example.com", location = location.location_id.ToString(),
        role_id = staff.id, user_dob = new DateTime(1990, 5, 1), date_of_joining = new DateTime(2024, 1, 15), gender = "Female" },
    work_schedule = new User_ScheduleDTO { schedule_type = "Fixed", schedule_daily_limit = 8, schedule_weekly_limit = 40, schedule_monthly_limit = 160,
        user_available_paid_leave_balance = "12", user_paid_leave_balance = "5", user_available_sick_leave_balance = "4" },
    payroll_settings = new User_PayrollDTO { payroll_status = "enabled", payroll_period = "Monthly", payroll_type = "Fixed", payroll_currency = "PKR",
        payroll_rate = "150000", total_salary = 150000 },
    monitoring_settings = new User_MonitoringDTO(),
};
// The mapper turns the request's DateTime birth and joining dates into unix seconds on User.
var user = DataMapper.BindUserPersonalInfo(request);
// Routes this user's time-off requests through the workflow saved above.
user.time_off_request_workflow_id = workflow.id;
// Two users holding the manager role, the candidates for the workflow's Role step.
var approvers = new[] { new User { user_name = "Bilal", role_id = manager.id }, new User { user_name = "Sara", role_id = manager.id } };
db.Users.Add(user);
db.Users.AddRange(approvers);
db.SaveChanges();
var schedule = DataMapper.BindUserScheduleInfo(request);
var payroll = DataMapper.BindUserPayrollInfo(request);
// Both rows need the user's generated id, which exists only after the SaveChanges above.
schedule.user_id = payroll.user_id = user.user_id;
db.AddRange(schedule, payroll, new User_Departments { uid = user.user_id, depid = 7 });
db.SaveChanges();

// Each job runs on a fresh context, as a request of the API would.
db = new ApplicationDbContext(options);
var stored = db.Users.Single(u => u.user_id == user.user_id);
var storedSchedule = db.Schedules.Single(s => s.user_id == user.user_id);
Console.WriteLine($"User {stored.user_name}: dob {stored.user_dob}, doj {stored.user_doj}, category {stored.user_category ?? "(none)"}, " +
    $"payroll {db.Payrolls.Single(p => p.user_id == user.user_id).payroll_type}, pvt preload {storedSchedule.pvt_accrual_preload}");

db = new ApplicationDbContext(options);
IPTOHelper pto = new PTOHelper(db);
// 600 minutes is 10 hours of work.
var accrual = pto.AccrueCredits(user.user_id, 600);
Console.WriteLine($"Accrued for 600 minutes: pvt {accrual.pvt_accrual}, pst {accrual.pst_accrual}");
db = new ApplicationDbContext(options);
// After the deduction, reads both the user's balance and the schedule's carried-over balance on
// the same context.
Console.WriteLine($"Deduct 7 pvt: {new PTOHelper(db).DecreaseLeaveBalance(user.user_id, true, "pvt", "Hrs", 7)}, " +
    $"balance {db.Users.Single(u => u.user_id == user.user_id).user_paid_leave_balance}, carried over {db.Schedules.Single(s => s.user_id == user.user_id).pvt_cf_balance}");

// Bilal's role holds the Custom read right set up above.
var right = new PermissionHelper(db).Get(approvers[0].user_id, Permissions.time_off_request);
Console.WriteLine($"Bilal's time-off right: {JsonConvert.SerializeObject(right)}");
// .Result blocks until the asynchronous workflow build finishes. The returned steps list the
// approvers for the new user's time-off requests.
var steps = new ApprovalWorkFlowHelper(db, new SP_Call(db)).GenerateApprovalWorkFlow(user.user_id, Permissions.time_off_request).Result;
Console.WriteLine("Time-off approvers: " + string.Join(", ", steps.Select(s => $"user {s.user_id} ({s.status})")));

// company_key is the company saved above, whose timezone_id points at the +05:00 timezone.
var activeUser = new ActiveUser { company_key = company.company_id, user_id = user.user_id };
var checkins = new CheckinHelper(db);
// Two 3-hour checkins on the same day give 6 hours against a daily limit of 8, so the checks below
// ask about 7 hours and then 9 hours.
checkins.Add(new DateTime(2026, 3, 10, 4, 0, 0), new DateTime(2026, 3, 10, 7, 0, 0), user.user_id, 1, 1, 1);
checkins.Add(new DateTime(2026, 3, 10, 8, 0, 0), new DateTime(2026, 3, 10, 11, 0, 0), user.user_id, 1, 1, 1);
var limits = new WorkScheduleHelper(checkins, activeUser, db);
Console.WriteLine($"1 more hour: {limits.isWorkScheduleLimitExceeded(user.user_id, new DateTime(2026, 3, 10, 12, 0, 0), new DateTime(2026, 3, 10, 13, 0, 0))}");
Console.WriteLine($"3 more hours: {limits.isWorkScheduleLimitExceeded(user.user_id, new DateTime(2026, 3, 10, 12, 0, 0), new DateTime(2026, 3, 10, 15, 0, 0))}");

var encryption = new EncryptionHelper();
// The same key is needed to decrypt.
var secret = encryption.encryptText("Payroll March 2026", "example key");
Console.WriteLine($"Text round trip: {secret} -> {encryption.decryptText(secret, "example key")}");
var plainFile = Path.GetTempFileName();
File.WriteAllText(plainFile, "salary,150000");
// The returned path, not plainFile, is what gets decrypted below.
var encryptedFile = encryption.encryptFileToFile(plainFile, plainFile + ".enc", "example key");
Console.WriteLine($"File round trip: {encryption.decryptFileToText(encryptedFile, "example key")}");
var attendance = new AttendanceHelper(db, activeUser).Add(new DateTime(2026, 3, 10), "Late", "Traffic");
Console.WriteLine($"Attendance {attendance.id}: user {attendance.user_id}, {attendance.date:d} {attendance.status} ({attendance.reason})");
new LoggingHelper(db, activeUser).addLog("Users", "POST", "Create", user.user_id, "Added Ayesha");
// Single needs exactly one log row; because the database was just recreated, the only log rows are
// those from the addLog call above.
Console.WriteLine($"Logged: {db.User_Activity_Logs.Select(l => l.action + " entity " + l.entity_id).Single()}");
// One call covers both approvers; the count printed after it is of User_Notifications rows.
Console.WriteLine($"Notify approvers: {new NotificationsHelper(db, activeUser).addNotifications(approvers.Select(a => a.user_id).ToList(), "TimeOff", "2026-03-10", "Time off", "Ayesha asks for a day off")}, " +
    $"{db.User_Notifications.Count()} delivery rows");
// 2400 minutes is 40 hours at the 500 hourly rate.
Console.WriteLine($"Pay for 2400 minutes at 500 per hour: {new PayrollHelper().CalculatePayment("Per Hour", "Weekly", "enabled", 500, 2400)}");
Console.WriteLine($"pvt left after approving 3: {new TimeOffHelper(db).RemainingLeaveBalanace(user.user_id, 1, 3, "pvt")}");
