/*
 * Shows an image file picked from drive, folder and file lists as the bottom layer of an IXNEBEX
 * view, with a vector layer on top for user-drawn geometries. The constructor sets up the view,
 * its interface buttons and styles, then builds the vector object and adds its layer. Picking a
 * file replaces all view layers with the image and adds the same vector layer back above it. When
 * the view reports a new geometry, the handler picks a style from the geometry type and the option
 * checkboxes, wraps the geometry in a region and adds it to the vector layer. Dispose releases the
 * styles, factory, vector and view.
 */
using System; using System.Drawing; using System.Collections; using System.ComponentModel; using System.Windows.Forms; using IXNEBEX;

namespace FenneRo
{
	public class FormVectorDrawing : System.Windows.Forms.Form
	{
		private IXNEBEX.IXNEBEXFileListBox ixnebexFileListBox1;
		private IXNEBEX.IXNEBEXFolderListBox ixnebexFolderListBox1;
		private IXNEBEX.IXNEBEXDriveCombo ixnebexDriveCombo1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panImage;
		private System.Windows.Forms.GroupBox gbOptions;
		private System.Windows.Forms.Panel panFile;

		// IXNEBEX classes
		private IXNEBEX.IXNEBEXVectorFactory vf = new IXNEBEX.IXNEBEXVectorFactory();  // Provides different kind of vector classes and methods 
		/// <summary>
		/// Created near the end of the constructor; its layer is added back after every image load
		/// so drawings stay above the picture.
		/// </summary>
		private IXNEBEX.IXNEBEXVector vec_; // Basic vector class															  
		/// <summary>
		/// The styles below are built once in the constructor and shared by every geometry they are
		/// assigned to in the new-geometry handler; Dispose releases them all.
		/// </summary>
		private IXNEBEX.IXNEBEXGeometryStyle styPoint_;
		private IXNEBEX.IXNEBEXGeometryStyle styPointSymbol_;
		private IXNEBEX.IXNEBEXGeometryStyle styPointSymbolHighlighted_;  
		private IXNEBEX.IXNEBEXGeometryStyle styText_;  
		private IXNEBEX.IXNEBEXGeometryStyle styShape_;  
		private IXNEBEX.IXNEBEXGeometryStyle styFilled_;  
		private IXNEBEX.IXNEBEXGeometryStyle styFilledTransparent_;  
		private ViewSettings vs_ = null; // View Settings

		private System.Windows.Forms.CheckBox cbUseMarkerImage;
		private System.Windows.Forms.TextBox tbRegionUrl;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cbFill;
		private System.Windows.Forms.CheckBox cbFillTransparent;
		internal System.Windows.Forms.ImageList ImageList1;
		private System.Windows.Forms.Label lbPos;
		private IXNEBEX.IXNEBEXView ixnebexView1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent must run first because it creates ixnebexView1, which every later
		/// step configures.
		/// </summary>
		public FormVectorDrawing(ViewSettings vs)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// A failure at any step skips the rest of the setup; the error is shown and the form
			// still opens, with later fields left null.
			try
			{
				vs_ = vs;
				ixnebexView1.License = IXNEBEXUtils.THBIMAGELICENSE;
				Utils.ApplyGlobalSettingsToIXNEBEXView(ixnebexView1, vs_);

				ixnebexView1.DrawingProvider = IXNEBEX.ixnebexDrawingProvider.thbdpGDIPlus;

				ixnebexView1.Scroll.ViewAreaPosition = IXNEBEX.ixnebexPosition.ixnebexPosRD;
				ixnebexView1.Scroll.Enabled = true;
				ixnebexView1.PreviewScrollWindow.Enabled = true;
				ixnebexView1.PopupMenu.Enabled = true;
				ixnebexView1.Selected.MultiSelection.Enabled = true;
				// A click within 20 screen pixels of a geometry counts as a hit on it.
				ixnebexView1.Selected.HitToleranceInScreenPixels = 20;

				// View-wide styles for commands, snapping, selection and highlighting; Snap,
				// Selection and Highlight are drawn at opacity 40, Commands is not.
				ixnebexView1.Styles.CommandsStyle = vf.CreateIXNEBEXGeometryStyle
					("Commands", 
					vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 2, Utils.RGB(255, 204, 51), 0),
					vf.CreateIXNEBEXBrushGeometryStyle1(IXNEBEX.ixnebexFillStyle.ixnebexFS_SOLID, Utils.RGB(255, 204, 51), IXNEBEX.ixnebexGradientMode.thbgmHorizontal, 0),
					vf.CreateIXNEBEXFontGeometryStyle1(10, "Arial"));
				ixnebexView1.Styles.CommandsStyle.BackgroundColor = Utils.RGB(255,255,255);
				ixnebexView1.Styles.SnapStyle = vf.CreateIXNEBEXGeometryStyle
					("Snap", 
					vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 1, Utils.RGB(255, 51, 0), 0),
					vf.CreateIXNEBEXBrushGeometryStyle1(IXNEBEX.ixnebexFillStyle.ixnebexFS_SOLID, Utils.RGB(255, 51, 0), IXNEBEX.ixnebexGradientMode.thbgmHorizontal, 0),
					vf.CreateIXNEBEXFontGeometryStyle1(10, "Arial"));
				ixnebexView1.Styles.SnapStyle.BackgroundColor = Utils.RGB(255,255,255);
				ixnebexView1.Styles.SnapStyle.Opacity = 40;
				ixnebexView1.Styles.SelectionStyle = vf.CreateIXNEBEXGeometryStyle
					("Selection", 
					vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 2, Utils.RGB(255, 179, 0), 0),
					vf.CreateIXNEBEXBrushGeometryStyle1(IXNEBEX.ixnebexFillStyle.ixnebexFS_SOLID, Utils.RGB(255, 179, 0), IXNEBEX.ixnebexGradientMode.thbgmHorizontal, 0),
					vf.CreateIXNEBEXFontGeometryStyle1(10, "Arial"));
				ixnebexView1.Styles.SelectionStyle.BackgroundColor = Utils.RGB(255,255,255);
				ixnebexView1.Styles.SelectionStyle.Opacity = 40;
				// This highlight style becomes the default highlight of each region made in the
				// new-geometry handler.
				ixnebexView1.Styles.HighlightStyle = vf.CreateIXNEBEXGeometryStyle
					("Highlight", 
					vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 10, Utils.RGB(204, 255, 0), 0),
					vf.CreateIXNEBEXBrushGeometryStyle1(IXNEBEX.ixnebexFillStyle.ixnebexFS_SOLID, Utils.RGB(204, 255, 0), IXNEBEX.ixnebexGradientMode.thbgmHorizontal, 0),
					vf.CreateIXNEBEXFontGeometryStyle1(10, "Arial"));
				ixnebexView1.Styles.HighlightStyle.BackgroundColor = Utils.RGB(255,255,255);
				ixnebexView1.Styles.HighlightStyle.Opacity = 40;

				// Buttons are added on the right in this order, and Recreate is called once after
				// all of them are added.
				IXNEBEX.IXNEBEXViewUserInterface ui = ixnebexView1.UserInterface;
				ui.ScrollBars = true;
				ui.PreviewScrollButton = true;
				ui.ProgressBar = true;
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbZoomIn, IXNEBEX.ixnebexControlAlign.caRight);
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbZoomOut, IXNEBEX.ixnebexControlAlign.caRight);
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbZoomFit, IXNEBEX.ixnebexControlAlign.caRight);
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbZoom100, IXNEBEX.ixnebexControlAlign.caRight);
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbUndo, IXNEBEX.ixnebexControlAlign.caRight);
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbRedo, IXNEBEX.ixnebexControlAlign.caRight);
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbFlipY, IXNEBEX.ixnebexControlAlign.caRight);
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbMirrorX, IXNEBEX.ixnebexControlAlign.caRight);
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbFlipYMirrorX, IXNEBEX.ixnebexControlAlign.caRight);
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbZoomFactor, IXNEBEX.ixnebexControlAlign.caRight);
				ui.AddButton(IXNEBEX.ixnebexViewButton.thbvbRotationFactor, IXNEBEX.ixnebexControlAlign.caRight);
				ui.Recreate();

				// Used for point geometries: pen width 10 with a dark red barrel gradient fill.
				styPoint_ = vf.CreateIXNEBEXGeometryStyle1("Point", 
					vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 10, Utils.RGB(128, 0, 0), 0), 
					vf.CreateIXNEBEXBrushGeometryStyle1(IXNEBEX.ixnebexFillStyle.ixnebexFS_SOLID, Utils.RGB(80, 0, 0), IXNEBEX.ixnebexGradientMode.thbgmBarrelHorizontal, 0));
				styPoint_.BackgroundColor = Utils.RGB(255,255,255);

				// Pen only, no brush; the default style for geometries that are neither points nor
				// text.
				styShape_ = vf.CreateIXNEBEXGeometryStyle2("Shape", vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 2, Utils.RGB(224, 224, 0), 0));
				styShape_.BackgroundColor = Utils.RGB(255,255,255);

				// Used for text geometries: black pen, light yellow solid fill and 20-point Arial.
				styText_ = vf.CreateIXNEBEXGeometryStyle("Text", 
					vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 2, Utils.RGB(0, 0, 0), 0), 
					vf.CreateIXNEBEXBrushGeometryStyle1(IXNEBEX.ixnebexFillStyle.ixnebexFS_SOLID, Utils.RGB(255, 255, 128), IXNEBEX.ixnebexGradientMode.thbgmNone, 0), 
					vf.CreateIXNEBEXFontGeometryStyle1(20, "Arial"));

				// Chosen when Fill is checked; opaque background mode with a black background
				// color.
				styFilled_ = vf.CreateIXNEBEXGeometryStyle("Fill", vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 2, Utils.RGB(102, 102, 0), 0),
					vf.CreateIXNEBEXBrushGeometryStyle1(IXNEBEX.ixnebexFillStyle.ixnebexFS_SOLID, Utils.RGB(102, 102, 0), IXNEBEX.ixnebexGradientMode.thbgmBarrelHorizontal, 0), 
					vf.CreateIXNEBEXFontGeometryStyle1(10, "Arial"));
				styFilled_.BackgroundFillMode = IXNEBEX.ixnebexFillBkMode.ixnebexFM_OPAQUE;
				styFilled_.BackgroundColor = Utils.RGB(0, 0, 0);

				// Chosen when FillTransparent is checked; same pen and color as styFilled_ but
				// with a vertical gradient and a transparent background mode.
				styFilledTransparent_ = vf.CreateIXNEBEXGeometryStyle1("Transparent", vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 2, Utils.RGB(102, 102, 0), 0),
					vf.CreateIXNEBEXBrushGeometryStyle1(IXNEBEX.ixnebexFillStyle.ixnebexFS_SOLID, Utils.RGB(102, 102, 0), IXNEBEX.ixnebexGradientMode.thbgmVertical, 0));
				styFilledTransparent_.BackgroundFillMode = IXNEBEX.ixnebexFillBkMode.ixnebexFM_TRANSPARENT;
				styFilledTransparent_.BackgroundColor = Utils.RGB(0, 0, 0);

				// The two pictures become pen symbols below: picRed for the normal marker style
				// and picYellow for the highlighted one, both stretched while keeping their aspect
				// ratio.
				IXNEBEX.IXNEBEXUtilsFactory uf = new IXNEBEX.IXNEBEXUtilsFactory();
				IXNEBEX.IXNEBEXImageStandard picRed = uf.CreateIXNEBEXImageStandard();
				IXNEBEX.IXNEBEXImageStandard picYellow = uf.CreateIXNEBEXImageStandard();
				picRed.LoadPictureFromFile(Utils.GetPictureDir() + "18.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect);
				picYellow.LoadPictureFromFile(Utils.GetPictureDir() + "22.jpg", IXNEBEX.ixnebexImgFormat.thbifAutoDetect);
				picRed.KeepAspect = true;
				picRed.StretchPic = IXNEBEX.ixnebexStretch.ixnebexStretchBoth;
				picYellow.KeepAspect = true;
				picYellow.StretchPic = IXNEBEX.ixnebexStretch.ixnebexStretchBoth;
				
				// The two symbol styles have the same pen width of 30 and the same brush; they
				// differ only in the symbol picture.
				styPointSymbol_ = vf.CreateIXNEBEXGeometryStyle1("PointSymbol", 
					vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 30, Utils.RGB(128, 0, 0), 0), 
					vf.CreateIXNEBEXBrushGeometryStyle1(IXNEBEX.ixnebexFillStyle.ixnebexFS_SOLID, Utils.RGB(80, 0, 0), IXNEBEX.ixnebexGradientMode.thbgmBarrelHorizontal, 0));
				styPointSymbol_.BackgroundColor = Utils.RGB(255,255,255);
				styPointSymbol_.Pen.Symbol = picRed;

				styPointSymbolHighlighted_ = vf.CreateIXNEBEXGeometryStyle1("PointSymbolHighlight", 
					vf.CreateIXNEBEXPenGeometryStyle(IXNEBEX.ixnebexPenStyle.ixnebexPS_SOLID, 30, Utils.RGB(128, 0, 0), 0), 
					vf.CreateIXNEBEXBrushGeometryStyle1(IXNEBEX.ixnebexFillStyle.ixnebexFS_SOLID, Utils.RGB(80, 0, 0), IXNEBEX.ixnebexGradientMode.thbgmBarrelHorizontal, 0));
				styPointSymbolHighlighted_.BackgroundColor = Utils.RGB(255,255,255);
				styPointSymbolHighlighted_.Pen.Symbol = picYellow;

				// The vector object gets its own license; its layer, named "Vector", is the view's
				// only added layer until an image is loaded.
				vec_ = new IXNEBEX.IXNEBEXVector();
				vec_.License = IXNEBEXUtils.THBIMAGELICENSE;
				IXNEBEX.IXNEBEXViewLayer layer = vec_.InterfaceITHBViewLayer;
				layer.Name = "Vector";
				
				ixnebexView1.Layers.Add(layer);
			}
			catch (System.Exception ixnebexException)
			{
				MessageBox.Show(ixnebexException.Message);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container components are released only on explicit disposal, while the library
			// objects below are released on both paths.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			if (vec_ != null)
			{
				vec_.Dispose();
				vec_ = null;
			}
			if (vf != null)
			{
				vf.Dispose();
				vf = null;
			}
			if (styPoint_ != null)
			{
				styPoint_.Dispose();
				styPoint_ = null;
			}
			if (styPointSymbol_ != null)
			{
				styPointSymbol_.Dispose();
				styPointSymbol_ = null;
			}
			if (styPointSymbolHighlighted_ != null)
			{
				styPointSymbolHighlighted_.Dispose();
				styPointSymbolHighlighted_ = null;
			}
			if (styText_ != null)
			{
				styText_.Dispose();
				styText_ = null;
			}
			if (styShape_ != null)
			{
				styShape_.Dispose();
				styShape_ = null;
			}
			if (styFilled_ != null)
			{
				styFilled_.Dispose();
				styFilled_ = null;
			}
			if (styFilledTransparent_ != null)
			{
				styFilledTransparent_.Dispose();
				styFilledTransparent_ = null;
			}

			// The view is released after the vector object and styles it displays, and before the
			// base form.
			if (ixnebexView1 != null)
			{
				ixnebexView1.Dispose();
				ixnebexView1 = null;
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormVectorDrawing));
			this.panFile = new System.Windows.Forms.Panel();
			this.ixnebexFileListBox1 = new IXNEBEX.IXNEBEXFileListBox();
			this.ixnebexFolderListBox1 = new IXNEBEX.IXNEBEXFolderListBox();
			this.ixnebexDriveCombo1 = new IXNEBEX.IXNEBEXDriveCombo();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panImage = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbOptions = new System.Windows.Forms.GroupBox();
			this.cbFillTransparent = new System.Windows.Forms.CheckBox();
			this.cbFill = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbRegionUrl = new System.Windows.Forms.TextBox();
			this.cbUseMarkerImage = new System.Windows.Forms.CheckBox();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lbPos = new System.Windows.Forms.Label();
			this.panFile.SuspendLayout();
			this.panImage.SuspendLayout();
			this.gbOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// panFile
			// 
			this.panFile.Controls.Add(this.ixnebexFileListBox1);
			this.panFile.Controls.Add(this.ixnebexFolderListBox1);
			this.panFile.Controls.Add(this.ixnebexDriveCombo1);
			this.panFile.Dock = System.Windows.Forms.DockStyle.Left;
			this.panFile.Location = new System.Drawing.Point(0, 0);
			this.panFile.Name = "panFile";
			this.panFile.Size = new System.Drawing.Size(144, 397);
			this.panFile.TabIndex = 14;
			// 
			// ixnebexFileListBox1
			// 
			this.ixnebexFileListBox1.AddUpDirEntry = false;
			this.ixnebexFileListBox1.Location = new System.Drawing.Point(8, 144);
			this.ixnebexFileListBox1.Name = "ixnebexFileListBox1";
			this.ixnebexFileListBox1.Size = new System.Drawing.Size(128, 225);
			this.ixnebexFileListBox1.TabIndex = 9;
			this.ixnebexFileListBox1.SelectedIndexChanged += new System.EventHandler(this.ixnebexFileListBox1_SelectedIndexChanged);
			// 
			// ixnebexFolderListBox1
			// 
			this.ixnebexFolderListBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ixnebexFolderListBox1.ItemHeight = 16;
			this.ixnebexFolderListBox1.Location = new System.Drawing.Point(8, 32);
			this.ixnebexFolderListBox1.Name = "ixnebexFolderListBox1";
			this.ixnebexFolderListBox1.Path = "";
			this.ixnebexFolderListBox1.Size = new System.Drawing.Size(128, 100);
			this.ixnebexFolderListBox1.TabIndex = 8;
			this.ixnebexFolderListBox1.SelectedIndexChanged += new System.EventHandler(this.ixnebexFolderListBox1_ClickFolder);
			// 
			// ixnebexDriveCombo1
			// 
			this.ixnebexDriveCombo1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ixnebexDriveCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ixnebexDriveCombo1.DropDownWidth = 49;
			this.ixnebexDriveCombo1.ItemHeight = 16;
			this.ixnebexDriveCombo1.Location = new System.Drawing.Point(8, 8);
			this.ixnebexDriveCombo1.Name = "ixnebexDriveCombo1";
			this.ixnebexDriveCombo1.Size = new System.Drawing.Size(129, 22);
			this.ixnebexDriveCombo1.TabIndex = 7;
			this.ixnebexDriveCombo1.SelectedIndexChanged += new System.EventHandler(this.ixnebexDriveCombo1_SelectedIndexChanged);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(144, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(8, 397);
			this.splitter1.TabIndex = 15;
			this.splitter1.TabStop = false;
			// 
			// panImage
			// 
			this.panImage.Controls.Add(this.ixnebexView1);
			this.panImage.Controls.Add(this.gbOptions);
			this.panImage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panImage.Location = new System.Drawing.Point(152, 0);
			this.panImage.Name = "panImage";
			this.panImage.Size = new System.Drawing.Size(448, 397);
			this.panImage.TabIndex = 16;
			// 
			// ixnebexView1
			// 
			this.ixnebexView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ixnebexView1.Location = new System.Drawing.Point(8, 8);
			this.ixnebexView1.Name = "ixnebexView1";
			this.ixnebexView1.Size = new System.Drawing.Size(432, 264);
			this.ixnebexView1.TabIndex = 20;
			this.ixnebexView1.Text = "ixnebexView1";
			this.ixnebexView1.EventNewGeometry += new IXNEBEX.IXNEBEXView.NewGeometryHandler(this.ixnebexView1_EventNewGeometry);
			this.ixnebexView1.EventRegionClick += new IXNEBEX.IXNEBEXView.RegionClickHandler(this.ixnebexView1_EventRegionClick);
			this.ixnebexView1.EventMouseMove += new IXNEBEX.IXNEBEXView.MouseMoveHandler(this.ixnebexView1_EventMouseMove);
			// 
			// gbOptions
			// 
			this.gbOptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.gbOptions.Controls.Add(this.lbPos);
			this.gbOptions.Controls.Add(this.cbFillTransparent);
			this.gbOptions.Controls.Add(this.cbFill);
			this.gbOptions.Controls.Add(this.label1);
			this.gbOptions.Controls.Add(this.tbRegionUrl);
			this.gbOptions.Controls.Add(this.cbUseMarkerImage);
			this.gbOptions.Location = new System.Drawing.Point(0, 272);
			this.gbOptions.Name = "gbOptions";
			this.gbOptions.Size = new System.Drawing.Size(440, 120);
			this.gbOptions.TabIndex = 19;
			this.gbOptions.TabStop = false;
			// 
			// cbFillTransparent
			// 
			this.cbFillTransparent.Location = new System.Drawing.Point(16, 40);
			this.cbFillTransparent.Name = "cbFillTransparent";
			this.cbFillTransparent.TabIndex = 4;
			this.cbFillTransparent.Text = "FillTransparent";
			// 
			// cbFill
			// 
			this.cbFill.Location = new System.Drawing.Point(16, 16);
			this.cbFill.Name = "cbFill";
			this.cbFill.Size = new System.Drawing.Size(80, 24);
			this.cbFill.TabIndex = 3;
			this.cbFill.Text = "Fill";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Url:";
			// 
			// tbRegionUrl
			// 
			this.tbRegionUrl.Location = new System.Drawing.Point(56, 72);
			this.tbRegionUrl.Name = "tbRegionUrl";
			this.tbRegionUrl.Size = new System.Drawing.Size(208, 20);
			this.tbRegionUrl.TabIndex = 1;
			this.tbRegionUrl.Text = "";
			// 
			// cbUseMarkerImage
			// 
			this.cbUseMarkerImage.Location = new System.Drawing.Point(136, 16);
			this.cbUseMarkerImage.Name = "cbUseMarkerImage";
			this.cbUseMarkerImage.Size = new System.Drawing.Size(128, 24);
			this.cbUseMarkerImage.TabIndex = 0;
			this.cbUseMarkerImage.Text = "UseMarkerImage";
			// 
			// ImageList1
			// 
			this.ImageList1.ImageSize = new System.Drawing.Size(24, 24);
			this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lbPos
			// 
			this.lbPos.Location = new System.Drawing.Point(16, 96);
			this.lbPos.Name = "lbPos";
			this.lbPos.Size = new System.Drawing.Size(416, 16);
			this.lbPos.TabIndex = 5;
			this.lbPos.Text = "label2";
			// 
			// FormVectorDrawing
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(600, 397);
			this.Controls.Add(this.panImage);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panFile);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormVectorDrawing";
			this.Text = "Geometry Drawing";
			this.panFile.ResumeLayout(false);
			this.panImage.ResumeLayout(false);
			this.gbOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region ixnebexFileListBox
		/// <summary>
		/// The drive, folder and file handlers form a chain: a drive choice sets the folder list
		/// path, and a folder choice sets the file list path.
		/// </summary>
		private void ixnebexDriveCombo1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ixnebexFolderListBox1.Path = ixnebexDriveCombo1.Drive;
		}

		private void ixnebexFolderListBox1_ClickFolder(object sender, System.EventArgs e)
		{
			ixnebexFileListBox1.Path = ixnebexFolderListBox1.Path;
		}

		/// <summary>
		/// Selecting a file loads it as a picture layer beneath the drawings.
		/// </summary>
		private void ixnebexFileListBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Load image into a background
				IXNEBEX.IXNEBEXImageStandard pic = new IXNEBEX.IXNEBEXImageStandard();
				// If loading throws, ClearAndAdd is never reached, so the current layers stay as
				// they were and only the message appears.
				pic.LoadPictureFromFile(ixnebexFileListBox1.FileNameAndPath, IXNEBEX.ixnebexImgFormat.thbifAutoDetect);
				IXNEBEX.IXNEBEXViewLayer layer = pic.InterfaceITHBViewLayer;
				layer.Name = "Image";
				// ClearAndAdd removes every layer, the vector layer included, so the next line
				// adds the same vector layer back on top.
				ixnebexView1.Layers.ClearAndAdd(layer);

				// Add the vector layer on top again
				ixnebexView1.Layers.Add(vec_.InterfaceITHBViewLayer);
			}
			catch (System.Exception ixnebexException)
			{
				MessageBox.Show("Can't load file '" + ixnebexFileListBox1.FileNameAndPath + "' with Standard Edition loader! " + ixnebexException.Message);
			}
		}
		#endregion

		/// <summary>
		/// Is invoked if user clicks on a region
		/// </summary>
		private void ixnebexView1_EventRegionClick(IXNEBEX.IXNEBEXRegion region)
		{
			// The message shows the Id of the geometry inside the clicked region.
			MessageBox.Show("Region '" + region.Geometry.Id.ToString() + "' clicked!");
		}

		/// <summary>
		/// MouseMove
		/// </summary>
		private void ixnebexView1_EventMouseMove(IXNEBEX.ixnebexMouseKeys Keys, int x, int y)
		{
			// Runs on every mouse move over the view; Utils formats the position from the view and
			// the x, y values.
			lbPos.Text = Utils.MousePosToString(ixnebexView1, x, y);
		}

		// new geometry is placed
		private void ixnebexView1_EventNewGeometry(IXNEBEX.IXNEBEXGeometry geometry)
		{
			try
			{
				// This local factory is separate from the field of the same name.
				IXNEBEX.IXNEBEXVectorFactory vf = new IXNEBEX.IXNEBEXVectorFactory();

				// add geometry
				IXNEBEX.IXNEBEXGeometryStyle s;
				// Points get styPoint_ and text gets styText_; any other type starts with
				// styShape_, then Fill and FillTransparent override it in that order. For example,
				// with both boxes checked, the later test wins and the shape gets
				// styFilledTransparent_.
				if (geometry.GeometryType == IXNEBEX.ixnebexGeometryType.ixnebexGTPoint)
					s = styPoint_;
				else if (geometry.GeometryType == IXNEBEX.ixnebexGeometryType.ixnebexGTText)
					s = styText_;
				else
				{
					s = styShape_;
					if (cbFill.Checked)
						s = styFilled_;
					if (cbFillTransparent.Checked)
						s = styFilledTransparent_;
				}
				// The style is set on the geometry before it is wrapped, so the region starts from
				// it.
				geometry.Style = s;
				// The region highlights with the view's shared HighlightStyle unless the marker
				// option below replaces it.
				IXNEBEX.IXNEBEXRegion region = vf.CreateIXNEBEXRegionGeometry1(geometry, ixnebexView1.Styles.HighlightStyle);
				// When checked, the marker styles replace the style chosen above for any geometry
				// type, text and points included.
				if (cbUseMarkerImage.Checked)
				{
					region.Geometry.Style = styPointSymbol_;
					region.StyleHighlight = styPointSymbolHighlighted_;
				}
				// An empty text box leaves HyperlinkURL unset.
				if (tbRegionUrl.Text.Length > 0)
					region.HyperlinkURL = tbRegionUrl.Text;

				// The geometry is added between BeginUpdate and EndUpdate to the sublayer named
				// "0" of vec_.
				vec_.BeginUpdate();
				vec_.GetLayer("0").AddGeometry(region.InterfaceITHBGeometry);
				vec_.EndUpdate();
			}
			catch (System.Exception ixnebexException)
			{
				// Any failure while styling or adding leaves the geometry out of the vector layer
				// and only shows the message.
				MessageBox.Show(ixnebexException.Message);
			}
		}
		
	}
}
