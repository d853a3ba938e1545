namespace IXNEBEX {
    using System;

    /// <summary>
    /// A generic exception for catching all IXNEBEX Control library specific exceptions.
    /// </summary>
    public class IXNEBEXControlException : Exception {
        /// <summary>
        /// The description becomes Message; InnerException is always left null here.
        /// </summary>
        public IXNEBEXControlException(string description)
            : base(description) {
        }
    }
}
