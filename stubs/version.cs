// Plain stand-in for Windows' kernel32 module functions and the SDK's native DLLs (not the imaging engine: it draws
// nothing, decodes nothing, drives no scanner or DirectX device). The build compiles this file once per module the
// wrappers load (TVieAP50.dll, TUtiAP50.dll, ...): GetModuleFileName names that file, and the wrappers read its version.
[assembly: System.Reflection.AssemblyFileVersion("5.0.3.0")]
