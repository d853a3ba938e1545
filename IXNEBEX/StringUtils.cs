using System;

namespace IXNEBEX {
	// the class holds some utility methods for strings
	internal class StringUtils {
		// compares two strings character by character (null equals null only)
		public static bool Equal(string s1, string s2) {
			// Ordinal comparison means case and culture both count, so "a" and "A" differ.
			return String.Equals(s1, s2, StringComparison.Ordinal);
		}
	}
}
