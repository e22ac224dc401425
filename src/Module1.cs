/*
 * Declares native entry points in user32, kernel32, shell32, shlwapi, hid, setupapi, ole32 and
 * msvcrt, and adds helpers for copying or moving files and folders, time and text conversion,
 * localized strings, and driving a HID device through a Transport block. The Transport code never
 * reads named fields: it casts the pointer to bytes and reaches each field at a fixed offset.
 * UtworzTransport sets the path and clears the flags. SprawdzPolaczenie then sets the connected
 * byte from PolaczZNadajnikiem, and WyslijKomende turns the data area into a report for
 * HidD_SetFeature. Any failed send clears the connected byte, so every later command is dropped
 * until SprawdzPolaczenie connects again.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Byte offsets into a Transport block. Each transport routine reads or writes its fields at
	/// these positions, so they must match the layout the block is allocated with. This one holds
	/// the ushort report length that WyslijRaport passes to HidD_SetFeature.
	/// </summary>
	private const int OffsetDlugoscRaportu = 8;

	/// <summary>
	/// Handle that WyslijRaport writes feature reports to and ZamknijUchwyty closes. The value
	/// uint.MaxValue means no handle, and both routines skip it.
	/// </summary>
	private const int OffsetUchwytUrzadzenia = 68;

	/// <summary>
	/// Start of the outgoing report buffer. WyslijRaport fills 5 header bytes plus 302 words of 2
	/// bytes each, 609 bytes in all, so it ends at byte 681, before OffsetPolaczony.
	/// </summary>
	private const int OffsetRaport = 72;

	/// <summary>
	/// Connected flag, where nonzero means connected. SprawdzPolaczenie sets it, WyslijKomende
	/// clears it on any failure, and the command senders send nothing while it is zero.
	/// </summary>
	private const int OffsetPolaczony = 708;

	/// <summary>
	/// Second extra handle. ZamknijUchwyty closes it unless it holds uint.MaxValue.
	/// </summary>
	private const int OffsetUchwyt2 = 712;

	/// <summary>
	/// Third extra handle, closed the same way as the other two.
	/// </summary>
	private const int OffsetUchwyt3 = 716;

	/// <summary>
	/// Data area of ushort words. WyslijRaport reads words 0 to 303, and 1328 + 304 * 2 = 1936, so
	/// the area ends exactly where OffsetTrybOverlapped begins.
	/// </summary>
	private const int OffsetDane = 1328;

	/// <summary>
	/// Flag byte. While it is nonzero, SprawdzPolaczenie returns 2 at once and does not try to
	/// reconnect.
	/// </summary>
	private const int OffsetTrybOverlapped = 1936;

	/// <summary>
	/// Holds the address of the unmanaged UTF-16 copy of the path made in UtworzTransport, stored
	/// as a 32-bit int.
	/// </summary>
	private const int OffsetSciezka = 1940;

	/// <summary>
	/// Short device number that SprawdzPolaczenie tries first when it connects.
	/// </summary>
	private const int OffsetNrUrzadzenia = 1944;

	/// <summary>
	/// Every import in this list sets SetLastError, so the runtime keeps the native error code
	/// after the call.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "mouse_event", SetLastError = true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint dwData, uint dwExtraInfo);

	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "LoadCursorFromFileW", SetLastError = true)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HICON__* LoadCursorFromFileW(char* lpFileName);

	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ShellExecuteW", SetLastError = true)]
	internal unsafe static extern HINSTANCE__* ShellExecuteW(HWND__* hwnd, char* lpOperation, char* lpFile, char* lpParameters, char* lpDirectory, int nShowCmd);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "WaitForSingleObject", SetLastError = true)]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern uint WaitForSingleObject(void* hHandle, uint dwMilliseconds);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SendMessageA", SetLastError = true)]
	internal unsafe static extern int SendMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "RegisterHotKey", SetLastError = true)]
	internal unsafe static extern int RegisterHotKey(HWND__* hWnd, int id, uint fsModifiers, uint vk);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "UnregisterHotKey", SetLastError = true)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int UnregisterHotKey(HWND__* hWnd, int id);

	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="DeleteFileA", SetLastError=true)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern int DeleteFileA(sbyte* lpFileName);

	/// <summary>
	/// The msvcrt imports (clock, free, malloc, toupper, strcpy_s) use Cdecl, because the C runtime
	/// cleans its own stack, while the Win32 imports use StdCall.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="clock", SetLastError=true)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal static extern int clock();

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep", SetLastError = true)]
	internal static extern void Sleep(uint dwMilliseconds);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("shlwapi.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "PathFileExistsW", SetLastError = true)]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern int PathFileExistsW(char* pszPath);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "FindWindowW", SetLastError = true)]
	internal unsafe static extern HWND__* FindWindowW(char* lpClassName, char* lpWindowName);

	/// <summary>
	/// Returns a BOOLEAN byte, where nonzero means the device accepted the report. WyslijRaport
	/// passes the buffer at OffsetRaport and the length stored at OffsetDlugoscRaportu.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("hid.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="HidD_SetFeature", SetLastError=true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern byte HidD_SetFeature(void* HidDeviceObject, void* ReportBuffer, uint ReportBufferLength);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.DllImport("hid.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "HidD_GetFeature", SetLastError = true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern byte HidD_GetFeature(void* HidDeviceObject, void* ReportBuffer, uint ReportBufferLength);

	[global::System.Runtime.InteropServices.DllImport("hid.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "HidD_FreePreparsedData", SetLastError = true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern byte HidD_FreePreparsedData(_HIDP_PREPARSED_DATA* PreparsedData);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("hid.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "HidP_GetCaps", SetLastError = true)]
	internal unsafe static extern int HidP_GetCaps(_HIDP_PREPARSED_DATA* PreparsedData, _HIDP_CAPS* Capabilities);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("hid.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "HidD_GetPreparsedData", SetLastError = true)]
	internal unsafe static extern byte HidD_GetPreparsedData(void* HidDeviceObject, _HIDP_PREPARSED_DATA** PreparsedData);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "LocalFree", SetLastError = true)]
	internal unsafe static extern void* LocalFree(void* hMem);

	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetLastError", SetLastError = true)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal static extern uint GetLastError();

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "FormatMessageA", SetLastError = true)]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern uint FormatMessageA(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** Arguments);

	[global::System.Runtime.InteropServices.DllImport("setupapi.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SetupDiDestroyDeviceInfoList", SetLastError = true)]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int SetupDiDestroyDeviceInfoList(void* DeviceInfoSet);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="free", SetLastError=true)]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern void free(void* memblock);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CloseHandle", SetLastError = true)]
	internal unsafe static extern int CloseHandle(void* hObject);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("hid.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "HidD_GetAttributes", SetLastError = true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern byte HidD_GetAttributes(void* HidDeviceObject, _HIDD_ATTRIBUTES* Attributes);

	/// <summary>
	/// Opens a handle from an ANSI path. Handles of the kind stored at the Transport handle offsets
	/// are released with CloseHandle in ZamknijUchwyty.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CreateFileA", SetLastError = true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern void* CreateFileA(sbyte* lpFileName, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl, EntryPoint="malloc", SetLastError=true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* malloc(uint size);

	[global::System.Runtime.InteropServices.DllImport("setupapi.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="SetupDiGetDeviceInterfaceDetailA", SetLastError=true)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern int SetupDiGetDeviceInterfaceDetailA(void* DeviceInfoSet, _SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData, _SP_DEVICE_INTERFACE_DETAIL_DATA_A* DeviceInterfaceDetailData, uint DeviceInterfaceDetailDataSize, uint* RequiredSize, _SP_DEVINFO_DATA* DeviceInfoData);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("setupapi.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SetupDiEnumDeviceInterfaces", SetLastError = true)]
	internal unsafe static extern int SetupDiEnumDeviceInterfaces(void* DeviceInfoSet, _SP_DEVINFO_DATA* DeviceInfoData, _GUID* InterfaceClassGuid, uint MemberIndex, _SP_DEVICE_INTERFACE_DATA* DeviceInterfaceData);

	[global::System.Runtime.InteropServices.DllImport("setupapi.dll", CallingConvention=CallingConvention.StdCall, EntryPoint="SetupDiGetClassDevsA", SetLastError=true)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern void* SetupDiGetClassDevsA(_GUID* ClassGuid, sbyte* Enumerator, HWND__* hwndParent, uint Flags);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("hid.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "HidD_GetHidGuid", SetLastError = true)]
	internal unsafe static extern void HidD_GetHidGuid(_GUID* HidGuid);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SetWindowPos", SetLastError = true)]
	internal unsafe static extern int SetWindowPos(HWND__* hWnd, HWND__* hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetWindowRect", SetLastError = true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int GetWindowRect(HWND__* hWnd, tagRECT* lpRect);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetMonitorInfoA", SetLastError = true)]
	internal unsafe static extern int GetMonitorInfoA(HMONITOR__* hMonitor, tagMONITORINFO* lpmi);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "MonitorFromRect", SetLastError = true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HMONITOR__* MonitorFromRect(tagRECT* lprc, uint dwFlags);

	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetVersionExA", SetLastError = true)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern int GetVersionExA(_OSVERSIONINFOA* lpVersionInformation);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SHGetSpecialFolderPathA", SetLastError = true)]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SHGetSpecialFolderPathA(HWND__* hwnd, sbyte* pszPath, int csidl, int fCreate);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("shlwapi.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "PathRemoveFileSpecA", SetLastError = true)]
	internal unsafe static extern int PathRemoveFileSpecA(sbyte* pszPath);

	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetModuleHandleA", SetLastError = true)]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern HINSTANCE__* GetModuleHandleA(sbyte* lpModuleName);

	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetModuleFileNameA", SetLastError = true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GetModuleFileNameA(HINSTANCE__* hModule, sbyte* lpFilename, uint nSize);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("ole32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CoUninitialize", SetLastError = true)]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal static extern void CoUninitialize();

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "lstrlenA", SetLastError = true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int lstrlenA(sbyte* lpString);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "toupper", SetLastError = true)]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int toupper(int c);

	[global::System.Runtime.InteropServices.DllImport("shlwapi.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "PathRemoveFileSpecW", SetLastError = true)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern int PathRemoveFileSpecW(char* pszPath);

	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strcpy_s", SetLastError = true)]
	internal unsafe static extern int strcpy_s(sbyte* dest, uint dest_size, sbyte* src);

	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("ole32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CoCreateInstance", SetLastError = true)]
	internal unsafe static extern int CoCreateInstance(_GUID* rclsid, IUnknown* pUnkOuter, uint dwClsContext, _GUID* riid, void** ppv);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("ole32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CoInitializeEx", SetLastError = true)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern int CoInitializeEx(void* pvReserved, uint dwCoInit);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "MultiByteToWideChar", SetLastError = true)]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern int MultiByteToWideChar(uint CodePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetWindowTextW", SetLastError = true)]
	internal unsafe static extern int GetWindowTextW(HWND__* hWnd, char* lpString, int nMaxCount);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SendMessageW", SetLastError = true)]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	internal unsafe static extern int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam);

	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	[global::System.Runtime.InteropServices.PreserveSig]
	[global::System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "FindWindowA", SetLastError = true)]
	internal unsafe static extern HWND__* FindWindowA(sbyte* lpClassName, sbyte* lpWindowName);

	/// <summary>
	/// Always routes to the ANSI variant, SendMessageA, with the same four arguments.
	/// </summary>
	internal unsafe static int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
	{
		return SendMessageA(hWnd, Msg, wParam, lParam);
	}

	/// <summary>
	/// Always routes to DeleteFileA, so the name must be an ANSI, null-terminated byte string.
	/// </summary>
	internal unsafe static int DeleteFile(sbyte* lpFileName)
	{
		return DeleteFileA(lpFileName);
	}

	/// <summary>
	/// Copies the files and subfolders of zrodlo into cel, recursing into every subfolder. When
	/// operacja is 1 it moves them and then tries to remove the emptied source folder; any other
	/// value copies. It returns false only when zrodlo does not exist and true once the folder is
	/// processed, even if single files were skipped. A conflict prompt, or the answer chosen for
	/// all, decides each file whose target already exists.
	/// </summary>
	internal unsafe static bool OperacjaNaKatalogu(string zrodlo, string cel, short operacja)
	{
		bool result = false;
		// Each String2LPCWSTR result is unmanaged memory, so it is freed right after
		// PathFileExistsW reads it.
		char* sciezka = String2LPCWSTR(zrodlo);
		int jest = PathFileExistsW(sciezka);
		Marshal.FreeHGlobal((IntPtr)sciezka);
		if (jest != 0)
		{
			sciezka = String2LPCWSTR(cel);
			jest = PathFileExistsW(sciezka);
			Marshal.FreeHGlobal((IntPtr)sciezka);
			if (jest == 0)
			{
				// Creates the target folder, so later Move or Copy calls have a folder to write
				// into.
				Directory.CreateDirectory(cel);
			}
			string[] files = Directory.GetFiles(zrodlo);
			for (int i = 0; i < files.GetLength(0); i++)
			{
				// Maps a source file to its target by cutting zrodlo out of its path. For example,
				// with zrodlo "C:\a", cel "D:\b" and file "C:\a\x.txt", the remainder "\x.txt"
				// gives "D:\b\x.txt". Replace cuts every occurrence of zrodlo, not only the
				// leading one.
				string celPliku = cel + files[i].Replace(zrodlo, "");
				// odpowiedzDlaWszystkich is a shared flag meaning an answer was chosen for all
				// remaining files. While it is set, no dialog appears, and every later conflict, in
				// subfolders too, follows zamienWszystkie.
				if (File.Exists(celPliku) && !odpowiedzDlaWszystkich)
				{
					// The dialog text puts the target folder in place of %s1 and the file name
					// relative to zrodlo in place of %s2.
					RalleRo.ReplaceAll replaceAll = new RalleRo.ReplaceAll();
					replaceAll.labelKomunikat.Text = GetLangText("plikIstniejeOnazwie").Replace("%s1", cel).Replace("%s2", files[i].Replace(zrodlo + "\\", ""));
					replaceAll.ShowDialog();
					// Yes replaces this file and No skips it. OK means replace all, and any other
					// result means skip all. The two "all" answers also set odpowiedzDlaWszystkich.
					if (replaceAll.DialogResult == DialogResult.Yes)
					{
						result = true;
					}
					else if (replaceAll.DialogResult == DialogResult.No)
					{
						result = false;
					}
					else if (replaceAll.DialogResult == DialogResult.OK)
					{
						result = zamienWszystkie = true;
						odpowiedzDlaWszystkich = true;
					}
					else
					{
						result = zamienWszystkie = false;
						odpowiedzDlaWszystkich = true;
					}
				}
				// Checks the source again, because the file may have gone away while the dialog
				// was open.
				if (File.Exists(files[i]))
				{
					if (File.Exists(celPliku))
					{
						// A conflict that reaches this point without a prompt follows the answer
						// chosen for all.
						if (odpowiedzDlaWszystkich ? !zamienWszystkie : !result)
						{
							continue;
						}
						// The existing target is deleted first, because File.Move, and File.Copy
						// without an overwrite flag, throw when the target exists.
						File.Delete(celPliku);
					}
					// Moving removes the source file, which lets the source folder be deleted at
					// the end. Copying leaves it in place.
					if (operacja == 1)
					{
						File.Move(files[i], celPliku);
					}
					else
					{
						File.Copy(files[i], celPliku);
					}
				}
			}
			// Subfolders are handled after the files. Each gets its mapped target, made the same
			// way as celPliku, and a recursive call with the same operacja, so the shared
			// answer-for-all flags carry into the subfolders.
			string[] directories = Directory.GetDirectories(zrodlo);
			int j = 0;
			int length = directories.GetLength(0);
			while (j < length)
			{
				string celKatalogu = cel + directories[j].Replace(zrodlo, "");
				sciezka = String2LPCWSTR(celKatalogu);
				jest = PathFileExistsW(sciezka);
				Marshal.FreeHGlobal((IntPtr)sciezka);
				if (jest == 0)
				{
					Directory.CreateDirectory(celKatalogu);
				}
				OperacjaNaKatalogu(directories[j], celKatalogu, operacja);
				j++;
			}
			// Directory.Delete without recursion only succeeds on an empty folder. A source that
			// still holds skipped files or folders stays in place, and UsunKatalog is called with
			// false, so nothing is shown.
			if (operacja == 1)
			{
				UsunKatalog(zrodlo, false);
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Moves (operacja 1) or copies one file. It returns false without changing anything when
	/// zrodlo is missing, or when cel exists and zamiana is false.
	/// </summary>
	internal static bool OperacjaNaPliku(string zrodlo, string cel, short operacja, bool zamiana)
	{
		if (File.Exists(zrodlo))
		{
			// When zamiana is true the existing target is deleted first, because neither Move nor
			// Copy here overwrites a file.
			if (File.Exists(cel))
			{
				if (!zamiana)
				{
					return false;
				}
				File.Delete(cel);
			}
			if (operacja == 1)
			{
				File.Move(zrodlo, cel);
			}
			else
			{
				File.Copy(zrodlo, cel);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Deletes katalog only if it is empty, because Directory.Delete is called without recursion.
	/// It returns true only on success. A missing folder returns false silently, and a failed
	/// delete shows a warning only when ostrzegaj is true.
	/// </summary>
	internal static bool UsunKatalog(string katalog, bool ostrzegaj)
	{
		if (Directory.Exists(katalog))
		{
			try
			{
				Directory.Delete(katalog);
				return true;
			}
			catch (Exception)
			{
				if (ostrzegaj)
				{
					MessageBox.Show(GetLangText("nieMoznaUsunacKatalogu").Replace("%s", katalog), GetLangText("usuwanie"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the text after the last backslash or slash. A path with neither is returned whole.
	/// </summary>
	internal static string NazwaPlikuZpath(string path)
	{
		string nazwa = "";
		int i = path.Length - 1;
		while (i >= 0 && path[i] != '\\' && path[i] != '/')
		{
			i--;
		}
		for (i = i + 1; i < path.Length; i++)
		{
			nazwa = nazwa + path[i];
		}
		return nazwa;
	}

	/// <summary>
	/// Works like NazwaPlikuZpath but stops four characters before the end. For example,
	/// "C:\x\song.mp3" gives "song". A name of four characters or fewer gives an empty string.
	/// </summary>
	internal static string NazwaPlikuZpathBezRozszerzenia(string path)
	{
		string nazwa = "";
		int i = path.Length - 1;
		while (i >= 0 && path[i] != '\\' && path[i] != '/')
		{
			i--;
		}
		for (i = i + 1; i < path.Length - 4; i++)
		{
			nazwa = nazwa + path[i];
		}
		return nazwa;
	}

	/// <summary>
	/// Splits milliseconds into "hh:mm:ss:mmm". Adding godziny * 4291367296 wraps around in unsigned
	/// arithmetic, which is the same as subtracting godziny * 3600000, because 4291367296 = 2^32 -
	/// 3600000. Likewise 4294907296 = 2^32 - 60000 subtracts the whole minutes. For example,
	/// 3723004 gives 1 h, then 123004 gives 2 min, then 3004 gives 3 s and 4 ms, so the result is
	/// "01:02:03:004".
	/// </summary>
	internal static string ms2h(uint czas)
	{
		uint godziny = czas / 3600000U;
		czas = godziny * 4291367296U + czas;
		uint minuty = czas / 60000U;
		czas = minuty * 4294907296U + czas;
		uint sekundy = czas / 1000U;
		czas -= sekundy * 1000U;
		// In a custom numeric format the colon is a literal, so "00:" pads to two digits and adds
		// a colon: 1 gives "01:", and 4 with "000" gives "004".
		return godziny.ToString("00:") + minuty.ToString("00:") + sekundy.ToString("00:") + czas.ToString("000");
	}

	/// <summary>
	/// Parses "h:m:s:ms" fields back into milliseconds, the reverse of ms2h. "01:02:03:004" gives
	/// ((1 * 60 + 2) * 60 + 3) * 1000 + 4 = 3723004. Missing trailing fields count as 0, so "5"
	/// alone means 5 hours, 18000000. The sum is computed in uint and wraps on overflow.
	/// </summary>
	internal static uint h2ms(string czas)
	{
		string poleGodzin = "";
		string poleMinut = "";
		string poleSekund = "";
		string poleMilisekund = "";
		int i = 0;
		if (i < czas.Length)
		{
			while (czas[i] != ':')
			{
				poleGodzin += czas[i];
				i++;
				if (i >= czas.Length)
				{
					break;
				}
			}
		}
		// Each i++ skips the colon that ended the previous field. If the string ended already, i
		// passes the end and the next field stays empty.
		i++;
		if (i < czas.Length)
		{
			while (czas[i] != ':')
			{
				poleMinut += czas[i];
				i++;
				if (i >= czas.Length)
				{
					break;
				}
			}
		}
		i++;
		if (i < czas.Length)
		{
			while (czas[i] != ':')
			{
				poleSekund += czas[i];
				i++;
				if (i >= czas.Length)
				{
					break;
				}
			}
		}
		// The last field takes every remaining character, colons included. Convert.ToUInt32 throws
		// a FormatException for any field that is not a plain number.
		i++;
		if (i < czas.Length)
		{
			do
			{
				poleMilisekund += czas[i];
				i++;
			}
			while (i < czas.Length);
		}
		// An empty field means 0, so an empty input returns 0.
		uint godziny = poleGodzin != "" ? Convert.ToUInt32(poleGodzin) : 0U;
		uint minuty = poleMinut != "" ? Convert.ToUInt32(poleMinut) : 0U;
		uint sekundy = poleSekund != "" ? Convert.ToUInt32(poleSekund) : 0U;
		uint milisekundy = poleMilisekund != "" ? Convert.ToUInt32(poleMilisekund) : 0U;
		return ((godziny * 60U + minuty) * 60U + sekundy) * 1000U + milisekundy;
	}

	/// <summary>
	/// Returns the longest space-separated word, where a tie keeps the first one because the
	/// comparison is strict. Text without spaces is returned unchanged, whatever its length. A
	/// longest word of 0 or 1 characters becomes "XX", and one of 2 to 4 becomes "XXXX". For
	/// example, "to jest test" finds "jest" (4) and returns "XXXX".
	/// </summary>
	internal static string NajdluzszyWyrazStringu(string tekst)
	{
		if (tekst == "")
		{
			return tekst;
		}
		// If removing the spaces leaves the length unchanged, the text has no spaces and is
		// returned as one word.
		if (tekst.Length == tekst.Replace(" ", "").Length)
		{
			return tekst;
		}
		int najdluzszaDlugosc = 0;
		int dlugosc = 0;
		string wyraz = "";
		string najdluzszy = "";
		int i = 0;
		// Scans the first word before the loop. The loop below handles every later word the same
		// way, starting just after a space.
		if (i < tekst.Length)
		{
			while (tekst[i] != ' ')
			{
				wyraz += tekst[i];
				dlugosc++;
				i++;
				if (i >= tekst.Length)
				{
					break;
				}
			}
		}
		if (najdluzszaDlugosc < dlugosc)
		{
			najdluzszaDlugosc = dlugosc;
			najdluzszy = wyraz;
		}
		dlugosc = 0;
		wyraz = "";
		// Skips the space that ended the word. Consecutive spaces produce empty words, which never
		// replace a longer one.
		i++;
		if (i < tekst.Length)
		{
			do
			{
				if (i < tekst.Length)
				{
					while (tekst[i] != ' ')
					{
						wyraz += tekst[i];
						dlugosc++;
						i++;
						if (i >= tekst.Length)
						{
							break;
						}
					}
				}
				if (najdluzszaDlugosc < dlugosc)
				{
					najdluzszaDlugosc = dlugosc;
					najdluzszy = wyraz;
				}
				dlugosc = 0;
				wyraz = "";
				i++;
			}
			while (i < tekst.Length);
		}
		if (najdluzszy.Length <= 1)
		{
			return "XX";
		}
		if (najdluzszy.Length <= 4)
		{
			return "XXXX";
		}
		return najdluzszy;
	}

	/// <summary>
	/// Parses kodowanie and nrKey as numbers and sends message 273 to hwndExe, with kodowanie as
	/// wParam and the key number as lParam. It returns 0 even when the key number is out of range
	/// and nothing is sent, and returns -1 after an error box when either string is not a valid
	/// int.
	/// </summary>
	internal unsafe static int WyslijKlikniecie(HWND__* hwndExe, string kodowanie, string nrKey)
	{
		try
		{
			int wParam = Convert.ToInt32(kodowanie);
			int nrKlawisza = Convert.ToInt32(nrKey);
			// Only key numbers 0 to 37 and 40 to 45 are sent. For example, 38, 39 and 46 are
			// ignored silently.
			if ((nrKlawisza >= 0 && nrKlawisza < 38) || (nrKlawisza >= 40 && nrKlawisza <= 45))
			{
				SendMessage(hwndExe, 273U, (uint)wParam, nrKlawisza);
			}
			return 0;
		}
		catch (Exception)
		{
			MessageBox.Show(GetLangText("bladWyslaniaArgumentow"), GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		return -1;
	}

	internal unsafe static uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** Arguments)
	{
		return FormatMessageA(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
	}

	internal static uint ZwrocTrzy()
	{
		return 3U;
	}

	/// <summary>
	/// Appends a backslash and nazwaPliku to the null-terminated byte path in sciezka, and returns
	/// the same buffer. The buffer must hold 260 bytes, because writing runs up to index 259.
	/// </summary>
	internal unsafe static sbyte* ZlozSciezke(sbyte* sciezka, char* nazwaPliku)
	{
		int i = 0;
		while (i < 260 && sciezka[i] != 0)
		{
			i++;
		}
		// Writes the separator (92 is the backslash byte) over the terminator found above.
		sciezka[i] = 92;
		i++;
		char* ptr = nazwaPliku;
		while (i < 260)
		{
			// Narrows each UTF-16 char to its low byte, so only characters below 256 keep their
			// value.
			sciezka[i] = (sbyte)*ptr;
			ptr++;
			i++;
		}
		return sciezka;
	}

	/// <summary>
	/// The string constructor reads bytes up to the first zero and decodes them with the system's
	/// default ANSI code page.
	/// </summary>
	internal unsafe static string KonwersjaDoString(sbyte* we_tchar)
	{
		return new string(we_tchar);
	}

	/// <summary>
	/// Allocates an unmanaged, null-terminated UTF-16 copy. The caller owns it and must release it
	/// with Marshal.FreeHGlobal, as OperacjaNaKatalogu does.
	/// </summary>
	internal unsafe static char* String2LPCWSTR(string str)
	{
		return (char*)((void*)Marshal.StringToHGlobalUni(str));
	}

	/// <summary>
	/// Makes the same UTF-16 allocation as String2LPCWSTR and returns it as an sbyte pointer. The
	/// caller frees it with Marshal.FreeHGlobal.
	/// </summary>
	internal unsafe static sbyte* String2LPCTSTR(string str)
	{
		return (sbyte*)((void*)Marshal.StringToHGlobalUni(str));
	}

	/// <summary>
	/// Removes every character in the list, which holds the Polish letters, the euro sign and marks
	/// such as / \ : * ? &lt; &gt; |. For example, "Zażółć" becomes "Za". Empty text is returned as
	/// it is.
	/// </summary>
	internal static string SprawdzPolskieZnaki(string tekst)
	{
		string zakazane = "ąĄćĆęĘłŁńŃóÓśŚżŻźŹ€!&*<>?/|;:'\"~`\\";
		if (tekst != "")
		{
			for (int i = 0; i < zakazane.Length; i++)
			{
				char c = zakazane[i];
				tekst = tekst.Replace(c.ToString(), "");
			}
		}
		return tekst;
	}

	/// <summary>
	/// Cleans the box text with the string overload and, only if something was removed, writes it
	/// back and shows a tooltip that lists the banned characters.
	/// </summary>
	internal static void SprawdzPolskieZnaki(TextBox textBox)
	{
		string poprawiony = SprawdzPolskieZnaki(textBox.Text);
		if (textBox.Text != poprawiony)
		{
			textBox.Text = poprawiony;
			// Puts the caret after the last character, so typing goes on at the end once the text
			// is replaced.
			textBox.Select(textBox.Text.Length, textBox.Text.Length);
			// Shows a new ToolTip each time, 20 pixels below the box's top-left corner, for 5000
			// ms. The message text comes from the same RalleRo.Lang resources that GetLangText
			// reads.
			ToolTip toolTip = new ToolTip();
			string komunikat = new ResourceManager("RalleRo.Lang", Assembly.GetExecutingAssembly()).GetString("nazwaNieMozeZawierac");
			toolTip.Show(komunikat + ":\n  ą Ą ć Ć ę Ę ł Ł ń Ń ó Ó ś Ś ż Ż ź Ź € ! & * < > ? / | ; : ' \" ~ ` \\", textBox, 0, 20, 5000);
		}
	}

	/// <summary>
	/// Copies tekst char by char into tab and ends it with a zero char, so tab must have room for
	/// tekst.Length + 1 chars.
	/// </summary>
	internal unsafe static void String2wchar(char* tab, string tekst)
	{
		int i = 0;
		if (0 < tekst.Length)
		{
			do
			{
				tab[i] = tekst[i];
				i++;
			}
			while (i < tekst.Length);
		}
		// An empty tekst still gets the terminator, at index 0.
		tab[i] = '\0';
	}

	/// <summary>
	/// Returns the text from the last dot to the end, dot included, so "song.mp3" gives ".mp3". A
	/// path of 4 characters or fewer is returned whole, and one without a dot gives "".
	/// </summary>
	internal static string PobierzRozszerzenie(string path)
	{
		if (path.Length <= 4)
		{
			return path;
		}
		string rozszerzenie = "";
		int i = path.Length - 1;
		// The search is not stopped by slashes, so a dot in a folder name counts too:
		// "C:\a.b\file" gives ".b\file".
		while (i >= 0 && path[i] != '.')
		{
			i--;
		}
		if (i < 0)
		{
			return rozszerzenie;
		}
		for (; i < path.Length; i++)
		{
			rozszerzenie = rozszerzenie + path[i];
		}
		return rozszerzenie;
	}

	internal static string GetLangFromSettings(string path)
	{
		StreamReader czytnik = null;
		string jezyk = Thread.CurrentThread.CurrentCulture.ToString();
		if (File.Exists(path))
		{
			try
			{
				czytnik = File.OpenText(path);
				double wersja = Convert.ToDouble(czytnik.ReadLine());
				if (wersja >= 2.66)
				{
					for (int i = 0; i < 58; i++)
					{
						czytnik.ReadLine();
					}
					string linia = czytnik.ReadLine();
					if (linia != null)
					{
						jezyk = linia;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(GetLangText("bladOdczytuOpcjiZpliku") + "!!", GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				if (czytnik != null)
				{
					czytnik.Dispose();
				}
			}
		}
		return jezyk;
	}

	/// <summary>
	/// Sets the UI culture from the first two letters of lang. "pl" keeps Polish, and any other
	/// prefix becomes "en": "pl-PL" gives "pl", and "de-DE" gives "en". The test is case-sensitive,
	/// so "PL" becomes "en". Input shorter than 2 characters changes nothing.
	/// </summary>
	internal static void SetLang(string lang)
	{
		if (lang.Length < 2)
		{
			return;
		}
		if (lang.Substring(0, 2) != "pl")
		{
			lang = "en";
		}
		// GetLangText and other ResourceManager lookups on this thread use the UI culture, so
		// strings change language only after this call.
		Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang.Substring(0, 2));
	}

	/// <summary>
	/// Builds a ResourceManager on every call and looks up stringName for the current UI culture.
	/// ResourceManager.GetString returns null when the name is not found.
	/// </summary>
	internal static string GetLangText(string stringName)
	{
		return new ResourceManager("RalleRo.Lang", Assembly.GetExecutingAssembly()).GetString(stringName);
	}

	/// <summary>
	/// Maps a key to a hotkey id. Keys 40 to 45 give ids 0 to 5, whatever kodowanie is. Other keys
	/// give key + (kodowanie - 1) * 36 + 10. For example, kodowanie 1 with key 0 gives 10, and
	/// kodowanie 2 with key 5 gives 5 + 36 + 10 = 51.
	/// </summary>
	internal static uint IdHotKey(int kodowanie, int nrKlawisza)
	{
		int id;
		if (nrKlawisza >= 40 && nrKlawisza <= 45)
		{
			id = nrKlawisza - 40;
		}
		else
		{
			id = nrKlawisza + (kodowanie - 1) * 36 + 10;
		}
		return (uint)id;
	}

	/// <summary>
	/// Sets up a caller-allocated Transport in place and returns the same pointer. It stores a new
	/// unmanaged copy of m_path and clears the connected flag, the overlapped flag and the device
	/// number. The handle fields are left as they were.
	/// </summary>
	internal unsafe static Transport* UtworzTransport(Transport* transport, string m_path)
	{
		// The path address is stored as a 32-bit int at OffsetSciezka.
		byte* pola = (byte*)transport;
		*(int*)(pola + OffsetSciezka) = (int)String2LPCWSTR(m_path);
		pola[OffsetPolaczony] = 0;
		pola[OffsetTrybOverlapped] = 0;
		*(short*)(pola + OffsetNrUrzadzenia) = 0;
		return transport;
	}

	internal unsafe static void ZniszczTransport(Transport* transport)
	{
	}

	/// <summary>
	/// Sends one command only while the connected flag is set. An exception in WyslijRaport is
	/// swallowed and treated as a failure. Any failure, or not being connected, clears the flag and
	/// returns false, so later commands stop until SprawdzPolaczenie reconnects.
	/// </summary>
	internal unsafe static bool WyslijKomende(Transport* transport, sbyte komenda)
	{
		byte* pola = (byte*)transport;
		if (pola[OffsetPolaczony] != 0)
		{
			try
			{
				if (WyslijRaport(transport, komenda))
				{
					return true;
				}
			}
			catch (Exception)
			{
			}
		}
		pola[OffsetPolaczony] = 0;
		return false;
	}

	/// <summary>
	/// Builds the feature report in the Transport buffer and sends it on the handle at
	/// OffsetUchwytUrzadzenia. It returns true only when HidD_SetFeature reports success. When the
	/// handle is uint.MaxValue, nothing is sent and it returns false.
	/// </summary>
	internal unsafe static bool WyslijRaport(Transport* transport, sbyte komenda)
	{
		byte* pola = (byte*)transport;
		ushort pozycja = 5;
		sbyte* raport = (sbyte*)(pola + OffsetRaport);
		// Byte 0 is the report ID byte, always 0 here, and byte 1 holds the command.
		raport[0] = 0;
		raport[1] = komenda;
		// Byte 2 holds data word 0 minus 1, cut to one byte. A word 0 of 0 gives -1, which is the
		// byte 0xFF.
		raport[2] = (sbyte)(*(ushort*)(pola + OffsetDane) - 1);
		// Word 1 goes into bytes 3 and 4 as low byte then high byte. For example, 0x1234 gives
		// 0x34 and then 0x12.
		ushort wartosc = *(ushort*)(pola + OffsetDane + 2);
		raport[3] = (sbyte)(wartosc % 256);
		raport[4] = (sbyte)((wartosc >> 8) % 256);
		// Words 2 to 303 follow, each split low byte first, so the report body ends at offset 608
		// of the buffer.
		ushort nrSlowa = 2;
		do
		{
			byte* slowo = pola + OffsetDane + nrSlowa * 2;
			// Taking the word modulo 256 gives the low byte. On the next line slowo[1] is the high
			// byte, because the word is stored little-endian.
			raport[pozycja] = (sbyte)(*(ushort*)slowo % 256);
			pozycja++;
			raport[pozycja] = (sbyte)(slowo[1] % 256);
			pozycja++;
			nrSlowa++;
		}
		while (nrSlowa < 304);
		// The handle is read as 32 bits, and uint.MaxValue marks a missing handle.
		uint uchwyt = *(uint*)(pola + OffsetUchwytUrzadzenia);
		uint wynik = 0U;
		if (uchwyt != uint.MaxValue)
		{
			// The length sent is the stored report length, not the 609 bytes written above.
			wynik = HidD_SetFeature((void*)uchwyt, (void*)raport, *(ushort*)(pola + OffsetDlugoscRaportu));
		}
		return wynik != 0U;
	}

	/// <summary>
	/// Closes each of the three stored handles unless it holds uint.MaxValue. The fields keep their
	/// old values afterwards.
	/// </summary>
	internal unsafe static void ZamknijUchwyty(Transport* transport)
	{
		byte* pola = (byte*)transport;
		uint uchwyt = *(uint*)(pola + OffsetUchwytUrzadzenia);
		if (uchwyt != uint.MaxValue)
		{
			CloseHandle((void*)uchwyt);
		}
		uint uchwyt2 = *(uint*)(pola + OffsetUchwyt2);
		if (uchwyt2 != uint.MaxValue)
		{
			CloseHandle((void*)uchwyt2);
		}
		uint uchwyt3 = *(uint*)(pola + OffsetUchwyt3);
		if (uchwyt3 != uint.MaxValue)
		{
			CloseHandle((void*)uchwyt3);
		}
	}

	/// <summary>
	/// Returns 0 when the connection state is unchanged, 1 when it has just connected, and 2 when
	/// the state changed otherwise, meaning the connection was lost. While the overlapped flag is
	/// set, it returns 2 at once and neither checks nor changes the connection.
	/// </summary>
	internal unsafe static short SprawdzPolaczenie(Transport* transport)
	{
		byte* pola = (byte*)transport;
		if (pola[OffsetTrybOverlapped] != 0)
		{
			return 2;
		}
		bool bylPolaczony = pola[OffsetPolaczony] != 0;
		// Tries the stored device number first, and only if that fails tries device 0.
		pola[OffsetPolaczony] = (byte)(PolaczZNadajnikiem(transport, *(short*)(pola + OffsetNrUrzadzenia)) ? 1 : 0);
		if (pola[OffsetPolaczony] == 0)
		{
			pola[OffsetPolaczony] = (byte)(PolaczZNadajnikiem(transport, 0) ? 1 : 0);
		}
		// For example, if the device was connected and both tries now fail, the flag goes from 1
		// to 0, the states differ, and the method returns 2.
		if (!bylPolaczony && pola[OffsetPolaczony] != 0)
		{
			return 1;
		}
		short result;
		if (bylPolaczony != (pola[OffsetPolaczony] != 0))
		{
			result = 2;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Sends command 32 only while connected.
	/// </summary>
	internal unsafe static void WyslijKomendeDomyslna(Transport* transport)
	{
		if (((byte*)transport)[OffsetPolaczony] != 0)
		{
			WyslijKomende(transport, 32);
		}
	}

	/// <summary>
	/// Sends command 64 for true and command -128 for false, but only while connected.
	/// </summary>
	internal unsafe static void UstawStan(Transport* transport, bool value)
	{
		if (((byte*)transport)[OffsetPolaczony] != 0)
		{
			if (value)
			{
				WyslijKomende(transport, 64);
				return;
			}
			// As a signed byte, -128 is the bit pattern 0x80.
			WyslijKomende(transport, -128);
		}
	}

	/// <summary>
	/// Copies 303 words into the transport data. A report with command 6 is sent only when words 2
	/// onward are not all zero; the first two words do not count toward that sum. Returns false
	/// when ZapewnijPolaczenie rejects versionNo or nothing is sent.
	/// </summary>
	internal unsafe static bool ZapiszDane(Transport* transport, ushort* dane, short versionNo)
	{
		if (ZapewnijPolaczenie(transport, versionNo))
		{
			// The words are copied into the same data area that WyslijRaport reads from, so the
			// report carries these values.
			ushort* cel = (ushort*)((byte*)transport + OffsetDane);
			int suma = 0;
			// Words 0 to 302 are copied. Word 303, which WyslijRaport also sends, keeps whatever
			// value it held before.
			for (int i = 0; i < 303; i++)
			{
				cel[i] = dane[i];
				if (i > 1)
				{
					suma = (int)dane[i] + suma;
				}
			}
			// The sum is an int, and 301 words of at most 65535 each stay well inside its range.
			if (suma > 0)
			{
				return WyslijKomende(transport, 6);
			}
		}
		return false;
	}

	/// <summary>
	/// Writes the flag as a one-byte bool. While it is true, SprawdzPolaczenie returns 2 without
	/// reconnecting.
	/// </summary>
	internal unsafe static void UstawTrybOverlapped(Transport* transport, bool tryb)
	{
		*(bool*)((byte*)transport + OffsetTrybOverlapped) = tryb;
	}

	/// <summary>
	/// Reads the stored short and reinterprets it as ushort, so -1 comes back as 65535.
	/// </summary>
	internal unsafe static ushort PobierzNrUrzadzenia(Transport* transport)
	{
		return (ushort)(*(short*)((byte*)transport + OffsetNrUrzadzenia));
	}
}
