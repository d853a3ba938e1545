/*
 * A WinForms control that shows a picture over a background of color, gradient and image inside a
 * border, zoomed and scrolled through a shared ScrollZoom. Mouse and key events are converted to
 * picture coordinates and passed to the command held by ImgCommand, which StartCommand replaces.
 * UpdateLayout shows both scroll bars or neither, hands the image space to Digitizer and
 * ScrollZoom and, while m_bZoomToFit is set, fits the zoom to PicStretch, PicKeepAspect and
 * PicPosition. A user zoom or scroll clears that flag, and a new picture or fit setting sets it
 * again. OnPaint draws border, background, clipped picture and regions, then the overlay.
 */
namespace IXNEBEX.IXNEBEXImage
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using IXNEBEX.DrawingUtilities;
	using IXNEBEX.Geometry;

	/// <summary>
	/// IXNEBEXImage control: shows a picture (an Image or an IXNEBEXImageEdit) on a background
	/// (color, gradient, image) inside a border, zooms and scrolls it, lets the user draw regions
	/// on it (with tool tips and hyperlinks) and offers a magnifier, a preview scroll window and
	/// a context menu. Mouse and keys are handled by the active command (see StartCommand).
	/// </summary>
	public class IXNEBEXImage : Control
	{
		#region fields
		// cursors of the commands
		internal Cursor m_curAction = Cursors.Cross;
		internal Cursor m_curMove = Cursors.SizeAll;
		internal Cursor m_curMagnify = Cursors.Cross;
		internal Cursor m_curZoomPlus = Cursors.Cross;
		internal Cursor m_curZoomMinus = Cursors.Cross;
		internal Cursor m_curZoomWindow = Cursors.Cross;
		/// <summary>
		/// SetMousePointer falls back to this cursor when the attached command offers none.
		/// </summary>
		internal Cursor m_curDefault = Cursors.Default;
		internal Cursor m_curPreviewScrollWindow = Cursors.Hand;

		// set when the control has been painted once
		internal bool m_bImageIsAtLeastOnetimeDrawn;
		/// <summary>
		/// When set, DrawScrollerCorner draws an inset outline in the corner between the scroll
		/// bars.
		/// </summary>
		internal bool previewScrollWindow;

		/// <summary>
		/// One instance is shared: the Digitizer receives it in the constructor, and painting, the
		/// scroll bars, the keys and ZoomFactor (which the magnifier reads) all work on it.
		/// </summary>
		internal ScrollZoom scrollZoom = new ScrollZoom();
		internal PreviewScroll previewScroll;

		/// <summary>
		/// Holds either the Image copy made by the Picture setter or an IXNEBEXImageEdit. The
		/// control disposes that Image when it is replaced and in Dispose.
		/// </summary>
		private IXNEBEXImageEditOrPicture pic = new IXNEBEXImageEditOrPicture();
		private Layout layout;
		private Digitizer digi;
		/// <summary>
		/// Holder of the running command. StartCommand detaches the old command before attaching a
		/// new one.
		/// </summary>
		private ImgCommand cmd;
		private ixnebexImgCommand activeCommand = ixnebexImgCommand.Select;
		private Regions regions;
		private IXNEBEXImageLicense license;
		private HScrollBar hScrollBar;
		private VScrollBar vScrollBar;
		private ContextMenuStrip contextMenu;
		// true while the zoom follows PicStretch, PicKeepAspect and PicPosition (until the user zooms)
		private bool m_bZoomToFit = true;

		private bool scrolling = true;
		private bool picKeepAspect = true;
		private ixnebexStretch picStretch = ixnebexStretch.ixnebexStretchNone;
		private ixnebexPosition picPosition = ixnebexPosition.ixnebexPosCC;
		private bool popupMenu = true;
		private bool moveWithPreview;
		private Size previewScrollWindowSize = new Size(150, 150);
		private bool pictureIsTransparent;
		private bool enableKeyboardHandling = true;
		private bool clipboard;
		/// <summary>
		/// Kept non-null: the setter turns null into an empty string, and FollowLink reads Length
		/// without a null check.
		/// </summary>
		private string hyperlinkURL = "";
		private Border border = new Border();
		private GradientDrawer gradient = new GradientDrawer();
		private DrawingQuality drawingQuality = new DrawingQuality();
		private bool backgroundPicKeepAspect = true;
		private bool backgroundColorOn = true;
		private ixnebexStretch backgroundPicStretch = ixnebexStretch.ixnebexStretchNone;
		private ixnebexPosition backgroundPicPosition = ixnebexPosition.ixnebexPosCC;
		private double magnificationFactor = 2.0;
		private Size magnificationWindowSize = new Size(150, 150);
		private ixnebexZoomMode zoomMode = ixnebexZoomMode.AlwaysToCenter;
		#endregion

		#region events
		/// <summary>
		/// raised when the user has drawn a region (it is already in Regions)
		/// </summary>
		public event EventHandler<NewRegionEventArgs> NewRegion;

		/// <summary>
		/// raised when the user clicks a region that has no hyperlink
		/// </summary>
		public event EventHandler<RegionClickedEventArgs> RegionClicked;

		/// <summary>
		/// raised when the user has changed the zoom or the scroll position
		/// </summary>
		public event EventHandler ZoomFactorChanged;
		#endregion

		/// <summary>
		/// Order matters here. Layout, Regions, Digitizer and PreviewScroll are built first, then
		/// the scroll bars. SetAlign copies the PicPosition factors into ScrollZoom, and cmd must
		/// exist before StartDefaultCommand calls Detach on it. UpdateLayout runs last, once layout
		/// and digi are set.
		/// </summary>
		public IXNEBEXImage()
		{
			// Selectable together with TabStop lets the control take focus, which OnMouseDown
			// requests so key events reach it. ResizeRedraw repaints the whole control on every
			// resize.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			TabStop = true;

			license = new IXNEBEXImageLicense(this, IXNEBEXImageLicense.ReadKeyFromRegistry());
			layout = new Layout(this);
			regions = new Regions(this);
			digi = new Digitizer(this, scrollZoom);
			previewScroll = new PreviewScroll(this);

			hScrollBar = new HScrollBar();
			hScrollBar.Visible = false;
			// Both bars share one handler, which takes the other bar's current value for the
			// second coordinate.
			hScrollBar.Scroll += new ScrollEventHandler(ScrollBar_Scroll);
			vScrollBar = new VScrollBar();
			vScrollBar.Visible = false;
			vScrollBar.Scroll += new ScrollEventHandler(ScrollBar_Scroll);
			Controls.Add(hScrollBar);
			Controls.Add(vScrollBar);

			SetAlign();
			cmd = new ImgCommand(this);
			StartDefaultCommand();
			UpdateLayout(true);
		}

		/// <summary>
		/// The command is detached, and the preview helper, the context menu and the owned Picture
		/// copy are disposed. The base call then disposes the child scroll bars.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (cmd != null)
				{
					cmd.Detach();
				}
				previewScroll.Dispose();
				if (contextMenu != null)
				{
					contextMenu.Dispose();
					contextMenu = null;
				}
				if (pic.Picture != null)
				{
					pic.Picture.Dispose();
					pic.Picture = null;
				}
			}
			base.Dispose(disposing);
		}

		#region picture
		/// <summary>
		/// The picture shown. The control keeps a copy of the image it is given.
		/// </summary>
		[Category("Appearance"), DefaultValue(null), Description("returns or sets the picture shown")]
		public Image Picture
		{
			get { return pic.Picture; }
			set
			{
				Image old = pic.Picture;
				// new Bitmap makes a copy, so the caller keeps ownership of its own image. The
				// previous copy is disposed after the swap, and PictureChanged refits the zoom to
				// the new size.
				pic.Picture = (value != null) ? new Bitmap(value) : null;
				if (old != null)
				{
					old.Dispose();
				}
				PictureChanged();
			}
		}

		/// <summary>
		/// The picture shown, as IXNEBEXImageEdit (instead of Picture)
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IXNEBEXImageEdit IXNEBEXImageEdit
		{
			get { return pic.IXNEBEXImageEdit; }
			set
			{
				// The previous Image is disposed only when a non-null edit object is set;
				// assigning null leaves it alone.
				Image old = pic.Picture;
				pic.IXNEBEXImageEdit = value;
				if (value != null && old != null)
				{
					old.Dispose();
				}
				PictureChanged();
			}
		}

		/// <summary>
		/// Gives the magnifier the same picture object this control paints, so both draw the same
		/// content.
		/// </summary>
		internal IXNEBEXImageEditOrPicture IXNEBEXImageEditOrPicture
		{
			get { return pic; }
		}

		/// <summary>
		/// Fitting is switched back on, and ScrollZoom gets the new picture size before
		/// UpdateLayout so the fit and the scroll bar decision use it.
		/// </summary>
		private void PictureChanged()
		{
			m_bZoomToFit = true;
			scrollZoom.m_siPicture = pic.Size;
			UpdateLayout(true);
			Redraw();
		}
		#endregion

		#region commands
		/// <summary>
		/// Starts a command: the mouse then zooms, pans, magnifies or draws a region.
		/// </summary>
		public void StartCommand(ixnebexImgCommand command)
		{
			// cancel the running command first: its Cancel must not undo what the new one sets up
			cmd.Detach();
			CommandManager cm;
			// Each enum value maps to one command class. RegionEllipse and RegionCircle share
			// ImgEllipseCommand, with true passed for the circle. An unknown value throws after
			// the previous command is detached and before activeCommand changes.
			switch (command)
			{
				case ixnebexImgCommand.Select:
					cm = new ImgSelectCommand(this, digi);
					break;
				case ixnebexImgCommand.Pan:
					cm = new ImgPanCommand(this, digi);
					break;
				case ixnebexImgCommand.ZoomPlus:
					cm = new ImgZoomPlusCommand(this, digi);
					break;
				case ixnebexImgCommand.ZoomMinus:
					cm = new ImgZoomMinusCommand(this, digi);
					break;
				case ixnebexImgCommand.ZoomWindow:
					cm = new ImgZoomWindowCommand(this, digi);
					break;
				case ixnebexImgCommand.Magnification:
					cm = new ImgMagnificationCommand(this, digi);
					break;
				case ixnebexImgCommand.RegionPoint:
					cm = new ImgPointCommand(this, digi);
					break;
				case ixnebexImgCommand.RegionLine:
					cm = new ImgLineCommand(this, digi);
					break;
				case ixnebexImgCommand.RegionLineString:
					cm = new ImgLineStringCommand(this, digi);
					break;
				case ixnebexImgCommand.RegionPolygon:
					cm = new ImgPolygonCommand(this, digi);
					break;
				case ixnebexImgCommand.RegionRectangle:
					cm = new ImgRectangleCommand(this, digi);
					break;
				case ixnebexImgCommand.RegionEllipse:
					cm = new ImgEllipseCommand(this, digi, false);
					break;
				case ixnebexImgCommand.RegionCircle:
					cm = new ImgEllipseCommand(this, digi, true);
					break;
				case ixnebexImgCommand.RegionText:
					cm = new ImgTextCommand(this, digi);
					break;
				default:
					throw new ArgumentOutOfRangeException("command");
			}
			activeCommand = command;
			cmd.Attach(cm);
		}

		/// <summary>
		/// Starts the default command (Select): hyperlinks, region clicks, tool tips, context menu.
		/// </summary>
		public void StartDefaultCommand()
		{
			StartCommand(ixnebexImgCommand.Select);
		}

		/// <summary>
		/// The command started last
		/// </summary>
		[Browsable(false)]
		public ixnebexImgCommand ActiveCommand
		{
			get { return activeCommand; }
		}

		// cursor of the active command
		internal void SetMousePointer()
		{
			// The cursor comes from the attached command, or is m_curDefault when no command is
			// attached or the command has no cursor.
			CommandManager cm = cmd.AttachedCommand;
			Cursor = (cm != null && cm.Cursor != null) ? cm.Cursor : m_curDefault;
		}

		// opens HyperlinkURL
		internal void FollowLink()
		{
			// With the default empty URL, a click opens nothing.
			if (hyperlinkURL.Length > 0)
			{
				Utilities.GotoURL(hyperlinkURL);
			}
		}
		#endregion

		#region mouse and keys: forwarded to the active command
		// tells the command where the mouse is; returns the picture coordinates
		private void SetMousePositions(int x, int y, out double wx, out double wy)
		{
			// ScreenToWorld turns the client point into picture coordinates. The command then gets
			// the client point, the point relative to the image space's top left, and the picture
			// point twice. For example, image space at (2, 2) and a click at (50, 30) give (48,
			// 28) as the second point.
			scrollZoom.ScreenToWorld(x, y, out wx, out wy);
			CRect rc = digi.RcImageSpace;
			cmd.SetMousePositions(new CPoint(x, y), new CPoint(x - rc.Left, y - rc.Top), new CPointd(wx, wy), new CPointd(wx, wy));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Taking focus on a press lets the arrow and zoom keys act after the user clicks the
			// control.
			Focus();
			double wx, wy;
			SetMousePositions(e.X, e.Y, out wx, out wy);
			cmd.MouseDown(e.Button, e.X, e.Y, 0, wx, wy, 0);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			double wx, wy;
			SetMousePositions(e.X, e.Y, out wx, out wy);
			cmd.MouseMove(e.Button, e.X, e.Y, 0, wx, wy, 0);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			double wx, wy;
			SetMousePositions(e.X, e.Y, out wx, out wy);
			cmd.MouseUp(e.Button, e.X, e.Y, 0, wx, wy, 0);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			double wx, wy;
			SetMousePositions(e.X, e.Y, out wx, out wy);
			cmd.MouseClick(e.Button, e.X, e.Y, 0, wx, wy, 0);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			double wx, wy;
			SetMousePositions(e.X, e.Y, out wx, out wy);
			cmd.MouseDblClick(e.Button, e.X, e.Y, 0, wx, wy, 0);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			cmd.MouseEnter();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// Region tool tips are hidden before the command is told the mouse has left.
			regions.HideToolTip();
			cmd.MouseLeave();
		}

		/// <summary>
		/// Arrow keys normally move the focus. Reporting them as input keys while
		/// EnableKeyboardHandling is on sends them to OnKeyDown instead. Masking with KeyCode makes
		/// Shift, Ctrl or Alt combinations count too.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return enableKeyboardHandling;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// The command sees every key even with keyboard handling off. Ctrl+C copies only while
			// Clipboard is on, and it is checked before the handling switch.
			cmd.KeyDown((int)e.KeyCode);
			if (clipboard && e.Control && e.KeyCode == Keys.C)
			{
				CopyToClipboard();
			}
			if (!enableKeyboardHandling)
			{
				return;
			}
			// arrows scroll a tenth of the window, + and - zoom
			int stepX = Math.Max(scrollZoom.m_siScreen.Width / 10, 1);
			int stepY = Math.Max(scrollZoom.m_siScreen.Height / 10, 1);
			switch (e.KeyCode)
			{
				case Keys.Left:
					scrollZoom.ScrollToRelative(-stepX, 0);
					break;
				case Keys.Right:
					scrollZoom.ScrollToRelative(stepX, 0);
					break;
				case Keys.Up:
					scrollZoom.ScrollToRelative(0, -stepY);
					break;
				case Keys.Down:
					scrollZoom.ScrollToRelative(0, stepY);
					break;
				case Keys.Add:
				case Keys.Oemplus:
					// The zoom keys return here because ZoomStep already updates the layout,
					// repaints and raises the event.
					ZoomStep(true);
					return;
				case Keys.Subtract:
				case Keys.OemMinus:
					ZoomStep(false);
					return;
				default:
					return;
			}
			// Only the arrow cases reach this point. The scroll bars follow the new position, the
			// control repaints, and listeners hear of the scroll.
			RecalculateScroller();
			Redraw();
			OnZoomFactorChanged(EventArgs.Empty);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			cmd.KeyUp((int)e.KeyCode);
		}
		#endregion

		#region zoom and scroll
		/// <summary>
		/// Zoom factor (1: one picture pixel per screen pixel), between 1/32 and 32
		/// </summary>
		[Category("Behavior"), DefaultValue(1.0), Description("returns or sets the zoom factor (1/32 to 32)")]
		public double ZoomFactor
		{
			// Returns the horizontal zoom only. ZoomToFit can leave X and Y different when the
			// aspect is not kept, while this setter gives both the same value.
			get { return scrollZoom.m_dZoomX; }
			set
			{
				// NaN fails every comparison, so it needs its own check; the limits come from
				// ScrollZoom.
				if (double.IsNaN(value) || value < ScrollZoom.ZoomFactorMin || value > ScrollZoom.ZoomFactorMax)
				{
					throw new ArgumentOutOfRangeException("ZoomFactor", value, "the zoom factor must lie between 1/32 and 32");
				}
				// An explicit zoom ends fitting, so a later resize keeps this value instead of
				// refitting.
				m_bZoomToFit = false;
				scrollZoom.SetZoom(value, value);
				RecalculateScroller();
				Redraw();
			}
		}

		[Browsable(false)]
		public ixnebexZoomMode ZoomMode
		{
			get { return zoomMode; }
		}

		/// <summary>
		/// The next zoom factor up or down (within the limits); false if there is none
		/// </summary>
		internal bool ZoomGetNextZoomFactor(bool zoomIn, out double zf)
		{
			// The zoom is multiplied or divided by ScrollZoom.ZoomStep and clamped with LimitZoom.
			// At a limit the clamped value equals the current zoom, so the method returns false.
			double zoom = scrollZoom.m_dZoomX;
			zf = ScrollZoom.LimitZoom(zoomIn ? zoom * ScrollZoom.ZoomStep : zoom / ScrollZoom.ZoomStep);
			return zf != zoom;
		}

		// one zoom step around the middle of the window
		private void ZoomStep(bool zoomIn)
		{
			// The result is not checked. At a limit zf equals the current zoom, which is set
			// again, and the event still fires.
			double zf;
			ZoomGetNextZoomFactor(zoomIn, out zf);
			ZoomFactor = zf;
			OnZoomFactorChanged(EventArgs.Empty);
		}

		private void ScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			// WinForms raises Scroll before it stores the new Value, so the moving bar's position
			// is taken from e.NewValue and the other bar's from Value.
			int x = (sender == hScrollBar) ? e.NewValue : hScrollBar.Value;
			int y = (sender == vScrollBar) ? e.NewValue : vScrollBar.Value;
			scrollZoom.ScrollTo(x, y);
			Redraw();
			OnZoomFactorChanged(EventArgs.Empty);
		}

		// zoom and place of the picture from PicStretch, PicKeepAspect and PicPosition
		private void ZoomToFit()
		{
			// The picture is aligned in a rectangle of the image-space size at (0, 0). The
			// result's size gives each axis's zoom, and its offset becomes a negative scroll
			// position. Example: a 200×100 picture in 400×400 with Fit and aspect kept gives rc
			// (0, 100, 400, 200), zoom 2 on both axes and scroll (0, −100) before
			// KeepScrollPosInLimits.
			Size size = pic.Size;
			Rectangle rc;
			AlignImageIntern(new Rectangle(Point.Empty, scrollZoom.m_siScreen), size, picPosition, picKeepAspect,
				picStretch == ixnebexStretch.ixnebexStretchHorizontal || picStretch == ixnebexStretch.ixnebexStretchBoth,
				picStretch == ixnebexStretch.ixnebexStretchVertical || picStretch == ixnebexStretch.ixnebexStretchBoth,
				out rc);
			// An empty picture, or a stretch into a zero-sized image space, leaves no area, and
			// the zoom falls back to 1.
			if (rc.Width <= 0 || rc.Height <= 0)
			{
				scrollZoom.m_dZoomX = scrollZoom.m_dZoomY = 1.0;
				scrollZoom.KeepScrollPosInLimits();
				return;
			}
			// The picture size is non-zero here, because AlignImageIntern returns an empty result
			// for an empty picture. LimitZoom can clamp the ratio, so the picture may then not
			// fill rc exactly.
			scrollZoom.m_dZoomX = ScrollZoom.LimitZoom(rc.Width / (double)size.Width);
			scrollZoom.m_dZoomY = ScrollZoom.LimitZoom(rc.Height / (double)size.Height);
			scrollZoom.m_dScrollPosX = -rc.Left;
			scrollZoom.m_dScrollPosY = -rc.Top;
			scrollZoom.KeepScrollPosInLimits();
		}

		/// <summary>
		/// Places a picture of size pic in rc: keepAspect keeps its proportions, stretchHorizontal /
		/// stretchVertical scale it to the width / height of rc, pos places it (Fit: scaled to rc, centered).
		/// </summary>
		internal void AlignImageIntern(Rectangle rc, Size pic, ixnebexPosition pos, bool keepAspect, bool stretchHorizontal, bool stretchVertical, out Rectangle result)
		{
			// An empty picture size returns Rectangle.Empty before any scale is divided by it.
			if (pic.Width <= 0 || pic.Height <= 0)
			{
				result = Rectangle.Empty;
				return;
			}
			if (pos == ixnebexPosition.Fit)
			{
				stretchHorizontal = stretchVertical = true;
			}
			// An axis that is not stretched keeps scale 1.
			double sx = stretchHorizontal ? rc.Width / (double)pic.Width : 1.0;
			double sy = stretchVertical ? rc.Height / (double)pic.Height : 1.0;
			if (keepAspect)
			{
				// With the aspect kept, stretching both axes takes the smaller scale so the
				// picture fits inside rc. Stretching one axis lets that scale drive both, so a
				// 100×50 picture stretched to a 300-wide rc becomes 300×150 whatever rc's height.
				// With neither axis stretched, sy is 1.
				double s = (stretchHorizontal && stretchVertical) ? Math.Min(sx, sy) : (stretchHorizontal ? sx : sy);
				sx = sy = s;
			}
			int width = (int)Math.Round(pic.Width * sx);
			int height = (int)Math.Round(pic.Height * sy);
			double fx, fy;
			PositionFactors(pos, out fx, out fy);
			// The leftover space, which may be negative, is split by the position factors. For a
			// width of 300 in a 400-wide rc, factor 0.5 gives rc.Left + 50 and factor 1 gives
			// rc.Left + 100.
			result = new Rectangle(
				rc.Left + (int)Math.Round((rc.Width - width) * fx),
				rc.Top + (int)Math.Round((rc.Height - height) * fy),
				width, height);
		}

		// 0 left / top, 0.5 centered, 1 right / bottom
		private static void PositionFactors(ixnebexPosition pos, out double fx, out double fy)
		{
			switch (pos)
			{
				case ixnebexPosition.ixnebexPosLC:
					fx = 0.0; fy = 0.5;
					break;
				case ixnebexPosition.ixnebexPosLD:
					fx = 0.0; fy = 1.0;
					break;
				case ixnebexPosition.ixnebexPosCU:
					fx = 0.5; fy = 0.0;
					break;
				case ixnebexPosition.ixnebexPosCC:
				case ixnebexPosition.Fit:
					fx = 0.5; fy = 0.5;
					break;
				case ixnebexPosition.ixnebexPosCD:
					fx = 0.5; fy = 1.0;
					break;
				case ixnebexPosition.ixnebexPosRU:
					fx = 1.0; fy = 0.0;
					break;
				case ixnebexPosition.ixnebexPosRC:
					fx = 1.0; fy = 0.5;
					break;
				case ixnebexPosition.ixnebexPosRD:
					fx = 1.0; fy = 1.0;
					break;
				default:
					// ixnebexPosLU, ixnebexPosNone
					fx = 0.0; fy = 0.0;
					break;
			}
		}

		// where a picture smaller than the window lies
		private void SetAlign()
		{
			// Writes straight into ScrollZoom's alignment fields, so it must run again whenever
			// PicPosition changes, as that setter does.
			PositionFactors(picPosition, out scrollZoom.m_dAlignX, out scrollZoom.m_dAlignY);
		}
		#endregion

		#region layout
		/// <summary>
		/// Repaints the control
		/// </summary>
		public void Redraw()
		{
			// Only invalidates; the actual painting happens later in OnPaint, and several
			// invalidations before it lead to one paint.
			Invalidate();
		}

		// scroll bars after a change of the zoom or the scroll position
		internal void RecalculateScroller()
		{
			// Passes false, so the zoom is not refitted and a zoom or scroll just made is kept.
			UpdateLayout(false);
		}

		// scroll bars and image space after a change of the zoom
		internal void RepositionControls()
		{
			// Same as RecalculateScroller: layout and limits are updated without refitting.
			UpdateLayout(false);
		}

		internal HScrollBar HScrollBar
		{
			get { return hScrollBar; }
		}

		internal VScrollBar VScrollBar
		{
			get { return vScrollBar; }
		}

		// the corner between the scroll bars (the preview scroll window's button)
		internal Rectangle ScrollerCorner()
		{
			return layout.ScrollerCorner(new CRect(ClientRectangle)).ToRectangle();
		}

		// scroll bars (both or none, see Layout), image space; bFit: the zoom follows
		// PicStretch, PicKeepAspect and PicPosition again, unless the user has zoomed or scrolled
		private void UpdateLayout(bool bFit)
		{
			// layout is assigned in the constructor body, so a size or visibility event raised
			// before that returns here.
			if (layout == null)
			{
				return;
			}
			CRect rcClient = new CRect(ClientRectangle);
			int borderWidth = layout.BorderWidth();
			// The client area minus the border on each side is the space the picture would have
			// without bars. The needed drawing size is compared with it.
			CRect rcNoScrollBars = CRect.FromLTRB(rcClient.Left + borderWidth, rcClient.Top + borderWidth,
				rcClient.Right - borderWidth, rcClient.Bottom - borderWidth);
			bool bShow = false;
			if (scrolling && !pic.IsEmpty)
			{
				// Fitting first sets the zoom that the comparison below depends on.
				// ApplyImageSpace runs again further down with the final image space.
				if (bFit && m_bZoomToFit)
				{
					// the fitted zoom decides whether scroll bars are needed
					ApplyImageSpace(rcNoScrollBars, true);
				}
				// Both bars appear together if either axis overflows. For example, a picture that
				// needs 500×200 in a 400×300 area gets both bars.
				bShow = scrollZoom.NeededDrawWidth() > rcNoScrollBars.Width || scrollZoom.NeededDrawHeight() > rcNoScrollBars.Height;
			}
			if (bShow)
			{
				hScrollBar.Bounds = layout.HScrollPosFromCompleteWindowRect(rcClient).ToRectangle();
				vScrollBar.Bounds = layout.VScrollPosFromCompleteWindowRect(rcClient).ToRectangle();
			}
			hScrollBar.Visible = bShow;
			vScrollBar.Visible = bShow;
			// The image space comes from Layout after the bars' visibility is set. When fitting is
			// on, the zoom is fitted again to that space.
			ApplyImageSpace(layout.ImageSpaceRect(rcClient), bFit);
			if (bShow)
			{
				// Bar positions are offsets from ScrollMinX and ScrollMinY, so each bar starts at
				// 0 wherever the scroll range begins.
				SetScrollBar(hScrollBar, scrollZoom.NeededDrawWidth(), scrollZoom.m_siScreen.Width, scrollZoom.m_dScrollPosX - scrollZoom.ScrollMinX());
				SetScrollBar(vScrollBar, scrollZoom.NeededDrawHeight(), scrollZoom.m_siScreen.Height, scrollZoom.m_dScrollPosY - scrollZoom.ScrollMinY());
			}
		}

		/// <summary>
		/// Keeps the Digitizer and ScrollZoom on the same image space. A negative size from a very
		/// small control is clamped to 0.
		/// </summary>
		private void ApplyImageSpace(CRect rc, bool bFit)
		{
			digi.RcImageSpace = rc;
			scrollZoom.m_ptOrigin = new Point(rc.Left, rc.Top);
			scrollZoom.m_siScreen = new Size(Math.Max(rc.Width, 0), Math.Max(rc.Height, 0));
			if (bFit && m_bZoomToFit)
			{
				ZoomToFit();
			}
			else
			{
				// Without fitting, the current scroll position is only pulled back inside the
				// limits of the new image space.
				scrollZoom.KeepScrollPosInLimits();
			}
		}

		/// <summary>
		/// A WinForms bar reaches at most Maximum − LargeChange + 1, so Maximum is the needed size
		/// minus 1 and LargeChange is the visible size. Example: needed 1000.4 and screen 300 give
		/// Maximum 1000, LargeChange 300 and SmallChange 30, and a position of 800 is clamped to
		/// 701.
		/// </summary>
		private static void SetScrollBar(ScrollBar sb, double needed, int screen, double pos)
		{
			sb.Minimum = 0;
			sb.Maximum = Math.Max((int)Math.Ceiling(needed) - 1, 0);
			sb.LargeChange = Math.Max(screen, 1);
			sb.SmallChange = Math.Max(screen / 10, 1);
			// Value is set last and clamped into range because ScrollBar.Value throws outside
			// Minimum..Maximum.
			sb.Value = Math.Min(Math.Max((int)Math.Round(pos), 0), Math.Max(sb.Maximum - sb.LargeChange + 1, 0));
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Refits only while fitting is still on; otherwise the zoom stays, and only the bars
			// and limits follow the new size.
			UpdateLayout(true);
		}

		// Layout sees the scroll bars only while the control is visible
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			UpdateLayout(true);
		}
		#endregion

		#region painting
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// everything is painted in OnPaint
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics dc = e.Graphics;
			CRect rcClient = new CRect(ClientRectangle);
			// Clip rectangle for the picture and the regions; the background fills the whole area
			// inside the border.
			Rectangle rcImageSpace = digi.RcImageSpace.ToRectangle();
			// The quality settings apply to this paint only and are restored in finally, even if
			// drawing throws.
			drawingQuality.ApplyToGraphics(dc);
			try
			{
				// the border first: it returns the area inside it
				border.DrawBorder(dc, ref rcClient);
				DrawBackground(dc, rcClient);
				// The clip keeps a zoomed or scrolled picture and the regions inside the image
				// space, off the border.
				dc.SetClip(rcImageSpace);
				if (!pic.IsEmpty)
				{
					pic.DrawImage(dc, scrollZoom.PictureScreenRect(), pictureIsTransparent);
				}
				regions.Draw(dc, rcImageSpace, scrollZoom);
				// After ResetClip the Digitizer overlay and the scroller corner draw without the
				// image-space clip.
				dc.ResetClip();
				digi.Draw(dc);
				DrawScrollerCorner(dc);
				if (license.IsDemoVersion())
				{
					dc.DrawString("IXNEBEXImage demo version", Font, Brushes.Gray, rcImageSpace.Left + 2, rcImageSpace.Bottom - Font.Height - 2);
				}
			}
			finally
			{
				drawingQuality.RestoreGraphics(dc);
			}
			// Reached only when painting completed without an exception.
			m_bImageIsAtLeastOnetimeDrawn = true;
			base.OnPaint(e);
		}

		// background color, gradient, background image
		private void DrawBackground(Graphics dc, CRect rc)
		{
			// With BackgroundColorOn off, the parent's color is used, or the system control color
			// when there is no parent.
			Color col = backgroundColorOn ? BackColor : ((Parent != null) ? Parent.BackColor : SystemColors.Control);
			using (SolidBrush brush = new SolidBrush(col))
			{
				dc.FillRectangle(brush, rc.ToRectangle());
			}
			// The layers are drawn in order color, gradient, image, each over the one before.
			gradient.DrawGradientToDc(dc, rc);
			Image imgBack = BackgroundImage;
			if (imgBack != null)
			{
				// Both repeat modes tile the image with a TextureBrush. Every other mode places it
				// once through the same alignment as the picture.
				if (backgroundPicStretch == ixnebexStretch.ixnebexStretchRepeat || backgroundPicStretch == ixnebexStretch.ixnebexStretchRepeatTexture)
				{
					using (TextureBrush brush = new TextureBrush(imgBack))
					{
						dc.FillRectangle(brush, rc.ToRectangle());
					}
				}
				else
				{
					Rectangle rcBack;
					AlignImageIntern(rc.ToRectangle(), imgBack.Size, backgroundPicPosition, backgroundPicKeepAspect,
						backgroundPicStretch == ixnebexStretch.ixnebexStretchHorizontal || backgroundPicStretch == ixnebexStretch.ixnebexStretchBoth,
						backgroundPicStretch == ixnebexStretch.ixnebexStretchVertical || backgroundPicStretch == ixnebexStretch.ixnebexStretchBoth,
						out rcBack);
					dc.DrawImage(imgBack, rcBack);
				}
			}
		}

		private void DrawScrollerCorner(Graphics dc)
		{
			Rectangle rc = ScrollerCorner();
			// A corner rectangle without area means there is nothing to draw.
			if (rc.Width <= 0 || rc.Height <= 0)
			{
				return;
			}
			dc.FillRectangle(SystemBrushes.Control, rc);
			if (previewScrollWindow)
			{
				// The inset outline marks the corner as the button of the preview scroll window.
				rc.Inflate(-4, -4);
				dc.DrawRectangle(SystemPens.ControlDarkDark, rc);
			}
		}
		#endregion

		#region regions, context menu, events
		/// <summary>
		/// The regions drawn by the user, pen, brush and font of new regions
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Regions Regions
		{
			get { return regions; }
		}

		// shows the context menu (if PopupMenu is on)
		internal void ContextMenuExecute(Point pt)
		{
			// The menu is rebuilt on every call, so the Copy item follows the current Clipboard
			// setting. The previous menu is disposed first.
			if (!popupMenu)
			{
				return;
			}
			if (contextMenu != null)
			{
				contextMenu.Dispose();
			}
			contextMenu = new ContextMenuStrip();
			contextMenu.Items.Add("Zoom in", null, delegate { ZoomStep(true); });
			contextMenu.Items.Add("Zoom out", null, delegate { ZoomStep(false); });
			contextMenu.Items.Add("Zoom window", null, delegate { StartCommand(ixnebexImgCommand.ZoomWindow); });
			contextMenu.Items.Add("Pan", null, delegate { StartCommand(ixnebexImgCommand.Pan); });
			contextMenu.Items.Add("Magnifier", null, delegate { StartCommand(ixnebexImgCommand.Magnification); });
			if (clipboard)
			{
				contextMenu.Items.Add(new ToolStripSeparator());
				contextMenu.Items.Add("Copy", null, delegate { CopyToClipboard(); });
			}
			contextMenu.Items.Add(new ToolStripSeparator());
			contextMenu.Items.Add("Properties...", null, delegate { ShowPropertyPage(); });
			// pt is taken as a point in this control's client coordinates.
			contextMenu.Show(this, pt);
		}

		private void ShowPropertyPage()
		{
			// Shown modally and owned by the containing form; the page is disposed when it closes.
			using (FormPropertyPage page = new FormPropertyPage(this, null))
			{
				page.ShowDialog(FindForm());
			}
		}

		private void CopyToClipboard()
		{
			// Only the Picture image is copied; with no Image set, nothing happens.
			if (pic.Picture != null)
			{
				System.Windows.Forms.Clipboard.SetImage(pic.Picture);
			}
		}

		protected internal virtual void OnNewRegion(NewRegionEventArgs e)
		{
			// The region is added before handlers run. An override that skips the base call keeps
			// the region out of Regions.
			regions.Add(e.Region);
			if (NewRegion != null)
			{
				NewRegion(this, e);
			}
		}

		protected internal virtual void OnRegionClicked(RegionClickedEventArgs e)
		{
			if (RegionClicked != null)
			{
				RegionClicked(this, e);
			}
		}

		protected internal virtual void OnZoomFactorChanged(EventArgs e)
		{
			// the user has zoomed or scrolled: the scroll bars follow, a resize keeps the zoom
			m_bZoomToFit = false;
			UpdateLayout(false);
			if (ZoomFactorChanged != null)
			{
				ZoomFactorChanged(this, e);
			}
		}
		#endregion

		#region properties (property page)
		[Category("Behavior"), DefaultValue(true), Description("shows scroll bars when the picture is larger than the window")]
		public bool Scrolling
		{
			get { return scrolling; }
			set
			{
				// UpdateLayout(true) shows or hides the bars and refits if fitting is still on.
				scrolling = value;
				UpdateLayout(true);
				Redraw();
			}
		}

		[Category("Appearance"), DefaultValue(false), Description("shows the picture mirrored left to right")]
		public bool MirrorHorizontal
		{
			get { return scrollZoom.m_bMirrorHorizontal; }
			set
			{
				// Only ScrollZoom's flag changes. The magnifier reads this property too and
				// mirrors its drawing the same way.
				scrollZoom.m_bMirrorHorizontal = value;
				Redraw();
			}
		}

		[Category("Appearance"), DefaultValue(false), Description("shows the picture mirrored top to bottom")]
		public bool MirrorVertical
		{
			get { return scrollZoom.m_bMirrorVertical; }
			set
			{
				scrollZoom.m_bMirrorVertical = value;
				Redraw();
			}
		}

		[Category("Appearance"), DefaultValue(true), Description("keeps the proportions of a stretched picture")]
		public bool PicKeepAspect
		{
			get { return picKeepAspect; }
			set
			{
				picKeepAspect = value;
				// Setting any fit property turns fitting back on, which replaces a zoom the user
				// chose.
				m_bZoomToFit = true;
				UpdateLayout(true);
				Redraw();
			}
		}

		[Category("Appearance"), DefaultValue(ixnebexStretch.ixnebexStretchNone), Description("stretches the picture to the window")]
		public ixnebexStretch PicStretch
		{
			get { return picStretch; }
			set
			{
				picStretch = value;
				m_bZoomToFit = true;
				UpdateLayout(true);
				Redraw();
			}
		}

		[Category("Appearance"), DefaultValue(ixnebexPosition.ixnebexPosCC), Description("place of the picture in the window")]
		public ixnebexPosition PicPosition
		{
			get { return picPosition; }
			set
			{
				picPosition = value;
				// SetAlign runs before UpdateLayout so that ScrollZoom holds the new alignment
				// when the layout is computed.
				SetAlign();
				m_bZoomToFit = true;
				UpdateLayout(true);
				Redraw();
			}
		}

		[Category("Behavior"), DefaultValue(true), Description("shows the context menu on a right click")]
		public bool PopupMenu
		{
			get { return popupMenu; }
			set { popupMenu = value; }
		}

		[Category("Behavior"), DefaultValue(false), Description("the picture follows the mouse while panning or in the preview scroll window")]
		public bool MoveWithPreview
		{
			get { return moveWithPreview; }
			set { moveWithPreview = value; }
		}

		[Category("Behavior"), DefaultValue(false), Description("a click in the corner between the scroll bars opens a preview to scroll with")]
		public bool PreviewScrollWindow
		{
			get { return previewScrollWindow; }
			set
			{
				previewScrollWindow = value;
				Redraw();
			}
		}

		[Category("Behavior"), Description("size of the preview scroll window")]
		public Size PreviewScrollWindowSize
		{
			get { return previewScrollWindowSize; }
			set { previewScrollWindowSize = value; }
		}

		[Category("Appearance"), DefaultValue(false), Description("the color of the upper left pixel of the picture is transparent")]
		public bool PictureIsTransparent
		{
			get { return pictureIsTransparent; }
			set
			{
				// Passed to pic.DrawImage on every paint, both here and in the magnifier.
				pictureIsTransparent = value;
				Redraw();
			}
		}

		[Category("Behavior"), DefaultValue(true), Description("arrow keys scroll, + and - zoom")]
		public bool EnableKeyboardHandling
		{
			get { return enableKeyboardHandling; }
			// Read by IsInputKey and OnKeyDown on each key, so a change takes effect with the next
			// key.
			set { enableKeyboardHandling = value; }
		}

		[Category("Behavior"), DefaultValue(false), Description("Ctrl+C and the context menu copy the picture to the clipboard")]
		public bool Clipboard
		{
			get { return clipboard; }
			// Checked on Ctrl+C and each time the context menu is built.
			set { clipboard = value; }
		}

		[Category("Behavior"), DefaultValue(""), Description("link opened by a click on the picture")]
		public string HyperlinkURL
		{
			get { return hyperlinkURL; }
			set { hyperlinkURL = (value == null) ? "" : value; }
		}

		[Category("Appearance"), Description("border of the control")]
		public Border Border
		{
			get { return border; }
			set
			{
				// Null resets to a default Border. UpdateLayout(true) follows because the border
				// width changes the image space.
				border = (value != null) ? value : new Border();
				UpdateLayout(true);
				Redraw();
			}
		}

		[Category("Appearance"), Description("gradient drawn as background")]
		public GradientDrawer Gradient
		{
			get { return gradient; }
			set
			{
				gradient = (value != null) ? value : new GradientDrawer();
				Redraw();
			}
		}

		[Category("Appearance"), Description("quality settings of the drawing")]
		public DrawingQuality DrawingQuality
		{
			get { return drawingQuality; }
			set
			{
				// Null falls back to a new default object, so painting never works with a null
				// quality setting.
				drawingQuality = (value != null) ? value : new DrawingQuality();
				Redraw();
			}
		}

		/// <summary>
		/// Background image. The control keeps a copy of the image it is given.
		/// </summary>
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set
			{
				Image old = base.BackgroundImage;
				// Same pattern as Picture: a copy is stored and the previous copy is disposed.
				base.BackgroundImage = (value != null) ? new Bitmap(value) : null;
				if (old != null)
				{
					old.Dispose();
				}
				Redraw();
			}
		}

		[Category("Appearance"), DefaultValue(true), Description("keeps the proportions of a stretched background image")]
		public bool BackgroundPicKeepAspect
		{
			get { return backgroundPicKeepAspect; }
			set
			{
				backgroundPicKeepAspect = value;
				Redraw();
			}
		}

		[Category("Appearance"), DefaultValue(true), Description("fills the background with BackColor")]
		public bool BackgroundColorOn
		{
			get { return backgroundColorOn; }
			set
			{
				backgroundColorOn = value;
				Redraw();
			}
		}

		[Category("Appearance"), DefaultValue(ixnebexStretch.ixnebexStretchNone), Description("stretches or repeats the background image")]
		public ixnebexStretch BackgroundPicStretch
		{
			get { return backgroundPicStretch; }
			set
			{
				backgroundPicStretch = value;
				Redraw();
			}
		}

		[Category("Appearance"), DefaultValue(ixnebexPosition.ixnebexPosCC), Description("place of the background image")]
		public ixnebexPosition BackgroundPicPosition
		{
			get { return backgroundPicPosition; }
			set
			{
				backgroundPicPosition = value;
				Redraw();
			}
		}

		/// <summary>
		/// The magnifier multiplies its factor with ZoomFactor: at zoom 1.5, a factor of 2 draws
		/// the picture at 3.
		/// </summary>
		[Category("Behavior"), DefaultValue(2.0), Description("magnification of the magnifier relative to the zoom")]
		public double MagnificationFactor
		{
			get { return magnificationFactor; }
			set { magnificationFactor = value; }
		}

		[Category("Behavior"), Description("size of the magnifier")]
		public Size MagnificationWindowSize
		{
			get { return magnificationWindowSize; }
			set { magnificationWindowSize = value; }
		}
		#endregion
	}
}
