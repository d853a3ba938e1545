#pragma warning disable  0168, 0169, 0067, 0562, 1587

#define SUPPORT_CALLBACKS_WINDOWS

#region Using directives

using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Runtime.InteropServices;


using HINSTANCE=System.Int32;
using HWND = System.Int32;
using HDC = System.Int32;
using LPCTSTR = System.String;
using BOOL = System.Int16;
using LONG = System.Int32;
using LPVOID = System.Int32;
using LPSTR = System.String;
using LPWSTR = System.Text.StringBuilder;
using DIBHANDLE = System.Int32;
using LPARAM = System.Int32;
using RGBCOLOR = System.Int32;
using BYTE = System.Char;
using WPARAM = System.Int32;
using LPCSTR = System.String;
using FILTERHANDLE = System.Int32;
using DTWAIN_ARRAY = System.Int32;
using LRESULT = System.Int32;
using FARPROC = System.Int32;



#endregion

namespace IXNEBEX
{
    //**
    //@brief Class that encapsulates the Twain DLL for manipulation and control of Twain Devices
    //<br>
    //<br>
    //This class is the heart of the library, and encapsulates all the work-horse members of the Twain Library.  In order to operate, 
    //it requires the DTWAIN.DLL 32 bit library.  By using this class, you have complete control of a number of Twain devices 
    //using the DTWAIN DLL.
    public partial class IXNEBEXTwain : IDisposable
    {
        //** Sent if application changes DIB  
        [Description("Sent if application changes DIB  ")]
        public event AppUpdatedDibHandler AppUpdatedDib
        {
            // The first subscription binds the native setter. Every subscription then re-registers
            // the internal callback and only then adds the caller's handler, in that order.
            add
            {
                // A zero pointer means the export is not resolved yet. The lookup runs on the
                // first add, and again on any later add after a failed lookup.
                if (fpSetEventOnAppUpdatedDib == (IntPtr)0) 
                {
                    // If the export is not found and this yields zero,
                    // GetDelegateForFunctionPointer below throws ArgumentNullException. The field
                    // then stays zero and value is never added.
                    fpSetEventOnAppUpdatedDib =  GetProc("TTWA_SetEventOnAppUpdatedDib");
                    // The delegate type must match the native signature exactly.
                    // GetDelegateForFunctionPointer does not check it, so a mismatch shows up only
                    // when the call is made.
                    delegateSetEventOnAppUpdatedDib = (typeSetEventOnAppUpdatedDib)Marshal.GetDelegateForFunctionPointer(fpSetEventOnAppUpdatedDib, typeof(typeSetEventOnAppUpdatedDib));
                }
                    // The field keeps the marshaled callback reachable, so the garbage collector
                    // cannot reclaim it while native code may still call through it. Holding it
                    // only in a local would not do that.
                    onAppUpdatedDibInt = new AppUpdatedDibHandlerInt(OnAppUpdatedDibInt);
                    // Registration comes before the handler is attached, so if this throws, the
                    // caller's handler is never added.
                    SetEventOnAppUpdatedDib(onAppUpdatedDibInt);
                
                // Every managed handler shares the one native callback. Each is handed the same
                // plngReturn in turn, so the last handler to write it decides the reply.
                onAppUpdatedDib += value;
                
            }
            // Only the managed list changes here. The native registration made in add stays in
            // place, so later notifications still reach OnAppUpdatedDibInt and take the no-handler
            // branch.
            remove
            {            
                // Removing a handler that was never added leaves the list unchanged. Removing the
                // last one sets the field to null.
                onAppUpdatedDib -= value;
                

            }
        }
        
        /// <summary>
        /// Native code calls into this. It forwards by reference so that a value written by a
        /// handler becomes the reply the native side reads.
        /// </summary>
        private void OnAppUpdatedDibInt (ref int plngReturn)
        {

            // Goes through the virtual method, so a derived class that overrides it sees every
            // notification even with no subscribers.
            OnAppUpdatedDib(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when this object's window receives a notification about the DTWAIN_APP_UPDATEDDIB
        //<br><br> This notification is sent if the application changed the bits of the handle when it was
        //sent the DTWAIN_EVENT_PROCESSEDDIB notification. Not very usefull in .NET after the PROCESSEDDIB
        //notification returns the bitmap to C# which updates the same bitmap.  This should return false else
        //the updated bitmap will be lost.
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero         <br>TWAIN is to discard the application's updated image.
        //<br> non-zero     <br>TWAIN is to use the application's updated image as the transferred image.
        //
        protected virtual void  OnAppUpdatedDib(ref int plngReturn)
        {
            // With no subscribers, plngReturn keeps the value the native side passed in, because
            // the fallback call takes no arguments. An override that does not call base also skips
            // every subscriber.
            if (onAppUpdatedDib != null)
                onAppUpdatedDib(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the CropFailed add accessor, after delegateSetEventOnCropFailed has
        /// been resolved there.
        /// </summary>
        private void SetEventOnCropFailed(CropFailedHandlerInt newVal)
        {
            SC(delegateSetEventOnCropFailed(obj, newVal));
        }
        //** Sent when copping DIB fails  
        [Description("Sent when copping DIB fails  ")]
        public event CropFailedHandler CropFailed
        {
            // Same order as the other events: resolve the setter once, register the callback, then
            // attach the handler.
            add
            {
                // A zero pointer triggers the lookup, so a failed earlier lookup is retried on the
                // next add.
                if (fpSetEventOnCropFailed == (IntPtr)0) 
                {
                    fpSetEventOnCropFailed =  GetProc("TTWA_SetEventOnCropFailed");
                    // Throws ArgumentNullException if the lookup above returned zero, and value is
                    // then not attached.
                    delegateSetEventOnCropFailed = (typeSetEventOnCropFailed)Marshal.GetDelegateForFunctionPointer(fpSetEventOnCropFailed, typeof(typeSetEventOnCropFailed));
                }
                    // Stored in a field so the callback handed to native code stays reachable for
                    // as long as this object is.
                    onCropFailedInt = new CropFailedHandlerInt(OnCropFailedInt);
                    SetEventOnCropFailed(onCropFailedInt);
                
                // Reached only if registration did not throw.
                onCropFailed += value;
                
            }
            // The native callback stays registered after the last handler is removed.
            remove
            {            
                onCropFailed -= value;
                

            }
        }
        
        /// <summary>
        /// Invoked from native code. The reference lets a handler's write reach the caller.
        /// </summary>
        private void OnCropFailedInt (ref int plngReturn)
        {

            OnCropFailed(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when a cropping error has occurred<br><br> This event is sent when 
        //a call to IXNEBEXTwain::HasImageCropError() returns TRUE. It recreates that error which is sent 
        //when the DTWAIN_ACQUIREDATA_DIB cropping for cropping a DIB fails.  The object must
        //have the DTWAIN_CF_CROPIFACQUIRESIZE flag set. If the flag is not set, the 
        //cropping won't happen or be attempted, and an error won't be sent.
        //@param plngReturn Not used
        //
        protected virtual void  OnCropFailed(ref int plngReturn)
        {
            // No subscribers leaves plngReturn untouched.
            if (onCropFailed != null)
                onCropFailed(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the DeviceEvent add accessor, once delegateSetEventOnDeviceEvent has
        /// been resolved.
        /// </summary>
        private void SetEventOnDeviceEvent(DeviceEventHandlerInt newVal)
        {
            SC(delegateSetEventOnDeviceEvent(obj, newVal));
        }
        /// <summary>
        /// The empty text leaves the designer's property grid with no description for this event.
        /// </summary>
        [Description("")]
        public event DeviceEventHandler DeviceEvent
        {
            add
            {
                // The lookup runs while the pointer is zero, so it repeats after a failed attempt.
                if (fpSetEventOnDeviceEvent == (IntPtr)0) 
                {
                    fpSetEventOnDeviceEvent =  GetProc("TTWA_SetEventOnDeviceEvent");
                    // A zero pointer makes this throw before any registration or subscription
                    // happens.
                    delegateSetEventOnDeviceEvent = (typeSetEventOnDeviceEvent)Marshal.GetDelegateForFunctionPointer(fpSetEventOnDeviceEvent, typeof(typeSetEventOnDeviceEvent));
                }
                    // The field keeps the marshaled callback alive while native code may call it.
                    onDeviceEventInt = new DeviceEventHandlerInt(OnDeviceEventInt);
                    SetEventOnDeviceEvent(onDeviceEventInt);
                
                // Every handler receives the same de value and the same plngReturn; the last write
                // wins.
                onDeviceEvent += value;
                
            }
            // Leaves the native registration in place.
            remove
            {            
                onDeviceEvent -= value;
                

            }
        }
        
        /// <summary>
        /// de is passed through unchanged. Only plngReturn travels back to the native caller.
        /// </summary>
        private void OnDeviceEventInt (ixnebexDTWAIN_DeviceEvents de, ref int plngReturn)
        {

            OnDeviceEvent(de, ref plngReturn);
        }

        //** 
        //@brief Event that is sent when this object's window receives a device notification message
        //<br><br>
        //This event is sent to the extra window of the object once the application calls 
        //IXNEBEXTwain::SetDeviceNotifications with an event of DTWAIN_DEVICEEVENT_CUSTOMSCANEVENT.  Combine this
        //notification with the DTWAIN_DEVICEEVENT_POWER_STAT_NOTIFY event with the IXNEBEXTwain::IsSourcePoweredNotifyEx
        //function to be notified when a source is over-powered.
        //<br><br>
        //This notification is usefull to check when sources are attempting to scan when the 
        //application is not ready to handle the event.
        //<br>
        //@param de The device event type which is sent. Currently the only event that is sent is
        //DTWAIN_DEVICEEVENT_CUSTOMSCANEVENT. 
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero     <br>TWAIN attempts to try this notification again after 1 second.
        //<br> non-zero <br>The system goes back to normal operations.
        //
        protected virtual void  OnDeviceEvent(ixnebexDTWAIN_DeviceEvents de, ref int plngReturn)
        {
            // Without subscribers plngReturn stays as supplied, whatever de holds.
            if (onDeviceEvent != null)
                onDeviceEvent(de, ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the EndOfJobDetected add accessor, after
        /// delegateSetEventOnEndOfJobDetected is set.
        /// </summary>
        private void SetEventOnEndOfJobDetected(EndOfJobDetectedHandlerInt newVal)
        {
            SC(delegateSetEventOnEndOfJobDetected(obj, newVal));
        }
        //** End of Job control message  
        [Description("End of Job control message  ")]
        public event EndOfJobDetectedHandler EndOfJobDetected
        {
            add
            {
                // Resolved on first use; retried if the pointer is still zero.
                if (fpSetEventOnEndOfJobDetected == (IntPtr)0) 
                {
                    fpSetEventOnEndOfJobDetected =  GetProc("TTWA_SetEventOnEndOfJobDetected");
                    // Throws if the export lookup returned zero, so no callback is registered and
                    // no handler is added.
                    delegateSetEventOnEndOfJobDetected = (typeSetEventOnEndOfJobDetected)Marshal.GetDelegateForFunctionPointer(fpSetEventOnEndOfJobDetected, typeof(typeSetEventOnEndOfJobDetected));
                }
                    // Held in a field so native code never calls a collected delegate.
                    onEndOfJobDetectedInt = new EndOfJobDetectedHandlerInt(OnEndOfJobDetectedInt);
                    SetEventOnEndOfJobDetected(onEndOfJobDetectedInt);
                
                // Added after registration, so a throw above leaves the list unchanged.
                onEndOfJobDetected += value;
                
            }
            // Does not unregister the native callback.
            remove
            {            
                onEndOfJobDetected -= value;
                

            }
        }
        
        /// <summary>
        /// The reference lets the handler's answer reach the native side.
        /// </summary>
        private void OnEndOfJobDetectedInt (ref int plngReturn)
        {

            OnEndOfJobDetected(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when this object's window receives an "End of Job" notification<br><br>This
        //notification is sent when a source sends the end of job signal.  Call HasEndOfJobDetection() to
        //determine if the source has the capability to detect the end of job state or dependability of this event.
        //<br><br>This event is usefull for the automatic file saving tool which will detect when 
        //all the images have been transferred from the source after a call to IXNEBEXTwain::AcquireAllPagesToFile().  This 
        //method automatically saves the file after the end-of-job has been detected and all the image
        //pages have been transferred to the application
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero         <br>Keep retrying. Source has either not set or cannot return the End-Of-Job detection status.
        //<br> non-zero     <br>End Of Job is detected. If autosave is in effect, it will save the handles to the image file now.
        //
        protected virtual void  OnEndOfJobDetected(ref int plngReturn)
        {
            // With several handlers, the last one to write plngReturn decides the reply.
            if (onEndOfJobDetected != null)
                onEndOfJobDetected(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the EOJBeginFileSave add accessor, after
        /// delegateSetEventOnEOJBeginFileSave is set.
        /// </summary>
        private void SetEventOnEOJBeginFileSave(EOJBeginFileSaveHandlerInt newVal)
        {
            SC(delegateSetEventOnEOJBeginFileSave(obj, newVal));
        }
        //** Sent when job is being saved to file  
        [Description("Sent when job is being saved to file  ")]
        public event EOJBeginFileSaveHandler EOJBeginFileSave
        {
            add
            {
                // The lookup happens once per successful resolution; a zero pointer means it runs
                // again.
                if (fpSetEventOnEOJBeginFileSave == (IntPtr)0) 
                {
                    fpSetEventOnEOJBeginFileSave =  GetProc("TTWA_SetEventOnEOJBeginFileSave");
                    // Throws when the pointer is zero, before registration.
                    delegateSetEventOnEOJBeginFileSave = (typeSetEventOnEOJBeginFileSave)Marshal.GetDelegateForFunctionPointer(fpSetEventOnEOJBeginFileSave, typeof(typeSetEventOnEOJBeginFileSave));
                }
                    // The field keeps this callback reachable while native code holds it.
                    onEOJBeginFileSaveInt = new EOJBeginFileSaveHandlerInt(OnEOJBeginFileSaveInt);
                    SetEventOnEOJBeginFileSave(onEOJBeginFileSaveInt);
                
                // Runs only after registration succeeded.
                onEOJBeginFileSave += value;
                
            }
            // The native callback stays registered.
            remove
            {            
                onEOJBeginFileSave -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards by reference so a handler's value is returned to the native caller.
        /// </summary>
        private void OnEOJBeginFileSaveInt (ref int plngReturn)
        {

            OnEOJBeginFileSave(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when this object's window receives a EOJ_BEGINFILESAVE notification
        //<br><br>
        //This notification is sent by IXNEBEXTwain::AcquireAllPagesToFile() when the objects transfers the last
        //EOJ image to a file. This is to allow the application to do something immediately
        //before the file is saved.
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero         <br>non-zero to have the object save the image to file now.
        //
        protected virtual void  OnEOJBeginFileSave(ref int plngReturn)
        {
            // No subscribers means the reply is whatever value came in.
            if (onEOJBeginFileSave != null)
                onEOJBeginFileSave(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the EOJDetected_Xferdone add accessor, after
        /// delegateSetEventOnEOJDetected_Xferdone is set.
        /// </summary>
        private void SetEventOnEOJDetected_Xferdone(EOJDetected_XferdoneHandlerInt newVal)
        {
            SC(delegateSetEventOnEOJDetected_Xferdone(obj, newVal));
        }
        //** End of job when message when transfer is initially done  
        [Description("End of job when message when transfer is initially done  ")]
        public event EOJDetected_XferdoneHandler EOJDetected_Xferdone
        {
            add
            {
                // Re-resolves only while the pointer is zero.
                if (fpSetEventOnEOJDetected_Xferdone == (IntPtr)0) 
                {
                    fpSetEventOnEOJDetected_Xferdone =  GetProc("TTWA_SetEventOnEOJDetected_Xferdone");
                    // Throws on a zero pointer, leaving the handler unattached.
                    delegateSetEventOnEOJDetected_Xferdone = (typeSetEventOnEOJDetected_Xferdone)Marshal.GetDelegateForFunctionPointer(fpSetEventOnEOJDetected_Xferdone, typeof(typeSetEventOnEOJDetected_Xferdone));
                }
                    // Field storage keeps the callback from being collected while native code may
                    // invoke it.
                    onEOJDetected_XferdoneInt = new EOJDetected_XferdoneHandlerInt(OnEOJDetected_XferdoneInt);
                    SetEventOnEOJDetected_Xferdone(onEOJDetected_XferdoneInt);
                
                // Attached after registration, so a throw above adds nothing.
                onEOJDetected_Xferdone += value;
                
            }
            // Does not touch the native registration.
            remove
            {            
                onEOJDetected_Xferdone -= value;
                

            }
        }
        
        /// <summary>
        /// Native entry point; the reference carries the handler's answer back.
        /// </summary>
        private void OnEOJDetected_XferdoneInt (ref int plngReturn)
        {

            OnEOJDetected_Xferdone(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when the end-of-job has been detected, but the transfer count has
        //been incremented and is not zero.
        //<br><br>
        //This notification is sent when the object transfers the last EOJ image to a file.  This is used to
        //notify the application that the image as been transferred to the application, yet the 
        //object is waiting until the transfer count reaches zero to save the mult-image file.
        //
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value     <br>Meaning
        //<br> zero     <br>non-zero to have the object save the image to file now.
        protected virtual void  OnEOJDetected_Xferdone(ref int plngReturn)
        {
            // plngReturn is unchanged when no handler is attached.
            if (onEOJDetected_Xferdone != null)
                onEOJDetected_Xferdone(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the EOJEndFileSave add accessor, after delegateSetEventOnEOJEndFileSave
        /// is set.
        /// </summary>
        private void SetEventOnEOJEndFileSave(EOJEndFileSaveHandlerInt newVal)
        {
            SC(delegateSetEventOnEOJEndFileSave(obj, newVal));
        }
        //** Sent after job saved to file (sent regardless if there is an error)  
        [Description("Sent after job saved to file (sent regardless if there is an error)  ")]
        public event EOJEndFileSaveHandler EOJEndFileSave
        {
            add
            {
                // The lookup repeats while the pointer is zero.
                if (fpSetEventOnEOJEndFileSave == (IntPtr)0) 
                {
                    fpSetEventOnEOJEndFileSave =  GetProc("TTWA_SetEventOnEOJEndFileSave");
                    // Throws when the lookup found nothing.
                    delegateSetEventOnEOJEndFileSave = (typeSetEventOnEOJEndFileSave)Marshal.GetDelegateForFunctionPointer(fpSetEventOnEOJEndFileSave, typeof(typeSetEventOnEOJEndFileSave));
                }
                    // The field keeps the callback alive for native use.
                    onEOJEndFileSaveInt = new EOJEndFileSaveHandlerInt(OnEOJEndFileSaveInt);
                    SetEventOnEOJEndFileSave(onEOJEndFileSaveInt);
                
                // Reached only after registration.
                onEOJEndFileSave += value;
                
            }
            // The native callback remains registered.
            remove
            {            
                onEOJEndFileSave -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards by reference to the virtual handler.
        /// </summary>
        private void OnEOJEndFileSaveInt (ref int plngReturn)
        {

            OnEOJEndFileSave(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when this object's window receives an End-Of-Job END_FILESAVE notification
        //<br><br>
        //This event notification is sent by IXNEBEXTwain::AcquireAllPagesToFile() when the object sends the end-of-job
        //file save event to the application to save the file, and the application returns a 1.  The application is notified
        //about the end-of-job event after the image is saved to the file, but before the object is closed.
        //This notification provides a means to call the status methods of the object to see if there was any errors during the job, 
        //or perform some other actions before the object is closed.
        //
        protected virtual void  OnEOJEndFileSave(ref int plngReturn)
        {
            // No subscribers leaves the incoming value as the reply.
            if (onEOJEndFileSave != null)
                onEOJEndFileSave(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the FilepageSaveError add accessor, after
        /// delegateSetEventOnFilepageSaveError is set.
        /// </summary>
        private void SetEventOnFilepageSaveError(FilepageSaveErrorHandlerInt newVal)
        {
            SC(delegateSetEventOnFilepageSaveError(obj, newVal));
        }
        //** There was an error saving a page for a multi-page image file.  See DTWAIN_TN_FILESAVEERROR for more information.  
        [Description("There was an error saving a page for a multi-page image file.  See DTWAIN_TN_FILESAVEERROR for more information.  ")]
        public event FilepageSaveErrorHandler FilepageSaveError
        {
            add
            {
                // Resolves lazily; a zero pointer forces another lookup.
                if (fpSetEventOnFilepageSaveError == (IntPtr)0) 
                {
                    fpSetEventOnFilepageSaveError =  GetProc("TTWA_SetEventOnFilepageSaveError");
                    // Throws if the export was not found.
                    delegateSetEventOnFilepageSaveError = (typeSetEventOnFilepageSaveError)Marshal.GetDelegateForFunctionPointer(fpSetEventOnFilepageSaveError, typeof(typeSetEventOnFilepageSaveError));
                }
                    // Stored so the garbage collector keeps the callback while native code can
                    // reach it.
                    onFilepageSaveErrorInt = new FilepageSaveErrorHandlerInt(OnFilepageSaveErrorInt);
                    SetEventOnFilepageSaveError(onFilepageSaveErrorInt);
                
                // Attached only after registration.
                onFilepageSaveError += value;
                
            }
            // Native registration is kept.
            remove
            {            
                onFilepageSaveError -= value;
                

            }
        }
        
        /// <summary>
        /// The reference returns the handler's value to native code.
        /// </summary>
        private void OnFilepageSaveErrorInt (ref int plngReturn)
        {

            OnFilepageSaveError(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when there is an error while attempting to save a page in a multi-page TIFF file
        //<br><br>
        //The cause for an error is related to an incompatible bitdepth, compression, or resolution. The values
        //must either be the same as an existing TIFF page, or the resolution must be changed to <b>not</b> be the same.
        //For example, if a page has already been saved to a multi-page TIFF using TIFFNO compression
        //all pages to be saved afterwards must also be saved using the same compression.  If the bits-per-pixel
        //of the image being saved is compatible with the multi-page TIFF library call [see: TIFFSetField]
        //a result other than TIFF_SUCCESS is returned.
        //
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value     <br>Meaning
        //<br> zero      <br>Ignored Notification
        //
        protected virtual void  OnFilepageSaveError(ref int plngReturn)
        {
            // plngReturn passes back unchanged without subscribers.
            if (onFilepageSaveError != null)
                onFilepageSaveError(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the FilepageSaveOk add accessor, after delegateSetEventOnFilepageSaveOk
        /// is set.
        /// </summary>
        private void SetEventOnFilepageSaveOk(FilepageSaveOkHandlerInt newVal)
        {
            SC(delegateSetEventOnFilepageSaveOk(obj, newVal));
        }
        //** The image for a page in a multi-page image file has been saved succesfully.  This notification is sent for multi-page image files when DTWAIN_AcquireFile or DTWAIN_AcquireFileEx specifies a multi-page image file.  
        [Description("The image for a page in a multi-page image file has been saved succesfully.  This notification is sent for multi-page image files when DTWAIN_AcquireFile or DTWAIN_AcquireFileEx specifies a multi-page image file.  ")]
        public event FilepageSaveOkHandler FilepageSaveOk
        {
            add
            {
                // The lookup runs again while the pointer remains zero.
                if (fpSetEventOnFilepageSaveOk == (IntPtr)0) 
                {
                    fpSetEventOnFilepageSaveOk =  GetProc("TTWA_SetEventOnFilepageSaveOk");
                    // Throws on a zero pointer, so the handler is not attached.
                    delegateSetEventOnFilepageSaveOk = (typeSetEventOnFilepageSaveOk)Marshal.GetDelegateForFunctionPointer(fpSetEventOnFilepageSaveOk, typeof(typeSetEventOnFilepageSaveOk));
                }
                    // Held in a field to keep the native callback valid.
                    onFilepageSaveOkInt = new FilepageSaveOkHandlerInt(OnFilepageSaveOkInt);
                    SetEventOnFilepageSaveOk(onFilepageSaveOkInt);
                
                // Added after registration.
                onFilepageSaveOk += value;
                
            }
            // Leaves the native callback registered.
            remove
            {            
                onFilepageSaveOk -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards the reference so handler writes reach native code.
        /// </summary>
        private void OnFilepageSaveOkInt (ref int plngReturn)
        {

            OnFilepageSaveOk(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when an individual page has been saved successfully in a multi-page file
        //<br><br>
        //This notification is sent when one page has been saved to a multi-page image file.
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero     <br>Ignored Notification
        //
        protected virtual void  OnFilepageSaveOk(ref int plngReturn)
        {
            // The value passes through unchanged without handlers.
            if (onFilepageSaveOk != null)
                onFilepageSaveOk(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the FilePageSaving add accessor, after delegateSetEventOnFilePageSaving
        /// is set.
        /// </summary>
        private void SetEventOnFilePageSaving(FilePageSavingHandlerInt newVal)
        {
            SC(delegateSetEventOnFilePageSaving(obj, newVal));
        }
        //** Sent when saving a page using the DTWAIN_FILESAVE_UICLOSE, DTWAIN_FILESAVE_SOURCECLOSE option is used  
        [Description("Sent when saving a page using the DTWAIN_FILESAVE_UICLOSE, DTWAIN_FILESAVE_SOURCECLOSE option is used  ")]
        public event FilePageSavingHandler FilePageSaving
        {
            add
            {
                // Lazy lookup, retried while the pointer is zero.
                if (fpSetEventOnFilePageSaving == (IntPtr)0) 
                {
                    fpSetEventOnFilePageSaving =  GetProc("TTWA_SetEventOnFilePageSaving");
                    // Throws if the export is missing.
                    delegateSetEventOnFilePageSaving = (typeSetEventOnFilePageSaving)Marshal.GetDelegateForFunctionPointer(fpSetEventOnFilePageSaving, typeof(typeSetEventOnFilePageSaving));
                }
                    // The field keeps the callback reachable by native code.
                    onFilePageSavingInt = new FilePageSavingHandlerInt(OnFilePageSavingInt);
                    SetEventOnFilePageSaving(onFilePageSavingInt);
                
                // Attached after registration.
                onFilePageSaving += value;
                
            }
            // The native side stays registered.
            remove
            {            
                onFilePageSaving -= value;
                

            }
        }
        
        /// <summary>
        /// The handler's write to plngReturn is what native code reads.
        /// </summary>
        private void OnFilePageSavingInt (ref int plngReturn)
        {

            OnFilePageSaving(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when a page save has occurred using the DTWAIN_FILESAVE_UICLOSE and DTWAIN_FILESAVE_SOURCECLOSE
        //flags in a IXNEBEXTwain::AcquireFileEx() call
        //<br><br>
        //This notification is sent when the DTWAIN_FILESAVE_UICLOSE and DTWAIN_FILESAVE_SOURCECLOSE
        //flags are specified in the call to IXNEBEXTwain::AcquireFileEx().  When the DTWAIN_FILESAVE_UICLOSE flag
        //is specified, this notification can be trapped to display a modal dialog that asks whether more pages are
        //desired.  When the DTWAIN_FILESAVE_SOURCECLOSE flag is specified, this prompt is not needed.
        //
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value     <br>Meaning
        //<br> zero     <br>File will be closed and the TWAIN source UI will be closed.
        //
        protected virtual void  OnFilePageSaving(ref int plngReturn)
        {
            // Without subscribers the incoming value is returned as is.
            if (onFilePageSaving != null)
                onFilePageSaving(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the FilesaveCancelled add accessor, after
        /// delegateSetEventOnFilesaveCancelled is set.
        /// </summary>
        private void SetEventOnFilesaveCancelled(FilesaveCancelledHandlerInt newVal)
        {
            SC(delegateSetEventOnFilesaveCancelled(obj, newVal));
        }
        //** The user decided not to save the image file.  This is sent when DTWAIN_AcquireFile or DTWAIN_AcquireFileEx is called with the DTWAIN_USEPROMPT flag, and the user closes the File Save dialog without saving the file.  
        [Description("The user decided not to save the image file.  This is sent when DTWAIN_AcquireFile or DTWAIN_AcquireFileEx is called with the DTWAIN_USEPROMPT flag, and the user closes the File Save dialog without saving the file.  ")]
        public event FilesaveCancelledHandler FilesaveCancelled
        {
            add
            {
                // Looked up while the pointer is zero.
                if (fpSetEventOnFilesaveCancelled == (IntPtr)0) 
                {
                    fpSetEventOnFilesaveCancelled =  GetProc("TTWA_SetEventOnFilesaveCancelled");
                    // Throws on a zero pointer before registering.
                    delegateSetEventOnFilesaveCancelled = (typeSetEventOnFilesaveCancelled)Marshal.GetDelegateForFunctionPointer(fpSetEventOnFilesaveCancelled, typeof(typeSetEventOnFilesaveCancelled));
                }
                    // Kept in a field so it survives garbage collection while registered.
                    onFilesaveCancelledInt = new FilesaveCancelledHandlerInt(OnFilesaveCancelledInt);
                    SetEventOnFilesaveCancelled(onFilesaveCancelledInt);
                
                // Attached after registration.
                onFilesaveCancelled += value;
                
            }
            // The native callback remains.
            remove
            {            
                onFilesaveCancelled -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards by reference to the virtual handler.
        /// </summary>
        private void OnFilesaveCancelledInt (ref int plngReturn)
        {

            OnFilesaveCancelled(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when the file save dialog is closed by the user
        //<br><br>
        //This event is sent when file save dialog with Save As type of prompt is cancelled by the user. The file will not be saved.
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> Non Zero     <br> The Prompt dialog will not be shown and the transfer will complete
        //<br> Zero         <br> The Prompt dialog will be shown
        //
        protected virtual void  OnFilesaveCancelled(ref int plngReturn)
        {
            // The reply keeps its incoming value when nothing is subscribed.
            if (onFilesaveCancelled != null)
                onFilesaveCancelled(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the FilesaveError add accessor, after delegateSetEventOnFilesaveError
        /// is set.
        /// </summary>
        private void SetEventOnFilesaveError(FilesaveErrorHandlerInt newVal)
        {
            SC(delegateSetEventOnFilesaveError(obj, newVal));
        }
        //** Sent when DTWAIN_AcquireFile or DTWAIN_AcquireFileEx cannot save the image file successfully.  Probable causes for this notification is either the file name is invalid, there is no room on the drive to save the file,  
        [Description("Sent when DTWAIN_AcquireFile or DTWAIN_AcquireFileEx cannot save the image file successfully.  Probable causes for this notification is either the file name is invalid, there is no room on the drive to save the file, ")]
        public event FilesaveErrorHandler FilesaveError
        {
            add
            {
                // Retried on later adds while the pointer is zero.
                if (fpSetEventOnFilesaveError == (IntPtr)0) 
                {
                    fpSetEventOnFilesaveError =  GetProc("TTWA_SetEventOnFilesaveError");
                    // Throws if the lookup returned zero.
                    delegateSetEventOnFilesaveError = (typeSetEventOnFilesaveError)Marshal.GetDelegateForFunctionPointer(fpSetEventOnFilesaveError, typeof(typeSetEventOnFilesaveError));
                }
                    // The field keeps the callback alive.
                    onFilesaveErrorInt = new FilesaveErrorHandlerInt(OnFilesaveErrorInt);
                    SetEventOnFilesaveError(onFilesaveErrorInt);
                
                // Added after registration.
                onFilesaveError += value;
                
            }
            // Does not unregister natively.
            remove
            {            
                onFilesaveError -= value;
                

            }
        }
        
        /// <summary>
        /// The reference carries the reply back.
        /// </summary>
        private void OnFilesaveErrorInt (ref int plngReturn)
        {

            OnFilesaveError(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when there was an error saving an image
        //<br><br>
        //This notification is sent when an error occurred and the image could not be saved to file.  Possible causes for this error
        //are an invalid file name or the hard drive has no free space.
        //
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero     <br>Just send notification to application
        //
        protected virtual void  OnFilesaveError(ref int plngReturn)
        {
            // Unchanged reply when no handler is attached.
            if (onFilesaveError != null)
                onFilesaveError(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the FilesaveOk add accessor, after delegateSetEventOnFilesaveOk is set.
        /// </summary>
        private void SetEventOnFilesaveOk(FilesaveOkHandlerInt newVal)
        {
            SC(delegateSetEventOnFilesaveOk(obj, newVal));
        }
        //** Sent when DTWAIN_AcquireFile or DTWAIN_AcquireFileEx successfully saves the image file.  For a multi-page image file, this notification is sent after all pages have been saved.  
        [Description("Sent when DTWAIN_AcquireFile or DTWAIN_AcquireFileEx successfully saves the image file.  For a multi-page image file, this notification is sent after all pages have been saved.  ")]
        public event FilesaveOkHandler FilesaveOk
        {
            add
            {
                // Resolved while the pointer is zero.
                if (fpSetEventOnFilesaveOk == (IntPtr)0) 
                {
                    fpSetEventOnFilesaveOk =  GetProc("TTWA_SetEventOnFilesaveOk");
                    // Throws on a missing export.
                    delegateSetEventOnFilesaveOk = (typeSetEventOnFilesaveOk)Marshal.GetDelegateForFunctionPointer(fpSetEventOnFilesaveOk, typeof(typeSetEventOnFilesaveOk));
                }
                    // The field keeps the callback reachable.
                    onFilesaveOkInt = new FilesaveOkHandlerInt(OnFilesaveOkInt);
                    SetEventOnFilesaveOk(onFilesaveOkInt);
                
                // Attached after registration.
                onFilesaveOk += value;
                
            }
            // The native callback stays.
            remove
            {            
                onFilesaveOk -= value;
                

            }
        }
        
        /// <summary>
        /// Passes plngReturn by reference.
        /// </summary>
        private void OnFilesaveOkInt (ref int plngReturn)
        {

            OnFilesaveOk(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when the file has been saved successfully.
        //<br><br>
        //Event that is sent when this object's window receives a notification that a file has been saved
        //successfully using auto-save functionality.
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero     <br>Just send notification to application
        //
        protected virtual void  OnFilesaveOk(ref int plngReturn)
        {
            // Incoming value kept without subscribers.
            if (onFilesaveOk != null)
                onFilesaveOk(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the InvalidImageFormat add accessor, after
        /// delegateSetEventOnInvalidImageFormat is set.
        /// </summary>
        private void SetEventOnInvalidImageFormat(InvalidImageFormatHandlerInt newVal)
        {
            SC(delegateSetEventOnInvalidImageFormat(obj, newVal));
        }
        //** Sent when DTWAIN_AcquireFile or DTWAIN_AcquireFileEx attempts to save an acquired image to a file, and the image format is invalid for the file type.  The reason for this error is more than likely a problem with the bit-depth  
        [Description("Sent when DTWAIN_AcquireFile or DTWAIN_AcquireFileEx attempts to save an acquired image to a file, and the image format is invalid for the file type.  The reason for this error is more than likely a problem with the bit-depth  ")]
        public event InvalidImageFormatHandler InvalidImageFormat
        {
            add
            {
                // Lookup repeats while zero.
                if (fpSetEventOnInvalidImageFormat == (IntPtr)0) 
                {
                    fpSetEventOnInvalidImageFormat =  GetProc("TTWA_SetEventOnInvalidImageFormat");
                    // Throws on a zero pointer.
                    delegateSetEventOnInvalidImageFormat = (typeSetEventOnInvalidImageFormat)Marshal.GetDelegateForFunctionPointer(fpSetEventOnInvalidImageFormat, typeof(typeSetEventOnInvalidImageFormat));
                }
                    // The field keeps the callback alive for native calls.
                    onInvalidImageFormatInt = new InvalidImageFormatHandlerInt(OnInvalidImageFormatInt);
                    SetEventOnInvalidImageFormat(onInvalidImageFormatInt);
                
                // Attached after registration.
                onInvalidImageFormat += value;
                
            }
            // The native registration remains.
            remove
            {            
                onInvalidImageFormat -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards by reference.
        /// </summary>
        private void OnInvalidImageFormatInt (ref int plngReturn)
        {

            OnInvalidImageFormat(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when there was an error saving an image to a file with an incompatible bit-depth
        //<br><br>
        //Each image file format can support a specific maximum bit depth.  Since images can be acquired
        //with various bit depth colors, it is possible to specify an invalid file type (such as JPEG) that
        //does not support the bit-depth being saved (for example a 16 bit grayscale image).  This notification
        //is sent when an error save error is encountered because of this invalid bit-depth.
        //
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero     <br>Just send notification to application
        //
        protected virtual void  OnInvalidImageFormat(ref int plngReturn)
        {
            // The value is unchanged with no handlers.
            if (onInvalidImageFormat != null)
                onInvalidImageFormat(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the PageCancelled add accessor, after delegateSetEventOnPageCancelled
        /// is set.
        /// </summary>
        private void SetEventOnPageCancelled(PageCancelledHandlerInt newVal)
        {
            SC(delegateSetEventOnPageCancelled(obj, newVal));
        }
        //** User cancelled page acquire.  
        [Description("User cancelled page acquire.  ")]
        public event PageCancelledHandler PageCancelled
        {
            add
            {
                // Resolved lazily while zero.
                if (fpSetEventOnPageCancelled == (IntPtr)0) 
                {
                    fpSetEventOnPageCancelled =  GetProc("TTWA_SetEventOnPageCancelled");
                    // Throws if the export was not found.
                    delegateSetEventOnPageCancelled = (typeSetEventOnPageCancelled)Marshal.GetDelegateForFunctionPointer(fpSetEventOnPageCancelled, typeof(typeSetEventOnPageCancelled));
                }
                    // The field keeps the callback reachable.
                    onPageCancelledInt = new PageCancelledHandlerInt(OnPageCancelledInt);
                    SetEventOnPageCancelled(onPageCancelledInt);
                
                // Added after registration.
                onPageCancelled += value;
                
            }
            // The native callback is kept.
            remove
            {            
                onPageCancelled -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards by reference.
        /// </summary>
        private void OnPageCancelledInt (ref int plngReturn)
        {

            OnPageCancelled(ref plngReturn);
        }

        //** 
        //@brief Event sent when the user has cancelled the acquisition of the current page.
        //<br><br>
        //Event that is sent when this object's window receives a page cancelled event message.  This
        //event occurs when the user of the User interface of the source has cancelled the acquisition
        //of the current page it is transferring.
        //
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero     <br>Ignored Notification
        //
        protected virtual void  OnPageCancelled(ref int plngReturn)
        {
            // Reply unchanged without subscribers.
            if (onPageCancelled != null)
                onPageCancelled(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the PageContinue add accessor, after delegateSetEventOnPageContinue is
        /// set.
        /// </summary>
        private void SetEventOnPageContinue(PageContinueHandlerInt newVal)
        {
            SC(delegateSetEventOnPageContinue(obj, newVal));
        }
        //** Sent when a page is to be acquired.  If application returns non-zero acquisition continues (see Responding to DTWAIN Notifications below) If application  returns 0, the acquisition stops.   
        [Description("Sent when a page is to be acquired.  If application returns non-zero acquisition continues (see Responding to DTWAIN Notifications below) If application  returns 0, the acquisition stops.   ")]
        public event PageContinueHandler PageContinue
        {
            add
            {
                // Looked up while the pointer is zero.
                if (fpSetEventOnPageContinue == (IntPtr)0) 
                {
                    fpSetEventOnPageContinue =  GetProc("TTWA_SetEventOnPageContinue");
                    // Throws on a zero pointer.
                    delegateSetEventOnPageContinue = (typeSetEventOnPageContinue)Marshal.GetDelegateForFunctionPointer(fpSetEventOnPageContinue, typeof(typeSetEventOnPageContinue));
                }
                    // The field keeps the callback valid for native calls.
                    onPageContinueInt = new PageContinueHandlerInt(OnPageContinueInt);
                    SetEventOnPageContinue(onPageContinueInt);
                
                // With several handlers, the last write to plngReturn decides whether acquisition
                // continues.
                onPageContinue += value;
                
            }
            // Removing handlers does not stop native notifications.
            remove
            {            
                onPageContinue -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards the reference so the decision reaches native code.
        /// </summary>
        private void OnPageContinueInt (ref int plngReturn)
        {

            OnPageContinue(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when this object's window receives a message that a new page is to be acquired
        //<br><br>
        //This event is sent when the DTWAIN_ENABLEMSGNOTIFY enumeration flag is set for this object,
        //and a DTWAIN_APP_PAGECONTINUE is sent to the object's window.  This message is sent
        //before an acquire page is to take place.
        //
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero     <br>Ignored Notification
        //<br> non-zero     <br>Acquire the next page
        //
        protected virtual void  OnPageContinue(ref int plngReturn)
        {
            // With no handler, the native side gets back the value it passed in.
            if (onPageContinue != null)
                onPageContinue(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the PageDiscarded add accessor, after delegateSetEventOnPageDiscarded
        /// is set.
        /// </summary>
        private void SetEventOnPageDiscarded(PageDiscardedHandlerInt newVal)
        {
            SC(delegateSetEventOnPageDiscarded(obj, newVal));
        }
        //** Send if page was discarded from save  
        [Description("Send if page was discarded from save  ")]
        public event PageDiscardedHandler PageDiscarded
        {
            add
            {
                // Retried while zero.
                if (fpSetEventOnPageDiscarded == (IntPtr)0) 
                {
                    fpSetEventOnPageDiscarded =  GetProc("TTWA_SetEventOnPageDiscarded");
                    // Throws if the lookup failed.
                    delegateSetEventOnPageDiscarded = (typeSetEventOnPageDiscarded)Marshal.GetDelegateForFunctionPointer(fpSetEventOnPageDiscarded, typeof(typeSetEventOnPageDiscarded));
                }
                    // The field keeps the callback reachable.
                    onPageDiscardedInt = new PageDiscardedHandlerInt(OnPageDiscardedInt);
                    SetEventOnPageDiscarded(onPageDiscardedInt);
                
                // Attached after registration.
                onPageDiscarded += value;
                
            }
            // The native callback remains registered.
            remove
            {            
                onPageDiscarded -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards by reference.
        /// </summary>
        private void OnPageDiscardedInt (ref int plngReturn)
        {

            OnPageDiscarded(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when this object's window receives a DTWAIN_APP_PAGEDISCARDED message
        //<br><br>
        //This notification message is sent when using multi-page imge file cache and a page acquired was not saved to the
        //cache because the page was invalid (like a blank page setting in DTWAIN_IMAGEBLANKPAGEDETECTION was set)
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero     <br>Ignored notification
        //
        protected virtual void  OnPageDiscarded(ref int plngReturn)
        {
            // Unchanged reply without handlers.
            if (onPageDiscarded != null)
                onPageDiscarded(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the PageFailed add accessor, after delegateSetEventOnPageFailed is set.
        /// </summary>
        private void SetEventOnPageFailed(PageFailedHandlerInt newVal)
        {
            SC(delegateSetEventOnPageFailed(obj, newVal));
        }
        //** A page failed to be acquired.  If application returns 0, the acquisitions and any pending transfers are stopped.  If the application returns 1, the failed page can be re-tried by the user to be scanned.  If the application   
        [Description("A page failed to be acquired.  If application returns 0, the acquisitions and any pending transfers are stopped.  If the application returns 1, the failed page can be re-tried by the user to be scanned.  If the application   ")]
        public event PageFailedHandler PageFailed
        {
            add
            {
                // Resolved while the pointer is zero.
                if (fpSetEventOnPageFailed == (IntPtr)0) 
                {
                    fpSetEventOnPageFailed =  GetProc("TTWA_SetEventOnPageFailed");
                    // Throws on a zero pointer.
                    delegateSetEventOnPageFailed = (typeSetEventOnPageFailed)Marshal.GetDelegateForFunctionPointer(fpSetEventOnPageFailed, typeof(typeSetEventOnPageFailed));
                }
                    // The field keeps the callback alive.
                    onPageFailedInt = new PageFailedHandlerInt(OnPageFailedInt);
                    SetEventOnPageFailed(onPageFailedInt);
                
                // The last handler writing plngReturn decides whether acquisition stops.
                onPageFailed += value;
                
            }
            // Native registration stays.
            remove
            {            
                onPageFailed -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards by reference.
        /// </summary>
        private void OnPageFailedInt (ref int plngReturn)
        {

            OnPageFailed(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when this object the actual page transfer  fails<br><br> This
        //event is sent when a page fails to be acquired.  Failed event possibilities are the source
        //is out of paper, or the user has cancelled filling the ADF in a multi-page TIFF file acquire.
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value <br>Meaning
        //<br> zero <br>Stop acquisition now.
        //<br> non zero <br>Application can continue to acquire pages.
        //
        protected virtual void  OnPageFailed(ref int plngReturn)
        {
            // Without a handler the incoming value decides.
            if (onPageFailed != null)
                onPageFailed(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the ProcessedDib add accessor, after delegateSetEventOnProcessedDib is
        /// set.
        /// </summary>
        private void SetEventOnProcessedDib(ProcessedDibHandlerInt newVal)
        {
            SC(delegateSetEventOnProcessedDib(obj, newVal));
        }
        //** Sent when the Device Independent Bitmap has been acquired from the device and before it has been cropped, scaled, or saved to a file by DTWAIN.  Use this notification to retrieve the image data as soon as it is acquired from the device.  
        [Description("Sent when the Device Independent Bitmap has been acquired from the device and before it has been cropped, scaled, or saved to a file by DTWAIN.  Use this notification to retrieve the image data as soon as it is acquired from the device.  ")]
        public event ProcessedDibHandler ProcessedDib
        {
            add
            {
                // Lookup repeats while zero.
                if (fpSetEventOnProcessedDib == (IntPtr)0) 
                {
                    fpSetEventOnProcessedDib =  GetProc("TTWA_SetEventOnProcessedDib");
                    // Throws if the export is missing.
                    delegateSetEventOnProcessedDib = (typeSetEventOnProcessedDib)Marshal.GetDelegateForFunctionPointer(fpSetEventOnProcessedDib, typeof(typeSetEventOnProcessedDib));
                }
                    // The field keeps the callback reachable.
                    onProcessedDibInt = new ProcessedDibHandlerInt(OnProcessedDibInt);
                    SetEventOnProcessedDib(onProcessedDibInt);
                
                // Among several handlers, the last write to plngReturn decides whether the DIB
                // counts as changed.
                onProcessedDib += value;
                
            }
            // Native callback remains.
            remove
            {            
                onProcessedDib -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards by reference.
        /// </summary>
        private void OnProcessedDibInt (ref int plngReturn)
        {

            OnProcessedDib(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when a DIB has been scaled, rotated (if so configured) and is being sent to this object's window
        //<br><br>
        //This event is sent after the image has been scaled and rotated (if the proper properties are enabled for 
        //the object) for an image.  It can be
        //sent as many times as there are image pages in a transfer.  If the bits in the DIB are modified by the application,
        //and return a non-zero, the rest of the DTWAIN
        //cropping and file saving will be bypassed, and it is assumed the bits were saved. Likewise if zero
        //is returned the original bits will be used. If you are just reading the values do not modify and just return zero.
        //
        //@param plngReturn This is a pointer to a 32 bit integer.  The following return values are
        //possible:<br><br>
        //<br> Value        <br>Meaning
        //<br> zero     <br>The DIB was not changed
        //<br> non-zero     <br>The DIB was changed in memory
        //
        protected virtual void  OnProcessedDib(ref int plngReturn)
        {
            // With no handler the incoming value stands.
            if (onProcessedDib != null)
                onProcessedDib(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// Called only from the ProcessedDibFinal add accessor, after
        /// delegateSetEventOnProcessedDibFinal is set.
        /// </summary>
        private void SetEventOnProcessedDibFinal(ProcessedDibFinalHandlerInt newVal)
        {
            SC(delegateSetEventOnProcessedDibFinal(obj, newVal));
        }
        //** Sent on native or buffered transfer done and DIB has been fully processed by DTWAIN  
        [Description("Sent on native or buffered transfer done and DIB has been fully processed by DTWAIN  ")]
        public event ProcessedDibFinalHandler ProcessedDibFinal
        {
            add
            {
                // Resolved lazily.
                if (fpSetEventOnProcessedDibFinal == (IntPtr)0) 
                {
                    fpSetEventOnProcessedDibFinal =  GetProc("TTWA_SetEventOnProcessedDibFinal");
                    // Throws on a zero pointer.
                    delegateSetEventOnProcessedDibFinal = (typeSetEventOnProcessedDibFinal)Marshal.GetDelegateForFunctionPointer(fpSetEventOnProcessedDibFinal, typeof(typeSetEventOnProcessedDibFinal));
                }
                    // The field keeps the callback alive.
                    onProcessedDibFinalInt = new ProcessedDibFinalHandlerInt(OnProcessedDibFinalInt);
                    SetEventOnProcessedDibFinal(onProcessedDibFinalInt);
                
                // Added after registration.
                onProcessedDibFinal += value;
                
            }
            // Native registration stays.
            remove
            {            
                onProcessedDibFinal -= value;
                

            }
        }
        
        /// <summary>
        /// Forwards by reference.
        /// </summary>
        private void OnProcessedDibFinalInt (ref int plngReturn)
        {

            OnProcessedDibFinal(ref plngReturn);
        }

        //** 
        //@brief Event that is sent when a Device Independent Bitmap has been acquired from the device and processed by the application.
        //<br><br>
        //This event is sent after the application has been notified of an acquired with the OnProcessedDib() notification, and the image is saved in a ObbeTia 
        //DIB, and the acquire is done (the source is closed).  It notifies the application the acquire has finished, and that the application can also
        //close it's transfer now (if it was processing buffered acquisitions). Use this notification to inform the application a DestroyAcquire() can now take
        //affect (if buffered) or update the application's final GUI.
        //
        //@param plngReturn Not used
        //
        protected virtual void  OnProcessedDibFinal(ref int plngReturn)
        {
            // Incoming value kept without subscribers.
            if (onProcessedDibFinal != null)
                onProcessedDibFinal(ref plngReturn);
            else
                CTHBCSUtils.GetDefaultValue_void();

        }

        /// <summary>
        /// delegateSetEventOnQueryPageDiscard must be resolved before this runs.
        /// </summary>
        private void SetEventOnQueryPageDiscard(QueryPageDiscardHandlerInt newVal)
        {
            SC(delegateSetEventOnQueryPageDiscard(obj, newVal));
        }
    }
}//end of namespace

#pragma warning restore  0168, 0169, 0067, 0562, 1587
