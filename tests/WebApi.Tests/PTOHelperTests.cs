/*
 * Tests PTOHelper's accrual and leave-balance arithmetic against saved users, schedules and
 * locations. LocationId builds a location with fixed accrual rules, SaveUser gives each user paid
 * and sick balances, and Balances reads the stored values back through a fresh context once the
 * helper has saved. Balances are held as strings on the user and schedule rows, while days taken
 * are doubles.
 */
using System.Linq;
using WebApi.Helpers.Helper;
using WebApi.Models.DataModels;
using Xunit;

namespace WebApi.Tests
{
    [Collection("database")]
    public class PTOHelperTests
    {
        private readonly DatabaseFixture _db;

        public PTOHelperTests(DatabaseFixture db)
        {
            _db = db;
        }

        /// <summary>
        /// pvt: 2 hours for every 10 worked; pst: 1 day (8 hours) for every day (8 hours) worked.
        /// </summary>
        private string LocationId(string pvt_onoff = "Yes", string pst_onoff = "Yes") => _db.Save(new Location
        {
            pvt_onoff = pvt_onoff, pvt_type = "Hrs", pvt_atof_every = 10, pvt_atof_hr = 2,
            pst_onoff = pst_onoff, pst_type = "Days", pst_atof_every = 1, pst_atof_hr = 1,
        }).location_id.ToString();

        /// <summary>
        /// Returns the paid and sick balances from the user row together with that user's single
        /// schedule row.
        /// </summary>
        private (string paid, string sick, Schedule schedule) Balances(int user_id)
        {
            using var db = _db.NewContext();
            var user = db.Users.Single(u => u.user_id == user_id);
            return (user.user_paid_leave_balance, user.user_sick_leave_balance, db.Schedules.Single(s => s.user_id == user_id));
        }

        [Fact]
        public void AccrueCreditsAddsBothKindsForWorkedMinutes()
        {
            // Starts with a paid balance of 10 and a sick balance of 4, at a location that accrues
            // both kinds.
            var user = _db.SaveUser(null, "10", "4", LocationId());
            IPTOHelper pto = new PTOHelper(_db.NewContext());
            // 1230 minutes are 20.5 hours, which round to 20.
            var accrual = pto.AccrueCredits(user.user_id, 1230);
            // 20 hours give pvt 20 / 10 × 2 = 4 hours, and pst 2 whole 8-hour days = 16 hours,
            // with the half day dropped.
            Assert.Equal((4f, 16f), (accrual.pvt_accrual, accrual.pst_accrual));
            using var db = _db.NewContext();
            var stored = db.Users.Single(u => u.user_id == user.user_id);
            // The accruals are added to the stored balances: 10 + 4 = 14 paid and 4 + 16 = 20
            // sick.
            Assert.Equal(("14", "20"), (stored.user_paid_leave_balance, stored.user_sick_leave_balance));
        }

        [Fact]
        public void AccrualSkipsAKindThatIsOff()
        {
            var pvtOnly = _db.SaveUser(null, "10", "4", LocationId(pst_onoff: "No"));
            // 600 minutes are 10 hours, one pvt block worth 2 hours; pst is off and accrues
            // nothing.
            var accrual = ((IPTOHelper)new PTOHelper(_db.NewContext())).AccrueCredits(pvtOnly.user_id, 600);
            Assert.Equal((2f, 0f), (accrual.pvt_accrual, accrual.pst_accrual));
            var bothOff = _db.SaveUser(null, "10", "4", LocationId("No", "No"));
            accrual = ((IPTOHelper)new PTOHelper(_db.NewContext())).AccrueCredits(bothOff.user_id, 600);
            Assert.Equal((0f, 0f), (accrual.pvt_accrual, accrual.pst_accrual));

            using var db = _db.NewContext();
            var stored = db.Users.Single(u => u.user_id == pvtOnly.user_id);
            // Only the paid balance grows, to 12; with both kinds off, the paid 10 stays as it
            // was.
            Assert.Equal(("12", "4"), (stored.user_paid_leave_balance, stored.user_sick_leave_balance));
            Assert.Equal("10", db.Users.Single(u => u.user_id == bothOff.user_id).user_paid_leave_balance);
        }

        [Fact]
        public void DecreaseCreditsTakesBackWhatAccrualGave()
        {
            var user = _db.SaveUser(null, "10", "20", LocationId());
            // 1170 minutes are 19.5 hours, which round to 20 as in AccrueCredits: 4 pvt hours and 16 pst hours.
            Assert.True(((IPTOHelper)new PTOHelper(_db.NewContext())).DecreaseCredits(user.user_id, 1170));
            using var db = _db.NewContext();
            var stored = db.Users.Single(u => u.user_id == user.user_id);
            // Decreasing subtracts the same amounts: 10 - 4 = 6 paid and 20 - 16 = 4 sick.
            Assert.Equal(("6", "4"), (stored.user_paid_leave_balance, stored.user_sick_leave_balance));
        }

        [Fact]
        public void CalculateByAccrualType()
        {
            // Calculate needs no database, so the helper is built with a null context.
            var pto = new PTOHelper(null);
            // Hrs: 45 hours hold 4 whole blocks of 10, each worth 2, so 8; Days: 45 hours hold 2
            // whole 2-day (16-hour) blocks, each worth 1 day of 8 hours, so 16; an unknown type
            // gives 0.
            Assert.Equal(8, pto.Calculate("Hrs", 45, 10, 2));
            Assert.Equal(16, pto.Calculate("Days", 45, 2, 1));
            Assert.Equal(0, pto.Calculate("Weeks", 45, 2, 1));
        }

        [Fact]
        public void DecreaseLeaveBalanceSpillsFromCarriedOverIntoMain()
        {
            var user = _db.SaveUser(new Schedule { pvt_cf_balance = "5" }, paid: "10");
            // The 8 hours come from the 5 carried-over first and the other 3 from the paid 10,
            // leaving 7 and 0, and the 8 are recorded as paid days taken.
            Assert.Equal("true", new PTOHelper(_db.NewContext()).DecreaseLeaveBalance(user.user_id, true, "pvt", "Hrs", 8));
            var (paid, _, schedule) = Balances(user.user_id);
            Assert.Equal(("7", "0", 8.0), (paid, schedule.pvt_cf_balance, schedule.schedule_paid_offdays_taken));
        }

        [Fact]
        public void DecreaseLeaveBalanceRefusesMoreThanTheBalance()
        {
            var user = _db.SaveUser(new Schedule { pvt_cf_balance = "5" }, paid: "10");
            // 16 hours exceed the 10 + 5 available, so an error code is returned and no balance or
            // count changes.
            Assert.Equal("PAID_LEAVE_BALANCE_NOT_SUFFICIENT", new PTOHelper(_db.NewContext()).DecreaseLeaveBalance(user.user_id, true, "pvt", "Hrs", 16));
            var (paid, _, schedule) = Balances(user.user_id);
            Assert.Equal(("10", "5", 0.0), (paid, schedule.pvt_cf_balance, schedule.schedule_paid_offdays_taken));
        }

        [Fact]
        public void IncreaseLeaveBalanceReturnsSickTimeToCarriedOver()
        {
            var user = _db.SaveUser(new Schedule { pst_cf_balance = "5", schedule_sick_offdays_taken = 4 }, sick: "2");
            // The 3 hours go back to the carried-over sick balance (5 to 8) and come off the sick
            // days taken (4 to 1), leaving the main sick balance at 2.
            Assert.Equal("true", new PTOHelper(_db.NewContext()).IncreaseLeaveBalance(user.user_id, true, "pst", "Hrs", 3));
            var (_, sick, schedule) = Balances(user.user_id);
            Assert.Equal(("2", "8", 1.0), (sick, schedule.pst_cf_balance, schedule.schedule_sick_offdays_taken));
        }

        [Fact]
        public void RevertRequestGivesTheTimeBackInAnyCase()
        {
            var user = _db.SaveUser(new Schedule { pvt_cf_balance = "3", schedule_paid_offdays_taken = 2 }, paid: "10");
            // The upper-case kind "PVT" is accepted; the 2 hours return to the carried-over
            // balance (3 to 5) and the taken count drops to 0.
            new PTOHelper(_db.NewContext()).RevertRequest(user.user_id, true, "PVT", 2);
            var (paid, _, schedule) = Balances(user.user_id);
            Assert.Equal(("10", "5", 0.0), (paid, schedule.pvt_cf_balance, schedule.schedule_paid_offdays_taken));

            // The request had used up the whole balance.
            var spent = _db.SaveUser(new Schedule { pvt_cf_balance = "0", schedule_paid_offdays_taken = 8 }, paid: "0");
            // With both carried-over and paid at 0, the 8 reverted hours land in the paid balance
            // instead.
            new PTOHelper(_db.NewContext()).RevertRequest(spent.user_id, true, "pvt", 8);
            (paid, _, schedule) = Balances(spent.user_id);
            Assert.Equal(("8", "0", 0.0), (paid, schedule.pvt_cf_balance, schedule.schedule_paid_offdays_taken));
        }
    }
}
