using System;

namespace FenneRo
	{
	/// <summary>
	/// Global settings of the demo, handed from FormMain to every demo form.
	/// </summary>
	public class ViewSettings
		{
		/// <summary>
		/// Both flags are fixed at construction and have no setters, so a ViewSettings instance
		/// never changes after it is handed out.
		/// </summary>
		private bool useDirectX_ = false;
		private bool useGdiPlus_ = false;

		/// <summary>
		/// Initializes a new instance of ViewSettings.
		/// </summary>
		/// <param name="useDirectX">draw the IXNEBEXView controls with DirectX</param>
		/// <param name="useGdiPlus">draw the IXNEBEXView controls with GdiPlus</param>
		public ViewSettings( bool useDirectX, bool useGdiPlus )
			{
			useDirectX_ = useDirectX;
			useGdiPlus_ = useGdiPlus;
			}

		/// <summary>
		/// Use DirectX as hardware provider
		/// </summary>
		public bool UseDirectX
			{
			get { return useDirectX_; }
			}

		/// <summary>
		/// Use GdiPlus as drawing provider
		/// </summary>
		public bool UseGdiPlus
			{
			get { return useGdiPlus_; }
			}
		}
	}
