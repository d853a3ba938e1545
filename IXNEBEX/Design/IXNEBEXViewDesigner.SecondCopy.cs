/*
 * Design-time designer for IXNEBEXView; when it is attached, it sets the DesignerInitialized flag
 * on the hosted control.
 */
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.CodeDom;
using System.Windows.Forms;

namespace IXNEBEX.Design
{
    public class IXNEBEXViewDesigner : ControlDesigner
    {
        private DesignerVerbCollection verbs = null;
        public override DesignerVerbCollection Verbs
        {
            get
            {
                return verbs;
            }
        }

        IXNEBEXView ixnebexCtrl;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // base.Initialize must run first because it sets this.Control, and the cast throws
            // InvalidCastException for any other control type.
            ixnebexCtrl = ((IXNEBEXView)(this.Control));
            ixnebexCtrl.DesignerInitialized = true;
        }
    }
}
