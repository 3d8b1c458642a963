/*
 * Adds a float extension method that reports whether a value is finite.
 */
using System.Drawing.Drawing2D;

namespace AnalogScope
{
	static class Extensions
	{
		public static bool IsFinity(this float value)
		{
			// NaN, positive infinity and negative infinity give false.
			return !(float.IsInfinity(value) || float.IsNaN(value));
		}
	}
}
