/*
 * A date-picker dialog that offers three linked lists (years, months, days) bounded by MinDate and
 * today, and returns the chosen date on confirm or null on cancel. Changing Year rebuilds the
 * month and day lists, and changing Month rebuilds the day list. Each rebuild clamps the current
 * selection into the new range, so the three fields always form a date within bounds.
 */
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls.Dialog
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DatePicker : Confirm<DateTime?>
	{
		private static readonly LocalizedString DefaultDatePickerTitleText = new LocalizedString("Common_DatePicker");

		public static readonly DateTime Today = DateTime.Today;
		public static readonly DateTime DefaultMinDate = Today.AddYears(-3);

		private static readonly int DefaultDay = Today.Day;
		private static readonly int DefaultMonth = Today.Month;
		private static readonly int DefaultYear = Today.Year;

		/// <summary>
		/// The selected date, clamped so it never falls after today.
		/// </summary>
		private readonly DateTime _date = Today;
		private readonly DateTime _minDate = DefaultMinDate;
		
		private int _day = DefaultDay;
		private int _month = DefaultMonth;
		private int _year = DefaultYear;

		private readonly IList<int> _days = new List<int>();
		private readonly IList<int> _months = new List<int>();
		private readonly IList<int> _years = new List<int>();

		/// <summary>
		/// SetYear selects the last year, which is the default year already held in _year, so the
		/// Year setter returns early and does not rebuild months or days; the two explicit calls
		/// below do that.
		/// </summary>
		public DatePicker()
		{
			Title = DefaultDatePickerTitleText.Value;
			InitializeComponent();

			SetYears(MinDate);
			SetMonths();
			SetDays();
		}

		/// <summary>
		/// Text that does not parse as a number falls back to the matching part of today's date.
		/// </summary>
		private static int ParseOrDefaultDay(string value) => int.TryParse(value, out var result) ? result : DefaultDay;
		private static int ParseOrDefaultMonth(string value) => int.TryParse(value, out var result) ? result : DefaultMonth;
		private static int ParseOrDefaultYear(string value) => int.TryParse(value, out var result) ? result : DefaultYear;

		public DateTime Date
		{
			get => _date;
			init
			{
				// Dates in the future are clamped to today. The year is set first, then month,
				// then day, so each list is rebuilt before its value is chosen.
				var date = value > Today ? Today : value;
				if (date == _date)
				{
					return;
				}
				
				_date = date;

				SetYear(_date.Year);
				SetMonth(_date.Month);
				SetDay(_date.Day);
			}
		}

		public DateTime MinDate
		{
			get => _minDate;
			init
			{
				// An unset MinDate (DateTime.MinValue) means three years back. Rebuilding the year
				// list resets the year to the last one, so the date's parts are applied again
				// afterwards.
				var minDate = value == DateTime.MinValue ? DefaultMinDate : value;
				if (minDate == _minDate)
				{
					return;
				}
				
				_minDate = minDate;
				SetYears(_minDate);
				SetYear(_date.Year);
				SetMonth(_date.Month);
				SetDay(_date.Day);
			}
		}

		public string Day
		{
			get => _day.ToString("D2");
			set
			{
				var number = ParseOrDefaultDay(value);
				if (number == _day)
				{
					return;
				}

				_day = number;
				OnPropertyChanged();
			}
		}

		private void SetDay(int day)
		{
			Day = day.ToString("D2");
		}

		public string Month
		{
			get => _month.ToString("D2");
			set
			{
				var number = ParseOrDefaultMonth(value);
				if (number == _month)
				{
					return;
				}

				_month = number;
				OnPropertyChanged();
				SetDays();
			}
		}

		private void SetMonth(int month)
		{
			Month = month.ToString("D2");
		}

		public string Year
		{
			get => _year.ToString();
			set
			{
				var number = ParseOrDefaultYear(value);
				if (number == _year)
				{
					return;
				}

				_year = number;
				OnPropertyChanged();
				SetMonths();
				SetDays();
			}
		}

		private void SetYear(int year)
		{
			Year = year.ToString();
		}

		/// <summary>
		/// Each read builds a new two-digit string list from the current numbers.
		/// </summary>
		public List<string> Days => _days.Select(day => day.ToString("D2")).ToList();

		private void SetDays(IEnumerable<int> days)
		{
			_days.Clear();
			foreach (var day in days)
			{
				_days.Add(day);
			}
			OnPropertyChanged(nameof(Days));
		}

		public List<string> Months => _months.Select(month => month.ToString("D2")).ToList();

		private void SetMonths(IEnumerable<int> months)
		{
			_months.Clear();
			foreach (var month in months)
			{
				_months.Add(month);
			}
			OnPropertyChanged(nameof(Months));
		}

		public List<string> Years => _years.Select(year => year.ToString()).ToList();

		private void SetYears(IEnumerable<int> years)
		{
			_years.Clear();
			foreach (var year in years)
			{
				_years.Add(year);
			}
			OnPropertyChanged(nameof(Years));
		}

		private void SetYears(DateTime minDate)
		{
			// Covers every year from minDate's year through the current year inclusive. For
			// example, a minDate three years back gives four years.
			SetYears(Enumerable.Range(minDate.Year, 1 + Today.Year - minDate.Year).ToList());
			SetYear(_years[^1]);
		}

		private void SetMonths()
		{
			var months = Enumerable.Range(1, 12).ToList();
			var month = _month;

			// Handle bound month
			if (_year == Today.Year)
			{
				// In the current year, with today in month 5, the list becomes 1..5 and a selected
				// month 8 moves to 5.
				months = months.Take(.. Today.Month).ToList(); // If so, exclude future months
				if (!months.Contains(_month))
				{
					month = months[^1];
				}
			}

			// Handle bound minDate
			else if(_year == _years[0])
			{
				// In the earliest year, with minDate in month 5, the list becomes 5..12 and a
				// selected month 2 moves to 5.
				months = months.Skip(_minDate.Month - 1).ToList();
				if (!months.Contains(_month))
				{
					month = months[0];
				}
			}

			SetMonths(months);
			SetMonth(month);
		}

		private void SetDays()
		{
			// Starts from the full length of the month, which accounts for leap years through
			// DaysInMonth.
			var days = Enumerable.Range(1, DateTime.DaysInMonth(_year, _month)).ToList();
			var day = _day;

			// Handle bound month and bound year
			if (_month == Today.Month || (_year == _years[0] && _month == _minDate.Month))
			{
				if (_year == Today.Year && _month == Today.Month)
				{
					days = days.Take(..Today.Day).ToList(); // If so, exclude future days
					if (!days.Contains(_day))
					{
						day = days[^1];
					}
				}
				// Handle bound minDate
				else if(_year == _years[0] && _month == _minDate.Month)
				{
					// With minDate on day 10, the list becomes 10..end and any earlier day moves
					// to 10.
					days = days.Skip(_minDate.Day - 1).ToList();
					if (!days.Contains(_day))
					{
						day = days[0];
					}
				}
				else
				{
					if (!days.Contains(_day))
					{
						day = days[0];
					}
				}
			}
			else
			{
				// In an unbounded month, a day past the end, such as 31 after a switch to a 30-day
				// month, is clamped to the last day.
				if (!days.Contains(_day))
				{
					day = days[^1];
				}
			}

			SetDays(days);
			SetDay(day);
		}

		protected override DateTime? OnConfirm()
		{
			// Builds the date from the three stored fields, which the setters above keep within
			// valid bounds.
			return new DateTime(_year, _month, _day);
		}

		protected override DateTime? OnCancel()
		{
			return null;
		}
	}
}
