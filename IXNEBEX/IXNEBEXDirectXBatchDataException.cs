namespace IXNEBEX
{
	using System;
    
		
			
    /// <summary>
	/// a dummy!
	/// </summary>
	public class IXNEBEXDirectXBatchDataException: System.Exception
	{
    
		
			
        /// <summary>
        /// Initializes a new instance of the <see cref="IXNEBEXDirectXBatchDataException">IXNEBEXDirectXBatchDataException
        /// class</see>with a specified error message.
        /// </summary>
        /// <param name="description">A string indicating the description of the exception.</param>
        public IXNEBEXDirectXBatchDataException(string description): base(description)
		{
		}
	}
} // namespace
