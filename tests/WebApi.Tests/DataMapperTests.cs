/*
 * Tests DataMapper's request-to-row mapping. The first test saves the mapped User, Schedule and
 * Payroll through the shared fixture and reads them back on a new context, so it checks stored
 * values. The other tests call the PUT and settings mappers on objects in memory and assert which
 * fields are overwritten and which are kept. Request builds the create request that most tests
 * reuse.
 */
using System;
using System.Linq;
using WebApi.Helpers.CoreComponents;
using WebApi.Helpers.Helper;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.UserModels;
using WebApi.Models.ViewModels;
using WebApi.Models.ViewModels.TimeRequest;
using WebApi.Models.ViewModels.UserModel;
using Xunit;

namespace WebApi.Tests
{
    /// <summary>
    /// Joins the xUnit collection that shares one DatabaseFixture, so the database is created once
    /// and the tests in that collection run one after another.
    /// </summary>
    [Collection("database")]
    public class DataMapperTests
    {
        private readonly DatabaseFixture _db;

        public DataMapperTests(DatabaseFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// Sets an empty password and leaves the category and the pvt accrual choice unset; several
        /// asserts below depend on those gaps.
        /// </summary>
        private static UserDTO Request(string category = null) => new UserDTO
        {
            basic_information = new User_PersonalInfoDTO { user_name = "Omar", email = "omar@example.com", location = "3", role_id = 2,
                user_dob = new DateTime(1990, 5, 1), date_of_joining = new DateTime(2024, 1, 15), user_category = category, user_password = "" },
            work_schedule = new User_ScheduleDTO { schedule_type = "Fixed", schedule_daily_limit = 8, schedule_min_hrs = new DateTime(2024, 1, 1, 6, 30, 0),
                schedule_paid_offdays = 12, user_paid_leave_balance = "5", user_available_paid_leave_balance = "10", pvt_co_balance_at_year_start = "2.5",
                pst_accrual_preload = "Preload" },
            payroll_settings = new User_PayrollDTO { payroll_status = "enabled", payroll_type = "Per Hour", payroll_rate = "500", payroll_allowance = 300 },
            monitoring_settings = new User_MonitoringDTO { screen_shot_active = 1, is_app_mandatory = true },
        };

        [Fact]
        public void NewUserRowsAreSavedAsMapped()
        {
            var request = Request("Exempt");
            // Save returns the row with its generated user_id, which Schedule and Payroll need
            // before they can be saved.
            var user = _db.Save(DataMapper.BindUserPersonalInfo(request));
            var schedule = DataMapper.BindUserScheduleInfo(request);
            var payroll = DataMapper.BindUserPayrollInfo(request);
            schedule.user_id = payroll.user_id = user.user_id;
            _db.Save(schedule, payroll);

            // A new context, so the reads come from the database and not from tracked objects.
            using var db = _db.NewContext();
            var storedUser = db.Users.Single(u => u.user_id == user.user_id);
            Assert.Equal(new DateTime(1990, 5, 1).ToUnixTime(), storedUser.user_dob);
            // 1705276800 is 2024-01-15 at midnight UTC in unix seconds, so the joining date is
            // stored as a UTC day start.
            Assert.Equal(1705276800, storedUser.user_doj);
            // user_paid_leave_balance takes the available balance "10", not the request's
            // user_paid_leave_balance "5". is_app_mandatory comes from the monitoring settings.
            Assert.Equal(("3", 2, "Exempt", "10", true), (storedUser.user_location, storedUser.role_id, storedUser.user_category, storedUser.user_paid_leave_balance, storedUser.is_app_mandatory));
            var storedSchedule = db.Schedules.Single(s => s.user_id == user.user_id);
            // Only the time of day of schedule_min_hrs is kept: 06:30 on 2024-01-01 becomes a 6:30
            // TimeSpan.
            Assert.Equal(new TimeSpan(6, 30, 0), storedSchedule.schedule_min_hrs);
            // The request's paid leave balance "5" lands in pvt_cf_balance, and the string "2.5"
            // becomes the double 2.5.
            Assert.Equal(("5", 12.0, 2.5), (storedSchedule.pvt_cf_balance, storedSchedule.schedule_paid_offdays, storedSchedule.pvt_co_balance_at_year_start));
            // pvt_accrual_preload was not set and comes out as "Accrual", while pst keeps the
            // "Preload" it was given.
            Assert.Equal(("Accrual", "Preload"), (storedSchedule.pvt_accrual_preload, storedSchedule.pst_accrual_preload));
            var storedPayroll = db.Payrolls.Single(p => p.user_id == user.user_id);
            // The request's payroll_allowance maps to the stored payroll_allownce column.
            Assert.Equal(("Per Hour", "500", 300), (storedPayroll.payroll_type, storedPayroll.payroll_rate, storedPayroll.payroll_allownce));
        }

        [Fact]
        public void EditUserKeepsWhatTheRequestLeavesOut()
        {
            var user = new User { user_password = "old", user_dob = 1, user_name = "Before" };
            DataMapper.BindUserPersonalInfoPUT(user, Request());
            // The empty request password leaves "old" in place, while the birth date is replaced.
            Assert.Equal(("Omar", "old", new DateTime(1990, 5, 1).ToUnixTime()), (user.user_name, user.user_password, user.user_dob));

            // The keys passed in, 9 here and 4 below, must come through the mapping unchanged.
            var payroll = DataMapper.BindUserPayrollInfoPUT(new Payroll { payroll_id = 9 }, Request());
            Assert.Equal((9, "500", 300), (payroll.payroll_id, payroll.payroll_rate, payroll.payroll_allownce));
            var schedule = DataMapper.BindUserScheduleInfoPUT(new Schedule { schedule_id = 4, pvt_accrual_preload = "Preload" }, Request());
            // Here the stored "Preload" is replaced by "Accrual", since the request carries no pvt
            // choice.
            Assert.Equal((4, "Accrual", "5", new TimeSpan(6, 30, 0)), (schedule.schedule_id, schedule.pvt_accrual_preload, schedule.pvt_cf_balance, schedule.schedule_min_hrs));
        }

        [Fact]
        public void EditUserDefaultsAMissingCategoryToNonExempt()
        {
            // A null user_category on edit becomes "Non-Exempt"; a given category is kept.
            Assert.Equal("Non-Exempt", DataMapper.BindUserPersonalInfoPUT(new User(), Request()).user_category);
            Assert.Equal("Exempt", DataMapper.BindUserPersonalInfoPUT(new User(), Request("Exempt")).user_category);
        }

        [Fact]
        public void RequestsTakeTheirDateFromTheStart()
        {
            var edit = DataMapper.BindEditTimeRequestData(new EditTimeDTO { start_time = new DateTime(2026, 3, 10, 9, 15, 0), end_time = new DateTime(2026, 3, 10, 17, 0, 0), task_id = 7, edit_time_category_child_id = 2 });
            // date is start_time with the clock cut to midnight, so 09:15 on 2026-03-10 gives
            // 2026-03-10.
            Assert.Equal((new DateTime(2026, 3, 10), 7, 2), (edit.date, edit.task_id, edit.edit_time_category_child_id));
            var timeOff = DataMapper.BindTimeOffRequestData(new TimeOffDTO { id = 5, is_paid = true, time_off_type = "pvt", start_date = new DateTime(2026, 4, 1), end_date = new DateTime(2026, 4, 3) });
            // The time-off row's date is taken from start_date, and the DTO's id 5 is copied over.
            Assert.Equal((5, true, "pvt", new DateTime(2026, 4, 1), new DateTime(2026, 4, 3)), (timeOff.id, timeOff.is_paid, timeOff.time_off_type, timeOff.date, timeOff.end_date));
        }

        [Fact]
        public void SettingsPagesUpdateTheStoredRows()
        {
            // Each settings page updates only its own part of the row; the calls below all work on
            // this one User object.
            var user = DataMapper.WorkFlowSetting_Update(new User(), new WorkFlowSetting_DTO
            {
                basicInfo = new WorkFlowSetting_BasicInfo { user_name = "Omar", user_departments = "1,4", date_of_joining = 1705276800 },
                workFlow = new WorkFlowSetting_WorkFlow { time_off_request_workflow_id = 6 },
                evaluation = new WorkFlowSetting_Evaluation { user_probation = 3 },
            });
            // user_departments is stored as the same comma list, and date_of_joining, already in
            // unix seconds here, is copied unchanged.
            Assert.Equal(("1,4", 1705276800, 6, 3), (user.user_department, user.user_doj, user.time_off_request_workflow_id, user.user_probation));

            DataMapper.UpdatePersonalInformation(user, new PersonalInformationSettings_DTO { personal = new Personal { user_gender = "Male", user_dob = 100 },
                emergency = new Emergency { emergency_contact_full_name = "Zara" }, company = new WebApi.Models.ViewModels.UserModel.Company { company_email = "omar@work.example" } });
            // is_app_mandatory = null is written through, so this page can clear the stored value.
            DataMapper.UpdateMonitoringSettings(user, new User_Montoring_Settings { screen_shot_interval = 10, allowed_ips = "10.0.0.1", is_app_mandatory = null });
            DataMapper.UpdateTimeOffSettingsUser(user, new TimeOffSettiingsUpdate_Dto { pvt = new TimeOffSettiingsUpdate_Pvt { user_paid_leave_balance = "8" },
                pst = new TimeOffSettiingsUpdate_Pst { user_sick_leave_balance = "3" } });
            Assert.Equal(("Male", 100, "Zara", "omar@work.example"), (user.user_gender, user.user_dob, user.emergency_contact_full_name, user.company_email));
            Assert.Equal((10, "10.0.0.1", null, "8", "3"), (user.screen_shot_interval, user.allowed_ips, user.is_app_mandatory, user.user_paid_leave_balance, user.user_sick_leave_balance));

            // schedule_daily_limit null comes through as null, while the weekly limit 30 is set.
            var schedule = DataMapper.UpdatedScheduleSettings(new Schedule(), new UpdatedScheduleSettings_DTO { schedule_type = "Flexible", schedule_daily_limit = null, schedule_weekly_limit = 30 });
            DataMapper.UpdateTimeOffSettings(schedule, new TimeOffSettiingsUpdate_Dto
            {
                pvt = new TimeOffSettiingsUpdate_Pvt { pvt_cf_balance = "4", pvt_atof_hr = 2, calculate_pvt_by_location_settings = false },
                pst = new TimeOffSettiingsUpdate_Pst { pst_cf_balance = "1", schedule_sick_offdays = 6 },
            });
            Assert.Equal(("Flexible", null, 30.0), (schedule.schedule_type, schedule.schedule_daily_limit, schedule.schedule_weekly_limit));
            Assert.Equal(("4", 2.0, false, "1", 6.0), (schedule.pvt_cf_balance, schedule.pvt_atof_hr, schedule.calculate_pvt_by_location_settings, schedule.pst_cf_balance, schedule.schedule_sick_offdays));

            var payroll = DataMapper.UpdatePayrollInformation(new Payroll(), new PayrollInformationUpdate_DTO { payroll_type = "Fixed", total_salary = 90000, payroll_allownce = 50 });
            Assert.Equal(("Fixed", 90000.0, 50), (payroll.payroll_type, payroll.total_salary, payroll.payroll_allownce));
        }

        [Fact]
        public void PaidHolidaysComeFromThePayrollPage()
        {
            // The payroll page sets paid holidays on Schedule, and false replaces the stored true.
            var schedule = DataMapper.UpdatePayrollScheduleInformation(new Schedule { paid_holidays_allowed = true }, new PayrollInformationUpdate_DTO { paid_holidays_allowed = false });
            Assert.False(schedule.paid_holidays_allowed);
        }

        [Fact]
        public void NotificationSettingsKeepTaskDeleteApartFromIdleTime()
        {
            // Different values for idle time and task delete show that each flag is mapped from
            // its own field.
            var settings = DataMapper.UpdateNotificationSettings(new User_Notifications_Settings(),
                new User_NotificationsDTO { enable_idle_time = true, enable_task_delete = false, enable_holiday = true, monitoring_app_notify_after_min = 15 });
            Assert.Equal((true, false, true, 15), (settings.enable_idle_time, settings.enable_task_delete, settings.enable_holiday, settings.monitoring_app_notify_after_min));
        }
    }
}
