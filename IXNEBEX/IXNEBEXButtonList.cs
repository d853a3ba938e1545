/*
 * Wraps a native button-list object in a managed class. The static constructor loads the native
 * library once, checks that its file version starts with the required prefix, and resolves the
 * create, free and error entry points; any failure is recorded as a message rather than thrown.
 * Each instance holds one native object pointer in obj, which a constructor creates or adopts and
 * Dispose releases. Every other public method resolves its own entry point on first use and caches
 * the address in a static field shared by all instances. It then calls that address through the
 * common invoker import and hands the returned status code to SC, which turns non-zero codes into
 * exceptions.
 */
namespace IXNEBEX {

using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.ComponentModel;


/// <summary>Arrayverwaltung fuer IXNEBEXButton-Buttons</summary>
public class IXNEBEXButtonList:IDisposable
{
   static private string strDll_TIMEBUTLI_="TUtiAP50.dll";
   /// <summary>
   /// Module handle of the loaded library, used by GetProc for every entry-point lookup. A value of
   /// 0 means the library is not loaded, or FreeStaticResources has already released it.
   /// </summary>
   static private int hmod_=0;
   /// <summary>
   /// Set only at the very end of the static constructor, after loading, the version check and the
   /// required lookups have all succeeded.
   /// </summary>
   static private bool bIsDllInitialized_=false;

   /// <summary>
   /// Cached entry-point addresses shared by all instances, where 0 means not yet resolved. The
   /// static constructor fills the first four, fills the event pair only when HasEvents is true,
   /// and leaves the rest to the method that needs each one.
   /// </summary>
   static private int fpCreateCTHBButtonList=0;
   static private int fpFreeCTHBButtonList=0;
   static private int fpGetError=0;
   static private int fpSetError=0;
   static private int fpAddIXNEBEXButtonListEvents=0;
   static private int fpRemoveIXNEBEXButtonListEvents=0;
   static private int fpSetHWndParent=0;
   static private int fpAddButton=0;
   static private int fpClear=0;
   static private int fpDraw=0;
   static private int fpDrawAtLastPosition=0;
   static private int fpHit=0;
   static private int fpOnChar=0;
   static private int fpOnKeyDown=0;
   static private int fpOnKeyUp=0;
   static private int fpOnLButtonDblClk=0;
   static private int fpOnLButtonDown=0;
   static private int fpOnLButtonUp=0;
   static private int fpOnMouseMove=0;
   static private int fpOnRButtonDblClk=0;
   static private int fpOnRButtonDown=0;
   static private int fpOnRButtonUp=0;
   static private int fpProcessWindowMessage=0;
   static private int fpRenderDx=0;
   static private int fpRenderDxAtLastPosition=0;

   /// <summary>
   /// Holds the message of the exception caught in the static constructor. Both instance
   /// constructors throw it when it is non-empty, so a failed load surfaces at the first
   /// construction rather than as a type-initialisation error.
   /// </summary>
   static private string staticerror="";

   /// <summary>
   /// Every import below binds the same exported invoker function and differs only in its managed
   /// signature. The resolved address fp always comes first, followed by obj where present, and the
   /// remaining arguments are the ones meant for the function at fp.
   /// </summary>
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   public static extern IntPtr CreateCTHBButtonList(int fp);

   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   public static extern int FreeCTHBButtonList (int fp,IntPtr obj);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   public static extern int GetError (int fp,IntPtr obj,byte[] lpszError);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int SetHWndParent (int fp,IntPtr obj,int hWndParent);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int AddButton (int fp,IntPtr obj,IntPtr spBut);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int Clear (int fp,IntPtr obj);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int Draw (int fp,IntPtr obj,int hdc,IntPtr rc);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int DrawAtLastPosition (int fp,IntPtr obj,int hWndParent);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int Hit (int fp,IntPtr obj,int xPos,int yPos,out bool pRetVal);
   /// <summary>
   /// The message-handler imports share one shape: the message and its two parameters go in,
   /// bHandled is passed by reference so the native side can change it, and pRetVal carries the
   /// handler's result back.
   /// </summary>
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int OnChar (int fp,IntPtr obj,int uMsg,int wParam,int lParam,ref bool bHandled,out int pRetVal);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int OnKeyDown (int fp,IntPtr obj,int uMsg,int wParam,int lParam,ref bool bHandled,out int pRetVal);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int OnKeyUp (int fp,IntPtr obj,int uMsg,int wParam,int lParam,ref bool bHandled,out int pRetVal);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int OnLButtonDblClk (int fp,IntPtr obj,int uMsg,int wParam,int lParam,ref bool bHandled,out int pRetVal);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int OnLButtonDown (int fp,IntPtr obj,int uMsg,int wParam,int lParam,ref bool bHandled,out int pRetVal);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int OnLButtonUp (int fp,IntPtr obj,int uMsg,int wParam,int lParam,ref bool bHandled,out int pRetVal);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int OnMouseMove (int fp,IntPtr obj,int uMsg,int wParam,int lParam,ref bool bHandled,out int pRetVal);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int OnRButtonDblClk (int fp,IntPtr obj,int uMsg,int wParam,int lParam,ref bool bHandled,out int pRetVal);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int OnRButtonDown (int fp,IntPtr obj,int uMsg,int wParam,int lParam,ref bool bHandled,out int pRetVal);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int OnRButtonUp (int fp,IntPtr obj,int uMsg,int wParam,int lParam,ref bool bHandled,out int pRetVal);
   /// <summary>
   /// Unlike the handlers above, this one takes the window handle, treats lResult as in-out and
   /// returns a bool through pRetVal.
   /// </summary>
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int ProcessWindowMessage (int fp,IntPtr obj,int hWnd,int uMsg,int wParam,int lParam,ref int lResult,out bool pRetVal);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int RenderDx (int fp,IntPtr obj,IntPtr spDx,IntPtr rc);
   [DllImport("TDllAP10", 
              EntryPoint="TDLLUTILS_InvokeFunc",
              CharSet=CharSet.Ansi, 
              CallingConvention=CallingConvention.StdCall)]
   private static extern int RenderDxAtLastPosition (int fp,IntPtr obj,IntPtr spDx);

   /// <summary>
   /// Throws when the static constructor did not run to completion.
   /// </summary>
   static private void VerifyDllInitialized()
   {
      if (!IsDllInitialized)
         throw new Exception("Dll not successfully loaded!");
   }
   static private bool IsDllInitialized
   {
      get
      {
         return bIsDllInitialized_;
      }
   }

   /// <summary>
   /// True while the instance holds a native object; Dispose sets obj back to IntPtr.Zero.
   /// </summary>
   private bool IsObjectCreated
   {
      get
      {
         return obj!=IntPtr.Zero;
      }
   }

   /// <summary>
   /// GetError checks this before touching the native object, so after Dispose or a failed load it
   /// answers with a fixed message instead of calling into the library.
   /// </summary>
   private bool IsStatusOk
   {
      get
      {
         return IsDllInitialized && IsObjectCreated;
      }
   }
   /// <summary>
   /// Always false, so the static constructor skips resolving the event add and remove entry
   /// points, and those two fields stay 0.
   /// </summary>
   static private bool HasEvents
   {
      get
      {
         return false;
      }
   }

   /// <summary>
   /// Runs once, before the type is first used. The catch turns any failure into staticerror and
   /// leaves bIsDllInitialized_ false, so type initialisation itself does not fail.
   /// </summary>
   static IXNEBEXButtonList()
   {
      try
      {
         hmod_=CTHBCSUtils.LoadLibrary(strDll_TIMEBUTLI_);
         // A handle of 0 from LoadLibrary means the module could not be loaded.
         if (hmod_==0)
            throw new IXNEBEXButtonListException("Dll '"+strDll_TIMEBUTLI_+"' not found!");

         // The version check reads the file that was actually loaded, located through its module
         // handle, rather than searching for the bare file name again.
         string strDllPathName=CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
        
         string strReqVersion="5.0.3.";
         
         FileVersionInfo fvi=FileVersionInfo.GetVersionInfo(strDllPathName);
         if (fvi==null)
            throw new Exception("Can't retrieve fileversion of dll '"+strDllPathName+"'!");
         // This is a prefix match. The trailing dot in strReqVersion makes it end at a whole
         // component, so a version whose third part is, for example, 30 fails even though it
         // begins with 3.
         if (! fvi.FileVersion.StartsWith(strReqVersion))
            throw new Exception("Require version '"+strReqVersion+"' of dll '"+strDllPathName+"'!");
         
         // Only these four entry points are needed up front. A missing one throws out of GetProc
         // and aborts initialisation, so bIsDllInitialized_ is never set.
         fpCreateCTHBButtonList=GetProc("TIMEBUTLI_CreateCTHBButtonList");
         fpFreeCTHBButtonList=GetProc("TIMEBUTLI_FreeCTHBButtonList");
         fpGetError=GetProc("TIMEBUTLI_GetError");
         fpSetError=GetProc("TIMEBUTLI_SetError");
         if (HasEvents)
         {
            fpAddIXNEBEXButtonListEvents=GetProc("TIMEBUTLI_AddIXNEBEXButtonListEvents");
            fpRemoveIXNEBEXButtonListEvents=GetProc("TIMEBUTLI_RemoveIXNEBEXButtonListEvents");
         }

         bIsDllInitialized_=true;
      }
      catch (Exception e)
      {
         staticerror=e.Message;
      }
   }
   /// <summary>
   /// Looks up an exported function by name in the loaded module. A zero address becomes an
   /// exception carrying the last Win32 error code, so no caller ever caches a zero.
   /// </summary>
   static private int GetProc(string entrypoint)
   {
      int fp=CTHBCSUtils.GetProcAddress(hmod_,entrypoint);
      if (fp==0)
         throw new IXNEBEXButtonListException("Function '"+entrypoint+"' not found in Dll '"+strDll_TIMEBUTLI_+"'! Errornumber: "+Marshal.GetLastWin32Error());

      return fp;
   }
   
   /// <summary>
   /// Unloads the native module. Because hmod_ is reset to 0, repeated calls do nothing.
   /// </summary>
   static public void FreeStaticResources()
   {
      if (hmod_!=0)
      {
         CTHBCSUtils.FreeLibrary(hmod_);
         hmod_=0;
      }
   }

   /// <summary>
   /// Native object owned by this instance; it is zero before creation and after Dispose.
   /// </summary>
   IntPtr obj=IntPtr.Zero;
   
   /// <summary>Creates a new IXNEBEXButtonList object</summary>
   public IXNEBEXButtonList()
   {
      // Refuses to construct after a failed static initialisation, because the entry-point
      // addresses would still be 0.
      if (staticerror!="")
         throw new Exception(staticerror);
      
      // The returned pointer is stored as is; a zero result simply makes IsObjectCreated false.
      obj=CreateCTHBButtonList(fpCreateCTHBButtonList);
      InitInt();
   }
   /// <summary>
   /// Adopts an existing native object. Dispose frees it through the same free entry point as a
   /// created one, so ownership passes to this instance.
   /// </summary>
   public IXNEBEXButtonList(System.IntPtr obj)
   {
      if (staticerror!="")
         throw new Exception(staticerror);

      this.obj=obj;
      InitInt();
   }
   private void InitInt()
   {
   }
   
   /// <summary>Releases resources for IXNEBEXButtonList object</summary>
   public void Dispose()
   {
      // Checking for zero and resetting obj afterwards means a second Dispose call does nothing.
      // The status returned by the free call is not checked.
      if (obj!=IntPtr.Zero) 
      {
         FreeCTHBButtonList(fpFreeCTHBButtonList,obj);
         obj=IntPtr.Zero;
      }
   }

   /// <summary>Raises an exception if the DLL function 
   /// returned an error id.</summary>
   public void SC(int hr)
   {
      // A status of 0 means success. For any other code, Marshal.ThrowExceptionForHR throws only
      // when the code is a failure value (negative as an int). A non-zero success code such as 1
      // returns from it and falls through to the IXNEBEXButtonListException built from the native
      // error text.
      if (hr!=0)
      {
         Marshal.ThrowExceptionForHR(hr);
         throw new IXNEBEXButtonListException(GetError());
      }
   }

   
   /// <summary>Returns information about the last occured error</summary>
   public string GetError()
   {
      if (IsStatusOk)
      {
         // The native side fills a fixed 1024-byte buffer, which is decoded with Encoding.Default
         // to match the ANSI marshalling of the imports. The call's status is deliberately not
         // passed to SC, because SC itself calls GetError.
         byte[] szBuffer=new byte[1024];
         GetError(fpGetError,obj,szBuffer);
         string strBuffer=Encoding.Default.GetString(szBuffer);
         return strBuffer;
      }
      else
      {
         return ("Error occured after disposing!");
      }
   }


   /// <summary>Gets a pointer to the underlying DLL class</summary>
   public IntPtr GetPtr()
   {
      // Returns the raw pointer, which this instance still owns; it stops being usable once
      // Dispose has run.
      return obj;
   }
   /// <summary>Gets the full qualified assembly name</summary>
   [Description("returns the full qualified assembly name")]
   public string AssemblyVersion
   {
       get
       {
          return (GetType().Assembly.FullName);
       }
   }

   /// <summary>Sets the handle of a parent window</summary>
   /// <param name="hWndParent">the parent window's handle</param>
   /// <remarks>HINT! IXNEBEXButtonList hasn't to 'ask' the class <B>IXNEBEXVector</B> 
   /// for a parent window handle - it's the parent window handle 
   /// which stands for one or more IXNEBEXButton objects in the IXNEBEXButtonList.</remarks> 
   public void SetHWndParent(int hWndParent)
   {
      // Every method below uses the same lazy lookup: resolve the address on the first call, cache
      // it in the static field, and reuse it afterwards. A failed lookup throws and leaves the
      // field 0, so the next call tries again.
      if (fpSetHWndParent==0)
         fpSetHWndParent=GetProc("TIMEBUTLI_SetHWndParent");

      SC(SetHWndParent(fpSetHWndParent,obj,hWndParent));
   }
   /// <summary>Sets the handle of a parent window</summary>
   /// <param name="hWndParent">the parent window's handle</param>
   /// <remarks>HINT! IXNEBEXButtonList hasn't to 'ask' the class <B>IXNEBEXVector</B> 
   /// for a parent window handle - it's the parent window handle 
   /// which stands for one or more IXNEBEXButton objects in the IXNEBEXButtonList.</remarks> 
   public int HWndParent
   {
       // Write-only property that forwards to SetHWndParent.
       set
       {
          SetHWndParent (value);
       }
   }
   /// <summary>Adds a IXNEBEXButtonsp object to the IXNEBEXButtonListsp object</summary>
   public void AddButton(IXNEBEXButton spBut)
   {
      if (fpAddButton==0)
         fpAddButton=GetProc("TIMEBUTLI_AddButton");

      // The managed button is converted by CTHBCSUtils.TOITHBButtonSp into the pointer form the
      // native call takes.
      SC(AddButton(fpAddButton,obj,CTHBCSUtils.TOITHBButtonSp(spBut)));
   }
   /// <summary>Removes all IXNEBEXButton objects from the button list</summary>
   public void Clear()
   {
      if (fpClear==0)
         fpClear=GetProc("TIMEBUTLI_Clear");

      // Like every call below, the native status goes through SC, so a failure surfaces as an
      // exception rather than a return value.
      SC(Clear(fpClear,obj));
   }
   /// <summary>Draws all buttons of the button list visible into the 
   /// specified graphics context.</summary>
   /// <param name="hdc">the device-context</param>
   /// <param name="rc">the rectangle surrounding the button list</param>
   public void Draw(int hdc,IXNEBEXRect rc)
   {
      if (fpDraw==0)
         fpDraw=GetProc("TIMEBUTLI_Draw");

      // rc is converted by CTHBCSUtils.IXNEBEXRectToCRect before the call, and hdc is passed
      // straight through as an int handle.
      SC(Draw(fpDraw,obj,hdc,CTHBCSUtils.IXNEBEXRectToCRect(rc)));
   }
   /// <summary>Draws all buttons of the button list visible into the 
   /// specified graphics context.</summary>
   /// <param name="hWndParent">the window-handle of the parent window
   /// (in most cases the window in which the button list is drawn)</param>
   public void DrawAtLastPosition(int hWndParent)
   {
      if (fpDrawAtLastPosition==0)
         fpDrawAtLastPosition=GetProc("TIMEBUTLI_DrawAtLastPosition");

      // Unlike Draw, this call takes only a window handle, with no device context or rectangle
      // from the caller.
      SC(DrawAtLastPosition(fpDrawAtLastPosition,obj,hWndParent));
   }
   /// <summary>Provides a means for checking whether a given point is inside 
   /// the rectangle of any button of the button list.</summary>
   /// <param name="xPos">the x-position of the point to check whether it's inside 
   /// a rectangle of a button of the button list</param>
   /// <param name="yPos">the y-position of the point to check whether it's inside 
   /// a rectangle of a button of the button list</param>
   public bool Hit(int xPos,int yPos)
   {
      if (fpHit==0)
         fpHit=GetProc("TIMEBUTLI_Hit");

      bool bRetVal;
      // bRetVal is read only after SC has returned, that is, only when the native status was 0.
      SC(Hit(fpHit,obj,xPos,yPos,out bRetVal));
      return (bRetVal);
   }
   /// <summary>Processes windows messages WM_CHAR</summary>
   public int OnChar(int uMsg,int wParam,int lParam,ref bool bHandled)
   {
      if (fpOnChar==0)
         fpOnChar=GetProc("TIMEBUTLI_OnChar");

      int nRetVal;
      // bHandled is passed through by reference, so the caller sees whatever the native handler
      // sets, and nRetVal becomes this method's return value.
      SC(OnChar(fpOnChar,obj,uMsg,wParam,lParam,ref bHandled,out nRetVal));
      return (nRetVal);
   }
   /// <summary>Processes windows messages WM_KEYDOWN</summary>
   public int OnKeyDown(int uMsg,int wParam,int lParam,ref bool bHandled)
   {
      if (fpOnKeyDown==0)
         fpOnKeyDown=GetProc("TIMEBUTLI_OnKeyDown");

      int nRetVal;
      // Same pass-through pattern as OnChar: the message arguments go in unchanged and SC guards
      // the result.
      SC(OnKeyDown(fpOnKeyDown,obj,uMsg,wParam,lParam,ref bHandled,out nRetVal));
      return (nRetVal);
   }
   /// <summary>Processes windows messages WM_KEYUP</summary>
   public int OnKeyUp(int uMsg,int wParam,int lParam,ref bool bHandled)
   {
      if (fpOnKeyUp==0)
         fpOnKeyUp=GetProc("TIMEBUTLI_OnKeyUp");

      int nRetVal;
      SC(OnKeyUp(fpOnKeyUp,obj,uMsg,wParam,lParam,ref bHandled,out nRetVal));
      return (nRetVal);
   }
   /// <summary>Processes windows messages WM_LBUTTONDBLCLK</summary>
   public int OnLButtonDblClk(int uMsg,int wParam,int lParam,ref bool bHandled)
   {
      if (fpOnLButtonDblClk==0)
         fpOnLButtonDblClk=GetProc("TIMEBUTLI_OnLButtonDblClk");

      int nRetVal;
      SC(OnLButtonDblClk(fpOnLButtonDblClk,obj,uMsg,wParam,lParam,ref bHandled,out nRetVal));
      return (nRetVal);
   }
   /// <summary>Processes windows messages WM_LBUTTONDOWN</summary>
   public int OnLButtonDown(int uMsg,int wParam,int lParam,ref bool bHandled)
   {
      if (fpOnLButtonDown==0)
         fpOnLButtonDown=GetProc("TIMEBUTLI_OnLButtonDown");

      int nRetVal;
      // The button and mouse handlers below repeat this shape, each with its own lazily cached
      // entry point.
      SC(OnLButtonDown(fpOnLButtonDown,obj,uMsg,wParam,lParam,ref bHandled,out nRetVal));
      return (nRetVal);
   }
   /// <summary>Processes windows messages WM_LBUTTONUP</summary>
   public int OnLButtonUp(int uMsg,int wParam,int lParam,ref bool bHandled)
   {
      if (fpOnLButtonUp==0)
         fpOnLButtonUp=GetProc("TIMEBUTLI_OnLButtonUp");

      int nRetVal;
      SC(OnLButtonUp(fpOnLButtonUp,obj,uMsg,wParam,lParam,ref bHandled,out nRetVal));
      return (nRetVal);
   }
   /// <summary>Processes windows messages WM_MOUSEMOVE</summary>
   public int OnMouseMove(int uMsg,int wParam,int lParam,ref bool bHandled)
   {
      if (fpOnMouseMove==0)
         fpOnMouseMove=GetProc("TIMEBUTLI_OnMouseMove");

      int nRetVal;
      SC(OnMouseMove(fpOnMouseMove,obj,uMsg,wParam,lParam,ref bHandled,out nRetVal));
      return (nRetVal);
   }
   /// <summary>Processes windows messages WM_RBUTTONDBLCLK</summary>
   public int OnRButtonDblClk(int uMsg,int wParam,int lParam,ref bool bHandled)
   {
      if (fpOnRButtonDblClk==0)
         fpOnRButtonDblClk=GetProc("TIMEBUTLI_OnRButtonDblClk");

      int nRetVal;
      SC(OnRButtonDblClk(fpOnRButtonDblClk,obj,uMsg,wParam,lParam,ref bHandled,out nRetVal));
      return (nRetVal);
   }
   /// <summary>Processes windows messages WM_RBUTTONDOWN</summary>
   public int OnRButtonDown(int uMsg,int wParam,int lParam,ref bool bHandled)
   {
      if (fpOnRButtonDown==0)
         fpOnRButtonDown=GetProc("TIMEBUTLI_OnRButtonDown");

      int nRetVal;
      SC(OnRButtonDown(fpOnRButtonDown,obj,uMsg,wParam,lParam,ref bHandled,out nRetVal));
      return (nRetVal);
   }
   /// <summary>Processes windows messages WM_RBUTTONUP</summary>
   public int OnRButtonUp(int uMsg,int wParam,int lParam,ref bool bHandled)
   {
      if (fpOnRButtonUp==0)
         fpOnRButtonUp=GetProc("TIMEBUTLI_OnRButtonUp");

      int nRetVal;
      SC(OnRButtonUp(fpOnRButtonUp,obj,uMsg,wParam,lParam,ref bHandled,out nRetVal));
      return (nRetVal);
   }

   public bool ProcessWindowMessage(int hWnd,int uMsg,int wParam,int lParam,ref int lResult)
   {
      if (fpProcessWindowMessage==0)
         fpProcessWindowMessage=GetProc("TIMEBUTLI_ProcessWindowMessage");

      bool bRetVal;
      // lResult is passed by reference, so the caller keeps any value the native side writes,
      // while the bool result arrives through bRetVal.
      SC(ProcessWindowMessage(fpProcessWindowMessage,obj,hWnd,uMsg,wParam,lParam,ref lResult,out bRetVal));
      return (bRetVal);
   }
   /// <summary>Draws all IXNEBEXButton objects visible in the IXNEBEXButtonList 
   /// into the specified Direct3D context (IXNEBEXDirectXSession must be 
   /// previously initialized, of course)</summary>
   /// <param name="spDx">the IXNEBEXDirectXSession object</param>
   /// <param name="rc">the rectangle surrounding the button list</param>
   public void RenderDx(IXNEBEXDirectXSession spDx,IXNEBEXRect rc)
   {
      if (fpRenderDx==0)
         fpRenderDx=GetProc("TIMEBUTLI_RenderDx");

      // Both the session and the rectangle are converted through CTHBCSUtils into native pointers
      // before the call.
      SC(RenderDx(fpRenderDx,obj,CTHBCSUtils.TOITHBDirectXSessionSp(spDx),CTHBCSUtils.IXNEBEXRectToCRect(rc)));
   }
   /// <summary>Draws the button list visible into the graphics context of the 
   /// specified Direct3D object</summary>
   /// <param name="spDx">the IXNEBEXDirectXSession object</param>
   public void RenderDxAtLastPosition(IXNEBEXDirectXSession spDx)
   {
      if (fpRenderDxAtLastPosition==0)
         fpRenderDxAtLastPosition=GetProc("TIMEBUTLI_RenderDxAtLastPosition");

      // Only the session is converted here, since no rectangle is passed.
      SC(RenderDxAtLastPosition(fpRenderDxAtLastPosition,obj,CTHBCSUtils.TOITHBDirectXSessionSp(spDx)));
   }
} // endof class IXNEBEXButtonList
}
