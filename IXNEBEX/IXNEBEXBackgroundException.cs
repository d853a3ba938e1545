/*
 * Exception type that only passes its description text to the base Exception.
 */
using System;

namespace IXNEBEX {
	public class IXNEBEXBackgroundException : Exception {
		public IXNEBEXBackgroundException(string description) : base(description) {
		}
	}
}
