/*
 * Provides date helpers built around a Julian Day number: DateToJd turns a year, month and day
 * into a JD ending in .5 at midnight, switching from the Julian to the Gregorian calendar at
 * 1582-10-15, and JdToDate runs that formula backwards into "year-month-day" text through a shared
 * ToDateText step. The Monday-first weekday names, the current day's JD and the week count are
 * derived from these JDs. Age, Sunday-to-Saturday week bounds, star sign, zodiac animal and
 * stem-branch year are worked out directly from DateTime fields or a year number. No state is kept
 * between calls.
 */
using System;

namespace PublicTools
{
    public static class DateTimeExtend
    {
        /// <summary>
        /// 获取JD时间
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static double GetJD(this DateTime dateTime)
        {
            // Only the date part is passed on, so any time of day gives that day's midnight JD;
            // 2000-01-01 gives 2451544.5.
            return DateToJd(dateTime);
        }

        /// <summary>
        /// 转换为中文星期
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string ToWeekCh(this DateTime dateTime)
        {
            return ToCWeekByJd(dateTime);
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string GetTimeStamp(this DateTime dateTime)
        {
            // Formats the given date and time. Stripping "-", " " and ":" from this format leaves 17
            // digits: yyyyMMddHHmmssfff.
            string now = dateTime.ToString("yyyy-MM-dd HH:mm:ss fff");
            // For 2024-01-05 14:30:07.123 the result is "20240105143007123".
            now = now.Replace("-", "");
            now = now.Replace(" ", "");
            now = now.Replace(":", "");

            return now;
        }

        /// <summary>
        /// 通过JD日数计算得知当天星期几
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static string ToCWeekByJd(DateTime datetime)
        {
            // Index 0 is Monday because the whole-number JD of a day's noon, taken modulo 7, is 0
            // on Mondays.
            string[] weekofday = new string[] { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" };
            int j = 0;
            // DateToJd gives a value ending in .5, so adding 0.5 yields a whole number whose text
            // parses; for 2000-01-01, 2451545 % 7 = 5 selects 星期六. When DateToJd returns 0.0 for a
            // date in the 1582 reform gap, "0.5" does not parse, j stays 0, and the result is 星期一.
            int.TryParse((DateToJd(datetime) + 0.5).ToString(), out j);
            j %= 7;
            return weekofday[j];
        }

        /// <summary>
        /// 通过JD日数计算得知当天星期几
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public static string ToCWeekByJd(int year, int month, int day)
        {
            // Same computation as the DateTime overload, but the parts go straight to DateToJd
            // without passing through a DateTime.
            string[] weekofday = new string[] { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" };
            int j = 0;
            int.TryParse((DateToJd(year, month, day) + 0.5).ToString(), out j);
            j %= 7;
            return weekofday[j];
        }

        /// <summary>
        /// 计算年龄
        /// </summary>
        /// <param name="time1"></param>
        /// <param name="time2"></param>
        /// <returns></returns>
        public static int YearOld(DateTime time1, DateTime time2)
        {
            // Gives the whole years between the two dates, whichever comes first: the year
            // difference, less one when the later date's month and day come before the earlier
            // date's. Times of day are ignored; 2000-03-15 and 2024-03-10 give 24 - 1 = 23.
            int age = 0;
            if (time1 == time2)
            {
                age = 0;
            }

            // Both branches apply the same test with the roles swapped, so YearOld(a, b) equals
            // YearOld(b, a). Equal dates reach the second branch, where the months and days match,
            // and give 0.
            if (time1 > time2)
            {
                if (time1.Date.Month > time2.Date.Month)
                {
                    age = time1.Year - time2.Year;
                }
                else if (time1.Date.Month == time2.Date.Month
                    && time1.Date.Day >= time2.Date.Day)
                {
                    age = time1.Year - time2.Year;
                }
                else
                {
                    // Reached when the later date falls earlier in its year; 2000-02-29 against
                    // 2023-02-28 gives 22, since 28 is less than 29.
                    age = time1.Year - time2.Year - 1;
                }
            }
            else
            {
                if (time2.Date.Month > time1.Date.Month)
                {
                    age = time2.Year - time1.Year;
                }
                else if (time2.Date.Month == time1.Date.Month
                    && time2.Date.Day >= time1.Date.Day)
                {
                    age = time2.Year - time1.Year;
                }
                else
                {
                    age = time2.Year - time1.Year - 1;
                }
            }

            return age;
        }

        /// <summary>
        /// 计算年龄(day - 1)
        /// </summary>
        /// <param name="time1"></param>
        /// <param name="time2"></param>
        /// <returns></returns>
        public static int YearOld2(DateTime time1, DateTime time2)
        {
            // Same as YearOld except that, within the same month, the anniversary already counts
            // from the day before, so 2000-03-15 against 2024-03-14 gives 24. The allowance is
            // tested only inside the same month: for 2000-03-01 and 2024-02-29 the months differ
            // and the result stays 23.
            int age = 0;
            if (time1 == time2)
            {
                age = 0;
            }

            if (time1 > time2)
            {
                if (time1.Date.Month > time2.Date.Month)
                {
                    age = time1.Year - time2.Year;
                }
                else if (time1.Date.Month == time2.Date.Month
                    && time1.Date.Day >= time2.Date.Day - 1)
                {
                    // For a first-of-month date, Day - 1 is 0, so any day of that same month
                    // passes this test.
                    age = time1.Year - time2.Year;
                }
                else
                {
                    age = time1.Year - time2.Year - 1;
                }
            }
            else
            {
                if (time2.Date.Month > time1.Date.Month)
                {
                    age = time2.Year - time1.Year;
                }
                else if (time2.Date.Month == time1.Date.Month
                    && time2.Date.Day >= time1.Date.Day - 1)
                {
                    age = time2.Year - time1.Year;
                }
                else
                {
                    age = time2.Year - time1.Year - 1;
                }
            }

            return age;
        }

        /// <summary>
        /// 星期
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToWeek(DateTime date)
        {
            // DayOfWeek counts Sunday as 0, so this table starts with 星期日, unlike the Monday-first
            // table in ToCWeekByJd.
            return new[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" }[(int)date.DayOfWeek];
        }

        /// <summary>
        /// 某个日期，是第几周
        /// </summary>
        /// <param name="dateOne"></param>
        /// <param name="dateTwo"></param>
        /// <returns></returns>
        public static int ToWeek(DateTime dateOne, DateTime dateTwo)
        {
            // The comparison includes the time of day, so a later time on the same calendar day
            // also gives -1.
            if (dateOne > dateTwo)
            {
                return -1;
            }

            //小的时间
            double dateOneJd = DateToJd(dateOne);
            //大的时间
            double dateTwoJd = DateToJd(dateTwo);
            //小时间的周日
            double dateOneSundayJd = DateToJd(ToSundayOfWeek(dateOne));

            // Counts whole weeks from the Sunday that starts dateOne's week, with that week
            // numbered 1. For dateOne 2024-01-03, a Wednesday, the Sunday is 2023-12-31; dateTwo
            // 2024-01-14 lies 14 days later, giving 14 / 7 + 1 = 3. Both JDs are midnight values,
            // so times of day do not shift the count.
            return (int)((dateTwoJd - dateOneSundayJd) / 7.0) + 1;
        }

        /// <summary>
        /// 本周第一天（周日）
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime ToSundayOfWeek(DateTime datetime)
        {
            // DayOfWeek is 0 on Sunday, so stepping back that many days reaches the Sunday of the
            // same week, with the time of day kept. Near DateTime.MinValue the step can fall out
            // of range, and AddDays then throws ArgumentOutOfRangeException.
            int dayOfWeek = (int)datetime.DayOfWeek;
            return datetime.AddDays(-dayOfWeek);
        }

        /// <summary>
        /// 本周最后一天（周六）
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime ToSaturdayOfWeek(DateTime datetime)
        {
            int dayOfWeek = (int)datetime.DayOfWeek;
            // 6 - dayOfWeek is 0 on Saturday and 6 on Sunday, so a Sunday moves forward to the
            // Saturday that closes the week ToSundayOfWeek starts.
            return datetime.AddDays(6 - dayOfWeek);
        }

        /// <summary>
        /// 星座
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToConstellation(DateTime date)
        {
            int day = date.Day;

            // Each month splits at one cutoff day: up to and including it gives the sign that
            // began in the previous month, later days the sign that begins in this month. 3-20
            // gives 双鱼座 and 3-21 gives 白羊座; the year is not used.
            switch (date.Month)
            {
                case 1:
                    {
                        if (day <= 19)
                        {
                            return "魔羯座";
                        }
                        else
                        {
                            return "水瓶座";
                        }
                    }
                case 2:
                    {
                        if (day <= 18)
                        {
                            return "水瓶座";
                        }
                        else
                        {
                            return "双鱼座";
                        }
                    }
                case 3:
                    {
                        if (day <= 20)
                        {
                            return "双鱼座";
                        }
                        else
                        {
                            return "白羊座";
                        }
                    }
                case 4:
                    {
                        if (day <= 20)
                        {
                            return "白羊座";
                        }
                        else
                        {
                            return "金牛座";
                        }
                    }
                case 5:
                    {
                        if (day <= 20)
                        {
                            return "金牛座";
                        }
                        else
                        {
                            return "双子座";
                        }
                    }
                case 6:
                    {
                        if (day <= 21)
                        {
                            return "双子座";
                        }
                        else
                        {
                            return "巨蟹座";
                        }
                    }
                case 7:
                    {
                        if (day <= 22)
                        {
                            return "巨蟹座";
                        }
                        else
                        {
                            return "狮子座";
                        }
                    }
                case 8:
                    {
                        if (day <= 22)
                        {
                            return "狮子座";
                        }
                        else
                        {
                            return "处女座";
                        }
                    }
                case 9:
                    {
                        if (day <= 22)
                        {
                            return "处女座";
                        }
                        else
                        {
                            return "天秤座";
                        }
                    }
                case 10:
                    {
                        if (day <= 23)
                        {
                            return "天秤座";
                        }
                        else
                        {
                            return "天蝎座";
                        }
                    }
                case 11:
                    {
                        if (day <= 22)
                        {
                            return "天蝎座";
                        }
                        else
                        {
                            return "射手座";
                        }
                    }
                case 12:
                    {
                        if (day <= 21)
                        {
                            return "射手座";
                        }
                        else
                        {
                            return "魔羯座";
                        }
                    }
            }

            return "";
        }

        /// <summary>
        /// 属相
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static string ToZodiacSign(int year)
        {
            // animalsB lists the cycle backwards from 1 BC, so year -12 gives 鸡, the same animal
            // as year 1, which is 12 counted years later when there is no year 0.
            string[] animalsB = new string[] { "鸡", "猴", "羊", "马", "蛇", "龙", "兔", "虎", "牛", "鼠", "猪", "狗" };
            string[] animalsA = new string[] { "猴", "鸡", "狗", "猪", "鼠", "牛", "虎", "兔", "龙", "蛇", "马", "羊" };
            // Both tables are indexed by |year| % 12. Positive years use animalsA; for example, 2020
            // % 12 = 4 gives 鼠. Negative years count back with no year 0, so -1 gives 猴. Year 0
            // gives "".
            int i = Math.Abs(year) % 12;

            if (year > 0)
            {
                return animalsA[i];
            }
            else if (year < 0)
            {
                return animalsB[i];
            }

            return "";
        }

        /// <summary>
        /// Names a year by its heavenly stem and earthly branch, taken from |year| % 10 and |year|
        /// % 12; 2024 gives 甲辰 and 1984 gives 甲子. Negative years use the B tables, which run
        /// backwards with no year 0, so -1 gives 庚申, the pair before year 1's 辛酉. Year 0 gives an
        /// empty string.
        /// </summary>
        public static string CalToGanzhi(int year)//公历换干支
        {
            string[] ganA = new string[] { "庚", "辛", "壬", "癸", "甲", "乙", "丙", "丁", "戊", "己" };
            string[] zhiA = new string[] { "申", "酉", "戌", "亥", "子", "丑", "寅", "卯", "辰", "巳", "午", "未" };
            string[] ganB = new string[] { "辛", "庚", "己", "戊", "丁", "丙", "乙", "甲", "癸", "壬" };
            string[] zhiB = new string[] { "酉", "申", "未", "午", "巳", "辰", "卯", "寅", "丑", "子", "亥", "戌" };

            int stem = Math.Abs(year) % 10;
            int branch = Math.Abs(year) % 12;

            if (year > 0)
            {
                return ganA[stem] + zhiA[branch];
            }
            else if (year < 0)
            {
                return ganB[stem] + zhiB[branch];
            }

            return "";
        }

        /// <summary>
        /// 取今时间之JD
        /// </summary>
        /// <returns></returns>
        public static double TodayToJD()
        {
            // DateTime.Today is the local date at midnight, so this is the JD of the current local
            // day, ending in .5.
            return DateToJd(DateTime.Today);
        }

        /// <summary>
        /// DateTime 轉儒略日
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static double DateToJd(DateTime date)
        {
            return DateToJd(date.Year, date.Month, date.Day);
        }

        /// <summary>
        /// DateToJd 轉儒略日
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public static double DateToJd(int year, int month, int day)
        {
            // January and February count as months 13 and 14 of the previous year, so each counted
            // year runs from March and any leap day falls at its end; 2000-01-01 is worked as year
            // 1999, month 13.
            if (month < 2.5)
            {
                month += 12;
                year -= 1;
            }

            // Packs the counted date as yyyy.mmdd so the calendar switch can be found with one
            // comparison; for example, month 10, day 15 gives 1582.1015, and 1583-01-05 gives
            // 1582.1305. Dates strictly between 1582.1005 and 1582.1014 fall in the reform gap and
            // return 0.0. The Gregorian correction b is that of the counted year.
            double y = year + (month + day / 100.0) / 100.0;
            double b;
            if (y > 1582.1014)  //格里历
                b = -Math.Floor(year / 100.0) + Math.Floor(year / 400.0) + 2;
            else if (y < 1582.1005) //儒略历
                b = 0.0;
            else
                return 0.0;

            // floor(30.6 * (month + 1)) gives the day count reached at the start of each month
            // counted from March, 122 for March itself. For 2000-01-01: b = -19 + 4 + 2 = -13, and
            // 730134 + 428 + 1 - 13 + 1720994.5 = 2451544.5. The .5 comes only from the constant,
            // so every date outside the gap yields a value ending in .5, which ToCWeekByJd relies
            // on.
            return Math.Floor(365.25 * year) + Math.Floor(30.6 * (month + 1)) + day + b + 1720994.5;
        }

        /// <summary>
        /// 将儒略日转换为年月日
        /// </summary>
        /// <param name="jd"></param>
        /// <returns></returns>
        public static string JdToDate(double jd)
        {
            // 2299160.5 is what DateToJd gives for 1582-10-15, the first Gregorian date, so
            // earlier JDs are read back with the Julian formula and later ones with the Gregorian
            // formula.
            if (jd < 2299160.5)
            {
                return JdToDateS(jd);
            }
            else
            {
                return JdToDateL(jd);
            }
        }

        /// <summary>
        /// 儒略历当前年月日的儒略日转换
        /// </summary>
        /// <param name="jd"></param>
        /// <returns></returns>
        private static string JdToDateS(double jd)
        {
            // A JD is brought to the .5 that starts its own day, as DateToJd returns it: 2451544.5
            // stays, and 2451545.0, noon of that day, goes to 2451544.5.
            if (jd - Math.Floor(jd) < 0.5)
            {
                jd = Math.Floor(jd) - 0.5;
            }
            else
            {
                jd = Math.Floor(jd) + 0.5;
            }

            // Estimates the counted year, which starts in March. 1721116.5 is DateToJd's constant
            // plus the 122 of March, so the offset below is 1 on March 1.
            int year = (int)Math.Floor((jd - 1721116.5) / 365.25);

            double dayOffset = jd - 1721116.5 - Math.Floor(365.25 * year);
            // An offset of 0 means the estimate ran one year ahead. That happens on the last day
            // of a counted year whose successor is a multiple of four. For a jd 1461 above the
            // constant, year 4 gives offset 0, while year 3 gives 366, which ToDateText turns into
            // February 29 of year 4.
            if (dayOffset == 0)
            {
                year -= 1;
                dayOffset = jd - 1721116.5 - Math.Floor(365.25 * year);
            }

            return ToDateText(year, dayOffset);
        }

        /// <summary>
        /// 格里历当前年月日的儒略日转换
        /// </summary>
        /// <param name="jd"></param>
        /// <returns></returns>
        private static string JdToDateL(double jd)
        {
            // Same rounding to the start of the day as in JdToDateS.
            if (jd - Math.Floor(jd) < 0.5)
            {
                jd = Math.Floor(jd) - 0.5;
            }
            else
            {
                jd = Math.Floor(jd) + 0.5;
            }

            // -10 is the Gregorian correction for 1582, -15 + 3 + 2, the first year this branch
            // handles.
            double b = -10;
            int year = (int)Math.Floor((jd - 1721116.5 - b) / 365.25);
            // Each pass estimates the year with the current b and then takes b for that estimate.
            // The loop ends when its counter, stepping up from 1582, equals the latest estimate,
            // so it runs about year - 1582 times and b ends as the correction for the estimated
            // year. When the first estimate is 1582, the body never runs.
            for (int y = 1582; y != year; y++)
            {
                year = (int)Math.Floor((jd - 1721116.5 - b) / 365.25);
                b = -Math.Floor(year / 100f) + Math.Floor(year / 400f) + 2;
            }

            // DateToJd's sum read backwards with b removed. For 2451544.5: year 1999, b = -13, and
            // 2451544.5 + 13 - 1721116.5 - 730134 = 307, which ToDateText turns into 2000-1-1.
            double dayOffset = jd - b - 1721116.5 - Math.Floor(365.25 * year);
            if (dayOffset == 0)
            {
                year = year - 1;
                // b is recomputed because the century terms can change once the year steps back.
                b = -Math.Floor(year / 100.0) + Math.Floor(year / 400.0) + 2;
                dayOffset = jd - b - 1721116.5 - Math.Floor(365.25 * year);
            }

            return ToDateText(year, dayOffset);
        }

        /// <summary>
        /// 由三月起算的年份与日偏移得出年月日
        /// </summary>
        /// <param name="year">三月起算的年份</param>
        /// <param name="dayOffset">该年自三月一日起的日序（三月一日为1）</param>
        /// <returns></returns>
        private static string ToDateText(int year, double dayOffset)
        {
            // Inverts the floor(30.6 * (month + 1)) term of DateToJd, with months 3 to 14 counted
            // from March. For offset 100: month = floor(222 / 30.6) - 1 = 6 and day = 222 -
            // floor(214.2) = 8, so June 8.
            int month = (int)(Math.Floor((dayOffset + 122) / 30.6) - 1);
            int day = (int)(dayOffset + 122 - Math.Floor(30.6 * (month + 1)));
            // A day of 0 means the estimate landed one month ahead, on the previous month's last
            // day; stepping back one month and recomputing gives that last day.
            if (day == 0)
            {
                month = month - 1;
                day = (int)(dayOffset + 122 - Math.Floor(30.6 * (month + 1)));
            }

            // Months 13 and 14 are January and February of the next year.
            if (month > 12)
            {
                month -= 12;
                year += 1;
            }

            // Numbers are written without zero padding, so the text reads like "2000-1-1".
            return year + "-" + month + "-" + day;
        }
    }
}
