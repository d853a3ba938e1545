/*
 * Exposes the native image editing object's operations as ordinary C# methods, each forwarding to
 * a native export found by name. Every method follows the same path. On first use it resolves the
 * export with GetProc, stores the pointer in its fp field and a matching delegate in its delegate
 * field, and then calls that delegate with the native handle held in obj. Each native call returns
 * a status, which goes to SC before any result is read. Getters receive their values through out
 * parameters. Pointers to sub-objects are wrapped by CTHBCSUtils converters, and string pointers
 * by IXNEBEXDllHelpers.CreateString.
 */
namespace IXNEBEX
{
	using System;
	using System.Runtime.InteropServices;

	public partial class IXNEBEXImageEdit : IDisposable
	{
      /// <summary>
      /// Forwards the flag to the native object unchanged. The managed side keeps no copy, so the
      /// native object is the only holder of this setting.
      /// </summary>
      public void SetCacheOn(bool newVal )
      {
          // The lazy-load test looks only at the function pointer field. While it is IntPtr.Zero
          // the export is looked up again. Once it is non-zero, every later call skips GetProc and
          // reuses the stored delegate. The same guard pattern repeats in every method below.
          if (fpSetCacheOn == IntPtr.Zero) 
          { 
              // The string must match the native export's name exactly. The delegate type must
              // also match the export's real signature, or arguments and the status value will be
              // misread during the call.
              fpSetCacheOn = GetProc("TIME_SetCacheOn");
              // Marshal.GetDelegateForFunctionPointer throws ArgumentNullException on a zero
              // pointer. Because fpSetCacheOn is assigned first, a zero lookup leaves the field at
              // zero, and the next call retries GetProc instead of using a half-set cache.
              delegateSetCacheOn = (typeSetCacheOn) Marshal.GetDelegateForFunctionPointer(fpSetCacheOn, typeof(typeSetCacheOn));
          }
          
          // this.obj is the native handle that each export takes as its first argument. The
          // returned status goes to SC rather than being discarded; setters return nothing else.
          SC(delegateSetCacheOn(this.obj,newVal));
       }
          
       /// <summary>
       /// The native call writes a pointer to the clipboard sub-object, and the method returns the
       /// wrapper that CTHBCSUtils builds from it. No wrapper is created until SC has seen the
       /// status.
       /// </summary>
       public IXNEBEXImageEditClipboard GetClipboard()
       {
          if (fpGetClipboard==IntPtr.Zero) 
          { 
             fpGetClipboard = GetProc("TIME_GetClipboard");
             delegateGetClipboard = (typeGetClipboard) Marshal.GetDelegateForFunctionPointer(fpGetClipboard, typeof(typeGetClipboard));
          }
          
          // Only the native call assigns RetPointer. C# needs it declared because it is passed as
          // an out argument, and it is read only after the call and SC have run.
          IntPtr RetPointer;
          
          this.SC(delegateGetClipboard(this.obj, out RetPointer));
          // CTHBCSUtils.TOITHBImageEditClipboard turns the raw pointer into the managed wrapper
          // type, so whatever it does with a zero pointer decides what the caller receives.
          IXNEBEXImageEditClipboard Ret = CTHBCSUtils.TOITHBImageEditClipboard(RetPointer); 
          
          return Ret;
       }
               
       /// <summary>
       /// Uses the same lookup, call, SC and wrap sequence as GetClipboard. Only the export name
       /// and the CTHBCSUtils converter differ.
       /// </summary>
       public IXNEBEXImageEditCnv GetCnv()
       {
          if (fpGetCnv==IntPtr.Zero) 
          { 
             fpGetCnv = GetProc("TIME_GetCnv");
             delegateGetCnv = (typeGetCnv) Marshal.GetDelegateForFunctionPointer(fpGetCnv, typeof(typeGetCnv));
          }
          
          IntPtr RetPointer;
          
          // A call goes through SC first, so the converter only sees a pointer after the status
          // has been handled.
          this.SC(delegateGetCnv(this.obj, out RetPointer));
          IXNEBEXImageEditCnv Ret = CTHBCSUtils.TOITHBImageEditCnv(RetPointer); 
          
          return Ret;
       }
               
       /// <summary>
       /// Another sub-object getter. The pointer written by TIME_GetColor is wrapped by
       /// CTHBCSUtils.TOITHBImageEditColor.
       /// </summary>
       public IXNEBEXImageEditColor GetColor()
       {
          if (fpGetColor==IntPtr.Zero) 
          { 
             fpGetColor = GetProc("TIME_GetColor");
             delegateGetColor = (typeGetColor) Marshal.GetDelegateForFunctionPointer(fpGetColor, typeof(typeGetColor));
          }
          
          IntPtr RetPointer;
          
          this.SC(delegateGetColor(this.obj, out RetPointer));
          IXNEBEXImageEditColor Ret = CTHBCSUtils.TOITHBImageEditColor(RetPointer); 
          
          return Ret;
       }
               
      /// <summary>
      /// The enum reaches the native export as its underlying integer. Nothing here checks that it
      /// is a defined member, so any integer cast to ixnebexDirectXRenderType is passed through.
      /// </summary>
      public void SetDirectXRenderType(ixnebexDirectXRenderType newVal )
      {
         if (fpSetDirectXRenderType==IntPtr.Zero) 
         { 
            fpSetDirectXRenderType = GetProc("TIME_SetDirectXRenderType");
            delegateSetDirectXRenderType = (typeSetDirectXRenderType) Marshal.GetDelegateForFunctionPointer(fpSetDirectXRenderType, typeof(typeSetDirectXRenderType));
         }
         
         SC(delegateSetDirectXRenderType(this.obj,newVal));
      }
         
     /// <summary>
     /// Native code writes straight into an enum-typed variable. If the native side reports a
     /// number outside the declared members, the returned enum holds that number.
     /// </summary>
     public ixnebexDirectXRenderType GetDirectXRenderType()
     {
        if (fpGetDirectXRenderType==IntPtr.Zero) 
        { 
           fpGetDirectXRenderType = GetProc("TIME_GetDirectXRenderType");
           delegateGetDirectXRenderType = (typeGetDirectXRenderType) Marshal.GetDelegateForFunctionPointer(fpGetDirectXRenderType, typeof(typeGetDirectXRenderType));
        }
         
        ixnebexDirectXRenderType Ret;
        
        this.SC(delegateGetDirectXRenderType(this.obj, out Ret));
        return Ret;
     }
               
     /// <summary>
     /// Horizontal and vertical resolution are separate native properties with separate exports.
     /// Setting X here leaves Y alone, so a caller that wants both must also call SetDPI_Y.
     /// </summary>
     public void SetDPI_X(int newVal )
     {
        if (fpSetDPI_X==IntPtr.Zero) 
        { 
           fpSetDPI_X = GetProc("TIME_SetDPI_X");
           delegateSetDPI_X = (typeSetDPI_X) Marshal.GetDelegateForFunctionPointer(fpSetDPI_X, typeof(typeSetDPI_X));
        }
        
        SC(delegateSetDPI_X(this.obj,newVal));
     }
        
    /// <summary>
    /// Reads the horizontal resolution fresh from the native object on every call. Nothing is
    /// cached in managed code.
    /// </summary>
    public int GetDPI_X()
    {
       if (fpGetDPI_X==IntPtr.Zero) 
       { 
          fpGetDPI_X = GetProc("TIME_GetDPI_X");
          delegateGetDPI_X = (typeGetDPI_X) Marshal.GetDelegateForFunctionPointer(fpGetDPI_X, typeof(typeGetDPI_X));
       }
        
       int Ret;
       
       this.SC(delegateGetDPI_X(this.obj, out Ret));
       return Ret;
    }
               
    /// <summary>
    /// Declared before SetDPI_Y, but declaration order has no effect. Each method initializes only
    /// its own fp and delegate fields on first use.
    /// </summary>
    public int GetDPI_Y()
    {
       if (fpGetDPI_Y==IntPtr.Zero) 
       { 
          fpGetDPI_Y = GetProc("TIME_GetDPI_Y");
          delegateGetDPI_Y = (typeGetDPI_Y) Marshal.GetDelegateForFunctionPointer(fpGetDPI_Y, typeof(typeGetDPI_Y));
       }
       
       int Ret;
       
       this.SC(delegateGetDPI_Y(this.obj, out Ret));
       return Ret;
    }
               
    public void SetDPI_Y(int newVal )
    {
       if (fpSetDPI_Y==IntPtr.Zero) 
       { 
          fpSetDPI_Y = GetProc("TIME_SetDPI_Y");
          delegateSetDPI_Y = (typeSetDPI_Y) Marshal.GetDelegateForFunctionPointer(fpSetDPI_Y, typeof(typeSetDPI_Y));
       }
        
       SC(delegateSetDPI_Y(this.obj,newVal));
    }
        
    /// <summary>
    /// Returns the drawing sub-object through CTHBCSUtils.TOITHBImageEditDraw, following the same
    /// pointer-then-wrap path as the other sub-object getters.
    /// </summary>
    public IXNEBEXImageEditDraw GetDraw()
    {
       if (fpGetDraw==IntPtr.Zero) 
       { 
          fpGetDraw = GetProc("TIME_GetDraw");
          delegateGetDraw = (typeGetDraw) Marshal.GetDelegateForFunctionPointer(fpGetDraw, typeof(typeGetDraw));
       }
       
       IntPtr RetPointer;
       
       this.SC(delegateGetDraw(this.obj, out RetPointer));
       IXNEBEXImageEditDraw Ret = CTHBCSUtils.TOITHBImageEditDraw(RetPointer); 
       
       return Ret;
    }
               
    /// <summary>
    /// The enum value is forwarded without a managed range check, just as in SetDirectXRenderType.
    /// </summary>
    public void SetDrawMode(ixnebexDrawMode newVal )
    {
       if (fpSetDrawMode==IntPtr.Zero) 
       { 
          fpSetDrawMode = GetProc("TIME_SetDrawMode");
          delegateSetDrawMode = (typeSetDrawMode) Marshal.GetDelegateForFunctionPointer(fpSetDrawMode, typeof(typeSetDrawMode));
       }
        
       SC(delegateSetDrawMode(this.obj,newVal));
    }
         
   /// <summary>
   /// Returns the mode exactly as the native call writes it into the enum variable.
   /// </summary>
   public ixnebexDrawMode GetDrawMode()
   {
      if (fpGetDrawMode==IntPtr.Zero) 
      { 
         fpGetDrawMode = GetProc("TIME_GetDrawMode");
         delegateGetDrawMode = (typeGetDrawMode) Marshal.GetDelegateForFunctionPointer(fpGetDrawMode, typeof(typeGetDrawMode));
      }
       
      ixnebexDrawMode Ret;
      
      this.SC(delegateGetDrawMode(this.obj, out Ret));
      return Ret;
   }
               
   /// <summary>
   /// RetBool holds whatever the native call writes and is returned once SC has handled the status.
   /// The pairing with SetDrawQualityHigh goes through the native object, not through a managed
   /// field.
   /// </summary>
   public bool GetDrawQualityHigh()
   {
      if (fpGetDrawQualityHigh==IntPtr.Zero) 
      { 
         fpGetDrawQualityHigh = GetProc("TIME_GetDrawQualityHigh");
         delegateGetDrawQualityHigh = (typeGetDrawQualityHigh) Marshal.GetDelegateForFunctionPointer(fpGetDrawQualityHigh, typeof(typeGetDrawQualityHigh));
      }
      
      bool RetBool;
      
      this.SC(delegateGetDrawQualityHigh(this.obj, out RetBool));
      return RetBool;
   }
               
   /// <summary>
   /// The bool is handed to the native export as is. The next GetDrawQualityHigh reads it back from
   /// native state.
   /// </summary>
   public void SetDrawQualityHigh(bool newVal )
   {
      if (fpSetDrawQualityHigh==IntPtr.Zero) 
      { 
         fpSetDrawQualityHigh = GetProc("TIME_SetDrawQualityHigh");
         delegateSetDrawQualityHigh = (typeSetDrawQualityHigh) Marshal.GetDelegateForFunctionPointer(fpSetDrawQualityHigh, typeof(typeSetDrawQualityHigh));
      }
       
      SC(delegateSetDrawQualityHigh(this.obj,newVal));
   }
        
   public IXNEBEXImageEditDX GetDxImage(IXNEBEXDirectXSession spDx)
   {
      if (fpGetDxImage==IntPtr.Zero) 
      { 
         fpGetDxImage = GetProc("TIME_GetDxImage");
         delegateGetDxImage = (typeGetDxImage) Marshal.GetDelegateForFunctionPointer(fpGetDxImage, typeof(typeGetDxImage));
      }
      
      IntPtr RetPointer;
      
      // Arguments follow the export's order: handle, converted session pointer, then the out
      // pointer. Reordering them here without changing typeGetDxImage would pass the wrong values.
      this.SC(delegateGetDxImage(this.obj, CTHBCSUtils.TOITHBDirectXSessionSp(spDx), out RetPointer));
      IXNEBEXImageEditDX Ret = CTHBCSUtils.TOITHBImageEditDX(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// Returns the encoding sub-object through CTHBCSUtils.TOITHBImageEditEncode after the status
   /// has gone through SC.
   /// </summary>
   public IXNEBEXImageEditEncode GetEncode()
   {
      if (fpGetEncode==IntPtr.Zero) 
      { 
         fpGetEncode = GetProc("TIME_GetEncode");
         delegateGetEncode = (typeGetEncode) Marshal.GetDelegateForFunctionPointer(fpGetEncode, typeof(typeGetEncode));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetEncode(this.obj, out RetPointer));
      IXNEBEXImageEditEncode Ret = CTHBCSUtils.TOITHBImageEditEncode(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// Returns the EXIF sub-object wrapper built from the pointer that TIME_GetExif writes.
   /// </summary>
   public IXNEBEXImageEditExif GetExif()
   {
      if (fpGetExif==IntPtr.Zero) 
      { 
         fpGetExif = GetProc("TIME_GetExif");
         delegateGetExif = (typeGetExif) Marshal.GetDelegateForFunctionPointer(fpGetExif, typeof(typeGetExif));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetExif(this.obj, out RetPointer));
      IXNEBEXImageEditExif Ret = CTHBCSUtils.TOITHBImageEditExif(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// FastThumbHeight, FastThumbLoading and FastThumbWidth are three independent native properties.
   /// Each getter and setter pair shares only the handle and its own cached delegate.
   /// </summary>
   public int GetFastThumbHeight()
   {
      if (fpGetFastThumbHeight==IntPtr.Zero) 
      { 
         fpGetFastThumbHeight = GetProc("TIME_GetFastThumbHeight");
         delegateGetFastThumbHeight = (typeGetFastThumbHeight) Marshal.GetDelegateForFunctionPointer(fpGetFastThumbHeight, typeof(typeGetFastThumbHeight));
      }
      
      int Ret;
      
      this.SC(delegateGetFastThumbHeight(this.obj, out Ret));
      return Ret;
   }
               
  /// <summary>
  /// The height is passed unchecked. Zero or negative values reach the native export, and what
  /// happens with them is reported through the status passed to SC.
  /// </summary>
  public void SetFastThumbHeight(int newVal )
  {
     if (fpSetFastThumbHeight==IntPtr.Zero) 
     { 
        fpSetFastThumbHeight = GetProc("TIME_SetFastThumbHeight");
        delegateSetFastThumbHeight = (typeSetFastThumbHeight) Marshal.GetDelegateForFunctionPointer(fpSetFastThumbHeight, typeof(typeSetFastThumbHeight));
     }
      
     SC(delegateSetFastThumbHeight(this.obj,newVal));
  }
               
  /// <summary>
  /// Reads the flag from the native object. The managed class keeps no copy, so the result always
  /// reflects native state at the time of the call.
  /// </summary>
  public bool GetFastThumbLoading()
  {
     if (fpGetFastThumbLoading==IntPtr.Zero) 
     { 
        fpGetFastThumbLoading = GetProc("TIME_GetFastThumbLoading");
        delegateGetFastThumbLoading = (typeGetFastThumbLoading) Marshal.GetDelegateForFunctionPointer(fpGetFastThumbLoading, typeof(typeGetFastThumbLoading));
     }
     
     bool RetBool;
     
     this.SC(delegateGetFastThumbLoading(this.obj, out RetBool));
     return RetBool;
  }
               
  /// <summary>
  /// Forwards the flag. Only the native object stores it.
  /// </summary>
  public void SetFastThumbLoading(bool newVal )
  {
     if (fpSetFastThumbLoading==IntPtr.Zero) 
     { 
        fpSetFastThumbLoading = GetProc("TIME_SetFastThumbLoading");
        delegateSetFastThumbLoading = (typeSetFastThumbLoading) Marshal.GetDelegateForFunctionPointer(fpSetFastThumbLoading, typeof(typeSetFastThumbLoading));
     }
      
     SC(delegateSetFastThumbLoading(this.obj,newVal));
  }

  /// <summary>
  /// The width is passed unchecked, just like the height in SetFastThumbHeight.
  /// </summary>
  public void SetFastThumbWidth(int newVal )
  {
     if (fpSetFastThumbWidth==IntPtr.Zero) 
     { 
        fpSetFastThumbWidth = GetProc("TIME_SetFastThumbWidth");
        delegateSetFastThumbWidth = (typeSetFastThumbWidth) Marshal.GetDelegateForFunctionPointer(fpSetFastThumbWidth, typeof(typeSetFastThumbWidth));
     }
      
     SC(delegateSetFastThumbWidth(this.obj,newVal));
  }
        
  /// <summary>
  /// Reads the width from the native object on every call.
  /// </summary>
  public int GetFastThumbWidth()
  {
     if (fpGetFastThumbWidth==IntPtr.Zero) 
     { 
        fpGetFastThumbWidth = GetProc("TIME_GetFastThumbWidth");
        delegateGetFastThumbWidth = (typeGetFastThumbWidth) Marshal.GetDelegateForFunctionPointer(fpGetFastThumbWidth, typeof(typeGetFastThumbWidth));
     }
     
     int Ret;
     
     this.SC(delegateGetFastThumbWidth(this.obj, out Ret));
     return Ret;
  }
               
  /// <summary>
  /// Returns the file format settings sub-object through
  /// CTHBCSUtils.TOITHBImageEditFileFormatSettings.
  /// </summary>
  public IXNEBEXImageEditFileFormatSettings GetFileFormatSettings()
  {
     if (fpGetFileFormatSettings==IntPtr.Zero) 
     { 
        fpGetFileFormatSettings = GetProc("TIME_GetFileFormatSettings");
        delegateGetFileFormatSettings = (typeGetFileFormatSettings) Marshal.GetDelegateForFunctionPointer(fpGetFileFormatSettings, typeof(typeGetFileFormatSettings));
     }
     
     IntPtr RetPointer;
     
     this.SC(delegateGetFileFormatSettings(this.obj, out RetPointer));
     IXNEBEXImageEditFileFormatSettings Ret = CTHBCSUtils.TOITHBImageEditFileFormatSettings(RetPointer); 
     
     return Ret;
  }
               
   /// <summary>
   /// Unlike the sub-object getters, the pointer written here is converted to a managed string
   /// instead of a wrapper.
   /// </summary>
   public string GetFileName()
   {
      if (fpGetFileName==IntPtr.Zero) 
      { 
         fpGetFileName = GetProc("TIME_GetFileName");
         delegateGetFileName = (typeGetFileName) Marshal.GetDelegateForFunctionPointer(fpGetFileName, typeof(typeGetFileName));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetFileName(this.obj, out RetPointer));
      // IXNEBEXDllHelpers.CreateString builds the string from RetPointer. Nothing else is done
      // with the pointer afterwards, so the string is all the caller gets back.
      string Ret = IXNEBEXDllHelpers.CreateString(RetPointer);
      
      return Ret;
   }
               
   /// <summary>
   /// Returns the filter sub-object, wrapped by CTHBCSUtils.TOITHBImageEditFilter.
   /// </summary>
   public IXNEBEXImageEditFilter GetFilter()
   {
      if (fpGetFilter==IntPtr.Zero) 
      { 
         fpGetFilter = GetProc("TIME_GetFilter");
         delegateGetFilter = (typeGetFilter) Marshal.GetDelegateForFunctionPointer(fpGetFilter, typeof(typeGetFilter));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetFilter(this.obj, out RetPointer));
      IXNEBEXImageEditFilter Ret = CTHBCSUtils.TOITHBImageEditFilter(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// Takes a path rather than working on the current picture. The string is marshaled as
   /// typeGetFrameCount declares, and a null or empty path is passed to the native function without
   /// a managed check.
   /// </summary>
   public int GetFrameCount(string strFile)
   {
      if (fpGetFrameCount==IntPtr.Zero) 
      { 
         fpGetFrameCount = GetProc("TIME_GetFrameCount");
         delegateGetFrameCount = (typeGetFrameCount) Marshal.GetDelegateForFunctionPointer(fpGetFrameCount, typeof(typeGetFrameCount));
      }
      
      int Ret;
      
      this.SC(delegateGetFrameCount(this.obj, strFile, out Ret));
      return Ret;
   }
               
   /// <summary>
   /// pBits and lngImageSizeInBytes are forwarded unchecked. The caller must keep the buffer valid
   /// for the length of the call and pass a size that matches it, for example 4096 for a 4096-byte
   /// buffer.
   /// </summary>
   public int GetFrameCountFromMem(IntPtr pBits, int lngImageSizeInBytes)
   {
      if (fpGetFrameCountFromMem==IntPtr.Zero) 
      { 
         fpGetFrameCountFromMem = GetProc("TIME_GetFrameCountFromMem");
         delegateGetFrameCountFromMem = (typeGetFrameCountFromMem) Marshal.GetDelegateForFunctionPointer(fpGetFrameCountFromMem, typeof(typeGetFrameCountFromMem));
      }
      
      int Ret;
      
      // The buffer pointer and size sit between the handle and the out count, matching
      // typeGetFrameCountFromMem's argument order.
      this.SC(delegateGetFrameCountFromMem(this.obj, pBits,lngImageSizeInBytes, out Ret));
      return Ret;
   }
               
   /// <summary>
   /// Returns the frame index currently held by the native object.
   /// </summary>
   public int GetFrameIndex()
   {
      if (fpGetFrameIndex==IntPtr.Zero) 
      { 
         fpGetFrameIndex = GetProc("TIME_GetFrameIndex");
         delegateGetFrameIndex = (typeGetFrameIndex) Marshal.GetDelegateForFunctionPointer(fpGetFrameIndex, typeof(typeGetFrameIndex));
      }
      
      int Ret;
      
      this.SC(delegateGetFrameIndex(this.obj, out Ret));
      return Ret;
   }
   
   /// <summary>
   /// There is no managed range check. A negative index, or one at or above a count returned by
   /// GetFrameCount, still reaches the native export, and its status goes to SC.
   /// </summary>
   public void SetFrameIndex(int newVal )
   {
      if (fpSetFrameIndex==IntPtr.Zero) 
      { 
         fpSetFrameIndex = GetProc("TIME_SetFrameIndex");
         delegateSetFrameIndex = (typeSetFrameIndex) Marshal.GetDelegateForFunctionPointer(fpSetFrameIndex, typeof(typeSetFrameIndex));
      }
       
      SC(delegateSetFrameIndex(this.obj,newVal));
   }
               
   /// <summary>
   /// The native object reports whether it holds a picture. This is read fresh on every call.
   /// </summary>
   public bool GetHasPicture()
   {
      if (fpGetHasPicture==IntPtr.Zero) 
      { 
         fpGetHasPicture = GetProc("TIME_GetHasPicture");
         delegateGetHasPicture = (typeGetHasPicture) Marshal.GetDelegateForFunctionPointer(fpGetHasPicture, typeof(typeGetHasPicture));
      }
      
      bool RetBool;
      
      this.SC(delegateGetHasPicture(this.obj, out RetBool));
      return RetBool;
   }
               
   /// <summary>
   /// Returns the HDR sub-object wrapper built by CTHBCSUtils.TOITHBImageEditHDR.
   /// </summary>
   public IXNEBEXImageEditHDR GetHDR()
   {
      if (fpGetHDR==IntPtr.Zero) 
      { 
         fpGetHDR = GetProc("TIME_GetHDR");
         delegateGetHDR = (typeGetHDR) Marshal.GetDelegateForFunctionPointer(fpGetHDR, typeof(typeGetHDR));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetHDR(this.obj, out RetPointer));
      IXNEBEXImageEditHDR Ret = CTHBCSUtils.TOITHBImageEditHDR(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// The height comes from the native object on every call. It is an int written through the out
   /// parameter.
   /// </summary>
   public int GetHeight()
   {
      if (fpGetHeight==IntPtr.Zero) 
      { 
         fpGetHeight = GetProc("TIME_GetHeight");
         delegateGetHeight = (typeGetHeight) Marshal.GetDelegateForFunctionPointer(fpGetHeight, typeof(typeGetHeight));
      }
      
      int Ret;
      
      this.SC(delegateGetHeight(this.obj, out Ret));
      return Ret;
   }
               
   /// <summary>
   /// Returns the histogram sub-object through CTHBCSUtils.TOITHBImageEditHistogram.
   /// </summary>
   public IXNEBEXImageEditHistogram GetHistogram()
   {
      if (fpGetHistogram==IntPtr.Zero) 
      { 
         fpGetHistogram = GetProc("TIME_GetHistogram");
         delegateGetHistogram = (typeGetHistogram) Marshal.GetDelegateForFunctionPointer(fpGetHistogram, typeof(typeGetHistogram));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetHistogram(this.obj, out RetPointer));
      IXNEBEXImageEditHistogram Ret = CTHBCSUtils.TOITHBImageEditHistogram(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// The window handle is forwarded as a raw IntPtr. This wrapper neither validates it nor keeps
   /// it.
   /// </summary>
   public void SetHWnd(IntPtr newVal )
   {
      if (fpSetHWnd==IntPtr.Zero) 
      { 
         fpSetHWnd = GetProc("TIME_SetHWnd");
         delegateSetHWnd = (typeSetHWnd) Marshal.GetDelegateForFunctionPointer(fpSetHWnd, typeof(typeSetHWnd));
      }
       
      SC(delegateSetHWnd(this.obj,newVal));
   }
         
   /// <summary>
   /// Returns the handle value the native object holds, without any managed conversion.
   /// </summary>
   public IntPtr GetHWnd()
   {
      if (fpGetHWnd==IntPtr.Zero) 
      { 
         fpGetHWnd = GetProc("TIME_GetHWnd");
         delegateGetHWnd = (typeGetHWnd) Marshal.GetDelegateForFunctionPointer(fpGetHWnd, typeof(typeGetHWnd));
      }
       
      IntPtr Ret;
      
      this.SC(delegateGetHWnd(this.obj, out Ret));
      return Ret;
   }
               
   /// <summary>
   /// Returns the ICC sub-object wrapper built from the pointer that TIME_GetICC writes.
   /// </summary>
   public IXNEBEXImageEditICC GetICC()
   {
      if (fpGetICC==IntPtr.Zero) 
      { 
         fpGetICC = GetProc("TIME_GetICC");
         delegateGetICC = (typeGetICC) Marshal.GetDelegateForFunctionPointer(fpGetICC, typeof(typeGetICC));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetICC(this.obj, out RetPointer));
      IXNEBEXImageEditICC Ret = CTHBCSUtils.TOITHBImageEditICC(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// Returns the raw pointer written by the native call. The managed side does not wrap it, copy
   /// the memory behind it, or free it.
   /// </summary>
   public IntPtr GetImageMemory()
   {
      if (fpGetImageMemory==IntPtr.Zero) 
      { 
         fpGetImageMemory = GetProc("TIME_GetImageMemory");
         delegateGetImageMemory = (typeGetImageMemory) Marshal.GetDelegateForFunctionPointer(fpGetImageMemory, typeof(typeGetImageMemory));
      }
      
      IntPtr Ret;
      
      this.SC(delegateGetImageMemory(this.obj, out Ret));
      return Ret;
   }
               
   /// <summary>
   /// This has the same shape as GetImageMemory; only the export differs. This method copies and
   /// frees nothing itself, so the native function determines what the pointer refers to and who
   /// releases it.
   /// </summary>
   public IntPtr GetImageMemoryCopy()
   {
      if (fpGetImageMemoryCopy==IntPtr.Zero) 
      { 
         fpGetImageMemoryCopy = GetProc("TIME_GetImageMemoryCopy");
         delegateGetImageMemoryCopy = (typeGetImageMemoryCopy) Marshal.GetDelegateForFunctionPointer(fpGetImageMemoryCopy, typeof(typeGetImageMemoryCopy));
      }
      
      IntPtr Ret;
      
      this.SC(delegateGetImageMemoryCopy(this.obj, out Ret));
      return Ret;
   }
               
   /// <summary>
   /// Returns the image processing sub-object through CTHBCSUtils.TOITHBImageEditImageProcessing.
   /// </summary>
   public IXNEBEXImageEditImageProcessing GetImageProcessing()
   {
      if (fpGetImageProcessing==IntPtr.Zero) 
      { 
         fpGetImageProcessing = GetProc("TIME_GetImageProcessing");
         delegateGetImageProcessing = (typeGetImageProcessing) Marshal.GetDelegateForFunctionPointer(fpGetImageProcessing, typeof(typeGetImageProcessing));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetImageProcessing(this.obj, out RetPointer));
      IXNEBEXImageEditImageProcessing Ret = CTHBCSUtils.TOITHBImageEditImageProcessing(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// The pointer is wrapped as a name/value collection by CTHBCSUtils.TOITHBNameVariantPairs
   /// rather than as an image-edit sub-object.
   /// </summary>
   public IXNEBEXNameVariantPairs GetImageProperties()
   {
      if (fpGetImageProperties==IntPtr.Zero) 
      { 
         fpGetImageProperties = GetProc("TIME_GetImageProperties");
         delegateGetImageProperties = (typeGetImageProperties) Marshal.GetDelegateForFunctionPointer(fpGetImageProperties, typeof(typeGetImageProperties));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetImageProperties(this.obj, out RetPointer));
      IXNEBEXNameVariantPairs Ret = CTHBCSUtils.TOITHBNameVariantPairs(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// The size arrives through an int out parameter, so this signature cannot represent a value
   /// above int.MaxValue.
   /// </summary>
   public int GetImageSizeInBytes()
   {
      if (fpGetImageSizeInBytes==IntPtr.Zero) 
      { 
         fpGetImageSizeInBytes = GetProc("TIME_GetImageSizeInBytes");
         delegateGetImageSizeInBytes = (typeGetImageSizeInBytes) Marshal.GetDelegateForFunctionPointer(fpGetImageSizeInBytes, typeof(typeGetImageSizeInBytes));
      }
      
      int Ret;
      
      this.SC(delegateGetImageSizeInBytes(this.obj, out Ret));
      return Ret;
   }
               
   /// <summary>
   /// The result is built from the pointer the native side reports, through
   /// CTHBCSUtils.TOITHBImageEdit. This method does not return this directly.
   /// </summary>
   public IXNEBEXImageEdit GetInterfaceITHBImageEdit()
   {
      if (fpGetInterfaceITHBImageEdit==IntPtr.Zero) 
      { 
         fpGetInterfaceITHBImageEdit = GetProc("TIME_GetInterfaceITHBImageEdit");
         delegateGetInterfaceITHBImageEdit = (typeGetInterfaceITHBImageEdit) Marshal.GetDelegateForFunctionPointer(fpGetInterfaceITHBImageEdit, typeof(typeGetInterfaceITHBImageEdit));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetInterfaceITHBImageEdit(this.obj, out RetPointer));
      IXNEBEXImageEdit Ret = CTHBCSUtils.TOITHBImageEdit(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// This interface getter works like GetInterfaceITHBImageEdit, converting through
   /// CTHBCSUtils.TOITHBImageStandard.
   /// </summary>
   public IXNEBEXImageStandard GetInterfaceITHBImageStandard()
   {
      if (fpGetInterfaceITHBImageStandard==IntPtr.Zero) 
      { 
         fpGetInterfaceITHBImageStandard = GetProc("TIME_GetInterfaceITHBImageStandard");
         delegateGetInterfaceITHBImageStandard = (typeGetInterfaceITHBImageStandard) Marshal.GetDelegateForFunctionPointer(fpGetInterfaceITHBImageStandard, typeof(typeGetInterfaceITHBImageStandard));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetInterfaceITHBImageStandard(this.obj, out RetPointer));
      IXNEBEXImageStandard Ret = CTHBCSUtils.TOITHBImageStandard(RetPointer); 
      
      return Ret;
   }

   /// <summary>
   /// Converts through CTHBCSUtils.TOITHBObject, using the same pointer-then-wrap sequence.
   /// </summary>
   public IXNEBEXObject GetInterfaceITHBObject()
   {
      if (fpGetInterfaceITHBObject==IntPtr.Zero) 
      { 
         fpGetInterfaceITHBObject = GetProc("TIME_GetInterfaceITHBObject");
         delegateGetInterfaceITHBObject = (typeGetInterfaceITHBObject) Marshal.GetDelegateForFunctionPointer(fpGetInterfaceITHBObject, typeof(typeGetInterfaceITHBObject));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetInterfaceITHBObject(this.obj, out RetPointer));
      IXNEBEXObject Ret = CTHBCSUtils.TOITHBObject(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// Converts through CTHBCSUtils.TOITHBViewLayer, using the same pointer-then-wrap sequence.
   /// </summary>
   public IXNEBEXViewLayer GetInterfaceITHBViewLayer()
   {
      if (fpGetInterfaceITHBViewLayer==IntPtr.Zero) 
      { 
         fpGetInterfaceITHBViewLayer = GetProc("TIME_GetInterfaceITHBViewLayer");
         delegateGetInterfaceITHBViewLayer = (typeGetInterfaceITHBViewLayer) Marshal.GetDelegateForFunctionPointer(fpGetInterfaceITHBViewLayer, typeof(typeGetInterfaceITHBViewLayer));
      }
      
      IntPtr RetPointer;
      
      this.SC(delegateGetInterfaceITHBViewLayer(this.obj, out RetPointer));
      IXNEBEXViewLayer Ret = CTHBCSUtils.TOITHBViewLayer(RetPointer); 
      
      return Ret;
   }
               
   /// <summary>
   /// Reads the aspect flag from the native object. No managed copy exists.
   /// </summary>
   public bool GetKeepAspect()
   {
      if (fpGetKeepAspect==IntPtr.Zero) 
      { 
         fpGetKeepAspect = GetProc("TIME_GetKeepAspect");
         delegateGetKeepAspect = (typeGetKeepAspect) Marshal.GetDelegateForFunctionPointer(fpGetKeepAspect, typeof(typeGetKeepAspect));
      }
      
      bool RetBool;
      
      this.SC(delegateGetKeepAspect(this.obj, out RetBool));
      return RetBool;
   }
               
   /// <summary>
   /// Forwards the flag. The next GetKeepAspect reads it back from native state.
   /// </summary>
   public void SetKeepAspect(bool newVal )
   {
      if (fpSetKeepAspect==IntPtr.Zero) 
      { 
         fpSetKeepAspect = GetProc("TIME_SetKeepAspect");
         delegateSetKeepAspect = (typeSetKeepAspect) Marshal.GetDelegateForFunctionPointer(fpSetKeepAspect, typeof(typeSetKeepAspect));
      }
       
      SC(delegateSetKeepAspect(this.obj,newVal));
   }
        
  /// <summary>
  /// The string goes straight to the native export. Nothing is stored or checked on the managed
  /// side, and the status is handed to SC.
  /// </summary>
  public void SetLicense(string newVal )
  {
     if (fpSetLicense==IntPtr.Zero) 
     { 
        fpSetLicense = GetProc("TIME_SetLicense");
        delegateSetLicense = (typeSetLicense) Marshal.GetDelegateForFunctionPointer(fpSetLicense, typeof(typeSetLicense));
     }
      
     SC(delegateSetLicense(this.obj,newVal));
  }
               
  /// <summary>
  /// Returns the mask sub-object, wrapped by CTHBCSUtils.TOITHBImageEditMask.
  /// </summary>
  public IXNEBEXImageEditMask GetMask()
  {
     if (fpGetMask==IntPtr.Zero) 
     { 
        fpGetMask = GetProc("TIME_GetMask");
        delegateGetMask = (typeGetMask) Marshal.GetDelegateForFunctionPointer(fpGetMask, typeof(typeGetMask));
     }
     
     IntPtr RetPointer;
     
     this.SC(delegateGetMask(this.obj, out RetPointer));
     IXNEBEXImageEditMask Ret = CTHBCSUtils.TOITHBImageEditMask(RetPointer); 
     
     return Ret;
  }
               
   /// <summary>
   /// Returns the module handle value as the native object reports it, unconverted.
   /// </summary>
   public IntPtr GetModuleInstance()
   {
      if (fpGetModuleInstance==IntPtr.Zero) 
      { 
         fpGetModuleInstance = GetProc("TIME_GetModuleInstance");
         delegateGetModuleInstance = (typeGetModuleInstance) Marshal.GetDelegateForFunctionPointer(fpGetModuleInstance, typeof(typeGetModuleInstance));
      }
      
      IntPtr Ret;
      
      this.SC(delegateGetModuleInstance(this.obj, out Ret));
      return Ret;
   }
               
   /// <summary>
   /// The handle is forwarded as a raw IntPtr without validation. Only the native object keeps it.
   /// </summary>
   public void SetModuleInstance(IntPtr newVal )
   {
      if (fpSetModuleInstance==IntPtr.Zero) 
      { 
         fpSetModuleInstance = GetProc("TIME_SetModuleInstance");
         delegateSetModuleInstance = (typeSetModuleInstance) Marshal.GetDelegateForFunctionPointer(fpSetModuleInstance, typeof(typeSetModuleInstance));
      }
       
      SC(delegateSetModuleInstance(this.obj,newVal));
   }
        
   /// <summary>
   /// Reads the clipping flag from the native object on every call.
   /// </summary>
   public bool GetNoClipping()
   {
      if (fpGetNoClipping==IntPtr.Zero) 
      { 
         fpGetNoClipping = GetProc("TIME_GetNoClipping");
         delegateGetNoClipping = (typeGetNoClipping) Marshal.GetDelegateForFunctionPointer(fpGetNoClipping, typeof(typeGetNoClipping));
      }
      
      bool RetBool;
      
      this.SC(delegateGetNoClipping(this.obj, out RetBool));
      return RetBool;
   }
               
   /// <summary>
   /// Forwards the flag. As with every setter here, the status goes to SC and nothing is returned.
   /// </summary>
   public void SetNoClipping(bool newVal )
   {
      if (fpSetNoClipping==IntPtr.Zero) 
      { 
         fpSetNoClipping = GetProc("TIME_SetNoClipping");
         delegateSetNoClipping = (typeSetNoClipping) Marshal.GetDelegateForFunctionPointer(fpSetNoClipping, typeof(typeSetNoClipping));
      }
       
      SC(delegateSetNoClipping(this.obj,newVal));
   }
        
	}
}
