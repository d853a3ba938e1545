/*
 * Shows a map of polygon areas, read from a text file, in an IXNEBEXView, with a Fit button and a
 * label that tracks the mouse position. The constructor licenses the view and a vector object,
 * creates a fill style and a highlight style, and puts the vector layer in place of the view's
 * layers. It then calls LoadAreas, which passes each usable line to AddOneArea; regionNextId_ and
 * areas_ carry the next id and the count between those calls. Dispose releases the styles, the
 * view, the vector object and the factories.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IXNEBEX;

namespace FenneRo
	{
	/// <summary>
	/// Summary description for FormVectorNorthAmerica.
	/// </summary>
	public class FormVectorNorthAmerica : System.Windows.Forms.Form
		{
		private System.Windows.Forms.GroupBox gbMap;
		private System.Windows.Forms.Button butFit;
		private System.Windows.Forms.Label lbCount;
		private System.Windows.Forms.GroupBox gbPos;
		private System.Windows.Forms.Label lbPos;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// IXNEBEXView component to display images
		/// </summary>
		private IXNEBEX.IXNEBEXView ixnebexView1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		ViewSettings vs_ = null;
		IXNEBEXVector vec_ = null;
		IXNEBEXVectorFactory vf_ = null;
		IXNEBEXUtilsFactory uf_ = null;
		IXNEBEXGeometryStyle styArea_ = null;
		IXNEBEXGeometryStyle styHighlightArea_ = null;
		/// <summary>
		/// Id for the next polygon. It starts at 1 and grows by one for each area added, so ids
		/// differ within one form.
		/// </summary>
		int regionNextId_ = 1;
		/// <summary>
		/// Counts areas actually added, not lines read.
		/// </summary>
		int areas_ = 0;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of FormVectorNorthAmerica.
		/// </summary>
		/// <param name="vs">Global settings for controls</param>
		public FormVectorNorthAmerica( ViewSettings vs )
			{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Any exception during setup, including one from reading the area file, is shown in a
			// message box and the form still opens with whatever was set up so far.
			try
				{
				// copy global setting
				vs_ = vs;
				vf_ = new IXNEBEXVectorFactory();
				uf_ = new IXNEBEXUtilsFactory();

				// licenses of the view and the vector layer
				ixnebexView1.License = IXNEBEXUtils.THBIMAGELICENSE;
				vec_ = new IXNEBEXVector();
				vec_.License = IXNEBEXUtils.THBVECTORLICENSE;

				Utils.ApplyGlobalSettingsToIXNEBEXView( ixnebexView1, vs_ );

				ixnebexView1.Scroll.Enabled = true;
				ixnebexView1.PreviewScrollWindow.Enabled = true;
				ixnebexView1.PopupMenu.Enabled = true;

				// style of the areas and of a highlighted area
				styArea_ = vf_.CreateIXNEBEXGeometryStyle1( "Area",
					vf_.CreateIXNEBEXPenGeometryStyle( ixnebexPenStyle.ixnebexPS_SOLID, 2, Utils.RGB( 0, 96, 0 ), 0 ),
					vf_.CreateIXNEBEXBrushGeometryStyle( Utils.RGB( 204, 230, 180 ) ) );
				styHighlightArea_ = vf_.CreateIXNEBEXGeometryStyle2( "HighArea",
					vf_.CreateIXNEBEXPenGeometryStyle( ixnebexPenStyle.ixnebexPS_SOLID, 6, Utils.RGB( 255, 102, 51 ), 0 ) );

				IXNEBEXViewLayer layer1 = vec_.InterfaceITHBViewLayer;
				layer1.Name = "Vector";

				ixnebexView1.Layers.ClearAndAdd( layer1 );

				LoadAreas( Utils.GetPictureDir() + "NorthAmerica.txt" );

				ixnebexView1.Zoom.Fit();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		#endregion Constructor

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			// Designer components are released only when disposing is true. The native wrappers
			// below are released either way, and each field is set to null so a second call skips
			// it.
			if( disposing )
				{
				if (components != null) 
					{
					components.Dispose();
					}
				}

			if(styArea_ != null)
				{
				styArea_.Dispose();
				styArea_ = null;
				}

			if(styHighlightArea_ != null)
				{
				styHighlightArea_.Dispose();
				styHighlightArea_ = null;
				}

			// release VS layout componentens, this would release all ixnebexView controls
			if(ixnebexView1 != null)
				{
				ixnebexView1.Dispose();
				ixnebexView1 = null;
				}

			if(vec_ != null)
				{
				vec_.Dispose();
				vec_ = null;
				}

			if(vf_ != null)
				{
				vf_.Dispose();
				vf_ = null;
				}

			if(uf_ != null)
				{
				uf_.Dispose();
				uf_ = null;
				}

			base.Dispose( disposing );
			}

		#endregion Dispose

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbMap = new System.Windows.Forms.GroupBox();
			this.lbCount = new System.Windows.Forms.Label();
			this.butFit = new System.Windows.Forms.Button();
			this.gbPos = new System.Windows.Forms.GroupBox();
			this.lbPos = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.gbMap.SuspendLayout();
			this.gbPos.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbMap
			// 
			this.gbMap.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.lbCount,
																				this.butFit});
			this.gbMap.Location = new System.Drawing.Point(8, 8);
			this.gbMap.Name = "gbMap";
			this.gbMap.Size = new System.Drawing.Size(168, 80);
			this.gbMap.TabIndex = 0;
			this.gbMap.TabStop = false;
			this.gbMap.Text = "Map";
			// 
			// lbCount
			// 
			this.lbCount.Location = new System.Drawing.Point(8, 56);
			this.lbCount.Name = "lbCount";
			this.lbCount.Size = new System.Drawing.Size(152, 16);
			this.lbCount.TabIndex = 1;
			// 
			// butFit
			// 
			this.butFit.Location = new System.Drawing.Point(8, 24);
			this.butFit.Name = "butFit";
			this.butFit.Size = new System.Drawing.Size(152, 24);
			this.butFit.TabIndex = 0;
			this.butFit.Text = "Fit";
			this.butFit.Click += new System.EventHandler(this.butFit_Click);
			// 
			// gbPos
			// 
			this.gbPos.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.lbPos});
			this.gbPos.Location = new System.Drawing.Point(8, 96);
			this.gbPos.Name = "gbPos";
			this.gbPos.Size = new System.Drawing.Size(168, 64);
			this.gbPos.TabIndex = 1;
			this.gbPos.TabStop = false;
			this.gbPos.Text = "Mouse position";
			// 
			// lbPos
			// 
			this.lbPos.Location = new System.Drawing.Point(8, 20);
			this.lbPos.Name = "lbPos";
			this.lbPos.Size = new System.Drawing.Size(152, 36);
			this.lbPos.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.gbMap,
																				 this.gbPos});
			this.panel1.Location = new System.Drawing.Point(376, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(184, 504);
			this.panel1.TabIndex = 5;
			// 
			// ixnebexView1
			// 
			this.ixnebexView1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.ixnebexView1.Location = new System.Drawing.Point(8, 16);
			this.ixnebexView1.Name = "ixnebexView1";
			this.ixnebexView1.Size = new System.Drawing.Size(360, 496);
			this.ixnebexView1.TabIndex = 6;
			this.ixnebexView1.Text = "ixnebexView1";
			this.ixnebexView1.EventMouseMove += new IXNEBEX.IXNEBEXView.MouseMoveHandler(this.ixnebexView1_EventMouseMove);
			// 
			// FormVectorNorthAmerica
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 525);
			this.Controls.Add(this.ixnebexView1);
			this.Controls.Add(this.panel1);
			this.Name = "FormVectorNorthAmerica";
			this.Text = "Vector Data Viewing - North America";
			this.gbMap.ResumeLayout(false);
			this.gbPos.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Load the areas

		/// <summary>
		/// Read the areas from a text file, one area a line: "name|x;y|x;y|...|"
		/// </summary>
		private void LoadAreas( string fileName )
			{
			// The text is split on '\n' alone; the Trim below removes a trailing '\r' from Windows
			// line ends.
			string[] lines = Utils.LoadFile( fileName ).Split( '\n' );
			IXNEBEXLayer layer = vec_.GetLayer( "Areas" );

			Utils.DoProgressOpen( ixnebexView1 );
			// The finally block ends the update batch and closes the progress display even if an
			// area fails. The exception then reaches the constructor's catch.
			vec_.BeginUpdate();
			try
				{
				for( int i = 0; i < lines.Length; i++ )
					{
					string line = lines[i].Trim();
					// sep > 0 needs a non-empty name before the first '|'. For "Texas|1;2|3;4|"
					// the name is "Texas" and the coordinate text is "1;2|3;4|". Empty lines,
					// lines without '|' and lines starting with '|' are skipped.
					int sep = line.IndexOf( '|' );
					if( sep > 0 )
						AddOneArea( layer, line.Substring( 0, sep ), line.Substring( sep + 1 ) );
					// Every line counts toward progress, skipped or not. With 10 lines, index 2
					// reports 0.3 and the last line reports 1.0.
					Utils.DoProgress( ixnebexView1, (i + 1) / (double)lines.Length );
					}
				}
			finally
				{
				vec_.EndUpdate();
				Utils.DoProgressClose( ixnebexView1 );
				}
			// This line is not reached if loading throws, so the label then stays empty.
			lbCount.Text = areas_.ToString() + " areas";
			}

		/// <summary>
		/// Add one area as a region, the region shows its name as tool tip
		/// </summary>
		private void AddOneArea( IXNEBEXLayer layer, string text, string coord )
			{
			IXNEBEXCoords3D coords = uf_.CreateIXNEBEXCoords3D( coord );
			IXNEBEXGeometry geometry = vf_.CreateIXNEBEXPolygonGeometry1( coords, styArea_, regionNextId_, "" );
			IXNEBEXRegion region = vf_.CreateIXNEBEXRegionGeometry1( geometry, styHighlightArea_ );
			// The id is incremented only after both objects are created, so a failing area uses up
			// no id.
			regionNextId_++;
			region.StringData = text;
			region.ToolTip = text;
			layer.AddGeometry( region.InterfaceITHBGeometry );
			areas_++;
			}

		#endregion Load the areas

		#region Event handlers

		/// <summary>
		/// Fit the map into the view
		/// </summary>
		private void butFit_Click(object sender, System.EventArgs e)
			{
			try
				{
				ixnebexView1.Zoom.Fit();
				ixnebexView1.Redraw();
				}
			catch (Exception ex)
				{
				MessageBox.Show( ex.Message );
				}
			}

		private void ixnebexView1_EventMouseMove(ixnebexMouseKeys Keys, int x, int y)
			{
			lbPos.Text = Utils.MousePosToString( ixnebexView1, x, y );
			}
		#endregion Event handlers
		}
	}
