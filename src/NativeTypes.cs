using System;
using System.Runtime.InteropServices;

// Native Windows types used by Module1's imports. Handle types are opaque: only pointers to them
// are passed. The others keep the Windows layout, since the imported calls read their fields.

internal struct HWND__ { public int unused; }

internal struct HINSTANCE__ { public int unused; }

internal struct HICON__ { public int unused; }

internal struct HMONITOR__ { public int unused; }

internal struct IUnknown { }

internal struct _HIDP_PREPARSED_DATA { }

/// <summary>
/// One transmitter connection. Its fields are reached only through the byte offsets in Module1.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1948)]
internal struct Transport { }

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _GUID
{
	public uint Data1;
	public ushort Data2;
	public ushort Data3;
	public fixed byte Data4[8];
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _HIDP_CAPS
{
	public ushort Usage;
	public ushort UsagePage;
	public ushort InputReportByteLength;
	public ushort OutputReportByteLength;
	public ushort FeatureReportByteLength;
	public fixed ushort Reserved[17];
	public ushort NumberLinkCollectionNodes;
	public ushort NumberInputButtonCaps;
	public ushort NumberInputValueCaps;
	public ushort NumberInputDataIndices;
	public ushort NumberOutputButtonCaps;
	public ushort NumberOutputValueCaps;
	public ushort NumberOutputDataIndices;
	public ushort NumberFeatureButtonCaps;
	public ushort NumberFeatureValueCaps;
	public ushort NumberFeatureDataIndices;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _HIDD_ATTRIBUTES
{
	public uint Size;
	public ushort VendorID;
	public ushort ProductID;
	public ushort VersionNumber;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _SP_DEVINFO_DATA
{
	public uint cbSize;
	public _GUID ClassGuid;
	public uint DevInst;
	public UIntPtr Reserved;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _SP_DEVICE_INTERFACE_DATA
{
	public uint cbSize;
	public _GUID InterfaceClassGuid;
	public uint Flags;
	public UIntPtr Reserved;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct _SP_DEVICE_INTERFACE_DETAIL_DATA_A
{
	public uint cbSize;
	public fixed sbyte DevicePath[1];
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _SECURITY_ATTRIBUTES
{
	public uint nLength;
	public void* lpSecurityDescriptor;
	public int bInheritHandle;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _OSVERSIONINFOA
{
	public uint dwOSVersionInfoSize;
	public uint dwMajorVersion;
	public uint dwMinorVersion;
	public uint dwBuildNumber;
	public uint dwPlatformId;
	public fixed sbyte szCSDVersion[128];
}

[StructLayout(LayoutKind.Sequential)]
internal struct tagRECT
{
	public int left;
	public int top;
	public int right;
	public int bottom;
}

[StructLayout(LayoutKind.Sequential)]
internal struct tagMONITORINFO
{
	public uint cbSize;
	public tagRECT rcMonitor;
	public tagRECT rcWork;
	public uint dwFlags;
}
