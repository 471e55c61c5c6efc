// Substituto do runtime C++ (CRT/msvcm) que o módulo misto nflnfe trazia: tipos de
// <CrtImplementationDetails>, std, listas atexit, trava do módulo, strncpy_s/memcpy_s e os
// campos e funções de partida com nomes ofuscados. Só o que Module1 chama.
using System;
using System.Runtime.InteropServices;

namespace b
{
	internal static class Progress
	{
		internal enum State { Uninitialized, Started, Completed }
	}

	/// <summary>gcroot&lt;String^&gt; com a mensagem de erro da carga.</summary>
	internal struct LanguageSupport
	{
		private IntPtr m_handle;
	}

	internal class ThisModule
	{
	}
}

namespace a
{
	internal struct bj
	{
	}
}

namespace std
{
	/// <summary>std::string (MSVC): buffer de 16 bytes ou ponteiro, tamanho, capacidade.</summary>
	internal unsafe struct s
	{
		internal fixed sbyte _Buf[16];
		internal UIntPtr _Mysize;
		internal UIntPtr _Myres;
	}

	internal struct logic_error
	{
	}

	internal struct ay
	{
	}

	internal struct ax
	{
	}
}

/// <summary>gcroot: GCHandle guardado como ponteiro.</summary>
internal struct f
{
	private IntPtr m_handle;
}

internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }

/// <summary>Falha na carga do módulo C++.</summary>
internal class ModuleLoadException : Exception
{
	public ModuleLoadException(string message, Exception inner) : base(message, inner)
	{
	}
}

internal unsafe partial class Module1
{
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	internal static __enative_startup_state __native_startup_state;

	// DefaultDomain: InitializedPerProcess, InitializedNative, InitializedNativeFromCCTOR; contagem de domínios
	internal static bool dt, dv, dz;
	internal static int dw;

	// lista atexit do processo: início, fim, capacidade
	internal static delegate*<void>* ex, ey;
	internal static uint ew;

	internal static void* _encode_pointer(void* p)
	{
		return p;
	}

	internal static int _atexit_m(delegate*<void> func)
	{
		if (ex == null && _initatexit_m() == 0)
			return -1;
		// ew conta entradas de 4 bytes (a lista foi alocada com ew * 4 bytes)
		if ((ey - ex) * sizeof(IntPtr) >= ew * 4)
		{
			long usado = ey - ex;
			ew *= 2;
			ex = (delegate*<void>*)Marshal.ReAllocHGlobal((IntPtr)ex, (IntPtr)(ew * 4)).ToPointer();
			ey = ex + usado;
		}
		*ey++ = func;
		return 0;
	}

	private static void ExecutaLista(delegate*<void>* inicio, ref delegate*<void>* fim)
	{
		while (inicio != null && fim > inicio)
		{
			fim--;
			(*fim)();
		}
	}

	internal static void _exit_callback()
	{
		ExecutaLista(ex, ref ey);
	}

	internal static void _app_exit_callback()
	{
		delegate*<void>* fim = __onexitend_app_domain;
		ExecutaLista(__onexitbegin_app_domain, ref fim);
		__onexitend_app_domain = fim;
	}

	// a tabela atexit nativa do CRT não existe aqui: nada a rodar
	internal static void _cexit()
	{
	}

	// DefaultDomain::HasPerProcess / HasNative: não há inicializadores nativos neste módulo
	internal static bool sj()
	{
		return false;
	}

	internal static bool sk()
	{
		return false;
	}

	// DefaultDomain::Initialize
	internal static void sm()
	{
		dt = true;
		dv = true;
	}

	// DefaultDomain::Uninitialize
	internal static void td()
	{
		ProcessExitCallback(null);
	}

	// RegisterModuleUninitializer
	internal static void adu(EventHandler handler)
	{
		AppDomain.CurrentDomain.DomainUnload += handler;
		AppDomain.CurrentDomain.ProcessExit += handler;
	}

	// LanguageSupport::_Initialize
	internal static void ta(b.LanguageSupport* c)
	{
		if (!AppDomain.CurrentDomain.IsDefaultAppDomain() && NeedsInitialization())
			InitializeDefaultAppDomain(c);
		initializedVtables = b.Progress.State.Completed;
		initializedNative = b.Progress.State.Completed;
		initializedPerProcess = b.Progress.State.Completed;
		initializedPerAppDomain = b.Progress.State.Completed;
		isInitialized = 1;
		InitializeUninitializer(c);
	}

	// ThrowModuleLoadException / ThrowNestedModuleLoadException
	internal static void adr(string message, Exception inner)
	{
		throw new ModuleLoadException(message, inner);
	}

	internal static void adt(Exception inner, Exception nested)
	{
		throw new ModuleLoadException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", nested ?? inner);
	}

	// std::string::c_str
	internal static sbyte* ady(std.s* str)
	{
		if (str->_Myres.ToUInt64() >= 16)
			return *(sbyte**)str->_Buf;
		return str->_Buf;
	}

	// trava do módulo: get / set / destroy, guardada em lockHandle
	internal static object ty()
	{
		return lockHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
	}

	internal static void tx(object value)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal static void tz()
	{
		if (lockHandle != null)
			GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
		lockHandle = null;
	}

	private const int EINVAL = 22, ERANGE = 34;

	internal static int strncpy_s(sbyte* dst, uint dstSize, sbyte* src, uint count)
	{
		if (dst == null || dstSize == 0)
			return EINVAL;
		*dst = 0;
		if (src == null)
			return EINVAL;
		uint n = 0;
		while (n < count && src[n] != 0)
			n++;
		if (n >= dstSize)
			return ERANGE;
		Buffer.MemoryCopy(src, dst, dstSize, n);
		dst[n] = 0;
		return 0;
	}

	internal static int memcpy_s(void* dst, uint dstSize, void* src, uint count)
	{
		if (count == 0)
			return 0;
		if (dst == null)
			return EINVAL;
		if (src == null || dstSize < count)
		{
			for (uint i = 0; i < dstSize; i++)
				((byte*)dst)[i] = 0;
			return src == null ? EINVAL : ERANGE;
		}
		Buffer.MemoryCopy(src, dst, dstSize, count);
		return 0;
	}
}
