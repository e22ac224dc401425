using System;
using System.Collections;
using System.IO;
using System.Reflection;

internal partial class Module1
{
	/// <summary>
	/// Commands of the transmitter's boot loader, sent in byte 1 of the report like the others.
	/// </summary>
	internal const sbyte KomendaDoBoot = 1;

	internal const sbyte KomendaZapiszBlok = 2;

	internal const sbyte KomendaWyjdzZBoot = 4;

	private const uint INVALID_HANDLE_VALUE = uint.MaxValue;

	/// <summary>
	/// Winamp's main window, found by WinampPanel.
	/// </summary>
	internal unsafe static HWND__* uchwytWinampa;

	/// <summary>
	/// KeySettings' own device: nadajnikOtwarty marks it open, uchwytNadajnika, uchwytNadajnika2
	/// and uchwytNadajnika3 are its handles.
	/// </summary>
	internal static bool nadajnikOtwarty;

	internal unsafe static void* uchwytNadajnika = (void*)(-1);

	internal unsafe static void* uchwytNadajnika2 = (void*)(-1);

	internal unsafe static void* uchwytNadajnika3 = (void*)(-1);

	/// <summary>
	/// Set by OperacjaNaKatalogu once an answer was chosen for all remaining files.
	/// </summary>
	internal static bool odpowiedzDlaWszystkich;

	/// <summary>
	/// The answer chosen for all remaining files while odpowiedzDlaWszystkich is set: true
	/// replaces, false skips.
	/// </summary>
	internal static bool zamienWszystkie;

	private unsafe static sbyte* katalogMyDocuments;

	/// <summary>
	/// The folder of the program, ending with a separator. Backslashes are doubled as in every
	/// stored path.
	/// </summary>
	internal static string GetAppPath()
	{
		string katalog = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		return (katalog + Path.DirectorySeparatorChar).Replace("\\", "\\\\");
	}

	internal unsafe static sbyte* Katalog_MyDocuments()
	{
		if (katalogMyDocuments == null)
		{
			katalogMyDocuments = (sbyte*)malloc(260U);
		}
		katalogMyDocuments[0] = 0;
		SHGetSpecialFolderPathA(null, katalogMyDocuments, 5, 0);
		return katalogMyDocuments;
	}

	/// <summary>
	/// True when the window lies, at least in part, on a monitor that exists.
	/// </summary>
	internal unsafe static bool CzyNaIstniejacym(HWND__* hwnd)
	{
		tagRECT rc;
		GetWindowRect(hwnd, &rc);
		return MonitorFromRect(&rc, 0U) != null;
	}

	/// <summary>
	/// Moves the window onto the nearest monitor: flag 1 centres it, otherwise it is clipped to
	/// the monitor's edges; flag 2 uses the work area instead of the whole monitor.
	/// </summary>
	internal unsafe static void ClipOrCenterWindowToMonitor(HWND__* hwnd, uint flags)
	{
		tagRECT rc;
		GetWindowRect(hwnd, &rc);
		int w = rc.right - rc.left;
		int h = rc.bottom - rc.top;
		tagMONITORINFO mi;
		mi.cbSize = (uint)sizeof(tagMONITORINFO);
		GetMonitorInfoA(MonitorFromRect(&rc, 2U), &mi);
		tagRECT prc = (flags & 2U) != 0 ? mi.rcWork : mi.rcMonitor;
		if ((flags & 1U) != 0)
		{
			rc.left = prc.left + (prc.right - prc.left - w) / 2;
			rc.top = prc.top + (prc.bottom - prc.top - h) / 2;
		}
		else
		{
			rc.left = Math.Max(prc.left, Math.Min(prc.right - w, rc.left));
			rc.top = Math.Max(prc.top, Math.Min(prc.bottom - h, rc.top));
		}
		SetWindowPos(hwnd, null, rc.left, rc.top, 0, 0, 0x15U);
	}

	/// <summary>
	/// Opens a file or runs a program, as a double click would. Called from the macro workers.
	/// </summary>
	internal unsafe static void UruchomAplikacje(string sciezka)
	{
		CoInitializeEx(null, 6U);
		ShellExecuteW(null, String2LPCWSTR("open"), String2LPCWSTR(sciezka), null, null, 1);
		CoUninitialize();
	}

	/// <summary>
	/// Zeroed like new Transport(): WyslijRaport also sends the word after the 303 it is given.
	/// </summary>
	internal unsafe static void* @new(uint size)
	{
		byte* pamiec = (byte*)malloc(size);
		for (uint i = 0; i < size; i++)
		{
			pamiec[i] = 0;
		}
		return pamiec;
	}

	internal unsafe static void delete(void* p)
	{
		free(p);
	}

	/// <summary>
	/// Opens transmitter nrUrzadzenia (its VersionNumber, 512 + n; 0 = the first found) into the
	/// transport. A transport that was connected is closed first.
	/// </summary>
	internal unsafe static bool PolaczZNadajnikiem(Transport* transport, short nrUrzadzenia)
	{
		byte* pola = (byte*)transport;
		if (pola[OffsetPolaczony] != 0)
		{
			ZamknijUchwyty(transport);
		}
		*(uint*)(pola + OffsetUchwytUrzadzenia) = INVALID_HANDLE_VALUE;
		*(uint*)(pola + OffsetUchwyt2) = INVALID_HANDLE_VALUE;
		*(uint*)(pola + OffsetUchwyt3) = INVALID_HANDLE_VALUE;
		return SzukajNadajnikow(transport, nrUrzadzenia, null);
	}

	/// <summary>
	/// Makes sure the transport is connected to transmitter versionNo (0 = any) before data is
	/// written to it.
	/// </summary>
	internal unsafe static bool ZapewnijPolaczenie(Transport* transport, short versionNo)
	{
		byte* pola = (byte*)transport;
		if (pola[OffsetPolaczony] != 0 && (versionNo == 0 || PobierzNrUrzadzenia(transport) == (ushort)versionNo))
		{
			return true;
		}
		pola[OffsetPolaczony] = (byte)(PolaczZNadajnikiem(transport, versionNo) ? 1 : 0);
		return pola[OffsetPolaczony] != 0;
	}

	/// <summary>
	/// The numbers (512 + n) of every connected transmitter.
	/// </summary>
	internal unsafe static ArrayList PobierzListeNadajnikow(Transport* transport)
	{
		ArrayList lista = new ArrayList();
		SzukajNadajnikow(transport, 0, lista);
		return lista;
	}

	/// <summary>
	/// Leaves the boot loader of the first transmitter found.
	/// </summary>
	internal unsafe static void BootExit(string m_path)
	{
		Transport* transport = UtworzTransport((Transport*)@new((uint)sizeof(Transport)), m_path);
		if (PolaczZNadajnikiem(transport, 0))
		{
			((byte*)transport)[OffsetPolaczony] = 1;
			WyslijKomende(transport, KomendaWyjdzZBoot);
			ZamknijUchwyty(transport);
		}
		delete(transport);
	}

	/// <summary>
	/// Walks the HID devices. A transmitter is a device whose VersionNumber is 0x0200 + n. With a
	/// list, every transmitter's number is added to it and nothing stays open; without one, the
	/// first transmitter that matches nrUrzadzenia is opened into the transport.
	/// </summary>
	private unsafe static bool SzukajNadajnikow(Transport* transport, short nrUrzadzenia, ArrayList lista)
	{
		byte* pola = (byte*)transport;
		bool znaleziony = false;
		_GUID guid;
		HidD_GetHidGuid(&guid);
		// DIGCF_PRESENT | DIGCF_DEVICEINTERFACE
		void* info = SetupDiGetClassDevsA(&guid, null, null, 0x12U);
		_SP_DEVICE_INTERFACE_DATA dane;
		dane.cbSize = (uint)sizeof(_SP_DEVICE_INTERFACE_DATA);
		for (uint i = 0; !znaleziony && SetupDiEnumDeviceInterfaces(info, null, &guid, i, &dane) != 0; i++)
		{
			uint rozmiar = 0;
			SetupDiGetDeviceInterfaceDetailA(info, &dane, null, 0, &rozmiar, null);
			_SP_DEVICE_INTERFACE_DETAIL_DATA_A* szczegoly = (_SP_DEVICE_INTERFACE_DETAIL_DATA_A*)malloc(rozmiar);
			szczegoly->cbSize = IntPtr.Size == 8 ? 8U : 5U;
			void* uchwyt = (void*)(-1);
			if (SetupDiGetDeviceInterfaceDetailA(info, &dane, szczegoly, rozmiar, null, null) != 0)
			{
				// GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ | FILE_SHARE_WRITE, OPEN_EXISTING
				uchwyt = CreateFileA(szczegoly->DevicePath, 0xC0000000U, 3U, null, 3U, 0U, null);
			}
			free(szczegoly);
			if (uchwyt == (void*)(-1))
			{
				continue;
			}
			_HIDD_ATTRIBUTES atrybuty;
			atrybuty.Size = (uint)sizeof(_HIDD_ATTRIBUTES);
			ushort nr = 0;
			if (HidD_GetAttributes(uchwyt, &atrybuty) != 0 && atrybuty.VersionNumber > 0x200 && atrybuty.VersionNumber <= 0x2FF)
			{
				nr = atrybuty.VersionNumber;
			}
			if (nr != 0 && lista != null)
			{
				lista.Add(nr);
			}
			else if (nr != 0 && (nrUrzadzenia == 0 || (ushort)nrUrzadzenia == nr))
			{
				_HIDP_PREPARSED_DATA* preparsed;
				_HIDP_CAPS caps;
				if (HidD_GetPreparsedData(uchwyt, &preparsed) != 0)
				{
					HidP_GetCaps(preparsed, &caps);
					HidD_FreePreparsedData(preparsed);
					*(ushort*)(pola + OffsetDlugoscRaportu) = caps.FeatureReportByteLength;
					*(uint*)(pola + OffsetUchwytUrzadzenia) = (uint)uchwyt;
					*(short*)(pola + OffsetNrUrzadzenia) = (short)nr;
					znaleziony = true;
					continue;
				}
			}
			CloseHandle(uchwyt);
		}
		SetupDiDestroyDeviceInfoList(info);
		return znaleziony;
	}

	/// <summary>
	/// Opens transmitter nrUrzadzenia (512 + n; 0 = the first found) for KeySettings: its handle,
	/// or INVALID_HANDLE_VALUE, and the feature report length from its caps.
	/// </summary>
	internal unsafe static void* OtworzNadajnik(short nrUrzadzenia, ushort* dlugoscRaportu)
	{
		byte* pola = stackalloc byte[sizeof(Transport)];
		void* uchwyt = (void*)(-1);
		if (SzukajNadajnikow((Transport*)pola, nrUrzadzenia, null))
		{
			uchwyt = (void*)*(uint*)(pola + OffsetUchwytUrzadzenia);
			*dlugoscRaportu = *(ushort*)(pola + OffsetDlugoscRaportu);
		}
		return uchwyt;
	}

	/// <summary>
	/// Copies one boot loader block (words 0 to 303, as FrameworkUp builds it) into the transport
	/// data and writes it with KomendaZapiszBlok.
	/// </summary>
	internal unsafe static bool ZapiszBlok(Transport* transport, ushort* dane)
	{
		ushort* cel = (ushort*)((byte*)transport + OffsetDane);
		for (int i = 0; i < 304; i++)
		{
			cel[i] = dane[i];
		}
		return WyslijKomende(transport, KomendaZapiszBlok);
	}
}
