/*
 * Generates a one-sheet spreadsheet with the SmartXLS library that exercises a long list of
 * built-in worksheet functions, then saves it as Sample.xls and offers to open it. All the work
 * happens in the overridden buttonView_Click handler. It writes each function as a live formula
 * with its source text beside it, then adds a small employee table that many of those formulas
 * read. It applies a currency format, recalculates and writes the file. The only state involved is
 * the local WorkBook and a row counter. Whether a formula reads the right cells depends on the
 * order of the entries, because each one takes the next row.
 */
using SmartXLS;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace SmartXLSExplorer
{
	/// <summary>
	/// Summary description for FormulaTestSample.
	/// </summary>
	public class FormulaTestSample : BaseFileViewControl, ISampleControl
	{
		/// <summary>
		/// Implemented explicitly, so CodePath can be read only through an ISampleControl
		/// reference, not through a FormulaTestSample variable. The getter returns a fixed relative
		/// path written as a verbatim string, so its backslashes need no escaping; nothing here
		/// checks that the path exists.
		/// </summary>
		string ISampleControl.CodePath
		{
			get { return @"src\Formulas\FormulaTestSample.cs"; }
		}
		/// <summary>
		/// The constructor builds no workbook; nothing is created or written until the view button
		/// handler runs.
		/// </summary>
		public FormulaTestSample()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// button Handler 
		/// </summary>
		public override void buttonView_Click(object sender, EventArgs e)
		{
            {
                // Any exception while building or saving is written to standard error and shown to
                // the user, and the view prompt after this block is then not shown.
                try
                {
                    // Builds one sheet. Column B holds each function as a live formula and column
                    // C holds the same string as text, under headers in row 0. Columns D to G,
                    // rows 0 to 6, hold an employee table, dated in G, and criteria cells that
                    // many of the formulas read. The file is then saved, and the user is asked
                    // whether to open it.
                    WorkBook book = new WorkBook();
                    // Index of the last row written. It starts on the header row 0, and every
                    // entry below pre-increments it, so the first formula lands at index 1, which
                    // the sheet shows as row 2. The calls here use 0-based row and column indexes,
                    // while references inside formula strings use letters and 1-based rows. For
                    // example, column index 1 with row index 3 is cell B4.
                    int row = 0;
                    // Only columns A, B, C, E and F get a width from this code; D and G keep
                    // whatever width the workbook starts with. B and C hold the results and the
                    // formula texts, and both are set to 6400, two and a half times the 2560 given
                    // to A.
                    book.setColWidth(0, 2560);
                    book.setColWidth(1, 6400);
                    book.setColWidth(2, 6400);
                    // E and F share the width 3584. They hold the Income and Salary figures, which
                    // receive the currency format at the end.
                    book.setColWidth(4, 3584);
                    book.setColWidth(5, 3584);
                    // Header row: B1 reads "result" and C1 reads "formula". Some formulas below
                    // treat these headers as ordinary cells, for example COUNTBLANK(A1:D2) and
                    // SUMIF(A1:B2,...).
                    book.setText(row, 1, "result");
                    book.setText(row, 2, "formula");
                    // Every entry follows the same three steps: set the string, write it as a
                    // formula into column B of the next row, then write the identical string as
                    // text into column C of that row. The increment sits on the setFormula call,
                    // so both writes hit the same row. Moving it to setText would put each text
                    // one row below its formula. None of the strings carry a leading equals sign.
                    String str = "ABS(-1)";
                    // Adding or removing an entry anywhere in this list moves every later formula
                    // one row. Formulas further on that address column B or C directly, such as
                    // COUNTIF(C38:C40,0), INDEX(A2:B6,3,2), ERROR.TYPE(B76) and
                    // NORMINV(B6,B22,B20), would then read different cells.
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);
                    // Under the usual spreadsheet DATE rule, a year below 1900 has 1900 added to
                    // it, so DATE(08,9,12) is 12 Sep 1908, not 2008. Every short-year DATE call in
                    // this list follows that rule. DATE(2007,1,1) and DATE(2008,8,8) use their
                    // year as written.
                    str = "ACCRINT(DATE(08,9,12),DATE(08,9,30),DATE(08,12,15),0.2,1000,1,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);
                    str = "ACCRINTM(DATE(97,3,1),DATE(98,2,1),0.2,1000,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);
                    // ACOS, ASIN and ATANH get arguments inside the range -1 to 1, and ACOSH gets
                    // one of at least 1. These are the domains where the functions return a number
                    // rather than an error.
                    str = "ACOS(.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);
                    str = "ACOSH(1.2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);
                    // ADDRESS(5,5,1) only builds reference text, row 5 and column 5 in absolute
                    // form, "$E$5"; it does not read cell E5.
                    str = "ADDRESS(5,5,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);
                    // AMORDEGRC and AMORLINC receive identical arguments: cost 1000, purchase
                    // date, end of the first period, salvage 100, period 0 and rate 0.15. Their
                    // two results can therefore be compared row to row.
                    str = "AMORDEGRC(1000,DATE(95,5,5),DATE(95,7,1),100,0,0.15)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "AMORLINC(1000,DATE(95,5,5),DATE(95,7,1),100,0,0.15)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // AND(TRUE(), FALSE()) is FALSE, because a single false argument is enough. OR
                    // further down shows the reverse: it is TRUE when any argument is true.
                    str = "AND(TRUE(), FALSE())";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // AREAS counts separate areas in a reference, not cells, so the single
                    // rectangle B2:C3 gives 1 even though it spans four cells.
                    str = "AREAS(B2:C3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ASIN(1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ASINH(5.3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ATAN(3.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // ATAN2 takes the x coordinate first and y second, so ATAN2(3, 6) is the angle
                    // of the point (3, 6): atan(6 / 3), about 1.107 radians.
                    str = "ATAN2(3, 6)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ATANH(.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // AVEDEV(1,2) averages the absolute distances from the mean 1.5: (0.5 + 0.5) /
                    // 2 = 0.5. DEVSQ(1, 2) further down sums their squares, 0.25 + 0.25 = 0.5.
                    str = "AVEDEV(1,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Reads the Income column, which is filled in only after all the formulas.
                    // E2:E5 hold 15000, 25000, -65000 and 28000, which sum to 3000. E6 holds the
                    // text "Income", which AVERAGE skips, so the result is 3000 / 4 = 750. The
                    // recalc call comes after the data is written, so the saved value uses these
                    // numbers.
                    str = "AVERAGE(E2:E6)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "AVERAGEA(1,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The four Bessel functions take x first and the order second. BESSELK(5,10),
                    // for instance, asks for order 10 at x = 5.
                    str = "BESSELI(3,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "BESSELJ(2.5,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "BESSELK(5,10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "BESSELY(3,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "BETADIST(0.5, 10, 1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "BETAINV(0.5, 1, 1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // BIN2DEC reads the decimal-looking literal as binary digits, so 10000000 is
                    // 2^7 = 128. Binary input of more than ten digits is outside what the BIN2
                    // functions accept.
                    str = "BIN2DEC(10000000)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "BIN2HEX(111111)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // BIN2OCT groups the bits in threes from the right, 1 110 100, giving "164";
                    // BIN2HEX(111111) above gives "3F".
                    str = "BIN2OCT(1110100)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // BINOMDIST with FALSE returns the probability of exactly 6 successes in 10
                    // fair trials: C(10,6) / 2^10 = 210 / 1024, about 0.2051.
                    str = "BINOMDIST(6,10,0.5,FALSE)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // CEILING rounds 1.23459 up to the next multiple of 0.05, giving 1.25. FLOOR
                    // further down rounds the same value down to 1.2.
                    str = "CEILING(1.23459, .05)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // C4 holds formula text, but only its column matters to the "width" query,
                    // which reports on column C; that column was given 6400 above.
                    str = "CELL(\"width\",C4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "CHAR(70)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "CHIDIST(9.6,10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "CHIINV(0.05,5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // CHOOSE picks the second listed value, "Q2". An index of 0 or above 4 would
                    // produce an error value in the cell instead.
                    str = "CHOOSE(2,\"Q1\", \"Q2\", \"Q3\", \"Q4\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // CHAR(8) builds a control character between the two words, and CLEAN removes
                    // it, leaving "Payments Due".
                    str = "CLEAN(\"Payments \" & CHAR(8) & \"Due\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "CODE(\"A\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // COLUMN(B3) gives 2 and COLUMNS(A1:D5) gives 4; ROW(B3) and ROWS(A1:D5)
                    // further down give 3 and 5. None of these four read the cells' contents.
                    str = "COLUMN(B3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "COLUMNS(A1:D5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Several entries put a space before the parenthesis: this one, FISHER,
                    // GAMMADIST, GAMMAINV, PERCENTRANK, STANDARDIZE, TINV and ZTEST. The column C
                    // text keeps that spacing exactly as written.
                    str = "CONCATENATE (\"Sale \", \"Price\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // CONFIDENCE(0.05, 2.5, 50) is 1.96 * 2.5 / sqrt(50), about 0.693, the
                    // half-width of a 95% interval.
                    str = "CONFIDENCE(0.05, 2.5, 50)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // COMPLEX returns text, "2+3i". The IM functions further down take complex
                    // numbers in this same text form.
                    str = "COMPLEX(2,3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // CONVERT(1,"m","yd") turns one metre into yards, about 1.0936. The unit names
                    // are case-sensitive strings.
                    str = "CONVERT(1,\"m\",\"yd\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // COS, SIN, TAN and their hyperbolic forms take radians, so COS(5) and SIN(45)
                    // are not degree values.
                    str = "COS(5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "COSH(2.10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // COUNT counts only numbers, so COUNT(5, 6, "Q2") is 2. COUNTA below counts
                    // every value passed to it, including the empty string "", so it gives 4.
                    str = "COUNT(5, 6, \"Q2\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "COUNTA(32, 45, \"Earnings\", \"\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // In A1:D2 the code writes B1, C1, D1, B2, C2 and D2, so A1 and A2 are the
                    // only cells never written and the blank count is 2. Column A receives no data
                    // anywhere, which is why later formulas test A1, A3 and A4 as empty cells.
                    str = "COUNTBLANK(A1:D2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // C38:C40 hold the column C texts of the COLUMN, COLUMNS and CONCATENATE
                    // entries. They are strings, not the number 0, so no cell meets the criterion
                    // and the count is 0.
                    str = "COUNTIF(C38:C40,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The six COUP functions share settlement DATE(93,1,25), maturity
                    // DATE(94,8,31), two coupons a year and basis 0, so all six describe the same
                    // bond. COUPPCD and COUPNCD give the coupon dates just before and just after
                    // settlement.
                    str = "COUPDAYBS(DATE(93,1,25),DATE(94,8,31),2,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "COUPDAYS(DATE(93,1,25),DATE(94,8,31),2,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "COUPDAYSNC(DATE(93,1,25),DATE(94,8,31),2,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "COUPNCD(DATE(93,1,25),DATE(94,8,31),2,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "COUPNUM(DATE(93,1,25),DATE(94,8,31),2,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "COUPPCD(DATE(93,1,25),DATE(94,8,31),2,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The second array is exactly twice the first, so the population covariance is
                    // 2 times the variance of 1..5: 2 * 2 = 4.
                    str = "COVAR({1,2,3,4,5},{2,4,6,8,10})";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "CRITBINOM(1000,0.5,0.3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // 0.009166667 is a monthly rate, 11% / 12. CUMIPMT covers periods 1 through 60
                    // of a 60-period loan of 17000, so it totals the interest of the whole term;
                    // CUMPRINC below stops at period 34. The final 0 puts payments at the end of
                    // each period.
                    str = "CUMIPMT(0.009166667,60,17000,1,60,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "CUMPRINC(0.009166667,60,17000,1,34,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // DATE returns a serial day number. Column B gets no date format from this
                    // code, so this result and the other date-valued results, such as EDATE,
                    // EOMONTH and WORKDAY, are held as plain numbers.
                    str = "DATE(94, 6, 21)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // NOW() makes this result depend on the day the sheet is recalculated. NOW,
                    // TODAY, RAND and RANDBETWEEN further down also change from one run to the
                    // next.
                    str = "DATEDIF(NOW(),DATE(2008,8,8),\"d\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // DATEVALUE, DAYS360, TIMEVALUE and WORKDAY take dates as text, so their
                    // results depend on how the library parses those strings. DAY, MONTH, YEAR,
                    // HOUR and similar calls take serial numbers instead.
                    str = "DATEVALUE(\"3/6/05\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // D1:F5 is the database: the headers Employee, Income and Salary, then four
                    // records. F6:F7 is a criteria range. Its header "Income" names the field to
                    // test even though it sits under Salary, and ">0" keeps Mike, Jone and
                    // Johanson. Their salaries 15000, 25000 and 27000 sum to 67000, so DAVERAGE
                    // gives about 22333.33, DSUM 67000, DMAX 27000 and DMIN 15000.
                    str = "DAVERAGE(D1:F5,\"Salary\",F6:F7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DAY(34399)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DAYS360(\"1/11/06\", \"2/11/06\") ";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // DB, DDB, SLN, SYD and VDB depreciate the same asset: cost 10000, salvage
                    // 1000 and a seven-year life. SLN gives (10000 - 1000) / 7, about 1285.71 each
                    // year. SYD for year 3 gives 9000 * 5 / 28, about 1607.14.
                    str = "DB(10000, 1000, 7, 3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // E6:E7 is the second criteria range, Income "<0", and only Peter matches it.
                    // DCOUNT therefore counts one numeric Salary, and DGET further down returns
                    // "Peter". DGET gives an error value when criteria match no record or more
                    // than one.
                    str = "DCOUNT(D1:F5,\"Salary\",E6:E7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Uses the positive-income criteria again, so DCOUNTA counts three non-empty
                    // Employee entries.
                    str = "DCOUNTA(D1:F5,\"Employee\",F6:F7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // DDB takes 2 / 7 of the remaining value each year: 2857.14 in year 1, leaving
                    // 7142.86; 2040.82 in year 2, leaving 5102.04; and 1457.73 in year 3.
                    str = "DDB(10000,1000, 7, 3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // DEC2BIN(256) needs nine binary digits, "100000000". DEC2HEX(10,5) pads the
                    // hex result "A" to five places, giving "0000A".
                    str = "DEC2BIN(256)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DEC2HEX(10,5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DEC2OCT(100)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // 6.283185307 is 2π to nine decimals, so DEGREES returns about 360.
                    // RADIANS(-180) further down returns -π.
                    str = "DEGREES(6.283185307)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // DELTA(6,7) is 0 because the two values differ. GESTEP(6,7) is also 0,
                    // because 6 is below the step 7.
                    str = "DELTA(6,7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DEVSQ(1, 2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DGET(D1:F5,\"Employee\",E6:E7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DISC(DATE(92,7,15),DATE(95,12,30),93,100)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DMAX(D1:F5,\"Salary\",F6:F7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DMIN(D1:F5,\"Salary\",F6:F7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // DOLLAR rounds to two decimals and returns currency-formatted text, so
                    // 1023.789 shows as 1,023.79 with a currency sign. USDOLLAR near the end takes
                    // the same value.
                    str = "DOLLAR(1023.789)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // DOLLARDE reads the .3 as 3 quarters and gives 25.75. DOLLARFR turns the .25
                    // of 25.25 into 1 quarter and gives 25.1.
                    str = "DOLLARDE(25.3,4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DOLLARFR(25.25,4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Multiplies the three salaries that pass ">0" on Income: 15000 * 25000 *
                    // 27000 = 10,125,000,000,000.
                    str = "DPRODUCT(D1:F5,\"Salary\",F6:F7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // DSTDEV treats the three matched salaries as a sample and divides the squared
                    // deviations by 2. DSTDEVP below treats them as a whole population and divides
                    // by 3.
                    str = "DSTDEV(D1:F5,\"Salary\",F6:F7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DSTDEVP(D1:F5,\"Salary\",F6:F7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "DSUM(D1:F5,\"Salary\",F6:F7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // DURATION and MDURATION further down take the same bond: 1989 to 1999, 7%
                    // coupon, 8% yield, two coupons a year and basis 1. MDURATION equals DURATION
                    // divided by 1 + 0.08 / 2.
                    str = "DURATION(DATE(89,3,17),DATE(99,3,17),0.07,0.08,2,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // EDATE moves two months from 1 Jan 2007 to 1 Mar 2007. EOMONTH moves the same
                    // distance but returns the last day of that month, 31 Mar 2007.
                    str = "EDATE(DATE(2007,1,1),2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // EFFECT compounds 6.75% monthly: (1 + 0.0675 / 12)^12 - 1, about 0.0696.
                    // NOMINAL(0.0696,2) further down works in the other direction, for two periods
                    // a year.
                    str = "EFFECT(0.0675,12)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "EOMONTH(DATE(2007,1,1),2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ERF(2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ERFC(1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // B76 is the result cell of the DGET entry, the 75th formula, which sits at
                    // row index 75. Any entry added before DGET changes which formula this
                    // reference reads.
                    str = "ERROR.TYPE(B76)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // EVEN and ODD round away from zero to the next even or odd integer: 2.5
                    // becomes 4 and 3.5 becomes 5.
                    str = "EVEN(2.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "EXACT(\"Match\", \"Match\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "EXP(2.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "EXPONDIST(0.5,1,TRUE)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // FACT truncates 2.5 to 2 and returns 2. FACTDOUBLE(15) multiplies the odd
                    // numbers 15 * 13 * ... * 1, giving 2027025.
                    str = "FACT(2.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "FACTDOUBLE(15)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "FALSE()";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "FDIST(2, 3, 4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The searched text uses a typographic apostrophe, so the character actually
                    // stored depends on the source file's encoding. FIND is case-sensitive and
                    // counts the apostrophe as one character, which puts "time" at position 12.
                    str = "FIND(\"time\", \"There’s no time like the present\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "FINV(0.05, 1, 4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "FISHER (0.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "FISHERINV(10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // FIXED returns text with thousands separators, "2,000.500". TEXT(123.62,
                    // "0.000") near the end also returns text, "123.620".
                    str = "FIXED(2000.5, 3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "FLOOR(1.23459, .05)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "FORECAST(0.5, {1, 2, 4, 6, 7, 9}, {0, 2, 4, 5, 7, 8})";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "FTEST({51,45,41,27},{91,37,89,82})";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Eight payments of 500 at 5%, entered as negative outflows, grow to 500 *
                    // (1.05^8 - 1) / 0.05. FV returns about 4774.55, positive because the money
                    // comes back.
                    str = "FV(5%,8,-500)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // FVSCHEDULE applies each rate in turn: 1000 * 1.2 * 1.21 * 1.22 = 1771.44.
                    str = "FVSCHEDULE(1000,{0.2,0.21,0.22})";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "GAMMADIST (12, 3, 7, TRUE)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "GAMMAINV (0.01, 8, 2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "GAMMALN(5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "GCD({1234567890,3000})";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // GEOMEAN(24, 6) is sqrt(24 * 6) = sqrt(144) = 12.
                    str = "GEOMEAN(24, 6)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "GESTEP(6,7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The empty second argument leaves out the known x values, so they default to
                    // 1, 2, 3, 4. The new x of 3.5 falls inside that range.
                    str = "GROWTH({4,6,8,9},,3.5,TRUE)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "HARMEAN(5,4,25,60,14,26)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "HEX2BIN(10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The conversion functions read the same digits in their own base: hex 10 is
                    // 16 here, and OCT2DEC(10) further down gives 8.
                    str = "HEX2DEC(10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "HEX2OCT(100)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "HLOOKUP(\"Northeast\",B1:E5,3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Only the fraction of the serial matters: 0.4 of a day is 9.6 hours, so HOUR
                    // gives 9. MINUTE(34506.4) below reads the same 9:36 and gives 36.
                    str = "HOUR(34259.4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The cell shows the second argument as its text, while the first argument is
                    // kept as the link target.
                    str = "HYPERLINK(\"http://www.component.example\",\".Net spreadsheet component\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // A1 is never written, so A1>10 compares an empty cell, treated as 0, and IF
                    // returns "Less".
                    str = "IF(A1>10, \"Greater\", \"Less\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // IMABS("3+4i") is sqrt(9 + 16) = 5. IMDIV below multiplies -10+10i by the
                    // conjugate 1-2i, giving 10+30i, and divides by 1² + 2² = 5 to get 2+6i.
                    str = "IMABS(\"3+4i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMAGINARY(\"2+3i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMARGUMENT(\"1+1i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMCONJUGATE(\"2+3i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMCOS(\"2+i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMDIV(\"-10+10i\",\"1+2i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMEXP(\"2+3i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMLN(\"2+3i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMLOG10(\"2+3i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMLOG2(\"2+3i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // IMPOWER squares 1+2i: 1 + 4i + 4i² = -3+4i. IMPRODUCT below scales 1+2i by
                    // the plain number 30, giving 30+60i.
                    str = "IMPOWER(\"1+2i\",2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMPRODUCT(\"1+2i\",30)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMREAL(\"2+3i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMSIN(\"2+3i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMSQRT(\"2+3i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // IMSUB takes 3+4i from 2+3i, giving -1-i. IMSUM adds the same pair, giving
                    // 5+7i.
                    str = "IMSUB(\"2+3i\",\"3+4i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "IMSUM(\"2+3i\",\"3+4i\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Picks the third row and second column of A2:B6, which is B4, the result cell
                    // of the ACCRINTM entry.
                    str = "INDEX(A2:B6,3,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "INDIRECT(B5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "INFO(\"release\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "INT(10.99)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "INTRATE(DATE(94,10,23),DATE(95,7,7),98.31,100)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // IPMT and PPMT split payment 2 of a 48-month loan of 18000 at 8% a year into
                    // interest and principal. The two parts add up to the full payment PMT gives
                    // for the same loan.
                    str = "IPMT(8%/12, 2, 48, 18000)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // IRR and MIRR read E2:E5 as cash flows in order: 15000, 25000, -65000, 28000.
                    // Peter's negative income supplies the sign change a rate needs. MIRR finances
                    // the outflow at 12% and reinvests the inflows at 8%.
                    str = "IRR(E2:E5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ISBLANK(A1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ISERR(A1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // 1/0 produces a division error inside the formula, so ISERROR returns TRUE;
                    // the error stays in the cell and raises no C# exception.
                    str = "ISERROR(1/0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // ISEVEN and ISODD truncate 9.8 to 9, so ISEVEN is FALSE and ISODD further
                    // down is TRUE.
                    str = "ISEVEN(9.8)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // ISBLANK always returns a logical value, so ISLOGICAL is TRUE whatever A1
                    // holds.
                    str = "ISLOGICAL(ISBLANK(A1))";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ISNA(A1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);
                    // A3 is never written, so ISNONTEXT is TRUE. ISREF(A3) further down is TRUE
                    // because its argument is a reference, whether empty or not.
                    str = "ISNONTEXT(A3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ISNUMBER(123.45)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ISODD(9.8)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ISREF(A3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ISTEXT(\"2nd Quarter\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "LCM(15,20)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // LEFT and RIGHT take one character when no count is given, "2" here and "r"
                    // further down. LEN("3rd Quarter") is 11, counting the space.
                    str = "LEFT(\"2nd Quarter\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "LEN(\"3rd Quarter\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "LN(12.18)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // LOG with a single argument uses base 10, so LOG(10) is 1.
                    str = "LOG(10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "LOG10(260)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "LOGINV(0.223218,18,20)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "LOGNORMDIST(16,18,20)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Searches the names in D2:D5 and returns the value at the matching position
                    // of the Income range E2:E5.
                    str = "LOOKUP(\"Mike\", D2:D5, E2:E5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "LOWER(\"3rd Quarter\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "MATCH(7600, B2:B7,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // MAX and MIN over these literal numbers give 500 and 50. MAXA and MINA get
                    // "500" as a quoted argument instead of a number.
                    str = "MAX(50, 100, 150, 500, 200)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "MAXA(50,100,150,\"500\",200)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "MDURATION(DATE(89,3,17),DATE(99,3,17),0.07,0.08,2,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "MEDIAN(1,2,3,4,5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // MID starts at character 8, the E after "Travel ", and takes eight
                    // characters, "Expenses".
                    str = "MID(\"Travel Expenses\", 8, 8)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "MIN(50, 100, 150, 500, 200)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "MINA(50,100,150,\"500\",200)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "MINUTE(34506.4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "MIRR(E2:E5, 12%, 8%)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The result takes the sign of the divisor: -23 = 3 * (-8) + 1, so MOD gives
                    // 1. C#'s % operator would give -2 for the same operands.
                    str = "MOD(-23,3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // 3 is the only repeated value, so MODE returns 3. MEDIAN(1,2,3,4,5) above
                    // also gives 3.
                    str = "MODE(1,2,3,3,4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "MONTH(34626)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // 13 / 2 = 6.5, which rounds up to 7, so MROUND returns 14.
                    str = "MROUND(13,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // A4 is empty, so N returns 0.
                    str = "N(A4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "NA()";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Counts the weekdays between day serials 1 and 365, counting both ends.
                    str = "NETWORKDAYS(1,365)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "NOMINAL(0.0696,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // All three arguments are result cells of other entries: B6 is ACOSH, B22 is
                    // BESSELK and B20 is BESSELI. The value therefore follows those formulas and
                    // their positions in the list.
                    str = "NORMINV(B6,B22,B20)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "NOT(TRUE())";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "NOW()";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The last argument, 1, puts each payment at the start of its period. -350 and
                    // -300 are outflows and 16000 is the target future value.
                    str = "NPER(12%/12,-350,-300,16000,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // NPV discounts every listed value, the first included, so -12000 is divided
                    // by 1.08 rather than counted at face value.
                    str = "NPV(8%,-12000,3000,3000,3000,7000)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "OCT2BIN(10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "OCT2DEC(10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "OCT2HEX(10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ODD(3.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The odd-coupon bonds use one- and two-digit years, which the DATE rule
                    // places in 1907 to 1909 and 1921.
                    str = "ODDFPRICE(DATE(8,11,11),DATE(21,3,1),DATE(8,10,15),DATE(9,3,1),0.07,0.06,100,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ODDFYIELD(DATE(8,11,11),DATE(21,3,1),DATE(8,10,15),DATE(9,3,1),0.07,98,100,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ODDLPRICE(DATE(8,2,7),DATE(8,6,15),DATE(7,10,15),0.05,99.8,100,4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ODDLYIELD(DATE(8,2,7),DATE(8,6,15),DATE(7,10,15),0.07,98.4,100,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Moves 3 rows down and 2 columns right from B1 to D4 and returns that one
                    // cell, which holds "Peter".
                    str = "OFFSET(B1, 3, 2, 1, 1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // 1 + 1 = 1 is FALSE and 5 + 5 = 10 is TRUE, so OR returns TRUE.
                    str = "OR(1 + 1 = 1, 5 + 5 = 10)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "PEARSON({2,5,8},{3,6,7})";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The 25th percentile of 1..5 falls exactly on 2. PERCENTRANK places 3 at 0.5
                    // of the way through the same array.
                    str = "PERCENTILE({1,2,3,4,5}, .25)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "PERCENTRANK ({1, 2, 3, 4, 5}, 3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // PERMUT(4,2) counts ordered pairs from four items: 4 * 3 = 12.
                    str = "PERMUT(4,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "PI()";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The monthly rate 8% / 12 over 48 months on 18000 gives a payment of about
                    // -439.43. PV and RATE further down reuse 439.43 and turn it back into the
                    // principal and the rate.
                    str = "PMT(8%/12, 48, 18000)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "POISSON(15,15,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "PPMT(8%/12, 2, 48, 18000)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "POWER(3,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // PRICE, PRICEDISC and PRICEMAT use short years, so their settlement and
                    // maturity dates fall in the 1990s by the DATE rule.
                    str = "PRICE(DATE(97,4,19),DATE(2001,11,25),0.05,0.075,100,4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "PRICEDISC(DATE(92,5,7),DATE(99,12,31),0.0575,100)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "PRICEMAT(DATE(93,4,8),DATE(99,2,14),DATE(89,2,14),0.045,0.075)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // PROPER capitalises each letter that follows a non-letter, so the result is
                    // "3Rd Quarter".
                    str = "PROPER(\"3rd Quarter\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Feeds back the payment PMT produced, positive here, so PV returns about
                    // -18000, the loan seen from the payer's side.
                    str = "PV(8%/12, 48, 439.43)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "QUOTIENT(9,7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "RADIANS(-180)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // An arithmetic expression around a function is accepted like any other
                    // formula text. RAND and RANDBETWEEN draw new values whenever the sheet is
                    // recalculated.
                    str = "RAND()*10";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "RANDBETWEEN(15,47)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Solves for the rate of the PMT loan and gives about 0.00667 per month, which
                    // is 8% / 12.
                    str = "RATE(48,-439.43,18000)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "RECEIVED(DATE(94,1,1),DATE(97,10,1),50,0.0575)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Character 18 of "For the year: 1993" is the final 3, so replacing one
                    // character there gives "For the year: 1994".
                    str = "REPLACE(\"For the year: 1993\",18,1,\"4\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // REPT joins three copies: "error-error-error-".
                    str = "REPT(\"error-\", 3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "RIGHT(\"2nd Quarter\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Classic Roman form of 499 is "CDXCIX".
                    str = "ROMAN(499)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // ROUND gives 123.46, while TRUNC(123.456, 2) further down cuts to 123.45.
                    // ROUNDDOWN(3.14159, 3) gives 3.141, and ROUNDUP(76.9,0) gives 77.
                    str = "ROUND(123.456, 2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ROUNDDOWN(3.14159, 3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ROUNDUP(76.9,0)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ROW(B3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "ROWS(A1:D5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // In SEARCH, ? matches any one character, so "?5" matches "45" starting at
                    // position 6 of "Bin b45".
                    str = "SEARCH(\"?5\", \"Bin b45\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Only the time of day counts: 0.259 of a day is 22377.6 seconds, and SECOND
                    // returns the seconds part of that clock time.
                    str = "SECOND(.259)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "SIGN(-123)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "SIN(45)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "SINH(1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "SLN(10000, 1000, 7)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "SQRT(9)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "SQRTPI(2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // STANDARDIZE gives (95 - 50) / 4 = 11.25.
                    str = "STANDARDIZE (95, 50, 4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The seven values have mean 3.357 and squared deviations summing to about
                    // 1.857. STDEV divides by 6 and gives about 0.556. STDEVP further down divides
                    // by 7 and gives about 0.515.
                    str = "STDEV(4.0, 3.0, 3.0, 3.5, 2.5, 4.0, 3.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "STDEVA(4.0, 3.0, 3.0, 3.5, 2.5, \"4.0\", 3.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "STDEVP(4.0, 3.0, 3.0, 3.5, 2.5, 4.0, 3.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "STDEVPA(4.0, 3.0, 3.0, 3.5, 2.5, \"4.0\", 3.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Function number 1 is an average, so SUBTOTAL gives (15000 + 25000 - 65000 +
                    // 28000) / 4 = 750.
                    str = "SUBTOTAL(1,E2:E5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "SUM(1000, 2000, 3000)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "SUMIF(A1:B2,\"=0\",A4:B5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // With one array, SUMPRODUCT just sums it: 15000 + 25000 = 40000.
                    str = "SUMPRODUCT(E2:E3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // SUMSQ gives 81 + 100 + 121 = 302.
                    str = "SUMSQ(9, 10, 11)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "SYD(10000, 1000, 7, 3)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "T(\"Report\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TAN(0.645)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TANH(-2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // TBILLEQ, TBILLPRICE and TBILLYIELD share settlement and maturity dates, so
                    // all three describe the same bill.
                    str = "TBILLEQ(DATE(91,6,28),DATE(91,10,23),0.098)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TBILLPRICE(DATE(91,6,28),DATE(91,10,23),0.098)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TBILLYIELD(DATE(91,6,28),DATE(91,10,23),98.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TDIST(1.75,3,1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TEXT(123.62, \"0.000\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // TIME returns a fraction of a day: (12 * 3600 + 26 * 60 + 24) / 86400 = 44784
                    // / 86400, about 0.5183.
                    str = "TIME(12, 26, 24)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TIMEVALUE(\"1:43:43 am\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TINV (0.01, 2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TODAY()";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // TRIM removes the leading and trailing spaces, leaving "Level 3, Gate 45".
                    str = "TRIM(\" Level 3, Gate 45 \")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TRUE()";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TRUNC(123.456, 2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "TYPE(A1)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "UPPER(\"3rd Quarter\")";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "USDOLLAR(1023.789)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "VALUE(9800)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // The mean of the four values is 3.25 and the squared deviations sum to 1.25.
                    // VAR divides by 3 and gives about 0.4167; VARP further down divides by 4 and
                    // gives 0.3125.
                    str = "VAR(4.0, 3.0, 3.5, 2.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "VARA(4.0, 3.0, \"3.5\", 2.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "VARP(4.0, 3.0, 3.5, 2.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "VARPA(4.0, 3.0, \"3.5\", 2.5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // VDB returns the declining-balance depreciation between the end of year 3 and
                    // the end of year 4, the asset's fourth year.
                    str = "VDB(10000, 1000, 7, 3, 4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Searches the first column of D2:E5, the names, and returns the value from
                    // its second column, Income.
                    str = "VLOOKUP(\"Jone\",D2:E5,2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // WEEKDAY uses only the whole-day part, so the .92 time fraction has no
                    // effect.
                    str = "WEEKDAY(34399.92)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "WEIBULL(100,3,120,TRUE)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "WORKDAY(DATEVALUE(\"2007/01/03\"),5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // XIRR and XNPV pair each Income in E2:E5 with the date in the same row of
                    // G2:G5, so the two ranges must be the same length. 0.2 is XIRR's starting
                    // guess, and XNPV discounts at 60% a year.
                    str = "XIRR(E2:E5,G2:G5,0.2)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "XNPV(0.6,E2:E5,G2:G5)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "YEAR(34328)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // With no basis argument, YEARFRAC uses basis 0, a 30/360 day count.
                    str = "YEARFRAC(DATE(97,1,11),DATE(97,5,15))";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "YIELD(DATE(97,5,6),DATE(99,12,31),0.06,0.92,100,4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "YIELD(DATE(97,5,6),DATE(99,12,31),0.06,0.92,100,4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    str = "YIELDMAT(DATE(86,9,19),DATE(94,2,28),DATE(84,2,28),0.0525,100.0154)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);

                    // Last formula entry. No code after it reads row again, so new entries can be
                    // appended here without moving any existing cell.
                    str = "ZTEST ({1,2,3}, 4)";
                    book.setFormula(++row, 1, str);
                    book.setText(row, 2, str);


                    // The table starts at column index 3, D, so it shares rows 0 to 6 with the
                    // header and the first formulas without touching columns B and C. Moving it
                    // into B or C would overwrite formula cells.
                    book.setText(0, 3, "Employee");
                    book.setText(0, 4, "Income");
                    book.setText(0, 5, "Salary");

                    // D2:D5 hold the four employee names that the database functions, LOOKUP and
                    // VLOOKUP match against.
                    book.setText(1, 3, "Mike");
                    book.setText(2, 3, "Jone");
                    book.setText(3, 3, "Peter");
                    book.setText(4, 3, "Johanson");
                    // E2:E5 is Income and F2:F5 is Salary. Peter's -65000 is the only negative
                    // income, and both the "<0" criteria and the IRR sign change depend on it.
                    book.setNumber(1, 4, 15000);
                    book.setNumber(2, 4, 25000);
                    book.setNumber(3, 4, -65000);
                    book.setNumber(4, 4, 28000);
                    book.setNumber(1, 5, 15000);
                    book.setNumber(2, 5, 25000);
                    book.setNumber(3, 5, 30000);
                    book.setNumber(4, 5, 27000);

                    // G2:G5 date the incomes in E2:E5 as cash flows for XIRR and XNPV: the
                    // serials of 1 Jan 2008, 2009, 2010 and 2011.
                    book.setText(0, 6, "Date");
                    book.setNumber(1, 6, 39448);
                    book.setNumber(2, 6, 39814);
                    book.setNumber(3, 6, 40179);
                    book.setNumber(4, 6, 40544);

                    // Criteria range E6:E7: the field name "Income" over the condition "<0". The
                    // header must name a field in D1:F1 for the database functions to find the
                    // column.
                    book.setText(5, 4, "Income");
                    book.setText(6, 4, "<0");

                    // Criteria range F6:F7, the same field tested with ">0". The database formulas
                    // choose between the two ranges by address.
                    book.setText(5, 5, "Income");
                    book.setText(6, 5, ">0");

                    // Selects rows 0 to 4 of columns 4 and 5, which is E1:F5: the Income and
                    // Salary headers and the four records. getRangeStyle reads the style of that
                    // selection, and setRangeStyle applies the changed style back to it.
                    book.setSelection(0, 4, 4, 5);
                    RangeStyle rs = book.getRangeStyle();
                    // Two sections: the first for positive values, the second for negatives, shown
                    // in red. The second section has no minus sign, so Peter's -65000 displays as
                    // $65,000.00 in red. The text headers in E1 and F1 are not numbers and are
                    // unaffected.
                    rs.CustomFormat = "$#,##0.00;[Red]$#,##0.00";
                    book.setRangeStyle(rs);
                    // Runs after every input cell and the style are written, so formulas that read
                    // the table, such as AVERAGE, the database functions, XIRR and XNPV, are
                    // computed from the final data.
                    book.recalc();
                    // The path is relative to the process's current working directory. The later
                    // Process.Start("Sample.xls") resolves its name the same way, so both refer to
                    // one file only while that directory stays the same.
                    book.write(".\\Sample.xls");
                }

                catch (Exception ex)
                {
                    // Writes the full exception, including its stack trace, to standard error,
                    // while the message box below shows the user only the message text.
                    Console.Error.WriteLine(ex);
                    MessageBox.Show(ex.Message, "Workbook has not been created",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // Leaves the handler, so after a failure the prompt to view the workbook and
                    // the Process.Start call are never reached.
                    return;
                }
            }
			// ask for viewing the workbook
            if (MessageBox.Show("Do you want to view the workbook?", "Workbook has been created",
				System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information)
				== System.Windows.Forms.DialogResult.Yes)
				Process.Start("Sample.xls");
		}
	}
}
