/*
 * Event data carrying a plot axis's actual minimum and maximum; both are fixed at construction
 * because the properties are get-only.
 */
using System;

namespace OneOf.Components
{
	public class PlotAxisChangedArgs : EventArgs
	{
		public PlotAxisChangedArgs(double actualMinimum, double actualMaximum)
		{
			ActualMinimum = actualMinimum;
			ActualMaximum = actualMaximum;
		}

		public double ActualMinimum { get; }
		public double ActualMaximum { get; }
	}
}
