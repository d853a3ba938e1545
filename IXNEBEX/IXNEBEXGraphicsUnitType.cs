/*
 * Wraps the library's own unit enumeration so that values from System.Drawing.GraphicsUnit and
 * System.Drawing.Printing.PrinterUnit can be handled as one type. CnvDotNet.GraphicsUnitToPixel
 * reads it through Value. The file also declares an exception type that carries only a message.
 */
using System;

namespace IXNEBEX
{
	
	public struct IXNEBEXGraphicsUnitType
	{
		private ixnebexGraphicsUnitEnum graphicsUnitEnum;
		public IXNEBEXGraphicsUnitType(ixnebexGraphicsUnitEnum graphicsUnitEnum)
		{
			this.graphicsUnitEnum = graphicsUnitEnum;
		}
		
		public IXNEBEXGraphicsUnitType(System.Drawing.GraphicsUnit gu)
		{
			// GraphicsUnit values without a case fall back to Display.
			graphicsUnitEnum = ixnebexGraphicsUnitEnum.Display;
			switch(gu)
			{
				case	System.Drawing.GraphicsUnit.Display:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.Display;
					break;
				case	System.Drawing.GraphicsUnit.Document:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.Document;
					break;
				case	System.Drawing.GraphicsUnit.Inch:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.Inch;
					break;
				case	System.Drawing.GraphicsUnit.Millimeter:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.Millimeter;
					break;
				case	System.Drawing.GraphicsUnit.Pixel:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.Pixel;
					break;
				case	System.Drawing.GraphicsUnit.Point:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.Point;
					break;
				case	System.Drawing.GraphicsUnit.World:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.World;
					break;
			}
		}
		
		public IXNEBEXGraphicsUnitType(System.Drawing.Printing.PrinterUnit pu)
		{
			// PrinterUnit values without a case fall back to PrinterDisplay, so both this default
			// and Display map to it.
			graphicsUnitEnum = ixnebexGraphicsUnitEnum.PrinterDisplay;
			switch(pu)
			{
				case	System.Drawing.Printing.PrinterUnit.Display:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.PrinterDisplay;
					break;
				case	System.Drawing.Printing.PrinterUnit.HundredthsOfAMillimeter:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.HundredthsOfAMillimeter;
					break;
				case	System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.TenthsOfAMillimeter;
					break;
				case	System.Drawing.Printing.PrinterUnit.ThousandthsOfAnInch:
					graphicsUnitEnum = ixnebexGraphicsUnitEnum.ThousandthsOfAnInch;
					break;
			}
		}

		/// <summary>
		/// The setter lets an instance switch to another unit. Because this is a struct, it changes
		/// only the copy it is called on.
		/// </summary>
		public ixnebexGraphicsUnitEnum Value
		{
			set { graphicsUnitEnum = value; }
			get { return graphicsUnitEnum; }
		}

		public static IXNEBEXGraphicsUnitType FromGraphicsUnit(System.Drawing.GraphicsUnit gu)
		{
			return new IXNEBEXGraphicsUnitType(gu);
		}

		public static IXNEBEXGraphicsUnitType FromPrinterUnit(System.Drawing.Printing.PrinterUnit pu)
		{
			return new IXNEBEXGraphicsUnitType(pu);
		}
	}

	#region Exceptions -------------------------------------------------------
	public class IXNEBEXViewAnimationException : Exception
	{
        /// <summary>
        /// The description becomes the exception's Message.
        /// </summary>
        public IXNEBEXViewAnimationException(string description) : base(description) { }
	}

	#endregion
}
