/*
 * An exception type that carries only a caller-supplied message.
 */
using System;

namespace IXNEBEX
{
    public class IXNEBEXGeometryStyleException:Exception
    {

        /// <summary>
        /// The description becomes the inherited Exception Message.
        /// </summary>
        public IXNEBEXGeometryStyleException(string description)
            : base(description)
        {
        }
    }
}
