/*
 * Drives the native image wrappers the way calling code links them. Pictures go into view layers,
 * edit objects into PSD layers, pictures into PDF pages and thumbs into panels. Most tests then
 * compare native pointers or only require the calls to complete without throwing. The later tests
 * cover the wrappers' callback and error paths: a private callback field invoked through
 * reflection, a wrapper built over unrelated memory, and wrappers used after Dispose. Every test
 * puts its objects in using blocks or frees them itself. Sample pictures are opened by relative
 * name from the working directory.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using IXNEBEX;
using Xunit;

namespace IXNEBEX.Tests
{
	/// <summary>
	/// The image side as the demo forms use it: pictures as view layers, PSD layers, advanced image processing,
	/// PDF, thumbnails, web requests and TWAIN, then the error paths of the wrappers behind them.
	/// </summary>
	[Collection("FenneRo")]
	public class ImageModulesTests
	{
		/// <summary>
		/// The exact message a wrapper reports once its native object has been released.
		/// </summary>
		const string Disposed = "Error occured after disposing!";

		[Fact]
		public void PictureGoesIntoTheViewAsALayer()
		{
			using (IXNEBEXView view = new IXNEBEXView())
			using (IXNEBEXImageStandard pic = new IXNEBEXImageStandard())
			{
				pic.LoadPictureFromFile("22.jpg", ixnebexImgFormat.thbifAutoDetect);
				IXNEBEXViewLayer layer = pic.InterfaceITHBViewLayer;
				layer.Name = "Layer0";
				view.Layers.Add(layer);

				IXNEBEXViewLayer shown = view.Layers.GetAt(0);
				// Equal native pointers show the view hands back a wrapper around the very layer
				// that was added.
				Assert.Equal(layer.GetPtr(), shown.GetPtr());
				Assert.Equal("Layer0", shown.Name);
			}
		}

		[Fact]
		public void PsdLayersComeFromTheFactoryAndDrawTheirPicture()
		{
			using (THBPSDLayersFactory factory = new THBPSDLayersFactory())
			using (IXNEBEXImageEdit ie = new IXNEBEXImageEdit())
			using (IXNEBEXImageEdit dest = new IXNEBEXImageEdit())
			using (THBPSDLayer layer = new THBPSDLayer())
			{
				Assert.NotNull(factory.CreateTHBPSDLayers());

				// as FormPSD composes its layers
				layer.IXNEBEXImageEdit = ie;
				Assert.Equal(ie.GetPtr(), layer.IXNEBEXImageEdit.GetPtr());
				// The layer gets a null first argument and an empty rectangle; the test only
				// requires InitLayer and DrawLayer to run without throwing.
				layer.InitLayer(null, new IXNEBEXRect());
				layer.DrawLayer(dest);
			}
		}

		[Fact]
		public void AdvancedProcessingRunsOnThePicture()
		{
			using (IXNEBEXImageEdit ie = new IXNEBEXImageEdit())
			{
				ie.LoadPictureFromFile("bmw-z_01.jpg", ixnebexImgFormat.thbifAutoDetect);
				ie.UseEnterpriseEdition = true;
				using (IXNEBEXAdvancedImgProc aip = ie.AdvancedImgProc)
				{
					aip.License = "";
					aip.Color.GrayscaleIE(ie);
					aip.Reattach();
				}
			}
		}

		[Fact]
		public void PdfDocumentIsWrittenWithOnePage()
		{
			// A fresh GUID in the name keeps repeated runs from writing to the same file.
			string file = Path.Combine(Path.GetTempPath(), "ixnebex-" + Guid.NewGuid().ToString("N") + ".pdf");
			using (IXNEBEXPdfDocument doc = new IXNEBEXPdfDocument())
			using (IXNEBEXImageEdit ie = new IXNEBEXImageEdit())
			{
				// The page is built from an edit object with no picture loaded; the returned index
				// must address a page that exists.
				int index = doc.AddPageFromPicture(ie);
				Assert.NotNull(doc.GetPage(index));
				doc.SaveToFile(file);
			}
		}

		[Fact]
		public void ThumbnailPanelIsFilledWithAThumb()
		{
			using (IXNEBEXThumbPanel panel = new IXNEBEXThumbPanel())
			using (IXNEBEXThumb thumb = new IXNEBEXThumb())
			{
				IXNEBEXRect rc = new IXNEBEXRect();
				rc.Right = 200;
				rc.Bottom = 100;
				panel.RecreateAllThumbPanels(0, rc, 2, 1, false, false);
				thumb.InitializeFromFile("18.jpg");
				panel.Fill(0, 0, 0, thumb);
				Assert.NotNull(panel.MainPanel);
			}
		}

		[Fact]
		public void WebRequestComesFromItsFactory()
		{
			using (IXNEBEXWebRequestFactory factory = new IXNEBEXWebRequestFactory())
			using (IXNEBEXWebRequest request = factory.CreateIXNEBEXWebRequest())
			{
				Assert.NotEqual(IntPtr.Zero, request.GetPtr());
			}
		}

		[Fact]
		public void TwainSourceSelectionFindsNoSource()
		{
			// as FormTwain's "select source" does on a machine without a scanner
			using (IXNEBEXTwain twain = new IXNEBEXTwain())
			{
				twain.StartSession(IntPtr.Zero, "FenneRo");
				twain.Select(IntPtr.Zero, "Select Source", 0, 0, ixnebexDTWAIN_DialogOptions.ixnebexDTWAIN_DLG_CENTER_SCREEN);
				Assert.True(string.IsNullOrEmpty(twain.TwainSource));
				Assert.False(twain.IsOpen);
			}
		}

		[Fact]
		public void TwainEventReachesItsHandlerUntilRemoved()
		{
			using (IXNEBEXTwain twain = new IXNEBEXTwain())
			{
				int pages = 0;
				IXNEBEXTwain.ProcessedDibFinalHandler handler = delegate(ref int plngReturn) { pages++; plngReturn = 0; };
				twain.ProcessedDibFinal += handler;

				// the callback the wrapper registered with the native side
				Delegate registered = (Delegate)typeof(IXNEBEXTwain).GetField("onProcessedDibFinalInt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(twain);
				object[] args = { 5 };
				registered.DynamicInvoke(args);
				Assert.Equal(1, pages);
				Assert.Equal(0, args[0]);

				// Once the handler is removed, the callback changes neither the page count nor the
				// ref value, which stays 5.
				twain.ProcessedDibFinal -= handler;
				args[0] = 5;
				registered.DynamicInvoke(args);
				Assert.Equal(1, pages);
				Assert.Equal(5, args[0]);
			}
		}

		[Fact]
		public void FailingImageEditCallCarriesTheErrorTextWithoutPadding()
		{
			// memory that holds no native object of the SDK
			IntPtr foreign = Marshal.AllocHGlobal(64);
			try
			{
				IXNEBEXImageEdit ie = new IXNEBEXImageEdit(foreign);
				IXNEBEXImageEditException ex = Assert.Throws<IXNEBEXImageEditException>(() => ie.LoadPictureFromFile("22.jpg", ixnebexImgFormat.thbifAutoDetect));
				Assert.Contains("TIME_LoadPictureFromFile", ex.Message);
				Assert.DoesNotContain("\0", ex.Message);
				Assert.Equal(ie.GetError(), ex.Message);
			}
			finally
			{
				Marshal.FreeHGlobal(foreign);
			}
		}

		[Fact]
		public void DisposedWrappersFailWithTheDisposedText()
		{
			IXNEBEXTwain twain = new IXNEBEXTwain();
			twain.Dispose();
			// A call after Dispose throws the wrapper's exception carrying the Disposed text.
			Assert.Equal(Disposed, Assert.Throws<IXNEBEXTwainException>(() => twain.SelectByType(true)).Message);

			// the thumbnail control releases its native object with the control
			IXNEBEXThumbnail thumbnail = new IXNEBEXThumbnail();
			Assert.NotEqual(IntPtr.Zero, thumbnail.GetPtr());
			thumbnail.Dispose();
			// Dispose zeroes the pointer, and GetError then reports the Disposed text.
			Assert.Equal(IntPtr.Zero, thumbnail.GetPtr());
			Assert.Equal(Disposed, thumbnail.GetError());
		}
	}
}
