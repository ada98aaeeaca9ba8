/*
 * Xunit checks of the date helpers: ages, week numbers and week bounds, constellation and year
 * names, time stamps, and Julian Day conversion with its weekday use. Most expected values are
 * fixed dates whose answers can be worked by hand.
 */
using System;
using Xunit;

namespace PublicTools.Tests
{
    public class DateTimeExtendTests
    {
        /// <summary>
        /// A mid-March birth date shared by both age tests.
        /// </summary>
        private static readonly DateTime Born = new DateTime(2000, 3, 15);

        [Fact]
        public void AgeInWholeYearsEitherOrder()
        {
            // YearOld accepts its dates in either order and counts whole years: the day before the
            // anniversary gives 19, and the anniversary itself gives 20, even at 23:00.
            Assert.Equal(19, DateTimeExtend.YearOld(Born, new DateTime(2020, 3, 14)));
            Assert.Equal(20, DateTimeExtend.YearOld(new DateTime(2020, 3, 15, 23, 0, 0), Born));
            Assert.Equal(20, DateTimeExtend.YearOld(Born, new DateTime(2020, 4, 1)));
            Assert.Equal(19, DateTimeExtend.YearOld(new DateTime(2020, 2, 20), Born));
            Assert.Equal(0, DateTimeExtend.YearOld(Born, Born));
        }

        [Fact]
        public void YearOld2CountsTheDayBeforeTheAnniversary()
        {
            // YearOld2 turns over one day earlier, so 2020-03-14 already gives 20 while 03-13
            // still gives 19.
            Assert.Equal(20, DateTimeExtend.YearOld2(Born, new DateTime(2020, 3, 14)));
            Assert.Equal(20, DateTimeExtend.YearOld2(new DateTime(2020, 3, 14), Born));
            Assert.Equal(19, DateTimeExtend.YearOld2(Born, new DateTime(2020, 3, 13)));
            Assert.Equal(19, DateTimeExtend.YearOld2(new DateTime(2020, 2, 20), Born));
        }

        [Fact]
        public void WeekNumberAndTheSundayAndSaturdayOfAWeek()
        {
            var wednesday = new DateTime(2024, 1, 3);
            // Weeks run Sunday to Saturday from the week that holds the start date. Wednesday
            // 2024-01-03 is in week 1, Saturday the 13th is still week 2, Sunday the 14th opens
            // week 3, and a date before the start gives -1.
            Assert.Equal(1, DateTimeExtend.ToWeek(wednesday, wednesday));
            Assert.Equal(2, DateTimeExtend.ToWeek(wednesday, new DateTime(2024, 1, 13)));
            Assert.Equal(3, DateTimeExtend.ToWeek(wednesday, new DateTime(2024, 1, 14)));
            Assert.Equal(-1, DateTimeExtend.ToWeek(new DateTime(2024, 1, 13), wednesday));

            // The week's bounds can fall in another year, and a Sunday or a Saturday maps to
            // itself.
            Assert.Equal(new DateTime(2023, 12, 31), DateTimeExtend.ToSundayOfWeek(wednesday));
            Assert.Equal(new DateTime(2024, 1, 6), DateTimeExtend.ToSaturdayOfWeek(wednesday));
            Assert.Equal(new DateTime(2023, 12, 31), DateTimeExtend.ToSundayOfWeek(new DateTime(2023, 12, 31)));
            Assert.Equal(new DateTime(2024, 1, 6), DateTimeExtend.ToSaturdayOfWeek(new DateTime(2024, 1, 6)));
        }

        [Fact]
        public void ConstellationZodiacAndGanzhi()
        {
            // The Capricorn/Aquarius boundary falls between January 19 and 20, and December 22
            // already counts as Capricorn.
            Assert.Equal("魔羯座", DateTimeExtend.ToConstellation(new DateTime(2024, 1, 19)));
            Assert.Equal("水瓶座", DateTimeExtend.ToConstellation(new DateTime(2024, 1, 20)));
            Assert.Equal("魔羯座", DateTimeExtend.ToConstellation(new DateTime(2024, 12, 22)));
            Assert.Equal("♑", DateTimeExtend.ToConstellation(new DateTime(2024, 12, 22)).GetConstellationsChar());

            Assert.Equal("鼠", DateTimeExtend.ToZodiacSign(2020));
            // With 2020 as a rat year and 1984 as 甲子, year -1 gets the names that counting back
            // gives for year 0, and 0 itself gives an empty string.
            Assert.Equal("猴", DateTimeExtend.ToZodiacSign(-1));
            Assert.Equal("", DateTimeExtend.ToZodiacSign(0));

            Assert.Equal("甲子", DateTimeExtend.CalToGanzhi(1984));
            Assert.Equal("庚申", DateTimeExtend.CalToGanzhi(-1));
            Assert.Equal("", DateTimeExtend.CalToGanzhi(0));
        }

        [Fact]
        public void TimeStampIsTheDatesOwnDigits()
        {
            // The stamp is yyyyMMddHHmmss followed by three-digit milliseconds, 17 characters in
            // all.
            Assert.Equal("20200102030405006", new DateTime(2020, 1, 2, 3, 4, 5, 6).GetTimeStamp());
        }

        [Fact]
        public void DateToJulianDayAndBack()
        {
            // A Julian Day begins at noon, so a midnight date ends in .5. 1582-10-15 is the first
            // Gregorian day, and 1582-10-10 falls in the days that calendar change dropped, so it
            // gives 0.0.
            Assert.Equal(2451544.5, new DateTime(2000, 1, 1).GetJD());
            Assert.Equal(2299160.5, DateTimeExtend.DateToJd(1582, 10, 15));
            Assert.Equal(2415020.5, DateTimeExtend.DateToJd(1900, 1, 1));
            Assert.Equal(0.0, DateTimeExtend.DateToJd(1582, 10, 10));
            Assert.Equal(DateTimeExtend.DateToJd(DateTime.Today), DateTimeExtend.TodayToJD());

            // The round trip also holds for Julian-calendar dates such as 1000-1-1 and 1582-10-4,
            // and the output leaves the month and day unpadded.
            Assert.Equal("2000-1-1", DateTimeExtend.JdToDate(DateTimeExtend.DateToJd(2000, 1, 1)));
            Assert.Equal("2024-2-29", DateTimeExtend.JdToDate(DateTimeExtend.DateToJd(2024, 2, 29)));
            Assert.Equal("1583-3-1", DateTimeExtend.JdToDate(DateTimeExtend.DateToJd(1583, 3, 1)));
            Assert.Equal("1000-1-1", DateTimeExtend.JdToDate(DateTimeExtend.DateToJd(1000, 1, 1)));
            Assert.Equal("1582-10-4", DateTimeExtend.JdToDate(DateTimeExtend.DateToJd(1582, 10, 4)));
            // Noon of 2000-01-01 and the last moment before the next midnight.
            Assert.Equal("2000-1-1", DateTimeExtend.JdToDate(2451545.0));
            // .49 still lies within the same civil day, which ends at .5.
            Assert.Equal("2000-1-1", DateTimeExtend.JdToDate(2451545.49));
        }

        [Fact]
        public void JulianDayRoundTripsOverSampledGregorianDays()
        {
            var start = new DateTime(2000, 1, 1);
            // Every 11th day from the first Gregorian day up to 2400 must sit exactly its day
            // count from 2451544.5, compared as exact doubles, and must convert back to the same
            // date.
            for (var d = new DateTime(1582, 10, 15); d.Year <= 2400; d = d.AddDays(11))
            {
                double jd = DateTimeExtend.DateToJd(d);
                Assert.Equal(2451544.5 + (d - start).TotalDays, jd);
                Assert.Equal(d.Year + "-" + d.Month + "-" + d.Day, DateTimeExtend.JdToDate(jd));
            }
        }

        [Fact]
        public void ChineseWeekdayFromJulianDay()
        {
            // 2100 is not a leap year, so February 28 is that month's last day. One-argument
            // ToWeek returns the weekday name, while the two-argument form returns a week number.
            Assert.Equal("星期一", DateTimeExtend.ToCWeekByJd(1900, 1, 1));
            Assert.Equal("星期一", DateTimeExtend.ToCWeekByJd(new DateTime(1900, 1, 1)));
            Assert.Equal("星期一", new DateTime(1900, 1, 1).ToWeekCh());
            Assert.Equal("星期六", DateTimeExtend.ToCWeekByJd(2000, 1, 1));
            Assert.Equal("星期六", new DateTime(2000, 1, 1).ToWeekCh());
            Assert.Equal("星期六", DateTimeExtend.ToWeek(new DateTime(2000, 1, 1)));
            Assert.Equal("星期日", DateTimeExtend.ToWeek(new DateTime(2100, 2, 28)));
            Assert.Equal("星期日", DateTimeExtend.ToCWeekByJd(2100, 2, 28));
        }
    }
}
