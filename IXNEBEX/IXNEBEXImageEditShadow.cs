/*
 * Wraps one native shadow-effect object that lives in a separately loaded DLL and exposes its
 * settings and image outputs as methods and properties. The static constructor loads the DLL once,
 * checks its file version, and resolves the create, free and error entry points. Any failure there
 * is kept as a message that every instance constructor rethrows. Each instance holds an opaque
 * native pointer. Every call passes a resolved function pointer plus that pointer to the shared
 * TDLLUTILS_InvokeFunc import, and SC turns nonzero return codes into exceptions.
 */
using System;
using System.Runtime.InteropServices;

using System.Reflection;
using System.Text;
using System.Diagnostics;
using System.ComponentModel;	// required for propertygrid-attributes
using System.Drawing.Design; 	// required for propertygrid-attributes
using System.Windows.Forms.Design;// required for propertygrid-attributes

using System.Drawing; 			// required for UITypeEditor-Attribute
using IXNEBEX;

namespace IXNEBEX{
	/// <summary>
	/// Implements IDisposable because the native object held in obj is released only by Dispose,
	/// through the free entry point resolved at type load.
	/// </summary>
	public class IXNEBEXImageEditShadow: IDisposable{
		/// <summary>
		/// Used both for LoadLibrary and in the text of load and lookup errors.
		/// </summary>
		private static string strDll_TIMESHA_ = "TImEAP50.dll";

		//	holds the module handle that was loaded from dll
		private static int hmod_ = 0;
		/// <summary>
		/// Becomes true only after loading, the version check and the required entry-point lookups
		/// all succeed; it stays false if any of those steps throws.
		/// </summary>
		private static bool bIsDllInitialized_ = false;
		/// <summary>
		/// Called by every property getter, but not by the setters or the Get/Set methods, so only
		/// the properties check this flag.
		/// </summary>
		private static void VerifyDllInitialized(){
			if(!IsDllInitialized){
				throw( new Exception("Dll not successfully loaded!") );
			}
		}

		private static bool IsDllInitialized
		{
			get{
				return bIsDllInitialized_;
			}
		}
		/// <summary>
		/// Turns false once Dispose has zeroed obj, and is false for a wrapper built around
		/// IntPtr.Zero.
		/// </summary>
		private bool IsObjectCreated
		{
			get{
				return obj != IntPtr.Zero;
			}
		}
		/// <summary>
		/// Gates GetError so the native error call is never made with a zero object pointer.
		/// </summary>
		private bool IsStatusOk
		{
			get{
				return IsDllInitialized && IsObjectCreated;
			}
		}

		/// <summary>
		/// Constant false, so the static constructor never resolves the two event entry points and
		/// their fields stay 0.
		/// </summary>
		private static bool HasEvents
		{
			get{
				return false;
			}
		}

		
		//	holds the function pointers
		private static int fpCreateCTHBImageEditShadow	= 0;
		private static int fpFreeCTHBImageEditShadow	= 0;
		private static int fpGetError				= 0;
		private static int fpSetError				= 0;
		
		private static int fpAddIXNEBEXImageEditShadowEvents = 0;
		private static int fpRemoveIXNEBEXImageEditShadowEvents = 0;
		/// <summary>
		/// Zero means not yet resolved. The matching method looks the entry point up on first use
		/// and caches it here, shared by all instances for the rest of the process.
		/// </summary>
		private static int fpGetAngle	= 0;
		private static int fpSetAngle	= 0;
		private static int fpGetBackColor	= 0;
		private static int fpSetBackColor	= 0;
		private static int fpSetColor	= 0;
		private static int fpGetColor	= 0;
		private static int fpGetContour	= 0;
		private static int fpSetContour	= 0;
		private static int fpGetDistance	= 0;
		private static int fpSetDistance	= 0;
		private static int fpGetDrop	= 0;
		private static int fpSetDrop	= 0;
		private static int fpGetDropShadowMask	= 0;
		private static int fpGetInnerShadowMask	= 0;
		private static int fpSetMask	= 0;
		private static int fpGetMask	= 0;
		private static int fpGetNoise	= 0;
		private static int fpSetNoise	= 0;
		private static int fpGetObject	= 0;
		private static int fpGetObjectMask	= 0;
		private static int fpGetResult	= 0;
		private static int fpGetShadow	= 0;
		private static int fpSetSize	= 0;
		private static int fpGetSize	= 0;
		private static int fpSetSpread	= 0;
		private static int fpGetSpread	= 0;
		private static int fpClear	= 0;
		/// <summary>
		/// An empty string means static initialization succeeded. Otherwise it holds the message of
		/// the first failure, and both constructors throw it.
		/// </summary>
		private static string staticerror = "";
		

		/// <summary>
		/// Runs once, before first use of the type. It catches every exception so type
		/// initialization itself does not fail, and reports the problem later through staticerror.
		/// </summary>
		static IXNEBEXImageEditShadow()
		{
			try
			{

				// A handle of 0 is treated as load failure.
				hmod_ = CTHBCSUtils.LoadLibrary( strDll_TIMESHA_ );
				if( hmod_ == 0 ){
					throw new IXNEBEXImageEditShadowException("Dll '" + strDll_TIMESHA_ + "' not found!");
				}
	
				// check the dll version
				string strRealDllName = CTHBCSUtils.GetModuleFileName( new IntPtr( hmod_ ) );
				string strVerInDll = @"5.0.3.";
				// Uses the path of the module actually loaded, so the version checked is that of
				// the copy in use, not another file of the same name.
				FileVersionInfo fv = FileVersionInfo.GetVersionInfo( strRealDllName );
				if( fv == null ){
					throw (new Exception("Can't retrieve fileversion of dll '"+strRealDllName+"'!"));
				}
				if( ! fv.FileVersion.StartsWith( strVerInDll ) ){
					throw (new Exception("Require version '" + strVerInDll + "' of dll '"+strRealDllName+"'!") );
				}

		

				// Resolved eagerly so that construction and Dispose never need a lookup later. A
				// missing export here aborts initialization through GetProc's exception.
				fpCreateCTHBImageEditShadow = GetProc("TIMESHA_CreateCTHBImageEditShadow"); //on DLL-Load!
				fpFreeCTHBImageEditShadow = GetProc("TIMESHA_FreeCTHBImageEditShadow"); //on DLL-Load!
				fpGetError			= GetProc("TIMESHA_GetError");
				fpSetError			= GetProc("TIMESHA_SetError");
				if( HasEvents ){
					fpAddIXNEBEXImageEditShadowEvents = GetProc("TIMESHA_AddIXNEBEXImageEditShadowEvents"); //on DLL-Load!
					fpRemoveIXNEBEXImageEditShadowEvents = GetProc("TIMESHA_RemoveIXNEBEXImageEditShadowEvents"); //on DLL-Load!
				}

				// Reached only if every step above completed without throwing.
				bIsDllInitialized_ = true;
			}catch(Exception e)
			{
				// After a failure past LoadLibrary, hmod_ keeps the loaded handle while the flag
				// stays false.
				staticerror = e.Message;
			}
		}

		/// <summary>
		/// Resolves an export from hmod_ and throws IXNEBEXImageEditShadowException with the last
		/// Win32 error code if it is missing. It serves both the static constructor and the lazy
		/// lookups in the property methods.
		/// </summary>
		private static int GetProc(string entrypoint){
			int fp = CTHBCSUtils.GetProcAddress( hmod_, entrypoint );
			if( fp == 0 ){
				throw(new IXNEBEXImageEditShadowException("Function '"+entrypoint+"' not found in Dll '"+strDll_TIMESHA_+"'! Errornumber: "+ System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString() ) );
			}
			return fp;
		}

		/// <summary>
		/// Unloads the library and resets hmod_ so a second call does nothing. The cached
		/// entry-point fields and bIsDllInitialized_ are left unchanged.
		/// </summary>
		public static void FreeStaticResources(){
			if( hmod_ != 0 ){
				CTHBCSUtils.FreeLibrary( hmod_ );
				hmod_ = 0;
			}
		}

		/// <summary>
		/// Every import below binds to the same export, TDLLUTILS_InvokeFunc in TDllAP10. They
		/// differ only in the argument list marshalled after fp, and each int return is handed to
		/// SC as a status code.
		/// </summary>
		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern IntPtr CreateCTHBImageEditShadow(int fp);
		
		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern int FreeCTHBImageEditShadow(int fp, IntPtr obj);
		
		/// <summary>
		/// The caller supplies a fixed 1024-byte buffer for the native error text.
		/// </summary>
		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, [MarshalAs(UnmanagedType.LPArray, SizeConst=1024)] byte[] lpszError);
		

		/// <summary>
		/// Getters receive the value through an out parameter. The int return is only the status.
		/// </summary>
		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetAngle(int fp, IntPtr obj, out int pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetAngle(int fp, IntPtr obj, int newVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetBackColor(int fp, IntPtr obj, out int pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetBackColor(int fp, IntPtr obj, int newVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetColor(int fp, IntPtr obj, int newVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetColor(int fp, IntPtr obj, out int pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetContour(int fp, IntPtr obj, out ixnebexContour pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetContour(int fp, IntPtr obj, ixnebexContour newVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetDistance(int fp, IntPtr obj, out int pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetDistance(int fp, IntPtr obj, int newVal );

		/// <summary>
		/// Uses default bool marshalling, which is the 4-byte Win32 BOOL for platform invoke.
		/// </summary>
		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetDrop(int fp, IntPtr obj, out bool pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetDrop(int fp, IntPtr obj, bool newVal );

		/// <summary>
		/// Image getters receive a raw native pointer, which the public wrappers convert with
		/// CTHBCSUtils.TOITHBImageEdit.
		/// </summary>
		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetDropShadowMask(int fp, IntPtr obj, out IntPtr pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetInnerShadowMask(int fp, IntPtr obj, out IntPtr pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetMask(int fp, IntPtr obj, IntPtr newVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetMask(int fp, IntPtr obj, out IntPtr pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetNoise(int fp, IntPtr obj, out int pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetNoise(int fp, IntPtr obj, int newVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetObject(int fp, IntPtr obj, out IntPtr pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetObjectMask(int fp, IntPtr obj, out IntPtr pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetResult(int fp, IntPtr obj, out IntPtr pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetShadow(int fp, IntPtr obj, out IntPtr pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetSize(int fp, IntPtr obj, int newVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetSize(int fp, IntPtr obj, out int pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int SetSpread(int fp, IntPtr obj, int newVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int GetSpread(int fp, IntPtr obj, out int pRetVal );

		[DllImport( "TDllAP10" , EntryPoint="TDLLUTILS_InvokeFunc", CharSet=CharSet.Ansi)]
		private static extern int Clear(int fp, IntPtr obj );






		// the object itself
		private IntPtr obj=IntPtr.Zero;
		/// <summary>
		/// Rethrows any static initialization error before creating a native object. The object
		/// created here is owned by this instance and freed by Dispose.
		/// </summary>
		public IXNEBEXImageEditShadow(){
			if( staticerror != "" ){
				throw( new Exception( staticerror ) ); }
			obj =CreateCTHBImageEditShadow( fpCreateCTHBImageEditShadow );
			InitInt();
		}


		/// <param name="obj">pointer to the object to use</param>
		public IXNEBEXImageEditShadow( IntPtr obj ){
			// Wraps an existing native pointer. Dispose will free it just like one created by the
			// parameterless constructor.
			if( staticerror != "" ){
				throw( new Exception( staticerror ) ); }
			this.obj =obj;
			InitInt();
		}
		/// <summary>
		/// Empty hook that both constructors call after obj is set.
		/// </summary>
		private void InitInt()
		{
			// nothing to do
		}

		/// <summary>
		/// Zeroing obj makes a second Dispose a no-op and makes IsStatusOk false afterwards.
		/// </summary>
		public void Dispose(){
			if( obj != IntPtr.Zero ){
				FreeCTHBImageEditShadow( fpFreeCTHBImageEditShadow, obj );
				obj = IntPtr.Zero;
			}
		}

		/// <summary>
		/// SaveCall: converts Hresult to Exception if hr is != 0</summary>
		/// <param name="hr">function return-value</param>
		public void SC(int hr)
		{
			// Marshal.ThrowExceptionForHR throws only for failure codes (negative values). For
			// example, 0x80004005 raises a COMException here, while a positive code such as 1
			// returns and reaches the line below, which wraps the native error text instead.
			if( hr != 0 ){
				Marshal.ThrowExceptionForHR( hr );
				throw (new IXNEBEXImageEditShadowException( GetError() ));
			}
		}

		/// <summary>
		///	Return the last error message</summary>
		/// <returns>
		/// errormessage or empty string</returns>
		public string GetError()
		{
			// After Dispose this returns a fixed message instead of calling the native function
			// with a zero pointer.
			if( IsStatusOk ){
				byte[] err = new byte[1024];
				GetError(fpGetError, obj, err);	
				// Decodes all 1024 bytes with the system ANSI code page. Unused trailing zero
				// bytes stay in the string as '\0' characters.
				string s = System.Text.Encoding.Default.GetString( err );
				return (s);
			}else{
				return ("Error occured after disposing!");
			}
		}

		/// <returns>
		/// returns the pointer to the object</returns>
		public IntPtr GetPtr()
		{
			// Returns the raw pointer without giving up ownership, so this instance's Dispose
			// still frees it.
			return obj;
		}

		[Description("returns the full qualified assembly name")]
		public string AssemblyVersion{
			// Returns the assembly display name, which includes name, version, culture and public
			// key token.
			get{ return GetType().Assembly.FullName; }
		}

		/// <summary>
		///	angle where to drop the shadow </summary>
		public int GetAngle()
		{
			// Lazy lookup used by every property method below. The first call resolves and caches
			// the entry point, and a missing export throws here instead of at type load.
			if(fpGetAngle==0){
				fpGetAngle = GetProc("TIMESHA_GetAngle");
			}
			int pRetVal;
			// SC throws before the return when the native call reports a nonzero code, so pRetVal
			// is returned only on success.
			SC( GetAngle(fpGetAngle, obj, out pRetVal) );
			return (pRetVal);
		}

		/// <summary>
		///	angle where to drop the shadow </summary>
		public void SetAngle(int newVal)
		{
			if(fpSetAngle==0){
				fpSetAngle = GetProc("TIMESHA_SetAngle");
			}
			// No range check happens on the managed side. A rejected value shows up only as a
			// nonzero code that SC turns into an exception.
			SC( SetAngle(fpSetAngle, obj, newVal ) );
		}

		/// <summary>
		///	color of the background </summary>
		public int GetBackColor()
		{
			if(fpGetBackColor==0){
				fpGetBackColor = GetProc("TIMESHA_GetBackColor");
			}
			int pRetVal;
			SC( GetBackColor(fpGetBackColor, obj, out pRetVal) );
			return (pRetVal);
		}

		/// <summary>
		///	color of the background </summary>
		public void SetBackColor(int newVal)
		{
			if(fpSetBackColor==0){
				fpSetBackColor = GetProc("TIMESHA_SetBackColor");
			}
			SC( SetBackColor(fpSetBackColor, obj, newVal ) );
		}

		/// <summary>
		///	color of the shadow </summary>
		public void SetColor(int newVal)
		{
			if(fpSetColor==0){
				fpSetColor = GetProc("TIMESHA_SetColor");
			}
			SC( SetColor(fpSetColor, obj, newVal ) );
		}

		/// <summary>
		///	color of the shadow </summary>
		public int GetColor()
		{
			if(fpGetColor==0){
				fpGetColor = GetProc("TIMESHA_GetColor");
			}
			int pRetVal;
			SC( GetColor(fpGetColor, obj, out pRetVal) );
			return (pRetVal);
		}

		/// <summary>
		///	shadow contour </summary>
		public ixnebexContour GetContour()
		{
			// The enum crosses the boundary as its underlying integral value.
			if(fpGetContour==0){
				fpGetContour = GetProc("TIMESHA_GetContour");
			}
			ixnebexContour pRetVal;
			SC( GetContour(fpGetContour, obj, out pRetVal) );
			return (pRetVal);
		}

		/// <summary>
		///	shadow contour </summary>
		public void SetContour(ixnebexContour newVal)
		{
			if(fpSetContour==0){
				fpSetContour = GetProc("TIMESHA_SetContour");
			}
			SC( SetContour(fpSetContour, obj, newVal ) );
		}

		/// <summary>
		///	distance </summary>
		public int GetDistance()
		{
			if(fpGetDistance==0){
				fpGetDistance = GetProc("TIMESHA_GetDistance");
			}
			int pRetVal;
			SC( GetDistance(fpGetDistance, obj, out pRetVal) );
			return (pRetVal);
		}

		/// <summary>
		///	distance </summary>
		public void SetDistance(int newVal)
		{
			if(fpSetDistance==0){
				fpSetDistance = GetProc("TIMESHA_SetDistance");
			}
			SC( SetDistance(fpSetDistance, obj, newVal ) );
		}

		/// <summary>
		///	drop or inner shadow </summary>
		public bool GetDrop()
		{
			if(fpGetDrop==0){
				fpGetDrop = GetProc("TIMESHA_GetDrop");
			}
			bool pRetVal;
			// The out bool is converted from the native 4-byte value by the marshaller.
			SC( GetDrop(fpGetDrop, obj, out pRetVal) );
			return (pRetVal);
		}

		/// <summary>
		///	drop or inner shadow </summary>
		public void SetDrop(bool newVal)
		{
			if(fpSetDrop==0){
				fpSetDrop = GetProc("TIMESHA_SetDrop");
			}
			SC( SetDrop(fpSetDrop, obj, newVal ) );
		}

		/// <returns>The IXNEBEXImageEdit object</returns>
		public IXNEBEXImageEdit GetDropShadowMask()
		{
			if(fpGetDropShadowMask==0){
				fpGetDropShadowMask = GetProc("TIMESHA_GetDropShadowMask");
			}
			IntPtr pRetVal;
			SC( GetDropShadowMask(fpGetDropShadowMask, obj, out pRetVal) );
			// Every image-returning getter uses this same conversion from the native pointer to
			// the managed IXNEBEXImageEdit.
			IXNEBEXImageEdit retobj = CTHBCSUtils.TOITHBImageEdit(pRetVal);
			return (retobj);
		}

		/// <returns>The IXNEBEXImageEdit object</returns>
		public IXNEBEXImageEdit GetInnerShadowMask()
		{
			if(fpGetInnerShadowMask==0){
				fpGetInnerShadowMask = GetProc("TIMESHA_GetInnerShadowMask");
			}
			IntPtr pRetVal;
			SC( GetInnerShadowMask(fpGetInnerShadowMask, obj, out pRetVal) );
			IXNEBEXImageEdit retobj = CTHBCSUtils.TOITHBImageEdit(pRetVal);
			return (retobj);
		}

		/// <summary>
		///	mask that defines the shadow shape </summary>
		public void SetMask(IXNEBEXImageEdit newVal)
		{
			if(fpSetMask==0){
				fpSetMask = GetProc("TIMESHA_SetMask");
			}
			// The managed image is converted back to its native pointer by
			// CTHBCSUtils.TOITHBImageEditSp before the call.
			SC( SetMask(fpSetMask, obj, CTHBCSUtils.TOITHBImageEditSp(newVal) ) );
		}

		/// <summary>
		///	mask that defines the shadow shape </summary>
		/// <returns>The IXNEBEXImageEdit object</returns>
		public IXNEBEXImageEdit GetMask()
		{
			if(fpGetMask==0){
				fpGetMask = GetProc("TIMESHA_GetMask");
			}
			IntPtr pRetVal;
			SC( GetMask(fpGetMask, obj, out pRetVal) );
			IXNEBEXImageEdit retobj = CTHBCSUtils.TOITHBImageEdit(pRetVal);
			return (retobj);
		}

		/// <summary>
		///	noise level </summary>
		public int GetNoise()
		{
			if(fpGetNoise==0){
				fpGetNoise = GetProc("TIMESHA_GetNoise");
			}
			int pRetVal;
			SC( GetNoise(fpGetNoise, obj, out pRetVal) );
			return (pRetVal);
		}

		/// <summary>
		///	noise level </summary>
		public void SetNoise(int newVal)
		{
			if(fpSetNoise==0){
				fpSetNoise = GetProc("TIMESHA_SetNoise");
			}
			SC( SetNoise(fpSetNoise, obj, newVal ) );
		}

		/// <summary>
		///	returns the resulting shadow objects </summary>
		/// <returns>The IXNEBEXImageEdit object</returns>
		public IXNEBEXImageEdit GetObject()
		{
			if(fpGetObject==0){
				fpGetObject = GetProc("TIMESHA_GetObject");
			}
			IntPtr pRetVal;
			// Same pattern as the other image getters. Only the entry point name differs.
			SC( GetObject(fpGetObject, obj, out pRetVal) );
			IXNEBEXImageEdit retobj = CTHBCSUtils.TOITHBImageEdit(pRetVal);
			return (retobj);
		}

		/// <returns>The IXNEBEXImageEdit object</returns>
		public IXNEBEXImageEdit GetObjectMask()
		{
			if(fpGetObjectMask==0){
				fpGetObjectMask = GetProc("TIMESHA_GetObjectMask");
			}
			IntPtr pRetVal;
			SC( GetObjectMask(fpGetObjectMask, obj, out pRetVal) );
			IXNEBEXImageEdit retobj = CTHBCSUtils.TOITHBImageEdit(pRetVal);
			return (retobj);
		}

		/// <summary>
		///	returns a new object that contains the object plus the shadow </summary>
		/// <returns>The IXNEBEXImageEdit object</returns>
		public IXNEBEXImageEdit GetResult()
		{
			if(fpGetResult==0){
				fpGetResult = GetProc("TIMESHA_GetResult");
			}
			IntPtr pRetVal;
			// Like the other image getters, this goes through SC before converting, so a failed
			// call never reaches the conversion.
			SC( GetResult(fpGetResult, obj, out pRetVal) );
			IXNEBEXImageEdit retobj = CTHBCSUtils.TOITHBImageEdit(pRetVal);
			return (retobj);
		}

		/// <returns>The IXNEBEXImageEdit object</returns>
		public IXNEBEXImageEdit GetShadow()
		{
			if(fpGetShadow==0){
				fpGetShadow = GetProc("TIMESHA_GetShadow");
			}
			IntPtr pRetVal;
			SC( GetShadow(fpGetShadow, obj, out pRetVal) );
			IXNEBEXImageEdit retobj = CTHBCSUtils.TOITHBImageEdit(pRetVal);
			return (retobj);
		}

		/// <summary>
		///	size of the shadow </summary>
		public void SetSize(int newVal)
		{
			if(fpSetSize==0){
				fpSetSize = GetProc("TIMESHA_SetSize");
			}
			SC( SetSize(fpSetSize, obj, newVal ) );
		}

		/// <summary>
		///	size of the shadow </summary>
		public int GetSize()
		{
			if(fpGetSize==0){
				fpGetSize = GetProc("TIMESHA_GetSize");
			}
			int pRetVal;
			SC( GetSize(fpGetSize, obj, out pRetVal) );
			return (pRetVal);
		}

		/// <summary>
		///	spread the shadow </summary>
		public void SetSpread(int newVal)
		{
			if(fpSetSpread==0){
				fpSetSpread = GetProc("TIMESHA_SetSpread");
			}
			SC( SetSpread(fpSetSpread, obj, newVal ) );
		}

		/// <summary>
		///	spread the shadow </summary>
		public int GetSpread()
		{
			if(fpGetSpread==0){
				fpGetSpread = GetProc("TIMESHA_GetSpread");
			}
			int pRetVal;
			SC( GetSpread(fpGetSpread, obj, out pRetVal) );
			return (pRetVal);
		}

		#region Properties
		/// <summary>
		///	angle where to drop the shadow </summary>
		[Description("angle where to drop the shadow " )]
		public int Angle{
			// Getters check the DLL flag first and throw "Dll not successfully loaded!" if static
			// initialization failed. Setters skip that check and go straight to the Set method.
			get {VerifyDllInitialized(); return( this.GetAngle() ); }
			set{ this.SetAngle( value ); }
		}

		/// <summary>
		///	color of the background </summary>
		[Description("color of the background " )]
		public int BackColor{
			get {VerifyDllInitialized(); return( this.GetBackColor() ); }
			set{ this.SetBackColor( value ); }
		}

		/// <summary>
		///	color of the shadow </summary>
		[Description("color of the shadow " )]
		public int Color{
			get {VerifyDllInitialized(); return( this.GetColor() ); }
			set{ this.SetColor( value ); }
		}

		/// <summary>
		///	shadow contour </summary>
		[Description("shadow contour " )]
		public ixnebexContour Contour{
			get {VerifyDllInitialized(); return( this.GetContour() ); }
			set{ this.SetContour( value ); }
		}

		/// <summary>
		///	distance </summary>
		[Description("distance " )]
		public int Distance{
			get {VerifyDllInitialized(); return( this.GetDistance() ); }
			set{ this.SetDistance( value ); }
		}

		/// <summary>
		///	drop or inner shadow </summary>
		[Description("drop or inner shadow " )]
		public bool Drop{
			get {VerifyDllInitialized(); return( this.GetDrop() ); }
			set{ this.SetDrop( value ); }
		}

		/// <summary>
		///	mask that defines the shadow shape </summary>
		[Description("mask that defines the shadow shape " )]
		public IXNEBEXImageEdit Mask{
			// Reading and writing go through GetMask and SetMask, which convert between the
			// managed image and its native pointer.
			get {VerifyDllInitialized(); return( this.GetMask() ); }
			set{ this.SetMask( value ); }
		}

		/// <summary>
		///	noise level </summary>
		[Description("noise level " )]
		public int Noise{
			get {VerifyDllInitialized(); return( this.GetNoise() ); }
			set{ this.SetNoise( value ); }
		}

		/// <summary>
		///	size of the shadow </summary>
		[Description("size of the shadow " )]
		public int Size{
			get {VerifyDllInitialized(); return( this.GetSize() ); }
			set{ this.SetSize( value ); }
		}

		/// <summary>
		///	spread the shadow </summary>
		[Description("spread the shadow " )]
		public int Spread{
			get {VerifyDllInitialized(); return( this.GetSpread() ); }
			set{ this.SetSpread( value ); }
		}

		/// <summary>
		///	readonly property </summary>
		[Description("" )]
		public IXNEBEXImageEdit DropShadowMask{
			// Read-only: there is no setter, and the value comes from the native object on every
			// read.
			get {VerifyDllInitialized(); return( this.GetDropShadowMask() ); }
		}

		/// <summary>
		///	readonly property </summary>
		[Description("" )]
		public IXNEBEXImageEdit InnerShadowMask{
			get {VerifyDllInitialized(); return( this.GetInnerShadowMask() ); }
		}

		/// <summary>
		///	returns the resulting shadow objects </summary>
		[Description("returns the resulting shadow objects " )]
		public IXNEBEXImageEdit Object{
			// Reads through GetObject, the managed wrapper, not the private import of the same
			// name.
			get {VerifyDllInitialized(); return( this.GetObject() ); }
		}

		/// <summary>
		///	readonly property </summary>
		[Description("" )]
		public IXNEBEXImageEdit ObjectMask{
			get {VerifyDllInitialized(); return( this.GetObjectMask() ); }
		}

		/// <summary>
		///	returns a new object that contains the object plus the shadow </summary>
		[Description("returns a new object that contains the object plus the shadow " )]
		public IXNEBEXImageEdit Result{
			// Each read calls the native getter again and converts its pointer anew. Nothing is
			// cached on the managed side.
			get {VerifyDllInitialized(); return( this.GetResult() ); }
		}

		/// <summary>
		///	readonly property </summary>
		[Description("" )]
		public IXNEBEXImageEdit Shadow{
			get {VerifyDllInitialized(); return( this.GetShadow() ); }
		}

	#endregion
		/// <summary>
		/// Clear the shadow object of the image. </summary>
		public void Clear()
		{
			// Same lazy lookup as the property methods. The call takes no argument beyond the
			// object pointer.
			if(fpClear==0){
				fpClear = GetProc("TIMESHA_Clear");
			}
			// A nonzero status from the native clear is turned into an exception by SC.
			SC( Clear(fpClear, obj ) );
		}
	}
}
