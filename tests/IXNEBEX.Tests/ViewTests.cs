using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IXNEBEX;
using Xunit;

namespace IXNEBEX.Tests
{
	/// <summary>
	/// The view control of TVieAP50 driven as the scrolling/zooming demo drives it, and the wrappers' own error paths.
	/// </summary>
	[Collection("FenneRo")]
	public class ViewTests
	{
		/// <summary>
		/// Compared verbatim, spelling included, with the wrappers' text after disposal.
		/// </summary>
		const string Disposed = "Error occured after disposing!";

		// a view in a shown and resized form; the view's constructor reports its errors in a message box, which is
		// closed again and fails the test
		static void WithView(Action<IXNEBEXView> test)
		{
			using (Form form = new Form())
			{
				IXNEBEXView view = null;
				List<string> opened = StrayDialogs.Run(delegate
				{
					view = new IXNEBEXView();
					view.Dock = DockStyle.Fill;
					form.Controls.Add(view);
					form.Show();
					// The resize happens inside Run, so a dialog it raises is caught too.
					form.ClientSize = new Size(360, 240);
				});
				Assert.Empty(opened);
				Assert.NotEqual(IntPtr.Zero, view.GetPtr());
				test(view);
				form.Close();
			}
		}

		[Fact]
		public void ScrollingViewShowsThePictureLayerZoomsAndPans()
		{
			// as FormScroll sets up its view and drives it with its buttons
			WithView(view =>
			{
				view.Scroll.Enabled = true;
				view.PreviewScrollWindow.Enabled = true;
				Assert.True(view.Scroll.Enabled);
				Assert.True(view.PreviewScrollWindow.Enabled);

				using (IXNEBEXImageEdit before = new IXNEBEXImageEdit())
				using (IXNEBEXImageEdit ie = new IXNEBEXImageEdit())
				{
					view.Layers.Add(before.InterfaceITHBViewLayer);
					// Loaded relative to the current directory, so the file must be present there.
					ie.LoadPictureFromFile("bmw-z_01.jpg", ixnebexImgFormat.thbifAutoDetect);
					IXNEBEXViewLayer layer1 = ie.InterfaceITHBViewLayer;
					layer1.Name = "Layer0";
					// ClearAndAdd also drops the layer of "before".
					view.Layers.ClearAndAdd(layer1);

					// the view holds the picture's own layer, and only that one
					IXNEBEXViewLayers layers = view.Layers;
					Assert.Equal(1, layers.Count);
					Assert.Equal(layer1.GetPtr(), layers.GetAt(0).GetPtr());
					Assert.Equal("Layer0", layers.GetAt(0).Name);
				}

				view.Zoom.Factor = 250.0;
				Assert.Equal(250.0, view.Zoom.Factor);
				view.Commands.Start(ixnebexCommand.Pan);
			});
		}

		[Fact]
		public void ViewAndImageEditUsedAfterDisposeFailWithTheDisposedText()
		{
			WithView(view =>
			{
				IXNEBEXViewLayers layers = view.Layers;
				// After its own Dispose a layers wrapper reports the disposed text and throws its
				// own exception type.
				layers.Dispose();
				Assert.Equal(Disposed, layers.GetError());
				Assert.Equal(Disposed, Assert.Throws<IXNEBEXViewLayersException>(() => layers.Count).Message);

				view.Dispose();
				// Dispose clears the native handle.
				Assert.Equal(IntPtr.Zero, view.GetPtr());
				Assert.Equal(Disposed, view.GetError());
				Assert.Equal(Disposed, Assert.Throws<IXNEBEXViewException>(() => view.Zoom).Message);
			});

			IXNEBEXImageEdit ie = new IXNEBEXImageEdit();
			ie.Dispose();
			Assert.Equal(Disposed, ie.GetError());
			Assert.Equal(Disposed, Assert.Throws<IXNEBEXImageEditException>(() => ie.LoadPictureFromFile("22.jpg", ixnebexImgFormat.thbifAutoDetect)).Message);
			// A second Dispose does not throw.
			ie.Dispose();
		}

		[Fact]
		public void FailingViewCallsThrowTheWrappersExceptionWithItsErrorText()
		{
			// memory that holds no native object of the SDK
			IntPtr foreign = Marshal.AllocHGlobal(64);
			try
			{
				IXNEBEXViewZoom zoom = new IXNEBEXViewZoom(foreign);
				IXNEBEXViewZoomException zex = Assert.Throws<IXNEBEXViewZoomException>(() => zoom.Factor = 100.0);
				Assert.Contains("TVIEWZOOM_SetFactor", zex.Message);
				// Trailing NULs are ignored on both sides.
				Assert.Equal(zoom.GetError().TrimEnd('\0'), zex.Message.TrimEnd('\0'));

				IXNEBEXViewLayers layers = new IXNEBEXViewLayers(foreign);
				// The null layer is passed on; the failure comes from the native call.
				IXNEBEXViewLayersException lex = Assert.Throws<IXNEBEXViewLayersException>(() => layers.ClearAndAdd(null));
				Assert.Contains("TVIEWLAYS_ClearAndAdd", lex.Message);
				Assert.Equal(layers.GetError().TrimEnd('\0'), lex.Message.TrimEnd('\0'));

				IXNEBEXViewCommands commands = new IXNEBEXViewCommands(foreign);
				IXNEBEXViewCommandsException cex = Assert.Throws<IXNEBEXViewCommandsException>(() => commands.Start(ixnebexCommand.Pan));
				Assert.Contains("TVIEWCMDS_Start", cex.Message);
				Assert.Equal(commands.GetError().TrimEnd('\0'), cex.Message.TrimEnd('\0'));
			}
			finally
			{
				Marshal.FreeHGlobal(foreign);
			}
		}
	}
}
