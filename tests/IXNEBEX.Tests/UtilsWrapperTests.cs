using System;
using System.Runtime.InteropServices;
using IXNEBEX;
using Xunit;

namespace IXNEBEX.Tests
{
	/// <summary>
	/// The utility wrappers of TUtiAP50 as the demos use them: objects that IXNEBEXUtilsFactory hands out,
	/// passed into other wrappers, and the wrappers' own error paths.
	/// </summary>
	[Collection("FenneRo")]
	public class UtilsWrapperTests
	{
		/// <summary>
		/// Must match the wrappers' text character for character.
		/// </summary>
		const string Disposed = "Error occured after disposing!";

		[Fact]
		public void RectangleFromTheFactoryIsTheSameObjectInTheLayer()
		{
			// as FormVectorViewing places its background picture
			using (IXNEBEXUtilsFactory uf = new IXNEBEXUtilsFactory())
			using (IXNEBEXImageEdit im = new IXNEBEXImageEdit())
			{
				IXNEBEXViewLayer lay = im.InterfaceITHBViewLayer;
				// A negative bottom is kept as given, not normalised.
				IXNEBEXRectd rc = uf.CreateIXNEBEXRectd(0, 0, 640, -480);
				lay.WorldCoordinates = rc;

				IXNEBEXRectd back = lay.WorldCoordinates;
				// The layer hands back the factory's native object itself.
				Assert.Equal(rc.GetPtr(), back.GetPtr());
				Assert.Equal(new[] { 0.0, 0.0, 640.0, -480.0 }, new[] { back.Left, back.Top, back.Right, back.Bottom });

				// no rectangle goes in as none and comes back as none
				lay.WorldCoordinates = null;
				Assert.Null(lay.WorldCoordinates);
			}
		}

		[Fact]
		public void AFailingCallThrowsTheWrappersExceptionWithItsErrorText()
		{
			// memory that holds no native object of the SDK
			IntPtr foreign = Marshal.AllocHGlobal(64);
			try
			{
				IXNEBEXUtilsFactory uf = new IXNEBEXUtilsFactory(foreign);
				IXNEBEXUtilsFactoryException ex = Assert.Throws<IXNEBEXUtilsFactoryException>(() => uf.CreateIXNEBEXRect(0, 0, 10, 10));
				Assert.Contains("TUTILSFACT_CreateIXNEBEXRect", ex.Message);
				// NULs are trimmed on both sides, so padding does not affect the comparison.
				Assert.Equal(uf.GetError().TrimEnd('\0'), ex.Message.TrimEnd('\0'));
			}
			finally
			{
				Marshal.FreeHGlobal(foreign);
			}
		}

		[Fact]
		public void ARectangleUsedAfterItsDisposeFailsWithTheDisposedText()
		{
			using (IXNEBEXUtilsFactory uf = new IXNEBEXUtilsFactory())
			{
				IXNEBEXRect rc = uf.CreateIXNEBEXRect(1, 2, 3, 4);
				Assert.Equal(3, rc.Right);
				rc.Dispose();

				Assert.Equal(IntPtr.Zero, rc.GetPtr());
				Assert.Equal(Disposed, rc.GetError());
				Assert.Equal(Disposed, Assert.Throws<IXNEBEXRectException>(() => rc.Left).Message);
				// A second Dispose must not throw.
				rc.Dispose();
			}
		}
	}
}
