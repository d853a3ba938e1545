/*
 * Mirrors the layers of a view in a CheckedListBox and writes check-box changes back as layer
 * visibility. Both ListBox and IXNEBEXView must be set before UpdateLayers runs. It rebuilds the
 * list in layer order, so list index i and layer index i name the same layer until the layers
 * change.
 */
using System;
using System.Windows.Forms;

using IXNEBEX;

namespace FenneRo
{
	/// <summary>
	/// Shows the layers of an IXNEBEXView in a CheckedListBox,
	/// the check box of an entry switches its layer on and off.
	/// </summary>
	public class CLayers
	{
		private CheckedListBox listBox_ = null;
		private IXNEBEXView view_ = null;
		private bool showDetails_ = false;
		/// <summary>
		/// Set only while UpdateLayers refills the list, so listBox_ItemCheck ignores any check
		/// events raised while filling.
		/// </summary>
		private bool updating_ = false;

		public CLayers()
		{
		}

		public CheckedListBox ListBox
		{
			get { return listBox_; }
			set
			{
				// Unhooking the old box first keeps a single handler, even when the same box is
				// assigned twice.
				if (listBox_ != null)
					listBox_.ItemCheck -= new ItemCheckEventHandler(listBox_ItemCheck);
				listBox_ = value;
				if (listBox_ != null)
					listBox_.ItemCheck += new ItemCheckEventHandler(listBox_ItemCheck);
			}
		}

		public bool ShowDetails
		{
			get { return showDetails_; }
			set { showDetails_ = value; }
		}

		public IXNEBEXView IXNEBEXView
		{
			get { return view_; }
			set { view_ = value; }
		}

		//***********************************************************************
		// UpdateLayers: fill the list with the layers of the view
		//***********************************************************************
		public void UpdateLayers()
		{
			updating_ = true;
			try
			{
				listBox_.Items.Clear();
				IXNEBEXViewLayers layers = view_.Layers;
				for (int i = 0; i < layers.Count; i++)
				{
					IXNEBEXViewLayer layer = layers.GetAt(i);
					listBox_.Items.Add(LayerText(layer), layer.Visible);
				}
			}
			finally
			{
				updating_ = false;
			}
		}

		private string LayerText(IXNEBEXViewLayer layer)
		{
			if (!showDetails_)
				return layer.Name;
			// With details on, a layer "Sky" at opacity 50 without content reads "Sky (opacity
			// 50%, empty)".
			return String.Format("{0} (opacity {1}%, {2})", layer.Name, layer.Opacity, layer.HasContent ? "content" : "empty");
		}

		private void listBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (updating_ || view_ == null)
				return;
			try
			{
				// e.Index is used directly as the layer index, relying on the order UpdateLayers
				// wrote.
				IXNEBEXViewLayer layer = view_.Layers.GetAt(e.Index);
				// e.NewValue is the state about to be applied; the list still reports the old one
				// here.
				layer.Visible = (e.NewValue == CheckState.Checked);
				view_.Redraw();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
