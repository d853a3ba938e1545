/*
 * Tests the vector and file-browser wrappers as the demo forms use them. One test builds pen,
 * brush and font styles with the vector factory, puts a polygon region and a text region into the
 * "States" and "Labels" layers of a vector, and appends the vector's view layer to a shown view.
 * The browser tests work on a TempFolder, with the folder list passing its path on to the file
 * list through SelectedIndexChanged. The last test checks that creating some module wrappers
 * throws an Exception with a message of its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IXNEBEX;
using Xunit;

namespace IXNEBEX.Tests
{
	/// <summary>
	/// The vector side as the geometry demo forms use it: styles, geometries and regions from
	/// IXNEBEXVectorFactory in the layers of an IXNEBEXVector shown by a view, and the file browser
	/// controls on a folder of the test.
	/// </summary>
	[Collection("FenneRo")]
	public class VectorTests
	{
		const int Blue = 0xDC0000, Ochre = 0x008AB8;

		// a folder of the test with sub folders and files, deleted afterwards
		sealed class TempFolder : IDisposable
		{
			/// <summary>
			/// The "N" format gives the Guid as plain hex digits, so each instance gets its own
			/// folder under the temp path and repeated runs do not collide.
			/// </summary>
			public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixnebex-" + Guid.NewGuid().ToString("N"));

			public TempFolder()
			{
				// Folders are created as "b" before "A", so the "A", "b" order asserted later is
				// not simply the order of creation.
				Directory.CreateDirectory(System.IO.Path.Combine(Path, "b"));
				Directory.CreateDirectory(System.IO.Path.Combine(Path, "A"));
				// The files are empty, because the tests only look at their names.
				File.WriteAllText(System.IO.Path.Combine(Path, "y.txt"), "");
				File.WriteAllText(System.IO.Path.Combine(Path, "X.jpg"), "");
			}

			public void Dispose()
			{
				// The folder holds sub folders and files, and without the recursive flag
				// Directory.Delete throws on a non-empty folder.
				Directory.Delete(Path, true);
			}
		}

		static string[] Names(ListBox lb)
		{
			// Takes a snapshot of the items in display order, and Cast throws if any item is not a
			// string.
			return lb.Items.Cast<string>().ToArray();
		}

		[Fact]
		public void StatesAndLabelsAsRegionsInAVectorLayerOfTheView()
		{
			Form form = new Form();
			IXNEBEXView view = null;
			// The view is created and shown inside StrayDialogs.Run, whose returned list must be
			// empty, so a message box opened while the view is built fails the test.
			Assert.Empty(StrayDialogs.Run(delegate
			{
				view = new IXNEBEXView();
				form.Controls.Add(view);
				form.Show();
			}));
			// The finally block closes and disposes the form even when an assertion fails.
			try
			{
				// The using blocks dispose in reverse order: vec, then uf, then vf.
				using (IXNEBEXVectorFactory vf = new IXNEBEXVectorFactory())
				using (IXNEBEXUtilsFactory uf = new IXNEBEXUtilsFactory())
				using (IXNEBEXVector vec = new IXNEBEXVector())
				{
					IXNEBEXGeometryStyle styState = vf.CreateIXNEBEXGeometryStyle1("State",
						vf.CreateIXNEBEXPenGeometryStyle(ixnebexPenStyle.ixnebexPS_SOLID, 2, Ochre, 0),
						vf.CreateIXNEBEXBrushGeometryStyle1(ixnebexFillStyle.ixnebexFS_Alpha, Ochre, ixnebexGradientMode.thbgm2WayHorizontalCenter, 0));
					IXNEBEXGeometryStyle styHighlightState = vf.CreateIXNEBEXGeometryStyle2("HighState", vf.CreateIXNEBEXPenGeometryStyle(ixnebexPenStyle.ixnebexPS_SOLID, 10, Ochre, 0));
					IXNEBEXGeometryStyle styLabel = vf.CreateIXNEBEXGeometryStyle("Label",
						vf.CreateIXNEBEXPenGeometryStyle(ixnebexPenStyle.ixnebexPS_SOLID, 8, Blue, 0),
						vf.CreateIXNEBEXBrushGeometryStyle(0xFFFFFF),
						vf.CreateIXNEBEXFontGeometryStyle1(15, "Arial"));

					// The vector's own view layer is appended to view.Layers, and a later assert
					// finds it as the last item.
					IXNEBEXViewLayer lay = vec.InterfaceITHBViewLayer;
					lay.Name = "Vector";
					view.Layers.Add(lay);

					// a state: polygon region with its name as data and tooltip
					IXNEBEXGeometry polygon = vf.CreateIXNEBEXPolygonGeometry1(uf.CreateIXNEBEXCoords3D("217;-406|336;-426|353;-304|217;-406|"), styState, 1, "");
					IXNEBEXRegion state = vf.CreateIXNEBEXRegionGeometry1(polygon, styHighlightState);
					state.StringData = "Utah";
					state.ToolTip = "Utah";
					// The region, not the bare polygon, is added, so the layer count of 1 is the
					// count of regions.
					vec.GetLayer("States").AddGeometry(state.InterfaceITHBGeometry);

					// its label: text region
					IXNEBEXGeometry text = vf.CreateIXNEBEXTextGeometry3(uf.CreateIXNEBEXCoords3D("280;-360|"), "Utah", ixnebexPosition.ixnebexPosCC, 0, styLabel, 2, "");
					IXNEBEXRegion label = vf.CreateIXNEBEXRegionGeometry1(text, styLabel);
					// The addition is bracketed by BeginUpdate and EndUpdate, which are called as
					// a pair.
					vec.BeginUpdate();
					vec.GetLayer("Labels").AddGeometry(label.InterfaceITHBGeometry);
					vec.EndUpdate();

					// Wrappers are compared by native pointer, because Geometry hands back a
					// wrapper of the same native object.
					Assert.Equal(polygon.GetPtr(), state.Geometry.GetPtr());
					Assert.Equal(text.GetPtr(), label.Geometry.GetPtr());
					Assert.Equal("Utah", text.Text);
					// The value 2 is the argument passed right after styLabel when the text was
					// created.
					Assert.Equal(2, text.DBTableId);
					Assert.Equal("Utah", state.StringData);
					Assert.Equal(1, vec.GetLayer("States").Count);
					Assert.Equal(1, vec.GetLayer("Labels").Count);
					Assert.Equal(lay.GetPtr(), view.Layers.GetAt(view.Layers.Count - 1).GetPtr());
					Assert.Equal("Vector", view.Layers.GetAt(view.Layers.Count - 1).Name);
				}
			}
			finally
			{
				form.Close();
				form.Dispose();
			}
		}

		[Fact]
		public void BrowserControlsListDrivesFoldersAndFiles()
		{
			using (TempFolder tmp = new TempFolder())
			using (Form form = new Form())
			{
				// wired as the geometry drawing form wires them
				IXNEBEXDriveCombo drives = new IXNEBEXDriveCombo();
				IXNEBEXFolderListBox folders = new IXNEBEXFolderListBox();
				IXNEBEXFileListBox files = new IXNEBEXFileListBox();
				// Setting folders.Path raises this handler, which is how files.Path comes to equal
				// tmp.Path without being set.
				folders.SelectedIndexChanged += delegate { files.Path = folders.Path; };
				form.Controls.AddRange(new Control[] { files, folders, drives });
				form.Show();

				Assert.Equal(Path.GetPathRoot(Directory.GetCurrentDirectory()), drives.Drive);
				folders.Path = drives.Drive;	// what the form does when a drive is picked
				Assert.Equal(drives.Drive, folders.Path);

				folders.Path = tmp.Path;
				Assert.Equal(tmp.Path, folders.Path);
				// The list shows the path from the root (entry 0) down to the temp folder,
				// followed by its sub folders.
				Assert.Equal(new[] { Path.GetFileName(tmp.Path), "A", "b" }, Names(folders).Skip(Names(folders).Length - 3));
				Assert.Equal(Path.GetPathRoot(tmp.Path), Names(folders)[0]);

				Assert.Equal(tmp.Path, files.Path);
				// The file list shows ".." and files only, with no sub folders.
				Assert.Equal(new[] { "..", "X.jpg", "y.txt" }, Names(files));
				files.SelectedIndex = 2;
				Assert.Equal(Path.Combine(tmp.Path, "y.txt"), files.FileNameAndPath);
			}
		}

		[Fact]
		public void FileListUpDirEntry()
		{
			using (TempFolder tmp = new TempFolder())
			{
				IXNEBEXFileListBox files = new IXNEBEXFileListBox();
				int selected = 0;
				files.SelectedIndexChanged += delegate { selected++; };
				files.Path = tmp.Path + Path.DirectorySeparatorChar;
				Assert.Equal("..", files.Items[0]);
				Assert.Equal("", files.FileNameAndPath);

				// changing AddUpDirEntry fills the list again
				files.AddUpDirEntry = false;
				Assert.Equal(new[] { "X.jpg", "y.txt" }, Names(files));
				files.SelectedIndex = 0;
				Assert.Equal(Path.Combine(tmp.Path, "X.jpg"), files.FileNameAndPath);
				files.AddUpDirEntry = true;
				Assert.Equal(new[] { "..", "X.jpg", "y.txt" }, Names(files));

				// '..' opens the parent, selects nothing and is not reported as a selected file
				files.SelectedIndex = 0;
				Assert.Equal(Path.GetDirectoryName(tmp.Path), files.Path);
				Assert.Equal("", files.FileNameAndPath);
				// The count covers only the X.jpg selection, and the refills from AddUpDirEntry
				// add nothing to it.
				Assert.Equal(1, selected);

				// the root has no parent: no '..'
				files.Path = Path.GetPathRoot(tmp.Path);
				Assert.DoesNotContain("..", Names(files));
			}
		}

		[Fact]
		public void FolderListNormalisesThePathAndRefusesAMissingFolder()
		{
			using (TempFolder tmp = new TempFolder())
			{
				IXNEBEXFolderListBox folders = new IXNEBEXFolderListBox();
				// "A" followed by ".." resolves back to the temp folder itself.
				folders.Path = Path.Combine(Path.Combine(tmp.Path, "A"), "..");
				Assert.Equal(tmp.Path, folders.Path);
				// An empty path falls back to the current directory.
				folders.Path = "";
				Assert.Equal(Directory.GetCurrentDirectory(), folders.Path);

				string missing = Path.Combine(tmp.Path, "missing");
				Assert.Throws<DirectoryNotFoundException>(() => folders.Path = missing);
				Assert.Throws<DirectoryNotFoundException>(() => new IXNEBEXFileListBox().Path = missing);
				// Both refused paths leave the earlier Path in place.
				Assert.Equal(Directory.GetCurrentDirectory(), folders.Path);
			}
		}

		[Fact]
		public void ModulesThatAreNotServedRefuseWithTheirOwnMessage()
		{
			Assert.Equal("Dll '' not found!", Assert.Throws<Exception>(() => new IXNEBEXGeoVector()).Message);
			Assert.Equal("Dll '' not found!", Assert.Throws<Exception>(() => new IXNEBEXGeoImage()).Message);
			Assert.Equal("Dll '' not found!", Assert.Throws<Exception>(() => new IXNEBEXGeoVectorFactory()).Message);

			// Only the start of the message and the dll name are fixed, and the rest is left
			// unchecked.
			string message = Assert.Throws<Exception>(() => new IXNEBEXVectorSymbol()).Message;
			Assert.StartsWith("Require version '5.0.5.' of dll '", message);
			Assert.Contains("TVecAP50.dll", message);
		}
	}
}
