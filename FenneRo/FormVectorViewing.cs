/*
 * Builds a window that shows a background bitmap with a vector layer of state polygons and text
 * labels over it, plus a checked list of layers and a status line for the mouse position. The
 * constructor creates the geometry styles first, because AddOneState and AddOneStateLabel pass
 * them into every geometry and region they build. Both helpers take ids from the shared
 * regionNextId counter, which advances once per region. Region clicks, mouse moves and world
 * changes come back through the view events wired in InitializeComponent. Dispose releases the
 * styles, view, vector object and factories the constructor created.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IXNEBEX;

namespace FenneRo
{
	public class FormVectorViewing : System.Windows.Forms.Form
	{
		/// <summary>
		/// Styles built once in the constructor and shared by every region. styState and styLabel
		/// are the normal looks, and the two highlight styles are passed as each region's second
		/// style. Dispose frees all four.
		/// </summary>
		private IXNEBEXGeometryStyle styState = null;
		private IXNEBEXGeometryStyle styLabel = null;
		private IXNEBEXGeometryStyle styHighlightLabel = null;
		private IXNEBEXGeometryStyle styHighlightState = null;
		private IXNEBEXView ixnebexView1;
		/// <summary>
		/// Id given to the next region. It is set to 1 before AddStates, so the 49 state polygons
		/// take ids 1 to 49 and the 48 labels take 50 to 97.
		/// </summary>
		private int regionNextId = 0;
		/// <summary>
		/// Vector object whose InterfaceITHBViewLayer is added to the view as "Vector". AddStates
		/// and AddStateLabels fill its "States" and "Labels" layers.
		/// </summary>
		private IXNEBEXVector vec = new IXNEBEXVector();
		private IXNEBEXVectorFactory vf = null;
		/// <summary>
		/// Bound to lbLayers and the view at the end of the constructor.
		/// </summary>
		private CLayers layers = new CLayers();
		private CheckedListBox lbLayers;
		private Label lbPos;
		private IXNEBEXUtilsFactory uf = null;
		/// <summary>
		/// Settings passed in by the caller and applied to the view through
		/// Utils.ApplyGlobalSettingsToIXNEBEXView.
		/// </summary>
		private ViewSettings vs_ = null;
		private System.ComponentModel.Container components = null;

		public FormVectorViewing(ViewSettings vs)
		{
			InitializeComponent();
			// Any exception during setup shows a message and skips every later step. The form can
			// then open with fewer layers or without the layer list bound.
			try
			{
				vs_ = vs;
				vf = new IXNEBEXVectorFactory();
				uf = new IXNEBEXUtilsFactory();

				//Assign licenses to the view and the vector layer
				ixnebexView1.License = IXNEBEXUtils.THBIMAGELICENSE;
				vec.License = IXNEBEXUtils.THBIMAGELICENSE;
				// The DrawingProvider chosen here from vs_.UseGdiPlus is replaced by the GDI+
				// assignment below. The hardware provider, skin and log file set here remain in
				// effect.
				Utils.ApplyGlobalSettingsToIXNEBEXView(ixnebexView1, vs_);
				//Drawing provider GDI+
				ixnebexView1.DrawingProvider = ixnebexDrawingProvider.thbdpGDIPlus;
				//Enable scrolling, set scrolling to center;
				ixnebexView1.Scroll.Enabled = true;
				ixnebexView1.Scroll.ViewAreaPosition = ixnebexPosition.ixnebexPosCC;
				//Enable preview
				ixnebexView1.PreviewScrollWindow.Enabled = true;
				//Enable default popup menue
				ixnebexView1.PopupMenu.Enabled = true;
				//Set Tollerance in Pixels for object selecting
				ixnebexView1.Selected.HitToleranceInScreenPixels = 20;
				//Definition of the identifiers "CommandsStyle"
				ixnebexView1.Styles.CommandsStyle = vf.CreateIXNEBEXGeometryStyle("Commands",
					vf.CreateIXNEBEXPenGeometryStyle(ixnebexPenStyle.ixnebexPS_SOLID, 2, Utils.RGB(0,0,255), 0),
					vf.CreateIXNEBEXBrushGeometryStyle(Utils.RGB(0,0,0)),
					vf.CreateIXNEBEXFontGeometryStyle1(10, "Arial"));
				//Definition of the identifiers "SelectionStyle"
				ixnebexView1.Styles.SelectionStyle = vf.CreateIXNEBEXGeometryStyle("Selection", vf.CreateIXNEBEXPenGeometryStyle(ixnebexPenStyle.ixnebexPS_SOLID, 4, Utils.RGB(255, 102, 51),0),
					vf.CreateIXNEBEXBrushGeometryStyle1(ixnebexFillStyle.ixnebexFS_LinearGradient, Utils.RGB(255, 102, 51),ixnebexGradientMode.thbgm2WayVertical, 0),
					vf.CreateIXNEBEXFontGeometryStyle1(10, "Arial"));
				// Makes the selection fill translucent at opacity 50.
				ixnebexView1.Styles.SelectionStyle.BackgroundFillMode = ixnebexFillBkMode.ixnebexFM_TRANSLUCENT;
				ixnebexView1.Styles.SelectionStyle.Opacity = 50;

				//Definition of the identifiers "LabelStyle"
				styLabel = vf.CreateIXNEBEXGeometryStyle("Label",
					vf.CreateIXNEBEXPenGeometryStyle(ixnebexPenStyle.ixnebexPS_SOLID,8,Utils.RGB(00,00,220),0),
					vf.CreateIXNEBEXBrushGeometryStyle(Utils.RGB(255,255,255)),
					vf.CreateIXNEBEXFontGeometryStyle1(15, "Arial")
					);
				//Definition of the identifiers "HighlightLabelStyle"
				styHighlightLabel = vf.CreateIXNEBEXGeometryStyle("HighLabel",
					vf.CreateIXNEBEXPenGeometryStyle(ixnebexPenStyle.ixnebexPS_SOLID,1,Utils.RGB(00,00,255),0),
					vf.CreateIXNEBEXBrushGeometryStyle(Utils.RGB(255,255,255)),
					vf.CreateIXNEBEXFontGeometryStyle1(15, "Arial")
					);
				//Definition of the identifiers "StateStyle"
				styState = vf.CreateIXNEBEXGeometryStyle1("State",
					vf.CreateIXNEBEXPenGeometryStyle(ixnebexPenStyle.ixnebexPS_SOLID,2,Utils.RGB(184,138,00),0),
					vf.CreateIXNEBEXBrushGeometryStyle1(ixnebexFillStyle.ixnebexFS_Alpha,Utils.RGBA(205,204,51,128),ixnebexGradientMode.thbgm2WayHorizontalCenter,0));
				// RGBA with alpha 128 reaches the sign bit, so these colors are negative ints (see
				// Utils.RGBA).
				styState.BackgroundColor     =  Utils.RGBA(255,255,255,128);
				styState.Opacity             = 50;

				//Definition of the identifiers "StateHighlightStyle"
				styHighlightState = vf.CreateIXNEBEXGeometryStyle2("HighState",
					vf.CreateIXNEBEXPenGeometryStyle(ixnebexPenStyle.ixnebexPS_SOLID,10,Utils.RGB(184,138,00),0));
	
				//load bitmap
				IXNEBEXImageEdit im = new IXNEBEXImageEdit();
				// The image is read from the directory chosen by Utils.GetPictureDir, and its
				// format is detected from the file.
				im.LoadPictureFromFile(Utils.GetPictureDir() + "USSmall.jpg", ixnebexImgFormat.thbifAutoDetect);
				//Define background layer
				IXNEBEXViewLayer lay = im.InterfaceITHBViewLayer;
				lay.Name = "Layer0";
				// The world rectangle spans x from 0 to the image width and y from 0 down to minus
				// the image height. This matches the negative y values in every state and label
				// coordinate, such as Washington's first point 69;-10.
				lay.WorldCoordinates = uf.CreateIXNEBEXRectd(0, 0, im.Width, (im.Height*-1));
				// ClearAndAdd drops any layers already in the view, so the bitmap becomes the
				// first layer and the vector layer is added after it.
				ixnebexView1.Layers.ClearAndAdd(lay);
				//Define Layer Vectors
				lay = vec.InterfaceITHBViewLayer;
				lay.Name = "Vector";
				ixnebexView1.Layers.Add(lay);
				// Set to 1 before any region is built, so ids start at 1 rather than at the
				// field's initial 0.
				regionNextId = 1;
				//Add states
				AddStates();
				//Add state labels
				AddStateLabels();

				//Customize FormWindow
				Left   = 0;
				Top    = 0;
				// The form is sized to the primary screen before Zoom.Fit is called, so the fit
				// runs after the resize.
				Width  = Screen.PrimaryScreen.Bounds.Width;
				Height = Screen.PrimaryScreen.Bounds.Height;
				//Fit world to view
				ixnebexView1.Zoom.Fit();

				// ListBox and IXNEBEXView are assigned before UpdateLayers is called.
				layers.ListBox = lbLayers;
				layers.ShowDetails = true;
				layers.IXNEBEXView = ixnebexView1;
				layers.UpdateLayers();

			}
			catch (Exception e)
			{
				MessageBox.Show("Error creating map! " + e.Message);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit dispose. The styles, view, vector object
			// and factories below are released on both paths and set to null, so a repeated call
			// skips them.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			if (styState != null)
			{
				styState.Dispose();
				styState = null;
			}
			if (styLabel != null)
			{
				styLabel.Dispose();
				styLabel = null;
			}
			if (styHighlightLabel != null)
			{
				styHighlightLabel.Dispose();
				styHighlightLabel = null;
			}
			if (styHighlightState != null)
			{
				styHighlightState.Dispose();
				styHighlightState = null;
			}
			if (ixnebexView1 != null)
			{
				ixnebexView1.Dispose();
				ixnebexView1 = null;
			}
			if (vec != null)
			{
				vec.Dispose();
				vec = null;
			}
			if (vf != null)
			{
				vf.Dispose();
				vf = null;
			}
			if (uf != null)
			{
				uf.Dispose();
				uf = null;
			}
			base.Dispose( disposing );
		}



		/// <summary>
		/// Lays out the layer list on the left, the view on the right and the position label along
		/// the bottom, all anchored to follow resizing. It also subscribes the three view event
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.ixnebexView1 = new IXNEBEX.IXNEBEXView();
			this.lbLayers = new System.Windows.Forms.CheckedListBox();
			this.lbPos = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ixnebexView1
			// 
			this.ixnebexView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ixnebexView1.Location = new System.Drawing.Point(168, 8);
			this.ixnebexView1.Name = "ixnebexView1";
			this.ixnebexView1.Size = new System.Drawing.Size(288, 248);
			this.ixnebexView1.TabIndex = 0;
			this.ixnebexView1.Text = "ixnebexView1";
			this.ixnebexView1.EventRegionClick += new IXNEBEX.IXNEBEXView.RegionClickHandler(this.ixnebexView1_EventRegionClick);
			this.ixnebexView1.EventWorldChanged += new IXNEBEX.IXNEBEXView.WorldChangedHandler(this.ixnebexView1_EventWorldChanged);
			this.ixnebexView1.EventMouseMove += new IXNEBEX.IXNEBEXView.MouseMoveHandler(this.ixnebexView1_EventMouseMove);
			// 
			// lbLayers
			// 
			this.lbLayers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.lbLayers.Location = new System.Drawing.Point(8, 8);
			this.lbLayers.Name = "lbLayers";
			this.lbLayers.Size = new System.Drawing.Size(152, 244);
			this.lbLayers.TabIndex = 3;
			// 
			// lbPos
			// 
			this.lbPos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbPos.Location = new System.Drawing.Point(8, 264);
			this.lbPos.Name = "lbPos";
			this.lbPos.Size = new System.Drawing.Size(448, 16);
			this.lbPos.TabIndex = 4;
			this.lbPos.Text = "label1";
			// 
			// FormVectorViewing
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(464, 286);
			this.Controls.Add(this.lbPos);
			this.Controls.Add(this.lbLayers);
			this.Controls.Add(this.ixnebexView1);
			this.Name = "FormVectorViewing";
			this.Text = "Vector Data Viewing - USA";
			this.ResumeLayout(false);

		}


		#region Zoom World (as example for define actions when ZoomWorld change, only for driver)
		//Overrrid EventWorldChanged event (Define actions when World is changed either scrolling or zooming [ZoomIn, ZoomOut, Zoom by Coord, Scroll, etc], only for driver)
		private void ixnebexView1_EventWorldChanged()
		{
			// Calls Fit on every world change, which sets the view back to the fitted extent after
			// each scroll or zoom.
			ixnebexView1.Zoom.Fit();
		}
		#endregion

		#region Add states and push them to the Layers

		/// <summary>
		/// Builds a text geometry centred on the single point in coord and wraps it in a region
		/// whose second style is styHighlightLabel. The next region id is used before the counter
		/// advances. StringData carries the name that the click handler shows.
		/// </summary>
		private void AddOneStateLabel(IXNEBEXLayer layer, string text, string coord)
		{
			IXNEBEXCoords3D coords = uf.CreateIXNEBEXCoords3D(coord);
			IXNEBEXGeometry geometry = vf.CreateIXNEBEXTextGeometry3(coords, text, ixnebexPosition.ixnebexPosCC, 0, styLabel, regionNextId, "");
			IXNEBEXRegion region = vf.CreateIXNEBEXRegionGeometry1(geometry, styHighlightLabel);
			regionNextId++;
			region.StringData = text;
			layer.AddGeometry(region.InterfaceITHBGeometry);
		}

		/// <summary>
		/// Same flow as AddOneStateLabel, but it builds a polygon from the coord ring with styState
		/// and adds a tooltip with the name. On a fresh counter, two calls give ids 1 and 2.
		/// </summary>
		private void AddOneState(IXNEBEXLayer layer, string text, string coord)
		{
			IXNEBEXCoords3D coords = uf.CreateIXNEBEXCoords3D(coord);
			IXNEBEXGeometry geometry = vf.CreateIXNEBEXPolygonGeometry1(coords,	styState, regionNextId, "");
			IXNEBEXRegion region = vf.CreateIXNEBEXRegionGeometry1(geometry, styHighlightState);
			regionNextId++;
			region.StringData = text;
			region.ToolTip = text;
			layer.AddGeometry(region.InterfaceITHBGeometry);
		}

		private void AddStates()
		{			
			// Coordinates are x;y pairs separated by '|' in the background image's world frame,
			// and the state rings close by repeating their first point. A name can appear on more
			// than one polygon, as Michigan does, and each polygon still gets its own id.
			IXNEBEXLayer layer = vec.GetLayer("States");
			AddOneState(layer,"Washington","69;-10|64;-75|77;-83|94;-107|165;-112|209;-122|226;-32|113;-3|105;-28|69;-10|");
			AddOneState(layer,"Idaho","226;-32|209;-122|180;-241|246;-255|313;-267|324;-191|285;-188|267;-145|239;-67|246;-37|226;-32|");
			AddOneState(layer,"Oregon","180;-241|209;-122|166;-112|94;-107|79;-84|64;-75|22;-198|114;-225|180;-241|");
			AddOneState(layer,"Montana","246;-37|239;-67|267;-145|285;-188|324;-191|327;-176|477;-194|488;-73|246;-37|");
			AddOneState(layer,"North Dakota","488;-73|480;-165|640;-173|627;-79|488;-73|");
			AddOneState(layer,"South Dakota","480;-165|472;-255|596;-262|641;-278|642;-247|640;-173|480;-165|");
			AddOneState(layer,"Nebraska","472;-255|467;-316|513;-320|511;-350|668;-355|641;-278|596;-262|472;-255|");
			AddOneState(layer,"Wyoming","467;-316|477;-194|327;-176|308;-297|353;-304|467;-316|");
			AddOneState(layer,"Minnesota","627;-79|640;-173|642;-247|757;-243|723;-209|734;-146|786;-105|678;-80|627;-79|");
			AddOneState(layer,"Iova","642;-247|641;-278|662;-337|748;-334|756;-340|772;-275|757;-243|642;-247|");
			AddOneState(layer,"Wisconsin","734;-145|723;-209|757;-243|773;-274|836;-270|840;-200|833;-190|769;-150|734;-145|");
			AddOneState(layer,"Michigan","770;-150|832;-190|840;-200|845;-171|924;-153|821;-118|770;-150|");
			AddOneState(layer,"Michigan","860;-289|906;-286|906;-288|936;-283|953;-251|927;-182|892;-163|868;-192|860;-289|");
			AddOneState(layer,"Illinois","757;-341|817;-439|843;-414|844;-293|836;-270|772;-274|757;-341|");
			AddOneState(layer,"Indiana","844;-293|843;-414|915;-367|906;-286|862;-288|860;-289|844;-293|");
			AddOneState(layer,"Ohio","906;-288|915;-367|971;-382|1008;-306|1000;-266|936;-283|906;-288|");
			AddOneState(layer,"Kentucky","817;-439|814;-457|951;-441|989;-409|971;-382|915;-367|843;-414|817;-439|");
			AddOneState(layer,"West Virginia","971;-382|989;-409|1028;-399|1078;-334|1037;-329|1012;-334|1008;-306|971;-382|");
			AddOneState(layer,"Virginia","952;-440|1000;-433|1140;-410|1122;-371|1078;-334|1028;-399|989;-409|952;-440|");
			AddOneState(layer,"Maryland","1037;-329|1078;-334|1122;-371|1135;-392|1145;-348|1131;-351|1121;-313|1037;-329|");
			AddOneState(layer,"Delaware","1121;-313|1131;-351|1145;-348|1146;-348|1129;-308|1121;-313|");
			AddOneState(layer,"Pennsylvania","1000;-266|1012;-334|1037;-329|1121;-313|1129;-308|1134;-259|1115;-243|1016;-254|1000;-266|");
			AddOneState(layer,"New Jersey","1129;-308|1148;-335|1155;-266|1134;-259|1129;-308|");
			AddOneState(layer,"New York","1134;-259|1163;-267|1156;-231|1152;-211|1138;-143|1106;-151|1016;-254|1115;-243|1134;-259|");
			AddOneState(layer,"Vermont","1138;-143|1152;-211|1174;-206|1177;-132|1138;-143|");
			AddOneState(layer,"Massachusetts","1152;-211|1156;-231|1194;-223|1203;-221|1209;-237|1237;-223|1210;-197|1152;-211|");
			AddOneState(layer,"Conneticut","1156;-231|1163;-267|1199;-244|1194;-223|1156;-231|");
			AddOneState(layer,"Rhode Island","1194;-223|1199;-244|1209;-237|1203;-221|1194;-223|");
			AddOneState(layer,"New Hampshire","1177;-132|1174;-206|1210;-197|1210;-186|1182;-124|1177;-132|");
			AddOneState(layer,"Maine","1182;-124|1210;-186|1276;-113|1235;-51|1204;-48|1182;-124|");
			AddOneState(layer,"Missouri","668;-355|685;-381|685;-447|686;-463|814;-457|817;-439|758;-341|750;-334|662;-337|668;-355|");
			AddOneState(layer,"Kansas","685;-447|685;-381|668;-355|511;-350|506;-443|685;-447|");
			AddOneState(layer,"Colorado","336;-426|482;-441|506;-443|513;-320|353;-304|336;-426|");
			AddOneState(layer,"Utah","217;-406|336;-426|353;-304|308;-297|313;-267|246;-255|217;-406|");
			AddOneState(layer,"Nevada","217;-406|246;-255|180;-241|114;-225|92;-313|191;-464|217;-406|");
			AddOneState(layer,"California","114;-225|22;-198|26;-378|113;-524|175;-532|191;-464|92;-313|114;-225|");
			AddOneState(layer,"Arizona","175;-532|260;-590|313;-598|336;-426|217;-406|191;-464|175;-532|");
			AddOneState(layer,"New Mexico","313;-598|377;-591|469;-594|481;-457|482;-441|336;-426|313;-598|");
			AddOneState(layer,"Oklahoma","481;-457|554;-461|552;-520|690;-551|686;-463|685;-447|506;-443|482;-441|481;-457|");
			AddOneState(layer,"Texas","377;-591|424;-658|460;-686|506;-665|568;-770|611;-788|611;-741|710;-670|702;-569|690;-551|552;-520|554;-461|481;-457|469;-594|377;-591|");
			AddOneState(layer,"Arkansas","686;-463|690;-551|702;-569|777;-568|795;-507|813;-457|686;-463|");
			AddOneState(layer,"Louisiana","702;-569|710;-670|838;-682|826;-650|816;-626|768;-628|777;-568|702;-569|");
			AddOneState(layer,"Mississippi","777;-568|768;-628|816;-626|826;-650|855;-642|849;-500|795;-507|777;-568|");
			AddOneState(layer,"Alabama","849;-500|855;-642|872;-622|939;-615|910;-495|849;-500|");
			AddOneState(layer,"Tennesse","795;-507|849;-500|942;-491|1000;-433|952;-440|814;-457|813;-457|795;-507|");
			AddOneState(layer,"Georgia","910;-495|939;-615|943;-622|1031;-613|1042;-569|973;-487|910;-495|");
			AddOneState(layer,"Florida","855;-642|901;-636|957;-653|1005;-665|1069;-774|1089;-772|1090;-725|1033;-612|944;-623|939;-615|872;-622|855;-642|");
			AddOneState(layer,"South Carolina","973;-487|1042;-570|1090;-504|1055;-476|973;-487|");
			AddOneState(layer,"North Carolina","942;-491|1055;-476|1090;-504|1136;-466|1139;-410|1000;-433|942;-491|");

		}

		private void AddStateLabels()
		{
			// Each label is one x;y point inside its state. Labels are added after all states, so
			// their ids follow the state ids.
			IXNEBEXLayer layer = vec.GetLayer("Labels");
			AddOneStateLabel(layer,"Alabama","889;-565|");
			AddOneStateLabel(layer,"Arizona","260;-499|");
			AddOneStateLabel(layer,"Arkansas","741;-511|");
			AddOneStateLabel(layer,"California","77;-382|");
			AddOneStateLabel(layer,"Colorado","427;-375|");
			AddOneStateLabel(layer,"Connecticut","1180;-245|");
			AddOneStateLabel(layer,"Delaware","1133;-334|");
			AddOneStateLabel(layer,"Florida","1048;-703|");
			AddOneStateLabel(layer,"Georgia","980;-557|");
			AddOneStateLabel(layer,"Idaho","248;-193|");
			AddOneStateLabel(layer,"Illinois","810;-348|");
			AddOneStateLabel(layer,"Indiana","882;-340|");
			AddOneStateLabel(layer,"Iowa","708;-290|");
			AddOneStateLabel(layer,"Kansas","595;-401|");
			AddOneStateLabel(layer,"Kentucky","923;-418|");
			AddOneStateLabel(layer,"Louisiana","754;-639|");
			AddOneStateLabel(layer,"Maine","1221;-109|");
			AddOneStateLabel(layer,"Maryland","1104;-350|");
			AddOneStateLabel(layer,"Massachusetts","1197;-214|");
			AddOneStateLabel(layer,"Michigan","906;-236|");
			AddOneStateLabel(layer,"Minnesota","683;-151|");
			AddOneStateLabel(layer,"Mississippi","811;-549|");
			AddOneStateLabel(layer,"Missouri","736;-404|");
			AddOneStateLabel(layer,"Montana","366;-118|");
			AddOneStateLabel(layer,"Nebraska","565;-306|");
			AddOneStateLabel(layer,"Nevada","171;-323|");
			AddOneStateLabel(layer,"New Hampshire","1188;-182|");
			AddOneStateLabel(layer,"New Jersey","1149;-299|");
			AddOneStateLabel(layer,"New Mexico","399;-514|");
			AddOneStateLabel(layer,"New York","1106;-226|");
			AddOneStateLabel(layer,"North Carolina","1060;-456|");
			AddOneStateLabel(layer,"North Dakota","559;-125|");
			AddOneStateLabel(layer,"Ohio","957;-325|");
			AddOneStateLabel(layer,"Oklahoma","615;-491|");
			AddOneStateLabel(layer,"Oregon","117;-165|");
			AddOneStateLabel(layer,"Pennsylvania","1067;-283|");
			AddOneStateLabel(layer,"Rhode Island","1201;-233|");
			AddOneStateLabel(layer,"South Carolina","1030;-501|");
			AddOneStateLabel(layer,"South Dakota","559;-216|");
			AddOneStateLabel(layer,"Tennessee","889;-470|");
			AddOneStateLabel(layer,"Texas","565;-615|");
			AddOneStateLabel(layer,"Utah","285;-346|");
			AddOneStateLabel(layer,"Vermont","1157;-158|");
			AddOneStateLabel(layer,"Virginia","1061;-394|");
			AddOneStateLabel(layer,"Washington","147;-64|");
			AddOneStateLabel(layer,"West Virginia","1015;-367|");
			AddOneStateLabel(layer,"Wisconsin","782;-209|");
			AddOneStateLabel(layer,"Wyoming","395;-247|");

		}
		#endregion

		#region Events from ixnebexView
		//Overrrid EventRegionClick event (Define actions when Regionobject on view is clicked)
		private void ixnebexView1_EventRegionClick(IXNEBEXRegion region)
		{
			// A click that hits no region arrives as null and is ignored.
			if (region == null) return;

			// Both add methods set StringData to a non-empty name, so their regions take this
			// branch. The text branch only serves regions whose StringData is empty.
			if (region.StringData != "" )
			{
				MessageBox.Show(region.StringData + " clicked!");
			}
			else if (region.Geometry.GeometryType == ixnebexGeometryType.ixnebexGTText)
			{
				if (region.Geometry.Text != "") 
					MessageBox.Show(region.Geometry.Text + " clicked!");
			}
		}

		private void ixnebexView1_EventMouseMove(ixnebexMouseKeys Keys, int x, int y)
		{
			// Rewrites the status label on each move with the screen position and the converted
			// world position.
			lbPos.Text = Utils.MousePosToString(ixnebexView1, x, y);
		}
		#endregion
	}
}
