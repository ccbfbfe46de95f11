using System;
using WebApi.Helpers.CoreComponents;
using WebApi.Models.DataModels;
using WebApi.Models.DataModels.TimeRequests;
using WebApi.Models.DataModels.UserModels;
using WebApi.Models.ViewModels.TimeRequest;
using WebApi.Models.ViewModels.UserModel;

namespace WebApi.Helpers.Helper
{
    /// <summary>
    /// All members are static and the class has no fields, so calls can run in any order and each
    /// works only on the objects passed to it. None of them checks its arguments for null before
    /// reading them.
    /// </summary>
    public class DataMapper
    {
        /// <summary>
        /// Builds a fresh User from a UserDTO using three of its sections. basic_information
        /// supplies identity, personal and emergency fields; monitoring_settings supplies
        /// screen-shot, idle, app and network settings; work_schedule supplies the two leave
        /// balances. Fields the DTO does not carry, such as the workflow ids or user_department,
        /// are not set here.
        /// </summary>
        public static User BindUserPersonalInfo(UserDTO model)
        {
            // user_dob is stored as null when its string form is empty, which is what an empty
            // Nullable<T> prints as; otherwise it goes through ToUnixTime. date_of_joining has no
            // such guard and is always converted. Unlike the PUT path, user_category and
            // user_password are copied as given, so a null category stays null on create.
            var userModel = new User
            {
                user_name = model.basic_information.user_name,
                user_email = model.basic_information.email,
                user_location = model.basic_information.location,
                role_id = model.basic_information.role_id,
                user_position = model.basic_information.user_position,
                user_dob = !string.IsNullOrEmpty(model.basic_information.user_dob.ToString()) ? model.basic_information.user_dob.ToUnixTime() : null,
                user_doj = model.basic_information.date_of_joining.ToUnixTime(),
                user_gender = model.basic_information.gender,
                user_type = model.basic_information.user_type,
                user_probation = model.basic_information.user_probation,
                eva_after_probation = model.basic_information.eva_after_probation,
                eva_yearly = model.basic_information.eva_yearly,
                recurrent_eve = model.basic_information.recurrent_eve,
                user_address = model.basic_information.address,
                user_emergency_info = model.basic_information.emergency_contact,
                cell_num = model.basic_information.cell_num,
                user_password = model.basic_information.user_password,
                screen_shot_active = model.monitoring_settings.screen_shot_active,
                screen_shot_interval = model.monitoring_settings.screen_shot_interval,
                mouse_kb_idle_active = model.monitoring_settings.mouse_kb_idle_active,
                mouse_kb_idle_interval = model.monitoring_settings.mouse_kb_idle_interval,
                user_paid_leave_balance = model.work_schedule.user_available_paid_leave_balance,
                user_sick_leave_balance = model.work_schedule.user_available_sick_leave_balance,

                personal_full_name = model.basic_information.personal_full_name,
                personal_phone_number = model.basic_information.personal_phone_number,
                personal_email = model.basic_information.personal_email,
                personal_address = model.basic_information.personal_address,

                emergency_contact_full_name = model.basic_information.emergency_contact_full_name,
                emergency_contact_phone_number = model.basic_information.emergency_contact_phone_number,
                emergency_contact_address = model.basic_information.emergency_contact_address,
                emergency_contact_relationship = model.basic_information.emergency_contact_relationship,


                user_category = model.basic_information.user_category,
                is_app_mandatory = model.monitoring_settings.is_app_mandatory,
                allowed_mac_addresses = model.monitoring_settings.allowed_mac_addresses,
                allowed_ips = model.monitoring_settings.allowed_ips,
            };

            return userModel;
        }


        /// <summary>
        /// Overwrites an existing User from the same UserDTO sections that BindUserPersonalInfo
        /// reads, and returns the instance it was given, so the argument and the return value are
        /// one object. Most fields are replaced unconditionally, even with null. Three steps differ
        /// from the create path: date of birth and password are replaced only when supplied, and a
        /// null category gets a default.
        /// </summary>
        public static User BindUserPersonalInfoPUT(User userModel, UserDTO model)
        {
            userModel.user_name = model.basic_information.user_name;
            userModel.user_email = model.basic_information.email;
            userModel.user_location = model.basic_information.location;
            userModel.role_id = model.basic_information.role_id;
            userModel.user_position = model.basic_information.user_position;
            // When the incoming date of birth prints as empty, the stored user_dob is kept rather
            // than cleared, so this method cannot remove a date of birth once it is set.
            if (!string.IsNullOrEmpty(model.basic_information.user_dob.ToString()))
            {
                userModel.user_dob = model.basic_information.user_dob.ToUnixTime();
            }
            userModel.user_doj = model.basic_information.date_of_joining.ToUnixTime();
            userModel.user_gender = model.basic_information.gender;
            userModel.user_type = model.basic_information.user_type;
            // A null user_category becomes the literal "Non-Exempt". An empty string is not null,
            // so it is stored as it is. BindUserPersonalInfo has no such default.
            userModel.user_category = model.basic_information.user_category == null ? "Non-Exempt" : model.basic_information.user_category;
            userModel.user_probation = model.basic_information.user_probation;
            userModel.eva_after_probation = model.basic_information.eva_after_probation;
            userModel.eva_yearly = model.basic_information.eva_yearly;
            userModel.recurrent_eve = model.basic_information.recurrent_eve;
            userModel.user_address = model.basic_information.address;
            userModel.user_emergency_info = model.basic_information.emergency_contact;
            userModel.cell_num = model.basic_information.cell_num;

            // An empty or null password leaves the stored one untouched, so an edit that sends no
            // password does not wipe it; any non-empty value replaces it.
            if (!string.IsNullOrEmpty(model.basic_information.user_password))
            {
                userModel.user_password = model.basic_information.user_password;
            }
            userModel.screen_shot_active = model.monitoring_settings.screen_shot_active;
            userModel.screen_shot_interval = model.monitoring_settings.screen_shot_interval;
            userModel.mouse_kb_idle_active = model.monitoring_settings.mouse_kb_idle_active;
            userModel.mouse_kb_idle_interval = model.monitoring_settings.mouse_kb_idle_interval;
            // The User's leave balances come from the user_available_* fields. The Schedule
            // mappers instead read user_paid_leave_balance and user_sick_leave_balance from the
            // same work_schedule section into pvt_cf_balance and pst_cf_balance; the two pairs are
            // separate DTO fields.
            userModel.user_paid_leave_balance = model.work_schedule.user_available_paid_leave_balance;
            userModel.user_sick_leave_balance = model.work_schedule.user_available_sick_leave_balance;

            userModel.personal_full_name = model.basic_information.personal_full_name;
            userModel.personal_phone_number = model.basic_information.personal_phone_number;
            userModel.personal_email = model.basic_information.personal_email;
            userModel.personal_address = model.basic_information.personal_address;

            userModel.emergency_contact_full_name = model.basic_information.emergency_contact_full_name;
            userModel.emergency_contact_phone_number = model.basic_information.emergency_contact_phone_number;
            userModel.emergency_contact_address = model.basic_information.emergency_contact_address;
            userModel.emergency_contact_relationship = model.basic_information.emergency_contact_relationship;

            userModel.is_app_mandatory = model.monitoring_settings.is_app_mandatory;
            userModel.allowed_mac_addresses = model.monitoring_settings.allowed_mac_addresses;
            userModel.allowed_ips = model.monitoring_settings.allowed_ips;
            return userModel;
        }

        /// <summary>
        /// Creates a Payroll holding only the seven payroll_settings values. No id or link to a
        /// user is set here, so any such link has to be made elsewhere. The DTO's payroll_allowance
        /// lands in the entity field spelled payroll_allownce.
        /// </summary>
        public static Payroll BindUserPayrollInfo(UserDTO model)
        {
            var payrollInfoModel = new Payroll
            {
                payroll_status = model.payroll_settings.payroll_status,
                payroll_period = model.payroll_settings.payroll_period,
                payroll_type = model.payroll_settings.payroll_type,
                payroll_currency = model.payroll_settings.payroll_currency,
                payroll_rate = model.payroll_settings.payroll_rate,
                payroll_allownce = model.payroll_settings.payroll_allowance,
                total_salary = model.payroll_settings.total_salary,
            };

            return payrollInfoModel;
        }

        /// <summary>
        /// Applies the same seven assignments as BindUserPayrollInfo in place on an existing
        /// Payroll, copying nulls straight through, and returns the passed instance.
        /// </summary>
        public static Payroll BindUserPayrollInfoPUT(Payroll payroll, UserDTO model)
        {
            payroll.payroll_status = model.payroll_settings.payroll_status;
            payroll.payroll_period = model.payroll_settings.payroll_period;
            payroll.payroll_type = model.payroll_settings.payroll_type;
            payroll.payroll_currency = model.payroll_settings.payroll_currency;
            payroll.payroll_rate = model.payroll_settings.payroll_rate;
            payroll.payroll_allownce = model.payroll_settings.payroll_allowance;
            payroll.total_salary = model.payroll_settings.total_salary;
            return payroll;
        }

        /// <summary>
        /// Builds a new Schedule from work_schedule. Besides plain copies, it turns
        /// schedule_min_hrs into a time of day and turns the two year-start balances into doubles.
        /// It also replaces a null pvt_accrual_preload or pst_accrual_preload with "Accrual"; an
        /// empty string is not null and is kept.
        /// </summary>
        public static Schedule BindUserScheduleInfo(UserDTO model)
        {
            var scheduleModel = new Schedule
            {
                schedule_type = model.work_schedule.schedule_type,
                schedule_start_time = model.work_schedule.schedule_start_time,
                schedule_end_time = model.work_schedule.schedule_end_time,
                schedule_daily_limit = model.work_schedule.schedule_daily_limit,
                schedule_weekly_limit = model.work_schedule.schedule_weekly_limit,
                schedule_monthly_limit = model.work_schedule.schedule_monthly_limit,
                schedule_min_hrs = model.work_schedule.schedule_min_hrs.TimeOfDay,
                schedule_paid_offdays = model.work_schedule.schedule_paid_offdays,
                schedule_sick_offdays = model.work_schedule.schedule_sick_offdays,

                pvt_cf_balance = model.work_schedule.user_paid_leave_balance,
                pst_cf_balance = model.work_schedule.user_sick_leave_balance,

                pvt_start_after_joining_days = model.work_schedule.pvt_start_after_joining_days,
                pst_start_after_joining_days = model.work_schedule.pst_start_after_joining_days,
                pvt_co_balance_at_year_start = Convert.ToDouble(model.work_schedule.pvt_co_balance_at_year_start),
                pst_co_balance_at_year_start = Convert.ToDouble(model.work_schedule.pst_co_balance_at_year_start),
                paid_holidays_allowed = model.work_schedule.paid_holidays_allowed,




                pvt_yesno = model.work_schedule.pvt_yesno,
                pvt_type = model.work_schedule.pvt_type,
                pvt_co_yesno = model.work_schedule.pvt_co_yesno,
                pvt_co_expire_yesno = model.work_schedule.pvt_co_expire_yesno,
                pvt_co_exp_in_months = model.work_schedule.pvt_co_exp_in_months,
                pvt_atof_hr = model.work_schedule.pvt_atof_hr,
                pvt_atof_every = model.work_schedule.pvt_atof_every,
                pvt_accrual_preload = model.work_schedule.pvt_accrual_preload != null ? model.work_schedule.pvt_accrual_preload : "Accrual",

                pst_yesno = model.work_schedule.pst_yesno,
                pst_type = model.work_schedule.pst_type,
                pst_co_yesno = model.work_schedule.pst_co_yesno,
                pst_co_expire_yesno = model.work_schedule.pst_co_expire_yesno,
                pst_co_exp_in_months = model.work_schedule.pst_co_exp_in_months,
                pst_atof_hr = model.work_schedule.pst_atof_hr,
                pst_atof_every = model.work_schedule.pst_atof_every,
                pst_accrual_preload = model.work_schedule.pst_accrual_preload != null ? model.work_schedule.pst_accrual_preload : "Accrual",
                holiday_is_paid_on_probation = model.work_schedule.holiday_is_paid_on_probation,
                overtime_payrate = model.work_schedule.overtime_payrate,
                weekly_overtime_min_hrs = model.work_schedule.weekly_overtime_min_hrs,
                calculate_pvt_by_location_settings = model.work_schedule.calculate_pvt_by_location_settings,
                calculate_pst_by_location_settings = model.work_schedule.calculate_pst_by_location_settings,
            };
            return scheduleModel;
        }

        /// <summary>
        /// Overwrites an existing Schedule with the same conversions and defaults as
        /// BindUserScheduleInfo and returns that instance. The assignments come in a slightly
        /// different order, but none reads a value another one writes, so the order has no effect.
        /// </summary>
        public static Schedule BindUserScheduleInfoPUT(Schedule schedule, UserDTO model)
        {
            schedule.schedule_type = model.work_schedule.schedule_type;
            schedule.schedule_start_time = model.work_schedule.schedule_start_time;
            schedule.schedule_end_time = model.work_schedule.schedule_end_time;
            schedule.schedule_daily_limit = model.work_schedule.schedule_daily_limit;
            schedule.schedule_weekly_limit = model.work_schedule.schedule_weekly_limit;
            schedule.schedule_monthly_limit = model.work_schedule.schedule_monthly_limit;
            // As on create, only the time-of-day part is kept, so a value of 17:15 becomes
            // 17:15:00 whatever its date.
            schedule.schedule_min_hrs = model.work_schedule.schedule_min_hrs.TimeOfDay;
            schedule.schedule_sick_offdays = model.work_schedule.schedule_sick_offdays;
            schedule.schedule_paid_offdays = model.work_schedule.schedule_paid_offdays;

            // The carry-forward balances are refreshed from the user leave-balance fields on every
            // PUT, replacing whatever the schedule held before.
            schedule.pst_cf_balance = model.work_schedule.user_sick_leave_balance;
            schedule.pvt_cf_balance = model.work_schedule.user_paid_leave_balance;

            schedule.pst_start_after_joining_days = model.work_schedule.pst_start_after_joining_days;
            schedule.pvt_start_after_joining_days = model.work_schedule.pvt_start_after_joining_days;
            schedule.pvt_co_balance_at_year_start = Convert.ToDouble(model.work_schedule.pvt_co_balance_at_year_start);
            schedule.pst_co_balance_at_year_start = Convert.ToDouble(model.work_schedule.pst_co_balance_at_year_start);
            schedule.paid_holidays_allowed = model.work_schedule.paid_holidays_allowed;

            schedule.pvt_yesno = model.work_schedule.pvt_yesno;
            schedule.pvt_type = model.work_schedule.pvt_type;
            schedule.pvt_co_yesno = model.work_schedule.pvt_co_yesno;
            schedule.pvt_co_expire_yesno = model.work_schedule.pvt_co_expire_yesno;
            schedule.pvt_co_exp_in_months = model.work_schedule.pvt_co_exp_in_months;
            schedule.pvt_atof_hr = model.work_schedule.pvt_atof_hr;
            schedule.pvt_atof_every = model.work_schedule.pvt_atof_every;
            // A null preload falls back to "Accrual" here as well, so a PUT never leaves either
            // preload null. UpdateTimeOffSettings does not apply this default.
            schedule.pvt_accrual_preload = model.work_schedule.pvt_accrual_preload != null ? model.work_schedule.pvt_accrual_preload : "Accrual";

            schedule.pst_yesno = model.work_schedule.pst_yesno;
            schedule.pst_type = model.work_schedule.pst_type;
            schedule.pst_co_yesno = model.work_schedule.pst_co_yesno;
            schedule.pst_co_expire_yesno = model.work_schedule.pst_co_expire_yesno;
            schedule.pst_co_exp_in_months = model.work_schedule.pst_co_exp_in_months;
            schedule.pst_atof_hr = model.work_schedule.pst_atof_hr;
            schedule.pst_atof_every = model.work_schedule.pst_atof_every;
            schedule.pst_accrual_preload = model.work_schedule.pst_accrual_preload != null ? model.work_schedule.pst_accrual_preload : "Accrual";

            schedule.holiday_is_paid_on_probation = model.work_schedule.holiday_is_paid_on_probation;
            schedule.overtime_payrate = model.work_schedule.overtime_payrate;
            schedule.weekly_overtime_min_hrs = model.work_schedule.weekly_overtime_min_hrs;
            schedule.calculate_pvt_by_location_settings = model.work_schedule.calculate_pvt_by_location_settings;
            schedule.calculate_pst_by_location_settings = model.work_schedule.calculate_pst_by_location_settings;
            return schedule;
        }


        /// <summary>
        /// Creates an Edit_Time_Request from an EditTimeDTO. The date field takes start_time's
        /// Date, which is the same day at midnight: a start of 14:45 gives that day at 00:00. A
        /// request whose end_time falls after midnight is therefore still filed under its start
        /// day. No id is copied here, unlike BindTimeOffRequestData.
        /// </summary>
        public static Edit_Time_Request BindEditTimeRequestData(EditTimeDTO model)
        {
            var editRequestModel = new Edit_Time_Request
            {
                date = model.start_time.Date,
                start_time = model.start_time,
                end_time = model.end_time,
                project_id = model.project_id,
                task_id = model.task_id,
                reason = model.reason,
                type = model.type,
                edit_time_category_parent_id = model.edit_time_category_parent_id,
                edit_time_category_child_id = model.edit_time_category_child_id,
            };
            return editRequestModel;
        }

        /// <summary>
        /// Creates a Time_Off_Request that keeps the DTO's id. Both date and start_date receive
        /// start_date, and unlike the edit-time request no .Date is taken, so any time part is kept
        /// as received.
        /// </summary>
        public static Time_Off_Request BindTimeOffRequestData(TimeOffDTO model)
        {
            var timeOffReqModel = new Time_Off_Request
            {
                id = model.id,
                is_paid = model.is_paid,
                time_off_type = model.time_off_type,
                date = model.start_date,
                start_date = model.start_date,
                end_date = model.end_date,
                reason = model.reason,
                type = model.type,
            };
            return timeOffReqModel;
        }


        /// <summary>
        /// Applies a workflow-settings edit to an existing User from three sections of
        /// WorkFlowSetting_DTO: basicInfo, workFlow and evaluation. It sets the five request and
        /// evaluation workflow ids, along with identity, department, category, type, joining date
        /// and the probation and evaluation fields. It returns the same instance.
        /// </summary>
        public static User WorkFlowSetting_Update(User userModel, WorkFlowSetting_DTO model)
        {
            userModel.user_name = model.basicInfo.user_name;
            userModel.user_email = model.basicInfo.email;
            userModel.role_id = model.basicInfo.role_id;
            userModel.user_position = model.basicInfo.user_position;
            userModel.user_location = model.basicInfo.user_location;
            // user_department stores the ToString result of user_departments, so the saved text is
            // whatever that type's ToString produces.
            userModel.user_department = model.basicInfo.user_departments.ToString();
            userModel.user_category = model.basicInfo.user_category;
            userModel.user_type = model.basicInfo.user_type;
            // date_of_joining is assigned directly, without ToUnixTime, so this DTO has to carry
            // the value already in the form that User.user_doj stores; BindUserPersonalInfo
            // converts it instead.
            userModel.user_doj = model.basicInfo.date_of_joining;
            userModel.edit_time_request_workflow_id = model.workFlow.edit_time_request_workflow_id;
            userModel.time_off_request_workflow_id = model.workFlow.time_off_request_workflow_id;
            userModel.flex_time_request_workflow_id = model.workFlow.flex_time_request_workflow_id;
            userModel.over_time_request_workflow_id = model.workFlow.over_time_request_workflow_id;
            userModel.evaluation_workflow_id = model.workFlow.evaluation_workflow_id;
            userModel.eva_after_probation = model.evaluation.eva_after_probation;
            userModel.recurrent_eve = model.evaluation.recurrent_eve;
            userModel.user_probation = model.evaluation.user_probation;
            return userModel;
        }

        /// <summary>
        /// Overwrites only the seven core schedule fields: type, start, end, minimum hours and the
        /// three limits. Leave, overtime and holiday settings on the Schedule stay as they were.
        /// </summary>
        public static Schedule UpdatedScheduleSettings(Schedule scheduleModel, UpdatedScheduleSettings_DTO model)
        {
            scheduleModel.schedule_type = model.schedule_type;
            scheduleModel.schedule_start_time = model.schedule_start_time;
            scheduleModel.schedule_end_time = model.schedule_end_time;
            // Unlike the UserDTO mappers, schedule_min_hrs is copied without TimeOfDay, so this
            // DTO field already has the Schedule field's type.
            scheduleModel.schedule_min_hrs = model.schedule_min_hrs;
            scheduleModel.schedule_daily_limit = model.schedule_daily_limit;
            scheduleModel.schedule_weekly_limit = model.schedule_weekly_limit;
            scheduleModel.schedule_monthly_limit = model.schedule_monthly_limit;
            return scheduleModel;
        }


        /// <summary>
        /// Updates personal, emergency-contact and company contact fields on an existing User from
        /// the personal, emergency and company sections. personal_email is not among them, so it
        /// keeps its stored value. The company fields are set only here among these mappers.
        /// </summary>
        public static User UpdatePersonalInformation(User userModel, PersonalInformationSettings_DTO model)
        {
            userModel.personal_full_name = model.personal.personal_full_name;
            userModel.user_gender = model.personal.user_gender;
            userModel.personal_phone_number = model.personal.personal_phone_number;
            userModel.personal_address = model.personal.personal_address;
            // user_dob is assigned as received, with no ToUnixTime call and no empty check, so
            // whatever arrives replaces the stored value; BindUserPersonalInfoPUT keeps the old
            // one when the incoming value is empty.
            userModel.user_dob = model.personal.user_dob;



            userModel.emergency_contact_full_name = model.emergency.emergency_contact_full_name;
            userModel.emergency_contact_phone_number = model.emergency.emergency_contact_phone_number;
            userModel.emergency_contact_address = model.emergency.emergency_contact_address;
            userModel.emergency_contact_relationship = model.emergency.emergency_contact_relationship;



            userModel.company_phone_number = model.company.company_phone_number;
            userModel.company_phone_extention = model.company.company_phone_extention;
            userModel.company_email = model.company.company_email;
            return userModel;
        }

        /// <summary>
        /// Overwrites the same seven Payroll fields as BindUserPayrollInfoPUT, but from a flat
        /// PayrollInformationUpdate_DTO whose allowance field is spelled payroll_allownce, like the
        /// entity's.
        /// </summary>
        public static Payroll UpdatePayrollInformation(Payroll payrollModel, PayrollInformationUpdate_DTO model)
        {
            payrollModel.payroll_status = model.payroll_status;
            payrollModel.payroll_period = model.payroll_period;
            payrollModel.payroll_type = model.payroll_type;
            payrollModel.payroll_currency = model.payroll_currency;
            payrollModel.total_salary = model.total_salary;
            payrollModel.payroll_allownce = model.payroll_allownce;
            payrollModel.payroll_rate = model.payroll_rate;
            return payrollModel;
        }

        /// <summary>
        /// Takes the same DTO as UpdatePayrollInformation and moves its one schedule-side value,
        /// paid_holidays_allowed, onto the Schedule. A payroll edit that touches both entities
        /// therefore needs both calls.
        /// </summary>
        public static Schedule UpdatePayrollScheduleInformation(Schedule scheduleModel, PayrollInformationUpdate_DTO model)
        {
            scheduleModel.paid_holidays_allowed = model.paid_holidays_allowed;
            return scheduleModel;
        }


        /// <summary>
        /// Replaces the seven monitoring fields of a User from a User_Montoring_Settings model, the
        /// same fields BindUserPersonalInfo reads from monitoring_settings, and returns that User.
        /// </summary>
        public static User UpdateMonitoringSettings(User userModel, WebApi.Models.ViewModels.User_Montoring_Settings model)
        {
            userModel.screen_shot_active = model.screen_shot_active;
            userModel.screen_shot_interval = model.screen_shot_interval;
            userModel.mouse_kb_idle_active = model.mouse_kb_idle_active;
            userModel.mouse_kb_idle_interval = model.mouse_kb_idle_interval;
            userModel.allowed_mac_addresses = model.allowed_mac_addresses;
            userModel.allowed_ips = model.allowed_ips;
            userModel.is_app_mandatory = model.is_app_mandatory;
            return userModel;
        }


        /// <summary>
        /// Applies a time-off settings edit to a Schedule from the pvt and pst halves of the DTO,
        /// eight fields each. The user balances in the same DTO go to the User through
        /// UpdateTimeOffSettingsUser, so a full edit calls both methods with one DTO.
        /// </summary>
        public static Schedule UpdateTimeOffSettings(Schedule scheduleModel, TimeOffSettiingsUpdate_Dto model)
        {

            scheduleModel.pvt_cf_balance = model.pvt.pvt_cf_balance;
            scheduleModel.pvt_accrual_preload = model.pvt.pvt_accrual_preload;
            scheduleModel.pvt_co_balance_at_year_start = model.pvt.pvt_co_balance_at_year_start;
            scheduleModel.schedule_paid_offdays = model.pvt.schedule_paid_offdays;
            scheduleModel.calculate_pvt_by_location_settings = model.pvt.calculate_pvt_by_location_settings;
            scheduleModel.pvt_start_after_joining_days = model.pvt.pvt_start_after_joining_days;
            scheduleModel.pvt_atof_hr = model.pvt.pvt_atof_hr;
            scheduleModel.pvt_atof_every = model.pvt.pvt_atof_every;
            scheduleModel.pst_cf_balance = model.pst.pst_cf_balance;
            scheduleModel.pst_accrual_preload = model.pst.pst_accrual_preload;
            scheduleModel.pst_co_balance_at_year_start = model.pst.pst_co_balance_at_year_start;
            scheduleModel.schedule_sick_offdays = model.pst.schedule_sick_offdays;
            scheduleModel.calculate_pst_by_location_settings = model.pst.calculate_pst_by_location_settings;
            scheduleModel.pst_start_after_joining_days = model.pst.pst_start_after_joining_days;
            scheduleModel.pst_atof_hr = model.pst.pst_atof_hr;
            scheduleModel.pst_atof_every = model.pst.pst_atof_every;
            return scheduleModel;
        }


        /// <summary>
        /// Writes the two leave balances from the same time-off DTO onto the User: pvt supplies the
        /// paid balance and pst the sick balance. The Schedule's carry-forward balances are set
        /// separately by UpdateTimeOffSettings.
        /// </summary>
        public static User UpdateTimeOffSettingsUser(User userModel, TimeOffSettiingsUpdate_Dto model)
        {

            userModel.user_paid_leave_balance = model.pvt.user_paid_leave_balance;
            userModel.user_sick_leave_balance = model.pst.user_sick_leave_balance;
            return userModel;
        }


        /// <summary>
        /// Overwrites all ten notification settings on the record passed as userModel and returns
        /// it. These include notifications_flow_id and the minutes threshold
        /// monitoring_app_notify_after_min, which is copied without any range check.
        /// </summary>
        public static User_Notifications_Settings UpdateNotificationSettings(User_Notifications_Settings userModel, User_NotificationsDTO model)
        {
            userModel.notifications_flow_id = model.notifications_flow_id;
            userModel.enable_time_off = model.enable_time_off;
            userModel.enable_monitoring_app_not_using = model.enable_monitoring_app_not_using;
            userModel.enable_late_comming = model.enable_late_comming;
            userModel.enable_idle_time = model.enable_idle_time;
            userModel.enable_holiday = model.enable_holiday;
            userModel.enable_break_exceed = model.enable_break_exceed;
            userModel.enable_task_delete = model.enable_task_delete;
            userModel.enable_no_break = model.enable_no_break;
            userModel.monitoring_app_notify_after_min = model.monitoring_app_notify_after_min;
            return userModel;
        }
    }
}
