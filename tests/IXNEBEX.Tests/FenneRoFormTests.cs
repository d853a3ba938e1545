/*
 * Opens each demo form of FenneRo with shared view settings, drives it through its named buttons,
 * check boxes, combo boxes and list boxes, and checks the resulting layers, labels and private
 * fields. StrayDialogs.Run wraps every step that could show a window and returns what appeared;
 * the helpers assert that list is empty, so an unexpected dialog fails the test. Private state is
 * read by field name through reflection, so renaming a form's field or control breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenneRo;
using IXNEBEX;
using Xunit;

namespace IXNEBEX.Tests
{
	/// <summary>
	/// The demo forms of FenneRo, opened as FormMain opens them and driven through their own controls.
	/// </summary>
	[Collection("FenneRo")]
	public class FenneRoFormTests
	{
		/// <summary>
		/// One settings object handed to every form constructor here.
		/// </summary>
		static readonly ViewSettings Gdi = new ViewSettings(false, true);

		// creates the form as FormMain does, shows it, runs the test and closes it; the form shows no message
		static void With<T>(Func<T> create, Action<T> test) where T : Form
		{
			T form = null;
			// Creation and showing run inside StrayDialogs.Run, so a dialog raised while the form
			// loads is collected, not left open.
			List<string> messages = StrayDialogs.Run(delegate
			{
				form = create();
				form.Show();
				Application.DoEvents();
			});
			// The try starts after creation: if create throws, there is no form to close.
			try
			{
				Assert.Empty(messages);
				test(form);
			}
			finally
			{
				// Runs even when an assertion fails, so one failing test leaves no form open for
				// the next.
				form.Close();
				form.Dispose();
			}
		}

		static T Ctl<T>(Control form, string name) where T : Control
		{
			// Searches child controls at every depth; Single fails when the name matches no
			// control or several.
			return (T)form.Controls.Find(name, true).Single();
		}

		static T Field<T>(object form, string name)
		{
			// Reads a private instance field by name; a missing field makes GetField return null,
			// and GetValue then throws.
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static IXNEBEXView View(Form form)
		{
			return Ctl<IXNEBEXView>(form, "ixnebexView1");
		}

		// the view shows exactly the given layers, in this order
		static void AssertLayers(Form form, params string[] names)
		{
			IXNEBEXViewLayers layers = View(form).Layers;
			// Compares the layer names read by index 0 to Count-1 with the expected sequence, so
			// order and count both matter.
			Assert.Equal(names, Enumerable.Range(0, layers.Count).Select(i => layers.GetAt(i).Name));
		}

		static void Click(Form form, string button)
		{
			// A button click must open nothing: any collected dialog fails the assertion.
			Assert.Empty(StrayDialogs.Run(delegate { Ctl<Button>(form, button).PerformClick(); }));
		}

		static void Set(Action change)
		{
			Assert.Empty(StrayDialogs.Run(change));
		}

		[Fact]
		public void MainOpensEveryDemoAndRefusesPositionAndPsdWithDirectX()
		{
			using (FormMain main = new FormMain())
			{
				main.Show();
				Application.DoEvents();
				string[] buttons = { "butScrolling", "butPrint", "butPosition", "butBackgroundDemo", "butBrowserPro", "butEffects",
					"butOverlay", "butThumbnails", "butSimpleBrowser", "butAIP", "butPsd", "butTwain", "butTwainModeless",
					"butGeometryDrawing", "butGeometryViewing", "butVectorNorthAmerica" };
				List<string> opened = new List<string>();
				foreach (string button in buttons)
				{
					// Each click contributes what it opened; the expected list has one form name
					// per button, in button order.
					opened.AddRange(StrayDialogs.Run(delegate { Ctl<Button>(main, button).PerformClick(); }));
				}
				Assert.Equal(new[] { "FormScroll", "FormPrint", "FormPosition", "FormBackground", "FormProfessional", "FormEffects",
					"FormOverlay", "FormThumbnail", "FormBrowser", "FormAdvancedImgProc", "FormPSD", "FormTwain", "FormTwainModeless",
					"FormVectorDrawing", "FormVectorViewing", "FormVectorNorthAmerica" }, opened);

				// With DirectX on, the position and PSD demos answer with a message instead of a
				// form.
				Ctl<CheckBox>(main, "cbUseDirectX").Checked = true;
				Assert.Equal(new[] { "This form can not be used with DirectX because the IXNEBEXImageStandard object is not designed for DirectX!" },
					StrayDialogs.Run(delegate { Ctl<Button>(main, "butPosition").PerformClick(); }));
				Assert.Equal(new[] { "This form can not be used with DirectX because the THBPSDLayer object is not designed for DirectX!" },
					StrayDialogs.Run(delegate { Ctl<Button>(main, "butPsd").PerformClick(); }));
				main.Close();
			}
		}

		[Fact]
		public void ScrollToTakesNumbersAndPassesOverOtherText()
		{
			With(() => new FormScroll(Gdi), form =>
			{
				AssertLayers(form, "Layer0");
				Click(form, "butScrollTo");
				Ctl<TextBox>(form, "tbScrollToX").Text = "";
				// An empty X field must not raise an error dialog; Click fails if one appears.
				Click(form, "butScrollTo");
			});
		}

		[Fact]
		public void PositionHandsPositionStretchAndAspectOver()
		{
			With(() => new FormPosition(Gdi), form =>
			{
				AssertLayers(form, "Layer0");
				IXNEBEXImageStandard pic = Field<IXNEBEXImageStandard>(form, "pic_");
				Set(() => Ctl<ComboBox>(form, "cbPosition").SelectedItem = ixnebexPosition.ixnebexPosRD);
				Set(() => Ctl<ComboBox>(form, "cbStretch").SelectedItem = ixnebexStretch.ixnebexStretchBoth);
				Set(() => Ctl<CheckBox>(form, "cbKeepAspect").Checked = true);
				Assert.Equal(ixnebexPosition.ixnebexPosRD, View(form).Scroll.ViewAreaPosition);
				Assert.Equal(ixnebexStretch.ixnebexStretchBoth, pic.StretchPic);
				Assert.True(pic.KeepAspect);
				// The combo box holds one item per ixnebexStretch value.
				Assert.Equal(Enum.GetValues(typeof(ixnebexStretch)).Length, Ctl<ComboBox>(form, "cbStretch").Items.Count);
			});
		}

		[Fact]
		public void PrintDrawsThePreview()
		{
			With(() => new FormPrint(Gdi), form =>
			{
				AssertLayers(form, "Layer0");
				Click(form, "butPreview");
				Assert.NotNull(Field<IXNEBEXImageEdit>(form, "iePreview_"));
			});
		}

		[Fact]
		public void BackgroundSetsColorGradientAndPictureStretch()
		{
			With(() => new FormBackground(Gdi), form =>
			{
				AssertLayers(form, "Layer0");
				Set(() => Ctl<CheckBox>(form, "cbColor").Checked = true);
				Set(() => Ctl<CheckBox>(form, "cbGradient").Checked = true);
				Set(() => Ctl<CheckBox>(form, "cbPicture").Checked = true);
				Set(() => Ctl<ComboBox>(form, "cbPicStretch").SelectedItem = ixnebexStretch.ixnebexStretchRepeat);
				// Reads the background through the view's main panel to check that the check boxes
				// reached the control.
				IXNEBEXBackground background = View(form).MainPanel.InterfaceITHBControl.Background;
				Assert.True(background.ColorOn);
				Assert.Equal(Utils.ToIXNEBEXColor(255, 255, 192), background.Color);
				Assert.True(background.Gradient);
				Assert.Equal(ixnebexStretch.ixnebexStretchRepeat, background.PicStretch);
			});
		}

		[Fact]
		public void BrowsersListThePictureFolderAndLoadTheSelectedFile()
		{
			string[] files = { "18.jpg", "22.jpg", "bmw-z_01.jpg", "EasyFrameSkin.png", "EasyFrameSkinMap.txt", "NorthAmerica.txt", "USSmall.jpg" };
			With(() => new FormBrowser(Gdi), form =>
			{
				ListBox list = Ctl<ListBox>(form, "ixnebexFileListBox1");
				// The list holds every file of the picture folder in this order, text files
				// included.
				Assert.Equal(files, list.Items.Cast<string>());
				// Nothing is loaded until a file is selected.
				Assert.Equal(0, View(form).Layers.Count);
				Set(() => list.SelectedItem = "22.jpg");
				AssertLayers(form, "Layer0");
			});
			With(() => new FormProfessional(Gdi), form =>
			{
				ListBox list = Ctl<ListBox>(form, "ixnebexFileListBox1");
				Assert.Equal(files, list.Items.Cast<string>());
				Set(() => list.SelectedItem = "18.jpg");
				AssertLayers(form, "Layer0");
				Assert.StartsWith("18.jpg\n", Ctl<Label>(form, "lbInfo").Text);
				Click(form, "butNextFrame");
				// A single-frame JPEG stays on frame 1 of 1 after Next.
				Assert.Equal("Frame 1 of 1", Ctl<Label>(form, "lbFrame").Text);
			});
		}

		[Fact]
		public void EffectsHandTheShadowOverAndClearIt()
		{
			With(() => new FormEffects(Gdi), form =>
			{
				AssertLayers(form, "Layer0");
				// The shadow object is fetched before Apply, so the later checks show that Apply
				// changes this same object.
				IXNEBEXImageEditShadow shadow = Field<IXNEBEXImageEdit>(form, "ie_").GetShadow();
				Click(form, "butApply");
				Assert.Equal(new[] { 45, 10, 10, Utils.ToIXNEBEXColor(64, 64, 64) }, new[] { shadow.Angle, shadow.Distance, shadow.Size, shadow.Color });
				Assert.True(shadow.Drop);
				Set(() => Ctl<CheckBox>(form, "cbDrop").Checked = false);
				Click(form, "butApply");
				Assert.False(shadow.Drop);
				Click(form, "butClear");
				AssertLayers(form, "Layer0");
			});
		}

		[Fact]
		public void OverlayAddsASecondLayerWithTheChosenOpacity()
		{
			With(() => new FormOverlay(Gdi), form =>
			{
				AssertLayers(form, "Layer0", "Overlay");
				IXNEBEXImageEdit overlay = Field<IXNEBEXImageEdit>(form, "ieOverlay_");
				// The overlay starts at 50 percent; moving the track bar sets both the opacity and
				// its label.
				Assert.Equal(50.0, overlay.Opacity);
				Set(() => Ctl<TrackBar>(form, "tbOpacity").Value = 30);
				Assert.Equal(30.0, overlay.Opacity);
				Assert.Equal("Opacity: 30%", Ctl<Label>(form, "lbOpacity").Text);
				Set(() => Ctl<CheckBox>(form, "cbTransparent").Checked = true);
				// Toggling transparency on and off is checked only for raising no dialog.
				Set(() => Ctl<CheckBox>(form, "cbTransparent").Checked = false);
			});
		}

		[Fact]
		public void ThumbnailsShowEveryJpgAndLoadTheClickedOne()
		{
			With(() => new FormThumbnail(Gdi), form =>
			{
				Control thumbs = Ctl<FlowLayoutPanel>(form, "flpThumbs");
				Assert.Equal(new[] { "18.jpg", "22.jpg", "bmw-z_01.jpg", "USSmall.jpg" }, thumbs.Controls.Cast<Control>().Select(c => c.Name));
				Assert.Equal(4, Field<System.Collections.ArrayList>(form, "thumbs_").Count);
				Assert.Equal("18.jpg", Ctl<Label>(form, "lbFile").Text);
				// OnClick is protected, so it is invoked through reflection on the third
				// thumbnail, bmw-z_01.jpg.
				Set(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(thumbs.Controls[2], new object[] { EventArgs.Empty }));
				Assert.Equal("bmw-z_01.jpg", Ctl<Label>(form, "lbFile").Text);
				AssertLayers(form, "Layer0");
			});
		}

		[Fact]
		public void AdvancedImgProcRunsEachOperationOnThePicture()
		{
			With(() => new FormAdvancedImgProc(Gdi), form =>
			{
				AssertLayers(form, "Layer0");
				Label status = Ctl<Label>(form, "lbStatus");
				Click(form, "butThreshold");
				Assert.Equal("Threshold done", status.Text);
				// The first operation marks the picture layer dirty.
				Assert.True(View(form).Layers.GetAt(0).IsDirty);
				Click(form, "butGrayscale");
				Assert.Equal("Grayscale done", status.Text);
				Click(form, "butBrighten");
				Assert.Equal("Brighten done", status.Text);
				Click(form, "butOriginal");
				// Restoring the original clears the status text.
				Assert.Equal("", status.Text);
			});
		}

		[Fact]
		public void PsdComposesTheVisibleLayers()
		{
			With(() => new FormPSD(Gdi), form =>
			{
				AssertLayers(form, "Layer0");
				THBPSDLayer layer1 = Field<THBPSDLayer>(form, "layer1_");
				THBPSDLayer layer2 = Field<THBPSDLayer>(form, "layer2_");
				// The second PSD layer is 22.jpg, offset 60,60, at opacity 60 and visible.
				Assert.Equal(new object[] { "22.jpg", 60, 60, 60, true }, new object[] { layer2.LayerName, layer2.XOffset, layer2.YOffset, layer2.Opacity100, layer2.Visible });
				Set(() => Ctl<CheckBox>(form, "cbLayer2").Checked = false);
				Assert.True(layer1.Visible);
				Assert.False(layer2.Visible);
				// Hiding one PSD layer keeps a single composed view layer.
				AssertLayers(form, "Layer0");
			});
		}

		[Fact]
		public void TwainFormsReportThatThereIsNoSource()
		{
			With(() => new FormTwain(Gdi), form =>
			{
				Click(form, "butSelectSource");
				Assert.Equal("No TWAIN source available", Ctl<Label>(form, "lbStatus").Text);
				// Clearing the label between clicks proves the second button writes the message
				// itself.
				Ctl<Label>(form, "lbStatus").Text = "";
				Click(form, "butAcquire");
				Assert.Equal("No TWAIN source available", Ctl<Label>(form, "lbStatus").Text);
			});
			With(() => new FormTwainModeless(Gdi), form =>
			{
				// The modeless form keeps its IXNEBEXTwain object in a field from construction on.
				Assert.NotNull(Field<IXNEBEXTwain>(form, "twain_"));
				Click(form, "butAcquire");
				Assert.Equal("No TWAIN source available", Ctl<Label>(form, "lbStatus").Text);
				Ctl<Label>(form, "lbStatus").Text = "";
				Click(form, "butSelectSource");
				Assert.Equal("No TWAIN source available", Ctl<Label>(form, "lbStatus").Text);
			});
		}

		[Fact]
		public void NorthAmericaLoadsEveryAreaOfTheVectorFile()
		{
			With(() => new FormVectorNorthAmerica(Gdi), form =>
			{
				AssertLayers(form, "Vector");
				// The vector file has one area per line containing a pipe; the label and the next
				// region id both follow that count, with the id one past it.
				int lines = File.ReadAllLines(Utils.GetPictureDir() + "NorthAmerica.txt").Count(l => l.Contains("|"));
				Assert.Equal(lines + " areas", Ctl<Label>(form, "lbCount").Text);
				Assert.Equal(lines + 1, Field<int>(form, "regionNextId_"));
				Click(form, "butFit");
			});
		}
	}
}
