/*
 * A promotion is on when dayOffset plus the day of the year is a multiple of period: offset 0 with
 * period 7 means days 7, 14, 21 and so on.
 */
using System;

namespace Shop {

	public class Promotion {

		public int dayOffset;
		public int period;

		public Promotion( int dayOffset, int period ) {
			this.dayOffset = dayOffset;
			this.period = period;
		}

		public bool on {
			get { return (dayOffset + DateTime.Now.DayOfYear) % period == 0; }
		}
	}
}
