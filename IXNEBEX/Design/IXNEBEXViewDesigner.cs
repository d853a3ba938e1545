/*
 * Windows Forms design-time designer that, on initialization, casts the designed control to
 * IXNEBEXView and sets its DesignerInitialized flag to true.
 */
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.ComponentModel;
using IXNEBEX;

namespace IXNEBEX.Design
{
	public class IXNEBEXViewDesigner : ControlDesigner
	{
		DesignerVerbCollection verbs;
		IXNEBEXView ixnebexCtrl;
		public override DesignerVerbCollection Verbs
		{
			get
			{
				return verbs;
			}
		}
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);
			// The cast throws InvalidCastException if this designer is attached to a control that
			// is not an IXNEBEXView.
			this.ixnebexCtrl = (IXNEBEXView)this.Control;
			ixnebexCtrl.DesignerInitialized = true;
		}
	}
}
