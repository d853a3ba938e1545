using System;
using System.Runtime.InteropServices;

/// <summary>
/// Custom marshaler for string parameters that the native side keeps: the ANSI copy is allocated
/// with the shared (COM task) allocator and is not freed after the call, the native object owns it.
/// One shared marshaler instance serves all parameters.
/// </summary>
public class MarshalNofree_Shared : ICustomMarshaler
{
	private static MarshalNofree_Shared instance_ = null;

	/// <summary>
	/// called by the runtime to get the marshaler, cookie is not used
	/// </summary>
	public static ICustomMarshaler GetInstance(string cookie)
	{
		// The marshaler keeps no state, so one instance serves every parameter.
		if (instance_ == null)
		{
			instance_ = new MarshalNofree_Shared();
		}
		return instance_;
	}

	public IntPtr MarshalManagedToNative(object ManagedObj)
	{
		if (ManagedObj == null)
		{
			return IntPtr.Zero;
		}
		// The copy stays allocated after the call; it can only be released with the COM task
		// allocator.
		return Marshal.StringToCoTaskMemAnsi((string)ManagedObj);
	}

	public object MarshalNativeToManaged(IntPtr pNativeData)
	{
		if (pNativeData == IntPtr.Zero)
		{
			return null;
		}
		return Marshal.PtrToStringAnsi(pNativeData);
	}

	/// <summary>
	/// the native side owns the string: nothing is freed
	/// </summary>
	public void CleanUpNativeData(IntPtr pNativeData)
	{
	}

	public void CleanUpManagedData(object ManagedObj)
	{
	}

	public int GetNativeDataSize()
	{
		// Returning -1 tells the runtime this marshaler does not handle a fixed-size value type.
		return -1;
	}
}
