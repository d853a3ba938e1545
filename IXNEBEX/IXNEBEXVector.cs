/*
 * Wraps one native vector object from the TVecAP50 library. The static constructor loads the
 * library once, checks its file version and resolves the create, free and error entry points. Each
 * instance then holds a native pointer that it either created or was handed. Every native call
 * goes through the single TDLLUTILS_InvokeFunc export of TDllAP10, with a resolved function
 * address first and the instance pointer second. Other entry points are looked up on first use and
 * cached in static fields shared by all instances. Non-zero results pass through SC, which turns
 * them into exceptions, and Dispose frees the native object.
 */
namespace IXNEBEX
{
	using System;
	using System.ComponentModel;

	public class IXNEBEXVector : IDisposable 
	{
		/// <summary>
		/// Library name used both for loading and in error messages; the factory wrapper loads the
		/// same file through its own static handle.
		/// </summary>
		private static string strDll_TVEC_ = "TVecAP50.dll";	
		/// <summary>
		/// Module handle returned by LoadLibrary; it stays 0 when loading failed.
		/// </summary>
		private static int hmod_ = 0;
		/// <summary>
		/// Native object pointer held by this instance; IntPtr.Zero means none was created or it
		/// was already disposed, which IsObjectCreated and Dispose both test.
		/// </summary>
		private IntPtr obj = IntPtr.Zero;

		/// <summary>
		/// All externs in this class bind the same export and differ only in signature; fp is a
		/// function address obtained through GetProc, and the arguments after it follow that native
		/// function's parameters.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern IntPtr CreateCTHBVector(int fp);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int FreeCTHBVector(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		public static extern int GetError(int fp, IntPtr obj, byte[] lpszError);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetInterfaceITHBViewLayer(int fp, IntPtr obj, out IntPtr pRetVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int SetLicense(int fp, IntPtr obj, string newVal);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int BeginUpdate(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int EndUpdate(int fp, IntPtr obj);

		[System.Runtime.InteropServices.DllImport("TDllAP10", EntryPoint="TDLLUTILS_InvokeFunc", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
		private static extern int GetLayer(int fp, IntPtr obj, string strLayerName, out IntPtr pRetVal);

		#region Initialized Dll
		/// <summary>
		/// Function addresses resolved by GetProc, with 0 meaning not yet resolved; create, free
		/// and error are filled in by the static constructor, the rest lazily by the member that
		/// needs them.
		/// </summary>
		private static int fpCreateCTHBVector = 0;
		private static int fpFreeCTHBVector = 0;
		private static int fpGetError = 0;
		private static int fpSetError = 0;
		private static int fpAddIXNEBEXVectorEvents = 0;
		private static int fpRemoveIXNEBEXVectorEvents = 0;
		private static int fpGetInterfaceITHBViewLayer = 0;
		private static int fpSetLicense = 0;
		private static int fpBeginUpdate = 0;
		private static int fpEndUpdate = 0;
		private static int fpGetLayer = 0;
		/// <summary>
		/// Set to true only after the library loaded, the version matched and all four start-up
		/// addresses resolved.
		/// </summary>
		private static bool bIsDllInitialized_ = false;

		/// <summary>
		/// Only the InterfaceITHBViewLayer getter calls this; it throws a plain Exception when
		/// start-up did not complete.
		/// </summary>
		private static void VerifyDllInitialized()
		{
			if(!IsDllInitialized)
			{
				throw new Exception("Dll not successfully loaded!");
			}
		}
		private static bool IsDllInitialized
		{
			get
			{
				return bIsDllInitialized_;
			}
		}
		private bool IsObjectCreated
		{
			get
			{
				return(obj != IntPtr.Zero);
			}
		}
		/// <summary>
		/// True only when start-up succeeded and a native object is held; when false, GetError
		/// returns a fixed text instead of calling native code.
		/// </summary>
		private bool IsStatusOk
		{
			get
			{
				return IsDllInitialized && IsObjectCreated;
			}
		}
		

		/// <summary>
		/// Message of the exception caught in the static constructor; a non-empty value means
		/// start-up failed, and both constructors throw it again.
		/// </summary>
		private static string staticerror = "";

		/// <summary>
		/// Always false, so the event entry points are never looked up.
		/// </summary>
		private static bool HasEvents
		{
			get	{	return false; }
		}
		/// <summary>
		/// Looks up an export of the loaded library by name and throws, including the Win32
		/// last-error number, when it is missing, so a 0 address is never returned to a caller for
		/// caching.
		/// </summary>
		private static int GetProc(string entrypoint)
		{
			int fp = CTHBCSUtils.GetProcAddress(hmod_, entrypoint);
			if(fp == 0) 
			{ 
				throw new IXNEBEXVectorException("Function '" + entrypoint + "' not found in Dll '" + strDll_TVEC_ + "'! Errornumber: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString()); 
			}
			return fp;
		}
	
		/// <summary>
		/// Runs once before first use of the type; any exception is caught and its message kept in
		/// staticerror rather than escaping as a type initialization failure, so the failure
		/// surfaces at the next constructor call.
		/// </summary>
		static IXNEBEXVector()
		{
			try 
			{
				hmod_ = CTHBCSUtils.LoadLibrary(strDll_TVEC_);
				if(hmod_ == 0) 
				{ 
					throw new IXNEBEXVectorException("Dll '" + strDll_TVEC_ + "' not found!");
				}
				
				// check version
				string strDllFileName = CTHBCSUtils.GetModuleFileName(new IntPtr(hmod_));
				string strRequiredVersion = "5.0.3.";
				System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo( strDllFileName );
				if (info == null)
				{
					throw new System.Exception("Can't retrieve fileversion of dll '" + strDllFileName + "'!");
				}
				else if (!info.FileVersion.StartsWith(strRequiredVersion))
				{
					throw new System.Exception("Require version '" + strRequiredVersion + "' of dll '" + strDllFileName + "'!");
				}
				
				
				fpCreateCTHBVector = GetProc("TVEC_CreateCTHBVector");
				fpFreeCTHBVector = GetProc("TVEC_FreeCTHBVector");
				fpGetError = GetProc("TVEC_GetError");
				fpSetError = GetProc("TVEC_SetError");
				if(HasEvents)
				{
					fpAddIXNEBEXVectorEvents = GetProc("TVEC_AddIXNEBEXVectorEvents");
					fpRemoveIXNEBEXVectorEvents = GetProc("TVEC_RemoveIXNEBEXVectorEvents");
				}
				bIsDllInitialized_ = true;

			} 
			catch( Exception e)
			{
				staticerror = e.Message;
			}
		}
		#endregion

		#region Ctor / dtor
		/// <summary>
		/// object not created yet
		/// </summary>
		public IXNEBEXVector()
		{
			// Rethrows the stored start-up error, so no native call is made with unresolved
			// addresses.
			if(staticerror != "") throw new Exception(staticerror);
			// Instance will be created on the fly
			obj = CreateCTHBVector(fpCreateCTHBVector);

			InitInt();
		}

		/// <summary>
		/// object was created before, we must set pointer to it
		/// </summary>
		/// <param name="obj"></param>
		public IXNEBEXVector(IntPtr obj)
		{
			if(staticerror != "") throw new Exception(staticerror);
			// Adopts an existing native pointer; Dispose later frees it just as if this instance
			// had created it.
			this.obj = obj;

			InitInt();
		}

		/// <summary>
		/// ctor code, common to both ctors 
		/// </summary>
		private void InitInt()
		{
		}
		/// <summary>
		/// called by IDisposable.Dispose, deletes the created script objects
		/// </summary>
		public void Dispose()
		{
			// Zeroing the pointer after the free makes a second Dispose do nothing.
			if(obj != IntPtr.Zero)
			{
				FreeCTHBVector(fpFreeCTHBVector, obj);
				obj = IntPtr.Zero;
			}
		}
		#endregion


		#region private conversion functions
		/// <summary>
		/// Does the error checking
		/// </summary>
		/// <param name="hr">HResult value</param>
		public void SC( int hr )
		{
			// Marshal.ThrowExceptionForHR throws only for failure codes, which are negative
			// values. A positive non-zero result returns from it and falls through to the
			// exception that carries the native error text, so 1, for example, ends in
			// IXNEBEXVectorException.
			if( hr != 0 )
			{
				System.Runtime.InteropServices.Marshal.ThrowExceptionForHR( hr );
				throw new IXNEBEXVectorException( this.GetError() );      
			}
		}

		#endregion
		#region Functions
		/// <summary>
		/// Gets the last displayed error
		/// </summary>
		public string GetError()
		{
			// Reads into a fixed 1024-byte buffer and decodes the whole buffer with the system
			// default code page, matching the Ansi marshalling used by the externs.
			if(IsStatusOk == true)
			{
				byte[] lpszError=new byte[1024];
				GetError(fpGetError, obj, lpszError);
				string lpszReturn = System.Text.Encoding.Default.GetString(lpszError);
				return lpszReturn;
			}
			else
			{
				return ("Error occured after disposing!");
			}
		}

		/// <summary>
		/// Returns the COM object hosted by this object
		/// </summary>
		/// <returns>pointer to COM object</returns>
		public System.IntPtr GetPtr()
		{
			// Raw native pointer, which is IntPtr.Zero after Dispose; it stays owned by this
			// instance.
			return obj;
		}

		#endregion
	
		#region Internal functions

		public IXNEBEXViewLayer GetInterfaceITHBViewLayer()
		{
			// On the first call the address is resolved and cached for all instances; later calls
			// skip the lookup.
			if(fpGetInterfaceITHBViewLayer == 0) { fpGetInterfaceITHBViewLayer = GetProc("TVEC_GetInterfaceITHBViewLayer"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(GetInterfaceITHBViewLayer(fpGetInterfaceITHBViewLayer, obj, out pRetVal));
			// Reached only when SC accepted the result; the returned interface pointer is wrapped
			// in a managed object.
			IXNEBEXViewLayer result = CTHBCSUtils.TOITHBViewLayer(pRetVal);

			return result;

		}

		public void SetLicense(string newVal)
		{
			if(fpSetLicense == 0) { fpSetLicense = GetProc("TVEC_SetLicense"); }
			SC(SetLicense(fpSetLicense, obj, newVal));
		}

		#endregion

		#region Properties
		/// <summary>Gets InterfaceITHBViewLayer.
		/// Readonly InterfaceITHBViewLayer property
		/// </summary>	
		[Description("Interface properties give you access to other implemented interfaces ")]
		public IXNEBEXViewLayer InterfaceITHBViewLayer
		{
			get
			{
				// The only member here that checks start-up state before calling native code.
				VerifyDllInitialized();
				return GetInterfaceITHBViewLayer();
			}
		}	
		/// <summary>Sets License.
		/// Writeonly License property
		/// </summary>	
		[Description("assign your license key here ")]
		public string License
		{
			set
			{
				// Write-only property that forwards to SetLicense, so a rejected key surfaces as
				// an exception from SC.
				SetLicense(value);
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Stops the redrawing and the notifications until EndUpdate is called
		/// </summary>
		public void BeginUpdate()
		{
			// Meant to be paired with EndUpdate; a non-zero native result makes SC throw.
			if(fpBeginUpdate == 0) { fpBeginUpdate = GetProc("TVEC_BeginUpdate"); }
			SC(BeginUpdate(fpBeginUpdate, obj));
		}

		/// <summary>
		/// Ends the update started with BeginUpdate and notifies the changes
		/// </summary>
		public void EndUpdate()
		{
			if(fpEndUpdate == 0) { fpEndUpdate = GetProc("TVEC_EndUpdate"); }
			SC(EndUpdate(fpEndUpdate, obj));
		}

		/// <summary>
		/// Returns the layer with this name, the layer is created if it does not exist yet
		/// </summary>
		public IXNEBEXLayer GetLayer(string strLayerName)
		{
			// Uses the same lazy lookup as the other methods; strLayerName is marshalled as an
			// ANSI string.
			if(fpGetLayer == 0) { fpGetLayer = GetProc("TVEC_GetLayer"); }

 			IntPtr pRetVal=IntPtr.Zero;
			SC(GetLayer(fpGetLayer, obj, strLayerName, out pRetVal));
			IXNEBEXLayer result = CTHBCSUtils.TOITHBLayer(pRetVal);

			return result;

		}

		#endregion
	}
}
