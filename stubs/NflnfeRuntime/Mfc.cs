// Substituto do MFC/ATL que o módulo misto nflnfe trazia: DllMain e aplicação (CWinApp),
// CObject/CDumpContext, CArchive (sobre um Stream), CArray (SetSize), CString (GetString)
// e as exceções Afx. Layout de 32 bits, como o código de Module1 o lê. Só o que Module1 chama.
using System;
using System.IO;
using System.Runtime.InteropServices;

internal struct HINSTANCE__
{
	internal int unused;
}

internal unsafe struct PostDllMain
{
	internal int m_bModuleDll;
	internal HINSTANCE__* m_hInstance;
}

internal struct PostRawDllMain
{
}

internal struct CObject
{
}

internal struct CDumpContext
{
}

internal struct CConexao
{
}

internal struct CWinApp
{
}

internal struct CNFLNFeApp
{
}

/// <summary>CArchive: GCHandle do Stream em 0, m_nMode (bit 0 = carregando) em 24.</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal struct CArchive
{
	[FieldOffset(0)] internal IntPtr m_hStream;
	[FieldOffset(24)] internal int m_nMode;
}

// CArray<T>: vtable em 0, m_pData em 4, m_nSize em 8, m_nMaxSize em 12, m_nGrowBy em 16
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct bu { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct bv { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct bw { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct bx { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct bz { }
[StructLayout(LayoutKind.Sequential, Size = 20)] internal struct az { }

namespace ATL
{
	/// <summary>CStringT&lt;char&gt; / CSimpleStringT&lt;char&gt;: ponteiro para o texto em 0.</summary>
	internal unsafe struct ao
	{
		internal sbyte* m_pszData;
	}

	internal unsafe struct av
	{
		internal sbyte* m_pszData;
	}
}

internal unsafe partial class Module1
{
	internal static int AfxIsModuleDll()
	{
		return 1;
	}

	internal static HINSTANCE__* AfxGetInstanceHandleHelper()
	{
		return (HINSTANCE__*)Marshal.GetHINSTANCE(typeof(Module1).Module).ToPointer();
	}

	internal static int InternalDllMain(HINSTANCE__* hInstance, uint dwReason, void* lpReserved)
	{
		__native_dllmain_reason = dwReason;
		return 1;
	}

	internal static int RawDllMain(HINSTANCE__* hInstance, uint dwReason, void* lpReserved)
	{
		__native_dllmain_reason = dwReason;
		return 1;
	}

	// CWinApp::InitInstance e destrutor
	internal static int agw(CWinApp* app)
	{
		return 1;
	}

	internal static void agx(CWinApp* app)
	{
	}

	// destrutores de globais registrados no atexit: os globais nativos não existem aqui
	internal static void aav()
	{
	}

	internal static void adn()
	{
	}

	// CSimpleStringT::GetString
	internal static sbyte* aeq(ATL.av* str)
	{
		return str->m_pszData;
	}

	internal static void delete(void* p)
	{
		if (p != null)
			Marshal.FreeHGlobal(new IntPtr(p));
	}

	internal static void AfxThrowMemoryException()
	{
		throw new OutOfMemoryException();
	}

	internal static void AfxThrowInvalidArgException()
	{
		throw new ArgumentException();
	}

	internal static void AfxThrowArchiveException(int cause, sbyte* lpszArchiveName)
	{
		throw new IOException(string.Format("CArchiveException {0} {1}", cause, lpszArchiveName == null ? "" : new string(lpszArchiveName)));
	}

	private static Stream StreamDe(CArchive* ar)
	{
		return (Stream)GCHandle.FromIntPtr(ar->m_hStream).Target;
	}

	// CArchive::Write / Read
	internal static void aey(CArchive* ar, void* buf, uint n)
	{
		byte[] dados = new byte[n];
		Marshal.Copy(new IntPtr(buf), dados, 0, (int)n);
		StreamDe(ar).Write(dados, 0, (int)n);
	}

	internal static uint aex(CArchive* ar, void* buf, uint n)
	{
		byte[] dados = new byte[n];
		int lidos = 0, r;
		while (lidos < n && (r = StreamDe(ar).Read(dados, lidos, (int)n - lidos)) > 0)
			lidos += r;
		Marshal.Copy(dados, 0, new IntPtr(buf), lidos);
		return (uint)lidos;
	}

	// CArchive::WriteCount / ReadCount: WORD, ou 0xFFFF seguido de DWORD
	internal static void afb(CArchive* ar, uint count)
	{
		if (count < 0xFFFF)
		{
			ushort w = (ushort)count;
			aey(ar, &w, 2);
		}
		else
		{
			ushort w = 0xFFFF;
			aey(ar, &w, 2);
			aey(ar, &count, 4);
		}
	}

	internal static uint afa(CArchive* ar)
	{
		ushort w = 0;
		if (aex(ar, &w, 2) != 2)
			AfxThrowArchiveException(3, null);
		if (w != 0xFFFF)
			return w;
		uint count = 0;
		if (aex(ar, &count, 4) != 4)
			AfxThrowArchiveException(3, null);
		return count;
	}

	// CArray::SetSize (nGrowBy -1 mantém o passo): realoca m_pData e grava m_nSize
	private static void DefineTamanho(byte* arr, int nNewSize, int nGrowBy, int tamanho)
	{
		if (nNewSize < 0)
			AfxThrowInvalidArgException();
		if (nGrowBy >= 0)
			*(int*)(arr + 16) = nGrowBy;
		void* dados = *(void**)(arr + 4);
		if (nNewSize == 0)
		{
			delete(dados);
			dados = null;
		}
		else
		{
			IntPtr novo = dados == null ? Marshal.AllocHGlobal(nNewSize * tamanho) : Marshal.ReAllocHGlobal(new IntPtr(dados), (IntPtr)(nNewSize * tamanho));
			dados = novo.ToPointer();
		}
		*(void**)(arr + 4) = dados;
		*(int*)(arr + 8) = nNewSize;
		*(int*)(arr + 12) = nNewSize;
	}

	internal static void aak(bu* c, int nNewSize, int nGrowBy)
	{
		DefineTamanho((byte*)c, nNewSize, nGrowBy, 901);
	}

	internal static void aam(bv* c, int nNewSize, int nGrowBy)
	{
		DefineTamanho((byte*)c, nNewSize, nGrowBy, 304);
	}

	internal static void zs(bw* c, int nNewSize, int nGrowBy)
	{
		DefineTamanho((byte*)c, nNewSize, nGrowBy, 304);
	}

	internal static void zx(bx* c, int nNewSize, int nGrowBy)
	{
		DefineTamanho((byte*)c, nNewSize, nGrowBy, 901);
	}

	internal static void aac(bz* c, int nNewSize, int nGrowBy)
	{
		DefineTamanho((byte*)c, nNewSize, nGrowBy, 1);
	}

	internal static void aca(az* c, int nNewSize, int nGrowBy)
	{
		DefineTamanho((byte*)c, nNewSize, nGrowBy, 372);
	}
}
