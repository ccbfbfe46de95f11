/*
 * Keeps paid (pvt) and sick (pst) leave balances in step with hours worked and time off taken,
 * reading and writing users, schedules and locations through an Entity Framework context.
 * AccrueCredits and DecreaseCredits turn worked minutes into credits through the location's rules
 * and Calculate, and add them to or subtract them from the balance strings on the user row.
 * DecreaseLeaveBalance charges a leave request against the schedule's carry-forward balance first
 * and then the user balance. IncreaseLeaveBalance and RevertRequest move time the other way. Each
 * write path ends in its own SaveChanges call.
 */
using System;
using System.Linq;
using WebApi.Models.DataModels;
using WebApi.DataAccess.Data;
using WebApi.Models.DataModels.UserModels;
using Dapper;
using System.Data;

namespace WebApi.Helpers.Helper
{
    public class PTOHelper : IPTOHelper
    {

        /// <summary>
        /// The one shared context for every query and save in this class. Entities it tracks stay
        /// attached between calls.
        /// </summary>
        private readonly ApplicationDbContext _context;

        public PTOHelper(ApplicationDbContext applicationDbContext)
        {
            this._context = applicationDbContext;
        }


        /// <summary>
        /// Returns the credits granted for each kind. A kind whose accrual is off keeps its default
        /// of zero in the result.
        /// </summary>
        Accrual_Information IPTOHelper.AccrueCredits(int user_id, double total_minutes)
        {


            Accrual_Information accrual = new Accrual_Information();

            int total_hours;

            // Convert.ToInt32 rounds rather than truncates, and ties go to the even number: 90
            // minutes gives 1.5 and then 2 hours, while 150 minutes gives 2.5 and then 2 hours.
            total_hours = Convert.ToInt32(total_minutes / 60);


            // Only the location and the two balances are projected. FirstOrDefault yields null for
            // an unknown user_id, and the later user_info access then throws.
            var user_info = _context.Users.Where(e => e.user_id == user_id).Select(e => new 
            {
                user_location = e.user_location,
                user_paid_balance = e.user_paid_leave_balance,
                user_sick_balance = e.user_sick_leave_balance,
               

            }).FirstOrDefault();


            // A stub holding only the key, so only the balance columns flagged below are sent in
            // the update, not the whole user row.
            var existingUser = new User()
            {
                user_id = user_id
            };

            //Fetch user location pst and pvt accrual related columns
            int user_location=int.Parse(user_info.user_location);
            // user_location must parse as an integer, or int.Parse throws. The accrual settings
            // come from that location's row, and a missing row leaves existingLoc null.
            var existingLoc = _context.Locations.Where(e => e.location_id == user_location).Select(e => new
            {
                e.pvt_atof_hr,
                e.pvt_atof_every,
                e.pvt_onoff,
                e.pvt_type,
                e.pst_atof_hr,
                e.pst_atof_every,
                e.pst_onoff,
                e.pst_type,
               
            }).FirstOrDefault();


            



                //Accrual should happen if either PVT or PST accrual is On

                if (existingLoc.pst_onoff=="Yes" || existingLoc.pvt_onoff == "Yes" )

                    {

                    // Flags are matched exactly against "Yes", so "yes" or "Y" counts as off.
                    if (existingLoc.pvt_onoff == "Yes")
                    {
                        //Decide on every "x" hours based on the type column, Hrs or Days

                        accrual.pvt_accrual = Calculate(existingLoc.pvt_type, total_hours, existingLoc.pvt_atof_every, existingLoc.pvt_atof_hr);

                        // New balance = stored balance + credits, written back as a string. For
                        // example, "10.5" plus 8 credits stores "18.5".
                        existingUser.user_paid_leave_balance = Convert.ToString(Convert.ToDouble(user_info.user_paid_balance) + accrual.pvt_accrual);

                        // Marks just this column as modified on the stub, so SaveChanges issues an
                        // update of user_paid_leave_balance for that user_id.
                        _context.Entry(existingUser).Property(p => p.user_paid_leave_balance).IsModified = true;
                        
                    }
                    if (existingLoc.pst_onoff == "Yes")
                    {

                        accrual.pst_accrual = Calculate(existingLoc.pst_type, total_hours, existingLoc.pst_atof_every, existingLoc.pst_atof_hr);

                        existingUser.user_sick_leave_balance = Convert.ToString(Convert.ToDouble(user_info.user_sick_balance) + accrual.pst_accrual);

                        _context.Entry(existingUser).Property(p => p.user_sick_leave_balance).IsModified = true;
                    }



                // Reached only when at least one kind is on, so a location with both off leaves
                // the database untouched.
                _context.SaveChanges();


                    
                }



            return accrual;
        }



        /// <summary>
        /// Both branches use integer division, so only complete blocks of after_hours count and any
        /// remainder is dropped. An after_hours of zero throws DivideByZeroException, and any type
        /// other than "Hrs" or "Days" returns 0.
        /// </summary>
        public float Calculate(string type, int total_hours, int after_hours, int accrual)
        {
            float credits = 0;

            if (type == "Hrs")
            {
                // Example: 45 hours worked, a credit every 10 hours, 2 credits per block gives 45
                // / 10 = 4 blocks and 4 * 2 = 8.
                credits = (total_hours / after_hours) * accrual;


            }
            else if (type == "Days")
            {
                // Days are treated as 8-hour units both in the interval and in the grant. Example:
                // 45 hours worked, every 2 days (16 hours), 2 days per block gives 45 / 16 = 2
                // blocks and 2 * 2 * 8 = 32.
                credits = (total_hours / (after_hours*8)) * accrual*8;

            }

            // The product is computed in int and only then widened to float, so the result is
            // always a whole number.
            return credits;
        }


        /// <summary>
        /// Returns "true" on success, and also when is_paid is false or time_off_type is neither
        /// "pvt" nor "pst". In those cases nothing is changed. A shortfall returns an error code
        /// string instead.
        /// </summary>
        public string DecreaseLeaveBalance(int user_id, bool is_paid, string time_off_type, string type, double time)
        {
            string result = "true";
                if (is_paid)
                {
                    // Both the user row and the user's first schedule row are loaded and tracked,
                    // because a single request can draw from both.
                    var user = _context.Users.Where(u => u.user_id == user_id).FirstOrDefault();
                    var schedule = _context.Schedules.Where(u => u.user_id == user_id).FirstOrDefault();
                    if (time_off_type == "pvt")
                    {
                        double userbalance = Convert.ToDouble(user.user_paid_leave_balance);
                        double scheduleBalance = Convert.ToDouble(schedule.pvt_cf_balance);
                        // The request is allowed against the combined carry-forward and user
                        // balances. If time exceeds the total, the early return below leaves both
                        // rows unsaved.
                        double total = userbalance + scheduleBalance;
                        if (time <= total)
                        {
                            // The carry-forward balance on the schedule is spent first. Example:
                            // carry-forward 3, user balance 5, time 4. Since 4 > 3, carry-forward
                            // becomes 0 and the user balance becomes 5 - (4 - 3) = 4.
                            if (time <= scheduleBalance)
                            {
                                schedule.pvt_cf_balance = Convert.ToString(scheduleBalance - time);
                                // schedule_paid_offdays_taken grows by the full time in either
                                // branch, wherever the time was drawn from.
                                schedule.schedule_paid_offdays_taken = schedule.schedule_paid_offdays_taken + time;
                            }
                            else
                            {
                                double remaining_time = (time - scheduleBalance);
                                schedule.pvt_cf_balance = "0";
                                user.user_paid_leave_balance = Convert.ToString(userbalance - remaining_time);
                                schedule.schedule_paid_offdays_taken = schedule.schedule_paid_offdays_taken + time;
                            }
                            result = "true";
                            // Both entities are marked wholly modified, so every column of both
                            // rows is written, not only the changed ones.
                            _context.Entry(schedule).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                            _context.Entry(user).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                            _context.SaveChanges();
                        }
                        else
                        {
                            // This returns before SaveChanges, but the loaded user and schedule
                            // remain tracked by the shared context.
                            return "PAID_LEAVE_BALANCE_NOT_SUFFICIENT";
                        }
                    }
                    else if (time_off_type == "pst")
                    {
                        // Same steps as the pvt branch, applied to the sick balance,
                        // pst_cf_balance and schedule_sick_offdays_taken.
                        double userbalance = Convert.ToDouble(user.user_sick_leave_balance);
                        double scheduleBalance = Convert.ToDouble(schedule.pst_cf_balance);
                        double total = userbalance + scheduleBalance;
                        if (time <= total)
                        {
                            if (time <= scheduleBalance)
                            {
                                schedule.pst_cf_balance = Convert.ToString(scheduleBalance - time);
                                schedule.schedule_sick_offdays_taken = schedule.schedule_sick_offdays_taken + time;
                            }
                            else
                            {
                                double remaining_time = (time - scheduleBalance);
                                schedule.pst_cf_balance = "0";
                                user.user_sick_leave_balance = Convert.ToString(userbalance - remaining_time);
                                schedule.schedule_sick_offdays_taken = schedule.schedule_sick_offdays_taken + time;
                            }
                            result = "true";
                            _context.Entry(schedule).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                            _context.Entry(user).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                            _context.SaveChanges();
                        }
                        else
                        {
                            // As in the pvt branch, this returns with nothing saved.
                            return "SICK_LEAVE_BALANCE_NOT_SUFFICIENT";
                        }
                    }
                }
            return result;
        }

        /// <summary>
        /// Returns "true" only after a pvt or pst update is saved. It returns "false" when is_paid
        /// is false or the kind is unrecognised.
        /// </summary>
        public string IncreaseLeaveBalance(int user_id, bool is_paid, string time_off_type, string type, float time)
        {
            string result = "false";
            if (is_paid)
            {
                var user = _context.Users.Where(u => u.user_id == user_id).FirstOrDefault();
                var schedule = _context.Schedules.Where(u => u.user_id == user_id).FirstOrDefault();
                if (time_off_type == "pvt")
                {
                    double userbalance = Convert.ToDouble(user.user_paid_leave_balance);
                    double scheduleBalance = Convert.ToDouble(schedule.pvt_cf_balance);
                    // When time is no more than the current carry-forward, the time is added back
                    // to carry-forward and removed from the days taken.
                    if (time <= scheduleBalance)
                    {
                        schedule.pvt_cf_balance = Convert.ToString(scheduleBalance + time);
                        schedule.schedule_paid_offdays_taken = schedule.schedule_paid_offdays_taken - time;
                    }
                    else
                    {
                        double remaining_time = (scheduleBalance+time);
                        schedule.pvt_cf_balance = "0";
                        user.user_paid_leave_balance = Convert.ToString(userbalance + remaining_time);
                        schedule.schedule_paid_offdays_taken = schedule.schedule_paid_offdays_taken - time;
                    }
                    // Both rows are written in full with a single SaveChanges, as in
                    // DecreaseLeaveBalance.
                    result = "true";
                    _context.Entry(schedule).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                    _context.Entry(user).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                    _context.SaveChanges();

                }
                else if (time_off_type == "pst")
                {
                    // Mirrors the pvt branch for sick leave columns.
                    double userbalance = Convert.ToDouble(user.user_sick_leave_balance);
                    double scheduleBalance = Convert.ToDouble(schedule.pst_cf_balance);
                    if (time <= scheduleBalance)
                    {
                        schedule.pst_cf_balance = Convert.ToString(scheduleBalance + time);
                        schedule.schedule_sick_offdays_taken = schedule.schedule_sick_offdays_taken - time;
                    }
                    else
                    {
                        double remaining_time = (time+scheduleBalance);
                        schedule.pst_cf_balance = "0";
                        user.user_sick_leave_balance = Convert.ToString(userbalance + remaining_time);
                        schedule.schedule_sick_offdays_taken = schedule.schedule_sick_offdays_taken - time;
                    }
                    result = "true";
                    _context.Entry(schedule).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                    _context.Entry(user).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                    _context.SaveChanges();
                }
            }
            return result;
        }



        /// <summary>
        /// Inverse of AccrueCredits: it recomputes credits from the same location rules and
        /// subtracts them from the stored balances. Returns true when at least one kind was on and
        /// saved.
        /// </summary>
        bool IPTOHelper.DecreaseCredits(int user_id, int total_minutes)
        {
            bool IsDecreased = false;
            // Rounded as in AccrueCredits, so 90 minutes give 2 hours here too.
            int total_hours = Convert.ToInt32(total_minutes / 60.0);
            // Same projection as AccrueCredits. An unknown user or location fails the same way.
            var user_info = _context.Users.Where(e => e.user_id == user_id).Select(e => new
            {
                user_location = e.user_location,
                user_paid_balance = e.user_paid_leave_balance,
                user_sick_balance = e.user_sick_leave_balance
            }).FirstOrDefault();

            // Stub entity again, so only the balance columns marked below are updated.
            var existingUser = new User()
            {
                user_id = user_id
            };

            //Fetch user location pst and pvt accrual related columns
            int user_location = int.Parse(user_info.user_location);
            var existingLoc = _context.Locations.Where(e => e.location_id == user_location).Select(e => new
            {
                e.pvt_atof_hr,
                e.pvt_atof_every,
                e.pvt_onoff,
                e.pvt_type,
                e.pst_atof_hr,
                e.pst_atof_every,
                e.pst_onoff,
                e.pst_type,

            }).FirstOrDefault();






            //Accrual should happen if either PVT or PST accrual is On

            if (existingLoc.pst_onoff == "Yes" || existingLoc.pvt_onoff == "Yes")

            {

                if (existingLoc.pvt_onoff == "Yes")
                {

                    //Decide on every "x" hours based on the type column, Hrs or Days

                    float credits = Calculate(existingLoc.pvt_type, total_hours, existingLoc.pvt_atof_every, existingLoc.pvt_atof_hr);

                    // The subtraction has no lower bound, so the stored balance can go negative
                    // when the credits exceed it.
                    existingUser.user_paid_leave_balance = Convert.ToString(Convert.ToDouble(user_info.user_paid_balance) - credits);

                    _context.Entry(existingUser).Property(p => p.user_paid_leave_balance).IsModified = true;

                    // Set inside each branch, so the result is false only when both kinds are off
                    // and nothing was saved.
                    IsDecreased = true;
                }
                if (existingLoc.pst_onoff == "Yes")
                {
                    float credits = Calculate(existingLoc.pst_type, total_hours, existingLoc.pst_atof_every, existingLoc.pst_atof_hr);

                    existingUser.user_sick_leave_balance = Convert.ToString(Convert.ToDouble(user_info.user_sick_balance) - credits);

                    _context.Entry(existingUser).Property(p => p.user_sick_leave_balance).IsModified = true;

                    IsDecreased = true;
                }



                // One save covers both balances, so they are written together or not at all.
                _context.SaveChanges();



            }



            return IsDecreased;
        }

        /// <summary>
        /// Time-off kind is compared case-insensitively here, unlike the other methods. Nothing
        /// changes when is_paid is false or the kind is unknown.
        /// </summary>
        public void RevertRequest(int user_id, bool is_paid, string time_off_type, int duration)
        {
            
                // The user and schedule are loaded inside each kind's branch. With an unrecognised
                // kind, no query runs.
                if (is_paid)
                {

                    if (time_off_type.ToLower() == "pvt")
                    {
                        var user = _context.Users.Where(u => u.user_id == user_id).FirstOrDefault();
                        var schedule = _context.Schedules.Where(u => u.user_id == user_id).FirstOrDefault();
                        double userbalance = Convert.ToDouble(user.user_paid_leave_balance);
                        double scheduleBalance = Convert.ToDouble(schedule.pvt_cf_balance);
                        // duration is an int compared against the parsed carry-forward. When it
                        // fits, it is returned to carry-forward and taken off the paid days taken.
                        if (duration <= scheduleBalance)
                        {
                            schedule.pvt_cf_balance = Convert.ToString(scheduleBalance + duration);
                            schedule.schedule_paid_offdays_taken = schedule.schedule_paid_offdays_taken - duration;
                        }
                        else
                        {
                            double remaining_time = (duration + scheduleBalance);
                            schedule.pvt_cf_balance = "0";
                            user.user_paid_leave_balance = Convert.ToString(userbalance + remaining_time);
                            schedule.schedule_paid_offdays_taken = schedule.schedule_paid_offdays_taken - duration;
                        }

                        // Both rows are saved in full, and nothing is returned to report the
                        // outcome.
                        _context.Entry(schedule).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                        _context.Entry(user).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                        _context.SaveChanges();


                        

                    }
                    else if (time_off_type.ToLower() == "pst")
                    {
                        
                        
                        var user = _context.Users.Where(u => u.user_id == user_id).FirstOrDefault();
                        var schedule = _context.Schedules.Where(u => u.user_id == user_id).FirstOrDefault();
                        // The sick leave path uses pst_cf_balance and schedule_sick_offdays_taken,
                        // in the same order of steps as pvt.
                        double userbalance = Convert.ToDouble(user.user_sick_leave_balance);
                        double scheduleBalance = Convert.ToDouble(schedule.pst_cf_balance);
                        if (duration <= scheduleBalance)
                        {
                            schedule.pst_cf_balance = Convert.ToString(scheduleBalance + duration);
                            schedule.schedule_sick_offdays_taken = schedule.schedule_sick_offdays_taken - duration;
                        }
                        else
                        {
                            double remaining_time = (duration + scheduleBalance);
                            schedule.pst_cf_balance = "0";
                            user.user_sick_leave_balance = Convert.ToString(userbalance + remaining_time);
                            schedule.schedule_sick_offdays_taken = schedule.schedule_sick_offdays_taken - duration;
                        }
                        
                        _context.Entry(schedule).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                        _context.Entry(user).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                        _context.SaveChanges();

                    }
                }
            
        }



    }
}
