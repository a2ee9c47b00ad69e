using System;
using System.Linq;

namespace OneOf.Core.Helpers
{
	public static class StringExtensions
	{
		public static string GenerateRandomVariableName(int length)
		{
			var random = new Random();
			return new string(Enumerable.Repeat("abcdefghijklmnopqrstuvwxyz", length)
			  .Select(s => s[random.Next(s.Length)]).ToArray());
		}

		public static string Format(this bool value) => value.ToString().ToLower();
	}
}
