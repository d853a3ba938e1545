namespace IXNEBEX.Design {
  using System.ComponentModel.Design;
  using System.Drawing.Design;
  using System.Windows.Forms;
  using System.Windows.Forms.Design;
  using IXNEBEX;
  //IXNEBEXThumbnailDesigner, a .NET based control designer for the IXNEBEXThumbnail control.
  public class IXNEBEXThumbnailDesigner : ControlDesigner {
    //DesignerVerbCollection verbs to show under the Verbs menu opiton, in the properties window.
    DesignerVerbCollection verbs;
    IXNEBEXThumbnail ixnebexCtrl;
    
    public override DesignerVerbCollection Verbs {
      get {
        return verbs;
      }
    }
    
    public override void Initialize(System.ComponentModel.IComponent component) {
      // Must come first, because base.Initialize stores the component that this.Control returns.
      // The cast below then throws InvalidCastException unless that component is an
      // IXNEBEXThumbnail.
      base.Initialize (component);
      
      //Obtain the wrapped control, to be exposed in this designer through the Control Property.
      ixnebexCtrl = (IXNEBEXThumbnail) this.Control;
      ixnebexCtrl.DesignerInitialized = true;
    }

  }
}
