/*
 * Gives a mixed native and managed module its managed startup and shutdown support, and adds
 * helpers for an electronic-invoice client. The helpers read and classify NF-e XML, sign it, copy
 * exceptions into native result records and move fixed-size native record arrays through an MFC
 * archive. Startup goes through Initialize, which keeps a failure message in a GCHandle owned by
 * the LanguageSupport block and adds to the counter dw. DomainUnload and Cleanup take that count
 * back and run the app-domain exit callbacks. The exit lists and the reference-counted lock from
 * EnsureLock are static state that several methods share. The XML lookups all rest on FindNode,
 * GetElementByName and SelectNodeWithAttribute, and native records are read and written at raw
 * byte offsets that must match their native layouts.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;

internal unsafe partial class Module1
{
	/// <summary>
	/// isUninitialized is set to 1 by the first DomainUnload through Interlocked.Exchange, so the
	/// unload work runs at most once until ResetUninitialized clears it. FixedAddressValueType
	/// keeps each of these static fields at one address for its whole lifetime, so native code can
	/// hold pointers to them.
	/// </summary>
	[FixedAddressValueType]
	internal static int isUninitialized;

	[FixedAddressValueType]
	internal static b.Progress.State initializedVtables;

	[FixedAddressValueType]
	internal static bool isModuleLoaded;

	[FixedAddressValueType]
	internal static b.Progress.State initializedNative;

	[FixedAddressValueType]
	internal static int isInitialized;

	[FixedAddressValueType]
	internal static b.Progress.State initializedPerProcess;

	[FixedAddressValueType]
	internal static b.Progress.State initializedPerAppDomain;

	/// <summary>
	/// The app-domain exit list. _initatexit_app_domain points begin and end at the same encoded
	/// 128-byte block, which makes the list start empty, and sets the size to 32 entries.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Read by GetLockObject; when non-null its value is turned back into a GCHandle.
	/// </summary>
	[FixedAddressValueType]
	internal static void* lockHandle;

	/// <summary>
	/// Counts CreateLock calls that have not yet been matched by ReleaseLock; tz() runs only on the
	/// call that brings it back to zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockCount;

	[FixedAddressValueType]
	internal static a.bj staticValue1;

	[FixedAddressValueType]
	internal static a.bj staticValue2;

	[FixedAddressValueType]
	internal static a.bj staticValue3;

	[FixedAddressValueType]
	internal static a.bj staticValue4;

	/// <summary>
	/// Fills a block laid out as an int flag at offset 0 and an instance handle at offset 4. The
	/// flag is the AfxIsModuleDll result, and InternalDllMain is called with reason 1 (process
	/// attach) only when the flag is nonzero.
	/// </summary>
	internal unsafe static PostDllMain* ConstructPostDllMain(PostDllMain* c)
	{
		*(int*)c = 0;
		*(int*)c = AfxIsModuleDll();
		HINSTANCE__* instance = AfxGetInstanceHandleHelper();
		*(HINSTANCE__**)((byte*)c + 4) = instance;
		if (*(int*)c != 0)
		{
			InternalDllMain(instance, 1u, null);
		}
		return c;
	}

	/// <summary>
	/// Counterpart of ConstructPostDllMain: sends reason 0 (process detach) with the handle saved
	/// at offset 4, again only when the flag at offset 0 is nonzero.
	/// </summary>
	internal unsafe static void DestructPostDllMain(PostDllMain* c)
	{
		if (*(int*)c != 0)
		{
			InternalDllMain(*(HINSTANCE__**)((byte*)c + 4), 0u, null);
		}
	}

	/// <summary>
	/// Only the attach call is made; the block is returned unchanged.
	/// </summary>
	internal unsafe static PostRawDllMain* ConstructPostRawDllMain(PostRawDllMain* c)
	{
		RawDllMain(null, 1u, null);
		return c;
	}

	/// <summary>
	/// Sends reason 1, then registers DetachRawDllMain through _atexit_m, so the matching reason 0
	/// call happens when that exit list runs.
	/// </summary>
	internal unsafe static void AttachRawDllMain()
	{
		RawDllMain(null, 1u, null);
		_atexit_m((delegate*<void>)&DetachRawDllMain);
	}

	internal unsafe static void DetachRawDllMain()
	{
		RawDllMain(null, 0u, null);
	}

	/// <summary>
	/// Returns false only when __native_dllmain_reason is 1 or 0 and __native_vcclrit_reason is
	/// still uint.MaxValue. Example: a dllmain reason of 1 with vcclrit at uint.MaxValue gives
	/// false, a dllmain reason of 2 gives true, and uint.MaxValue in dllmain gives true at once.
	/// </summary>
	internal static bool IsDllMainReasonValid()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Ignores the cookie and returns 0 every time.
	/// </summary>
	internal unsafe static int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	internal static bool NeedsInitialization()
	{
		return (sj() && !dt) || (sk() && !dv && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// Each Reset method clears a single flag or progress state; none of them undoes the work that
	/// the flag records.
	/// </summary>
	internal static void ResetInitialized()
	{
		isInitialized = 0;
	}

	internal static void ResetUninitialized()
	{
		isUninitialized = 0;
	}

	internal static void ResetModuleLoaded()
	{
		isModuleLoaded = false;
	}

	internal static void ResetPerProcessState()
	{
		initializedPerProcess = b.Progress.State.Uninitialized;
	}

	internal static void ResetNativeState()
	{
		initializedNative = b.Progress.State.Uninitialized;
	}

	internal static void ResetPerAppDomainState()
	{
		initializedPerAppDomain = b.Progress.State.Uninitialized;
	}

	internal static void ResetVtablesState()
	{
		initializedVtables = b.Progress.State.Uninitialized;
	}

	/// <summary>
	/// The message is stored before sm() runs, so a failure read back later through GetHandleTarget
	/// on this block carries the default-appdomain text.
	/// </summary>
	internal unsafe static void InitializeDefaultAppDomain(b.LanguageSupport* c)
	{
		SetHandleTarget((f*)c, 
			"The C++ module failed to load while attempting to initialize the default appdomain.\n");
		sm();
	}

	/// <summary>
	/// Same order as InitializeDefaultAppDomain: the message first, then DomainUnload is passed to
	/// adu as an EventHandler.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(b.LanguageSupport* c)
	{
		SetHandleTarget((f*)c, 
			"The C++ module failed to load during registration for the unload events.\n");
		adu(new EventHandler(DomainUnload));
	}

	internal static void RunAppExitCallbacks()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// _exit_callback runs first. _cexit runs only when dz is set, and afterwards the native
	/// startup state goes back to uninitialized and dz is cleared, so a second call skips _cexit.
	/// dt and dv are cleared either way, and the result is always 0.
	/// </summary>
	internal unsafe static int ProcessExitCallback(void* cookie)
	{
		_exit_callback();
		dt = false;
		if (dz)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			dz = false;
		}
		dv = false;
		return 0;
	}

	/// <summary>
	/// Does nothing until isInitialized is nonzero. The exchange on isUninitialized lets only the
	/// first caller through, so a repeated unload notice cannot decrement dw twice. The decrement
	/// result is taken before _app_exit_callback runs, and td() is called only when this was the
	/// last count, e.g. dw going from 1 to 0.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (isInitialized != 0)
		{
			if (Interlocked.Exchange(ref isUninitialized, 1) == 0)
			{
				bool c = Interlocked.Decrement(ref dw) == 0;
				_app_exit_callback();
				if (c)
				{
					td();
				}
			}
		}
	}

	/// <summary>
	/// Takes back the dw increment made in Initialize, runs the app-domain exit callbacks and calls
	/// td() when the count reaches zero. Unlike DomainUnload it has no once-guard. Any exception
	/// from this work goes to adt along with innerException, the original startup failure; a throw
	/// that is not an Exception passes null as the second argument.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Cleanup(b.LanguageSupport* c, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref dw) == 0;
			RunAppExitCallbacks();
			if (flag)
			{
				td();
			}
		}
		catch (Exception ex)
		{
			adt(innerException, ex);
		}
		catch
		{
			adt(innerException, null);
		}
	}

	/// <summary>
	/// Storing the generic failure message first means both catch blocks always have a message to
	/// hand to adr. flag records whether dw was actually incremented, so Cleanup only runs when
	/// there is a count to take back.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal unsafe static void Initialize(b.LanguageSupport* c)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((f*)c, "The C++ module failed to load.\n");
			// The increment and the flag assignment sit in the finally of an empty constrained
			// region, which an asynchronous thread abort does not interrupt, so dw and flag cannot
			// get out of step.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref dw);
				flag = true;
			}
			// ta does the rest of the startup; a failure there reaches the catch with flag already
			// true.
			ta(c);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				Cleanup(c, ex);
			}
			adr(GetHandleTarget((f*)c), ex);
		}
		catch
		{
			if (flag)
			{
				Cleanup(c, null);
			}
			// Reached for throws that are not Exception objects; adr then gets a null exception.
			adr(GetHandleTarget((f*)c), (Exception)null);
		}
	}

	/// <summary>
	/// The block's first field holds a GCHandle whose target starts as null. SetHandleTarget and
	/// GetHandleTarget work through that field, and DestructLanguageSupport frees it.
	/// </summary>
	internal unsafe static b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* c)
	{
		AllocateHandle((f*)c);
		return c;
	}

	internal unsafe static void DestructLanguageSupport(b.LanguageSupport* c)
	{
		FreeHandle((f*)c);
	}

	[DebuggerStepThrough]
	internal unsafe static f* AllocateHandle(f* c)
	{
		// GCHandle.Alloc(null) creates a normal handle with no target; its value is stored in the
		// first pointer-sized slot of c.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)c = intPtr.ToPointer();
		return c;
	}

	[DebuggerStepThrough]
	internal unsafe static void FreeHandle(f* c)
	{
		// Rebuilds the handle from the value at the start of c and frees it, then zeroes the slot;
		// after this the Set and Get methods cannot be used on c until AllocateHandle runs again.
		GCHandle gc_handle = (GCHandle)new IntPtr(*(int*)c);
		gc_handle.Free();
		*(int*)c = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static f* SetHandleTarget(f* c, string t)
	{
		// Replaces the handle's target with the message; a normal handle keeps the string
		// reachable even when nothing else refers to it.
		GCHandle gc_handle = (GCHandle)new IntPtr(*(int*)c);
		gc_handle.Target = t;
		return c;
	}

	internal unsafe static string GetHandleTarget(f* c)
	{
		// The cast expects the target to be a string or null, which is what SetHandleTarget
		// stores.
		GCHandle gc_handle = (GCHandle)new IntPtr(*(int*)c);
		return (string)gc_handle.Target;
	}

	/// <summary>
	/// Passes the std.s member at byte offset 12 of the logic_error to ady and returns what ady
	/// returns.
	/// </summary>
	internal unsafe static sbyte* GetErrorMessage(std.logic_error* c)
	{
		return ady((std.s*)((byte*)c + 12));
	}

	[DebuggerStepThrough]
	internal unsafe static ValueType GetLockObject()
	{
		// Returns the GCHandle boxed as a ValueType when lockHandle is set, otherwise null.
		if (lockHandle != null)
		{
			IntPtr intPtr = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[DebuggerStepThrough]
	internal static bool IsLockCreated()
	{
		return ty() != null;
	}

	/// <summary>
	/// Reference-counted creation. The first call, made while ty() is still null, creates a new
	/// object, hands it to tx and resets lockCount to 0; every call then adds one. Example: three
	/// calls leave lockCount at 3, and tz() is reached only on the third ReleaseLock.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void CreateLock()
	{
		if (!IsLockCreated())
		{
			object value = new object();
			lockHandle = null;
			tx(value);
			lockCount = 0;
		}
		lockCount = lockCount + 1;
	}

	/// <summary>
	/// With no lock created both EnterLock and ExitLock return false and do nothing. With a lock
	/// present, Monitor.Exit from a thread that does not hold it throws
	/// SynchronizationLockException, so ExitLock belongs after a true EnterLock.
	/// </summary>
	[DebuggerStepThrough]
	internal static bool EnterLock()
	{
		bool result = false;
		if (IsLockCreated())
		{
			Monitor.Enter(ty());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal static bool ExitLock()
	{
		bool result = false;
		if (IsLockCreated())
		{
			Monitor.Exit(ty());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Always adds to lockCount through CreateLock, even when the lock already exists, so each
	/// EnsureLock call needs its own ReleaseLock.
	/// </summary>
	[DebuggerStepThrough]
	internal static bool EnsureLock()
	{
		CreateLock();
		return IsLockCreated();
	}

	[DebuggerStepThrough]
	internal static void ReleaseLock()
	{
		lockCount = lockCount - 1;
		if (lockCount == 0)
		{
			tz();
		}
	}

	/// <summary>
	/// Creates the exit-callback list as a 128-byte unmanaged block. Its encoded pointer goes to
	/// both ex and ey, which makes the list start empty, and ew is set to 32 entries (32 × 4 bytes
	/// = 128). Returns 1 after allocating, and 0 with nothing allocated when EnsureLock reports no
	/// lock.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (EnsureLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			ex = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			ey = ex;
			ew = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same layout for the app-domain list, but it returns 1 whether or not the block was
	/// allocated.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = true;
		if (EnsureLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)
				_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The incoming pointer value holds a metadata token, not an address. It is narrowed to int,
	/// resolved as a method of this module, and the method's native entry point is returned as the
	/// new function pointer.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		RuntimeMethodHandle handle = GetThisModuleHandle().ResolveMethodHandle((int)(void*)methodToken);
		IntPtr intPtr = handle.GetFunctionPointer();
		return (delegate*<void*>)intPtr.ToPointer();
	}

	/// <summary>
	/// Each InitializeTimerN method stores the current Environment.TickCount, in milliseconds, into
	/// its own field.
	/// </summary>
	internal static void InitializeTimer1()
	{
		ge = Environment.TickCount;
	}

	/// <summary>
	/// Returns the text of the Field child of the first Extensions element whose Id attribute
	/// equals attributeName, or null. Example: with &lt;Extensions&gt;&lt;Field
	/// Id="Lote"&gt;12&lt;/Field&gt;&lt;/Extensions&gt; and attributeName "Lote", the result is
	/// "12".
	/// </summary>
	internal static string GetExtensionField(string sNomeArquivoXml, string attributeName)
	{
		// Opening and closing the file first means a missing or inaccessible file fails with the
		// exception from File.Open before any XML parsing.
		File.Open(sNomeArquivoXml, FileMode.Open).Close();
		XmlDocument xmlDocument = new XmlDocument();
		// A null XmlResolver keeps Load from fetching external DTDs or entities.
		xmlDocument.XmlResolver = null;
		try
		{
			xmlDocument.Load(sNomeArquivoXml);
		}
		catch (XmlException ex)
		{
			// Only XmlException is wrapped; other exceptions from Load pass through unchanged.
			throw new NFSNFE.NFSeException.ValidacaoXmlException("Falha ao carregar o arquivo Xml. ", ex.Message, -2147216614);
		}
		XmlNode xmlNode = SelectNodeWithAttribute("Extensions", "Field", "Id", attributeName, xmlDocument);
		if (xmlNode != null)
		{
			return xmlNode.InnerText;
		}
		return null;
	}

	/// <summary>
	/// Same lookup as the file overload, on a document that is already loaded.
	/// </summary>
	internal static string GetExtensionField(XmlDocument xmlDoc, string attributeName)
	{
		XmlNode xmlNode = SelectNodeWithAttribute("Extensions", "Field", "Id", attributeName, xmlDoc);
		if (xmlNode != null)
		{
			return xmlNode.InnerText;
		}
		return null;
	}

	/// <summary>
	/// Passes the pointer held in the first slot of c to delete.
	/// </summary>
	internal unsafe static void ReleaseStorage(std.ay* c)
	{
		delete(*(void**)c);
	}

	/// <summary>
	/// count is not used; only _Ptr is passed to delete.
	/// </summary>
	internal unsafe static void DeallocateRps(std.ax* c, 
		tagREG_NFSE_RPSPS* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void delete(void* c, void* e)
	{
	}

	internal static void InitializeTimer2()
	{
		gt = Environment.TickCount;
	}

	internal static void InitializeTimer3()
	{
		hu = Environment.TickCount;
	}

	/// <summary>
	/// Sets the lot element's id attribute; e.g. sNumLote "42" gives id="Lote_42". A null element
	/// is ignored, and c is not used.
	/// </summary>
	internal unsafe static void SetLoteId(CConexaoCuritiba* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("id", string.Format("Lote_{0}", sNumLote));
		}
	}

	internal static void InitializeTimer4()
	{
		iv = Environment.TickCount;
	}

	/// <summary>
	/// Same rule as the CConexaoCuritiba overload.
	/// </summary>
	internal unsafe static void SetLoteId(CConexaoSalvador* c, XmlElement eLote, string sNumLote)
	{
		if (eLote != null)
		{
			eLote.SetAttribute("id", string.Format("Lote_{0}", sNumLote));
		}
	}

	internal static void InitializeTimer5()
	{
		lr = Environment.TickCount;
	}

	/// <summary>
	/// True for 32 through 47 and for 58, 59, 61, 63, 64 and 92; every other value, negatives
	/// included, gives false. Example: 40 gives true and 48 gives false.
	/// </summary>
	internal static bool IsEspecialCertificado(int i)
	{
		bool result = true;
		switch (i)
		{
		case 32:
		case 33:
		case 34:
		case 35:
		case 36:
		case 37:
		case 38:
		case 39:
		case 40:
		case 41:
		case 42:
		case 43:
		case 44:
		case 45:
		case 46:
		case 47:
		case 58:
		case 59:
		case 61:
		case 63:
		case 64:
		case 92:
			return result;
		default:
			result = false;
			return result;
		}
	}

	/// <summary>
	/// Copies an exception into a native return record. The int at offset 0 becomes 1. ANSI text
	/// goes to offset 4 (message, 1500 bytes), then to 1504 (type name), 1804 (HelpLink), 2104
	/// (Source), 2404 (StackTrace) and 2704 (TargetSite) at 300 bytes each, and the HRESULT goes to
	/// 3004. Each field is emptied before it is filled, so a null property leaves an empty string.
	/// </summary>
	internal unsafe static void TrataExcecaoBasica2(Exception e, 
		CConexaoWebServiceNFeBase* pBase, 
		tagREG_BASE_RET_NFSNFEPS* pRegRetorno)
	{
		*(int*)pRegRetorno = 1;
		sbyte* ptr = (sbyte*)pRegRetorno + 4;
		string message = e.Message;
		*ptr = 0;
		if (message != null)
		{
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(message);
			sbyte* ptr2 = (sbyte*)intPtr.ToPointer();
			// Copies at most 1499 characters, leaving room for the terminator in the 1500-byte
			// field; the temporary ANSI copy is freed straight after.
			strncpy_s(ptr, 1500u, ptr2, 1499u);
			IntPtr intPtr2 = new IntPtr(ptr2);
			Marshal.FreeHGlobal(intPtr2);
		}
		sbyte* ptr3 = (sbyte*)pRegRetorno + 1504;
		string text = e.GetType().ToString();
		*ptr3 = 0;
		if (text != null)
		{
			IntPtr intPtr3 = Marshal.StringToHGlobalAnsi(text);
			sbyte* ptr4 = (sbyte*)intPtr3.ToPointer();
			strncpy_s(ptr3, 300u, ptr4, 299u);
			IntPtr intPtr4 = new IntPtr(ptr4);
			Marshal.FreeHGlobal(intPtr4);
		}
		sbyte* ptr5 = (sbyte*)pRegRetorno + 1804;
		string helpLink = e.HelpLink;
		*ptr5 = 0;
		if (helpLink != null)
		{
			IntPtr intPtr5 = Marshal.StringToHGlobalAnsi(helpLink);
			sbyte* ptr6 = (sbyte*)intPtr5.ToPointer();
			strncpy_s(ptr5, 300u, ptr6, 299u);
			IntPtr intPtr6 = new IntPtr(ptr6);
			Marshal.FreeHGlobal(intPtr6);
		}
		sbyte* ptr7 = (sbyte*)pRegRetorno + 2104;
		string source = e.Source;
		*ptr7 = 0;
		if (source != null)
		{
			IntPtr intPtr7 = Marshal.StringToHGlobalAnsi(source);
			sbyte* ptr8 = (sbyte*)intPtr7.ToPointer();
			strncpy_s(ptr7, 300u, ptr8, 299u);
			IntPtr intPtr8 = new IntPtr(ptr8);
			Marshal.FreeHGlobal(intPtr8);
		}
		sbyte* ptr9 = (sbyte*)pRegRetorno + 2404;
		string stackTrace = e.StackTrace;
		*ptr9 = 0;
		if (stackTrace != null)
		{
			IntPtr intPtr9 = Marshal.StringToHGlobalAnsi(stackTrace);
			sbyte* ptr10 = (sbyte*)intPtr9.ToPointer();
			// Stack traces are cut to 299 characters, so usually only the first frames, nearest
			// the throw point, survive.
			strncpy_s(ptr9, 300u, ptr10, 299u);
			IntPtr intPtr10 = new IntPtr(ptr10);
			Marshal.FreeHGlobal(intPtr10);
		}
		sbyte* ptr11 = (sbyte*)pRegRetorno + 2704;
		string text2 = e.TargetSite.ToString();
		*ptr11 = 0;
		if (text2 != null)
		{
			IntPtr intPtr11 = Marshal.StringToHGlobalAnsi(text2);
			sbyte* ptr12 = (sbyte*)intPtr11.ToPointer();
			strncpy_s(ptr11, 300u, ptr12, 299u);
			IntPtr intPtr12 = new IntPtr(ptr12);
			Marshal.FreeHGlobal(intPtr12);
		}
		*(int*)((byte*)pRegRetorno + 3004) = Marshal.GetHRForException(e);
		// Types are matched by their full name string, so a subclass of SoapException or
		// WebException takes neither branch. For these two types the message field at offset 4 is
		// rewritten with a fuller description, and the other fields keep what was written above.
		if (e.GetType().ToString() == "System.Web.Services.Protocols.SoapException")
		{
			SoapException ex = (SoapException)e;
			object[] args = new object[]
			{
				ex.Code.Namespace,
				ex.Code.Name,
				ex.Actor,
				ex.Message,
				ex.Detail
			};
			CopyToAnsiBuffer(string.Format("Fault Code Namespace '{0}' Fault Code Name '{1}' SOAP Actor that threw Exception '{2}' Error Message '{3}' Detail '{4}'", args), (sbyte*)pRegRetorno + 4, 1500u);
			return;
		}
		if (e.GetType().ToString() == "System.Net.WebException")
		{
			WebException ex2 = (WebException)e;
			string message2;
			// Status code and description are added only when a response came back, and that
			// response is cast to HttpWebResponse.
			if (ex2.Response != null)
			{
				message2 = string.Format("Message '{0}' StatusCode '{1}' StatusDescription '{2}'", ex2.Message, ((HttpWebResponse)ex2.Response).StatusCode, ((HttpWebResponse)ex2.Response).StatusDescription);
			}
			else
			{
				message2 = string.Format("Message '{0}'", ex2.Message);
			}
			CopyToAnsiBuffer(message2, (sbyte*)pRegRetorno + 4, 1500u);
		}
	}

	/// <summary>
	/// Maps a schema code to a base name and a version, then builds one of three forms. For code 1:
	/// the partial form gives "enviNFe_v"; the full-directory form gives Path.Combine(dir,
	/// "enviNFe_v") + "1.10.xsd", with dir read from the ANSI string at byte offset 1204 of c;
	/// otherwise the result is "enviNFe_v1.10.xsd". Code 14 and anything outside 0–17 throw
	/// CNFSAUTOException. bArquivoParcial wins when both flags are true.
	/// </summary>
	internal unsafe static string GetSchemaFileName(CConexaoWebServiceNFeBase* c, int SchemaXML, 
		bool bDiretoricoCompleto, bool bArquivoParcial)
	{
		string text;
		string text2;
		string text3 = null;
		switch (SchemaXML)
		{
		case 0:
			text = "cabecMsg_v";
			text2 = "1.02";
			break;
		case 1:
			text = "enviNFe_v";
			text2 = "1.10";
			break;
		case 2:
			text = "retEnviNFe_v";
			text2 = "1.10";
			break;
		case 3:
			text = "consReciNFe_v";
			text2 = "1.10";
			break;
		case 4:
			text = "retConsReciNFe_v";
			text2 = "1.10";
			break;
		case 5:
			text = "cancNFe_v";
			text2 = "1.07";
			break;
		case 6:
			text = "retCancNFe_v";
			text2 = "1.07";
			break;
		case 7:
			text = "inutNFe_v";
			text2 = "1.07";
			break;
		case 8:
			text = "retInutNFe_v";
			text2 = "1.07";
			break;
		case 9:
			text = "consSitNFe_v";
			text2 = "1.07";
			break;
		case 10:
			text = "retConsSitNFe_v";
			text2 = "1.07";
			break;
		case 11:
			text = "consStatServ_v";
			text2 = "1.07";
			break;
		case 12:
			text = "retConsStatServ_v";
			text2 = "1.07";
			break;
		case 13:
			text = "consCad_v";
			text2 = "1.01";
			break;
		case 15:
			text = "procNFe_v";
			text2 = "1.10";
			break;
		case 16:
			text = "nfe_v";
			text2 = "1.10";
			break;
		case 17:
			text = "xmldsig-core-schema_v";
			text2 = "1.01";
			break;
		default:
			throw new CNFSAUTOException("não foi encontrado um arquivo de schema apropriado", -2147024894);
		}
		if (bArquivoParcial)
		{
			text3 = text;
		}
		else if (bDiretoricoCompleto)
		{
			sbyte* ptr = (sbyte*)c + 1204;
			text3 = Path.Combine(new string(ptr), text);
			text3 += text2;
			text3 += ".xsd";
		}
		else
		{
			// text3 is still null here, and concatenation treats null as empty, so the result is
			// just name + version + extension.
			text3 += text;
			text3 += text2;
			text3 += ".xsd";
		}
		return text3;
	}

	/// <summary>
	/// Classifies XML text by its root element and fills in the type code, the version attribute
	/// and both schema names: the bare name and the one combined with the directory at offset 1204
	/// of c. The tests run in a fixed order and stop at the first hit. Since FindNode matches by
	/// path suffix at any depth, a document holding an element tested earlier is classified by that
	/// earlier test. Any failure, such as malformed text, is swallowed, and the object comes back
	/// as constructed or partly filled.
	/// </summary>
	internal unsafe static CNFE_TipoXML DetectXmlType(CConexaoWebServiceNFeBase* c, 
		string xmlTexto)
	{
		CNFE_TipoXML cNFE_TipoXML = new CNFE_TipoXML();
		try
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.PreserveWhitespace = true;
			xmlDocument.LoadXml(xmlTexto);
			// Each pattern is one backslash plus the element name. FindNode's paths start with two
			// backslashes and join the names below with one, so the pattern matches an element of
			// that name at any depth.
			if (FindNode(xmlDocument, "\\enviNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 1;
				// A missing versao attribute leaves m_Versao and both schema names unset while
				// m_iTipo is already 1.
				XmlNode xmlNode = FindNode(xmlDocument, "\\enviNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode != null)
				{
					string value = xmlNode.Value;
					cNFE_TipoXML.m_Versao = value;
					string text = string.Format("enviNFe_v{0}.xsd", value);
					cNFE_TipoXML.m_ArquivoEsquema = text;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text);
				}
			}
			else if (FindNode(xmlDocument, "\\nfeProc", XmlNodeType.Element, true, null) != null)
			{
				// This test runs before the NFe test, so an nfeProc root holding an NFe element is
				// given code 15, not 16.
				cNFE_TipoXML.m_iTipo = 15;
				XmlNode xmlNode2 = FindNode(xmlDocument, "\\nfeProc\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode2 != null)
				{
					string value2 = xmlNode2.Value;
					cNFE_TipoXML.m_Versao = value2;
					string text2 = string.Format("procNFe_v{0}.xsd", value2);
					cNFE_TipoXML.m_ArquivoEsquema = text2;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text2);
				}
			}
			else if (FindNode(xmlDocument, "\\procCancNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 18;
				XmlNode xmlNode3 = FindNode(xmlDocument, "\\procCancNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode3 != null)
				{
					string value3 = xmlNode3.Value;
					cNFE_TipoXML.m_Versao = value3;
					string text3 = string.Format("procCancNFe_v{0}.xsd", value3);
					cNFE_TipoXML.m_ArquivoEsquema = text3;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text3);
				}
			}
			else if (FindNode(xmlDocument, "\\procInutNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 19;
				XmlNode xmlNode4 = FindNode(xmlDocument, "\\procInutNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode4 != null)
				{
					string value4 = xmlNode4.Value;
					cNFE_TipoXML.m_Versao = value4;
					string text4 = string.Format("procInutNFe_v{0}.xsd", value4);
					cNFE_TipoXML.m_ArquivoEsquema = text4;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text4);
				}
			}
			else if (FindNode(xmlDocument, "\\NFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 16;
				// Here the version is read from infNFe, one level below the root, not from the
				// root element itself.
				XmlNode xmlNode5 = FindNode(xmlDocument, "\\NFe\\infNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode5 != null)
				{
					string value5 = xmlNode5.Value;
					cNFE_TipoXML.m_Versao = value5;
					string text5 = string.Format("nfe_v{0}.xsd", value5);
					cNFE_TipoXML.m_ArquivoEsquema = text5;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text5);
				}
			}
			else if (FindNode(xmlDocument, "\\cancNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 5;
				XmlNode xmlNode6 = FindNode(xmlDocument, "\\cancNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode6 != null)
				{
					string value6 = xmlNode6.Value;
					cNFE_TipoXML.m_Versao = value6;
					string text6 = string.Format("cancNFe_v{0}.xsd", value6);
					cNFE_TipoXML.m_ArquivoEsquema = text6;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text6);
				}
			}
			else if (FindNode(xmlDocument, "\\inutNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 7;
				XmlNode xmlNode7 = FindNode(xmlDocument, "\\inutNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode7 != null)
				{
					string value7 = xmlNode7.Value;
					cNFE_TipoXML.m_Versao = value7;
					string text7 = string.Format("inutNFe_v{0}.xsd", value7);
					cNFE_TipoXML.m_ArquivoEsquema = text7;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text7);
				}
			}
			else if (FindNode(xmlDocument, "\\consSitNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 9;
				XmlNode xmlNode8 = FindNode(xmlDocument, "\\consSitNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode8 != null)
				{
					string value8 = xmlNode8.Value;
					cNFE_TipoXML.m_Versao = value8;
					string text8 = string.Format("consSitNFe_v{0}.xsd", value8);
					cNFE_TipoXML.m_ArquivoEsquema = text8;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text8);
				}
			}
			else if (FindNode(xmlDocument, "\\consReciNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 3;
				XmlNode xmlNode9 = FindNode(xmlDocument, "\\consReciNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode9 != null)
				{
					string value9 = xmlNode9.Value;
					cNFE_TipoXML.m_Versao = value9;
					string text9 = string.Format("consReciNFe_v{0}.xsd", value9);
					cNFE_TipoXML.m_ArquivoEsquema = text9;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text9);
				}
			}
			else if (FindNode(xmlDocument, "\\consStatServ", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 11;
				XmlNode xmlNode10 = FindNode(xmlDocument, "\\consStatServ\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode10 != null)
				{
					string value10 = xmlNode10.Value;
					cNFE_TipoXML.m_Versao = value10;
					string text10 = string.Format("consStatServ_v{0}.xsd", value10);
					cNFE_TipoXML.m_ArquivoEsquema = text10;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text10);
				}
			}
			else if (FindNode(xmlDocument, "\\ConsCad", XmlNodeType.Element, true, null) != null)
			{
				// The element is searched as ConsCad while the schema file name uses consCad; the
				// search is case-sensitive.
				cNFE_TipoXML.m_iTipo = 13;
				XmlNode xmlNode11 = FindNode(xmlDocument, "\\ConsCad\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode11 != null)
				{
					string value11 = xmlNode11.Value;
					cNFE_TipoXML.m_Versao = value11;
					string text11 = string.Format("consCad_v{0}.xsd", value11);
					cNFE_TipoXML.m_ArquivoEsquema = text11;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text11);
				}
			}
			else if (FindNode(xmlDocument, "\\cabecMsg", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 0;
				XmlNode xmlNode12 = FindNode(xmlDocument, "\\cabecMsg\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode12 != null)
				{
					string value12 = xmlNode12.Value;
					cNFE_TipoXML.m_Versao = value12;
					string text12 = string.Format("cabecMsg_v{0}.xsd", value12);
					cNFE_TipoXML.m_ArquivoEsquema = text12;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text12);
				}
			}
			else if (FindNode(xmlDocument, "\\retCancNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 6;
				XmlNode xmlNode13 = FindNode(xmlDocument, "\\retCancNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode13 != null)
				{
					string value13 = xmlNode13.Value;
					cNFE_TipoXML.m_Versao = value13;
					string text13 = string.Format("retCancNFe_v{0}.xsd", value13);
					cNFE_TipoXML.m_ArquivoEsquema = text13;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text13);
				}
			}
			else if (FindNode(xmlDocument, "\\retConsReciNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 4;
				XmlNode xmlNode14 = FindNode(xmlDocument, "\\retConsReciNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode14 != null)
				{
					string value14 = xmlNode14.Value;
					cNFE_TipoXML.m_Versao = value14;
					string text14 = string.Format("retConsReciNFe_v{0}.xsd", value14);
					cNFE_TipoXML.m_ArquivoEsquema = text14;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text14);
				}
			}
			else if (FindNode(xmlDocument, "\\retConsSitNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 10;
				XmlNode xmlNode15 = FindNode(xmlDocument, "\\retConsSitNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode15 != null)
				{
					string value15 = xmlNode15.Value;
					cNFE_TipoXML.m_Versao = value15;
					string text15 = string.Format("retConsSitNFe_v{0}.xsd", value15);
					cNFE_TipoXML.m_ArquivoEsquema = text15;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text15);
				}
			}
			else if (FindNode(xmlDocument, "\\retConsStatServ", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 12;
				XmlNode xmlNode16 = FindNode(xmlDocument, "\\retConsStatServ\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode16 != null)
				{
					string value16 = xmlNode16.Value;
					cNFE_TipoXML.m_Versao = value16;
					string text16 = string.Format("retConsStatServ_v{0}.xsd", value16);
					cNFE_TipoXML.m_ArquivoEsquema = text16;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text16);
				}
			}
			else if (FindNode(xmlDocument, "\\retEnviNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 2;
				XmlNode xmlNode17 = FindNode(xmlDocument, "\\retEnviNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode17 != null)
				{
					string value17 = xmlNode17.Value;
					cNFE_TipoXML.m_Versao = value17;
					string text17 = string.Format("retEnviNFe_v{0}.xsd", value17);
					cNFE_TipoXML.m_ArquivoEsquema = text17;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text17);
				}
			}
			else if (FindNode(xmlDocument, "\\retInutNFe", XmlNodeType.Element, true, null) != null)
			{
				cNFE_TipoXML.m_iTipo = 8;
				XmlNode xmlNode18 = FindNode(xmlDocument, "\\retInutNFe\\versao", XmlNodeType.Attribute, true, null);
				if (xmlNode18 != null)
				{
					string value18 = xmlNode18.Value;
					cNFE_TipoXML.m_Versao = value18;
					string text18 = string.Format("retInutNFe_v{0}.xsd", value18);
					cNFE_TipoXML.m_ArquivoEsquema = text18;
					cNFE_TipoXML.m_ArquivoCompletoEsquema = Path.Combine(new string((sbyte*)c + 1204), text18);
				}
			}
		}
		catch (Exception)
		{
		}
		return cNFE_TipoXML;
	}

	/// <summary>
	/// Loads the file named by the ANSI path and reclassifies its InnerXml through DetectXmlType. A
	/// missing file or any load error gives back an unfilled CNFE_TipoXML instead of throwing.
	/// </summary>
	internal unsafe static CNFE_TipoXML DetectXmlFileType(CConexaoWebServiceNFeBase* c, 
		sbyte* cArquivoXMLOrigem)
	{
		CNFE_TipoXML t;
		string arquivo = new string(cArquivoXMLOrigem);
		t = new CNFE_TipoXML();
		try
		{
			if (File.Exists(arquivo))
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.PreserveWhitespace = true;
				xmlDocument.Load(arquivo);
				t = DetectXmlType(c, xmlDocument.InnerXml);
			}
		}
		catch (Exception)
		{
		}
		return t;
	}

	/// <summary>
	/// Bit 0 of the int at offset 24 of the archive picks the direction. When it is clear, the
	/// element count (the int at offset 8 of c) is passed to afb. When it is set, afa supplies a
	/// count and aak resizes the array to it. The data pointer at offset 4 and the count are read
	/// only after that, so the elements are moved into the resized buffer.
	/// </summary>
	internal unsafe static void Serialize(bu* c, CArchive* e)
	{
		if ((*(int*)((byte*)e + 24) & 1) == 0)
		{
			afb(e, (uint)(*(int*)((byte*)c + 8)));
		}
		else
		{
			uint nNewSize = afa(e);
			aak(c, (int)nNewSize, -1);
		}
		SerializeElements(e, *(tagREG_MESTRE_WEBSERVICE_NFSNFEPS**)((byte*)c + 4), *(int*)((byte*)c + 8));
	}

	/// <summary>
	/// Same scheme as Serialize(bu*), resizing through aam and moving 304-byte elements.
	/// </summary>
	internal unsafe static void Serialize(bv* c, CArchive* e)
	{
		if ((*(int*)((byte*)e + 24) & 1) == 0)
		{
			afb(e, (uint)(*(int*)((byte*)c + 8)));
		}
		else
		{
			uint nNewSize = afa(e);
			aam(c, (int)nNewSize, -1);
		}
		SerializeElements(e, *(tagREG_MESTRE_SEFAZ_NFSNFEPS**)((byte*)c + 4), *(int*)((byte*)c + 8));
	}

	/// <summary>
	/// Checks 0 &lt;= nIndex &lt; the count at offset 8, then returns a pointer into the array at
	/// offset 4 with a 304-byte stride; e.g. index 2 points 608 bytes past the start. An index out
	/// of range goes to AfxThrowInvalidArgException, with null returned if that call comes back.
	/// </summary>
	internal unsafe static tagREG_MESTRE_SEFAZ_NFSNFEPS* GetAt(bw* c, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)c + 8))
		{
			return (tagREG_MESTRE_SEFAZ_NFSNFEPS*)(*(byte**)((byte*)c + 4) + nIndex * 304);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same scheme as Serialize(bu*), resizing through zs.
	/// </summary>
	internal unsafe static void Serialize(bw* c, CArchive* e)
	{
		if ((*(int*)((byte*)e + 24) & 1) == 0)
		{
			afb(e, (uint)(*(int*)((byte*)c + 8)));
		}
		else
		{
			uint nNewSize = afa(e);
			zs(c, (int)nNewSize, -1);
		}
		SerializeElements(e, *(tagREG_MESTRE_SEFAZ_NFSNFEPS**)((byte*)c + 4), *(int*)((byte*)c + 8));
	}

	/// <summary>
	/// Same check with a 901-byte stride: index 3 lies 2703 bytes into the array.
	/// </summary>
	internal unsafe static tagREG_MESTRE_WEBSERVICE_NFSNFEPS* GetAt(bx* c, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)c + 8))
		{
			return (tagREG_MESTRE_WEBSERVICE_NFSNFEPS*)(*(byte**)((byte*)c + 4) + nIndex * 901);
		}
		AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same scheme as Serialize(bu*), resizing through zx.
	/// </summary>
	internal unsafe static void Serialize(bx* c, CArchive* e)
	{
		if ((*(int*)((byte*)e + 24) & 1) == 0)
		{
			afb(e, (uint)(*(int*)((byte*)c + 8)));
		}
		else
		{
			uint nNewSize = afa(e);
			zx(c, (int)nNewSize, -1);
		}
		SerializeElements(e, *(tagREG_MESTRE_WEBSERVICE_NFSNFEPS**)((byte*)c + 4), *(int*)((byte*)c + 8));
	}

	/// <summary>
	/// Same scheme, resizing through aac and moving the data as raw bytes.
	/// </summary>
	internal unsafe static void Serialize(bz* c, CArchive* e)
	{
		if ((*(int*)((byte*)e + 24) & 1) == 0)
		{
			afb(e, (uint)(*(int*)((byte*)c + 8)));
		}
		else
		{
			uint nNewSize = afa(e);
			aac(c, (int)nNewSize, -1);
		}
		SerializeElements(e, *(sbyte**)((byte*)c + 4), *(int*)((byte*)c + 8));
	}

	/// <summary>
	/// Moves nCount records of 901 bytes in chunks. A chunk holds at most 2383444 records, because
	/// 2383444 × 901 = 2147483044, the largest multiple of 901 that fits in a signed 32-bit count.
	/// Example: 3000000 records go as one chunk of 2383444 and one of 616556. A null array with a
	/// nonzero count is rejected, and a zero count moves nothing.
	/// </summary>
	internal unsafe static void SerializeElements(CArchive* ar, 
		tagREG_MESTRE_WEBSERVICE_NFSNFEPS* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint num = (uint)nCount;
			byte* ptr = (byte*)pElements;
			while (num > 0)
			{
				uint num2;
				if (num >= 2383444u)
				{
					num2 = 2383444u;
				}
				else
				{
					num2 = num;
				}
				uint num3 = num2 * 901;
				aey(ar, ptr, num3);
				num -= num2;
				ptr += num3;
			}
			return;
		}
		uint num4 = (uint)nCount;
		byte* ptr2 = (byte*)pElements;
		while (num4 > 0)
		{
			uint num5;
			if (num4 >= 2383444u)
			{
				num5 = 2383444u;
			}
			else
			{
				num5 = num4;
			}
			uint num6 = num5 * 901;
			// On the set-bit side aex must report the whole chunk length; any shortfall goes to
			// AfxThrowArchiveException with code 3.
			if (aex(ar, ptr2, num6) != num6)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			num4 -= num5;
			ptr2 += num6;
		}
	}

	/// <summary>
	/// Same chunking for 304-byte records: 7064090 × 304 = 2147483360, and one more record would
	/// pass int.MaxValue.
	/// </summary>
	internal unsafe static void SerializeElements(CArchive* ar, 
		tagREG_MESTRE_SEFAZ_NFSNFEPS* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint num = (uint)nCount;
			byte* ptr = (byte*)pElements;
			while (num > 0)
			{
				uint num2;
				if (num >= 7064090u)
				{
					num2 = 7064090u;
				}
				else
				{
					num2 = num;
				}
				uint num3 = num2 * 304;
				aey(ar, ptr, num3);
				num -= num2;
				ptr += num3;
			}
			return;
		}
		uint num4 = (uint)nCount;
		byte* ptr2 = (byte*)pElements;
		while (num4 > 0)
		{
			uint num5;
			if (num4 >= 7064090u)
			{
				num5 = 7064090u;
			}
			else
			{
				num5 = num4;
			}
			uint num6 = num5 * 304;
			if (aex(ar, ptr2, num6) != num6)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			num4 -= num5;
			ptr2 += num6;
		}
	}

	/// <summary>
	/// Raw bytes need no element-size multiply, so chunks are int.MaxValue bytes long.
	/// </summary>
	internal unsafe static void SerializeElements(CArchive* ar, sbyte* pElements, 
		int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint num = (uint)nCount;
			sbyte* ptr = pElements;
			while (num > 0)
			{
				uint num2;
				if (num >= 2147483647u)
				{
					num2 = 2147483647u;
				}
				else
				{
					num2 = num;
				}
				aey(ar, ptr, num2);
				num -= num2;
				ptr += num2;
			}
			return;
		}
		uint num3 = (uint)nCount;
		sbyte* ptr2 = pElements;
		while (num3 > 0)
		{
			uint num4;
			if (num3 >= 2147483647u)
			{
				num4 = 2147483647u;
			}
			else
			{
				num4 = num3;
			}
			if (aex(ar, ptr2, num4) != num4)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			num3 -= num4;
			ptr2 += num4;
		}
	}

	internal unsafe static void Dump(CObject* c, CDumpContext* dc)
	{
	}

	internal unsafe static void AssertValid(CObject* c)
	{
	}

	/// <summary>
	/// Maps the memcpy_s return code: 0 and 80 return normally, 12 goes to AfxThrowMemoryException,
	/// and any other value goes to AfxThrowInvalidArgException.
	/// </summary>
	internal unsafe static void CheckedMemcpy(void* _S1, uint _S1max, void* _S2, uint _N)
	{
		switch (memcpy_s(_S1, _S1max, _S2, _N))
		{
		case 0:
		case 80:
			return;
		case 12:
			AfxThrowMemoryException();
			break;
		}
		AfxThrowInvalidArgException();
	}

	internal unsafe static void Serialize(CObject* c, CArchive* ar)
	{
	}

	internal static void InitializeTimer6()
	{
		mc = Environment.TickCount;
	}

	/// <summary>
	/// Registers aav on the exit list through _atexit_m; RegisterSecondExitHandler does the same
	/// for adn.
	/// </summary>
	internal unsafe static void RegisterFirstExitHandler()
	{
		_atexit_m((delegate*<void>)&aav);
	}

	/// <summary>
	/// Gets the path from the ATL string through aeq and fails early through File.Open if the file
	/// cannot be opened. Returns the inner text of the first CodigoMunicipio element anywhere in
	/// the document, or null if there is none.
	/// </summary>
	internal unsafe static string GetCodigoMunicipio(CConexaoWebServiceNFSeBase* c, ATL.ao* sXmlFile)
	{
		string text = new string(aeq((ATL.av*)sXmlFile));
		File.Open(text, FileMode.Open).Close();
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.XmlResolver = null;
		XmlException ex = null;
		try
		{
			xmlDocument.Load(text);
		}
		catch (XmlException ex2)
		{
			ex = ex2;
			throw new NFSNFE.NFSeException.ValidacaoXmlException("Arquivo Xml não é bem-formado ou há algum problema desconhcido. ", ex.Message, -2147216614);
		}
		XmlNode xmlNode = GetElementByName("CodigoMunicipio", xmlDocument, 0, string.Empty);
		if (xmlNode != null)
		{
			return xmlNode.InnerText;
		}
		return null;
	}

	/// <summary>
	/// Four-byte elements: 536870911 × 4 = 2147483644, the largest multiple of 4 below
	/// int.MaxValue, caps each chunk.
	/// </summary>
	internal unsafe static void SerializeElements(CArchive* ar, uint* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint num = (uint)nCount;
			byte* ptr = (byte*)pElements;
			while (num > 0)
			{
				uint num2;
				if (num >= 536870911u)
				{
					num2 = 536870911u;
				}
				else
				{
					num2 = num;
				}
				aey(ar, ptr, num2 * 4);
				num -= num2;
				ptr += num2 * 4;
			}
			return;
		}
		uint num3 = (uint)nCount;
		byte* ptr2 = (byte*)pElements;
		while (num3 > 0)
		{
			uint num4;
			if (num3 >= 536870911u)
			{
				num4 = 536870911u;
			}
			else
			{
				num4 = num3;
			}
			uint num5 = num4 * 4;
			if (aex(ar, ptr2, num5) != num5)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			num3 -= num4;
			ptr2 += num5;
		}
	}

	/// <summary>
	/// The pointer array is moved as 4-byte values with the same chunking as the uint overload;
	/// only the pointer values move, not the objects they point to.
	/// </summary>
	internal unsafe static void SerializeElements(CArchive* ar, CConexao** pElements, 
		int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint num = (uint)nCount;
			byte* ptr = (byte*)pElements;
			while (num > 0)
			{
				uint num2;
				if (num >= 536870911u)
				{
					num2 = 536870911u;
				}
				else
				{
					num2 = num;
				}
				aey(ar, ptr, num2 * 4);
				num -= num2;
				ptr += num2 * 4;
			}
			return;
		}
		uint num3 = (uint)nCount;
		byte* ptr2 = (byte*)pElements;
		while (num3 > 0)
		{
			uint num4;
			if (num3 >= 536870911u)
			{
				num4 = 536870911u;
			}
			else
			{
				num4 = num3;
			}
			uint num5 = num4 * 4;
			if (aex(ar, ptr2, num5) != num5)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			num3 -= num4;
			ptr2 += num5;
		}
	}

	/// <summary>
	/// Builds the certificate from two ANSI strings in the record: the file name at byte offset 20
	/// and the password at offset 320, which gives the file name field 300 bytes. Exceptions from
	/// the X509Certificate2 constructor, such as a wrong password, reach the caller.
	/// </summary>
	internal unsafe static X509Certificate2 LoadCertificate(CNFECertificados* c, 
		tagREG_NFE_CERTIFICADO_NFSNFEPS* regCertificado)
	{
		string text = new string((sbyte*)regCertificado + 20);
		string text2 = new string((sbyte*)regCertificado + 320);
		return new X509Certificate2(text, text2);
	}

	/// <summary>
	/// Same scheme as Serialize(bu*), resizing through aca and moving 372-byte certificate records.
	/// </summary>
	internal unsafe static void Serialize(az* c, CArchive* e)
	{
		if ((*(int*)((byte*)e + 24) & 1) == 0)
		{
			afb(e, (uint)(*(int*)((byte*)c + 8)));
		}
		else
		{
			uint nNewSize = afa(e);
			aca(c, (int)nNewSize, -1);
		}
		SerializeElements(e, *(tagREG_NFE_CERTIFICADO_NFSNFEPS**)((byte*)c + 4), *(int*)((byte*)c + 8));
	}

	/// <summary>
	/// Same chunking for 372-byte records: 5772805 × 372 = 2147483460, and one more record would
	/// pass int.MaxValue.
	/// </summary>
	internal unsafe static void SerializeElements(CArchive* ar, 
		tagREG_NFE_CERTIFICADO_NFSNFEPS* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint num = (uint)nCount;
			byte* ptr = (byte*)pElements;
			while (num > 0)
			{
				uint num2;
				if (num >= 5772805u)
				{
					num2 = 5772805u;
				}
				else
				{
					num2 = num;
				}
				uint num3 = num2 * 372;
				aey(ar, ptr, num3);
				num -= num2;
				ptr += num3;
			}
			return;
		}
		uint num4 = (uint)nCount;
		byte* ptr2 = (byte*)pElements;
		while (num4 > 0)
		{
			uint num5;
			if (num4 >= 5772805u)
			{
				num5 = 5772805u;
			}
			else
			{
				num5 = num4;
			}
			uint num6 = num5 * 372;
			if (aex(ar, ptr2, num6) != num6)
			{
				AfxThrowArchiveException(3, null);
				return;
			}
			num4 -= num5;
			ptr2 += num6;
		}
	}

	internal static void InitializeTimer7()
	{
		nl = Environment.TickCount;
	}

	internal unsafe static void DestroyApp(CNFLNFeApp* c)
	{
		agx((CWinApp*)c);
	}

	/// <summary>
	/// After agw runs, copies four ServicePointManager values into CVariaveisPublicasOriginais: the
	/// server certificate validation callback, Expect100Continue, MaxServicePointIdleTime and
	/// MaxServicePoints. Always returns 1.
	/// </summary>
	internal unsafe static int InitInstance(CNFLNFeApp* c)
	{
		agw((CWinApp*)c);
		NFSNFE.CVariaveisPublicasOriginais.RemoteCertificateValidationCallback =
			ServicePointManager.ServerCertificateValidationCallback;
		NFSNFE.CVariaveisPublicasOriginais.Expect100Continue = ServicePointManager.Expect100Continue;
		NFSNFE.CVariaveisPublicasOriginais.MaxServicePointIdleTime = 
			ServicePointManager.MaxServicePointIdleTime;
		NFSNFE.CVariaveisPublicasOriginais.MaxServicePoints = ServicePointManager.MaxServicePoints;
		return 1;
	}

	internal static void InitializeTimer8()
	{
		no = Environment.TickCount;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	internal static void InitializeTimer9()
	{
		qd = Environment.TickCount;
	}

	/// <summary>
	/// qu is also the reference value for IsWithinCheckInterval, so calling this starts a new
	/// 10-second window.
	/// </summary>
	internal static void InitializeTimer10()
	{
		qu = Environment.TickCount;
	}

	/// <summary>
	/// Measures the string by hand. An empty string returns false without touching the file system;
	/// otherwise File.Exists decides, and it also returns false for invalid paths or paths it
	/// cannot access.
	/// </summary>
	internal unsafe static bool FileExists(sbyte* cArquivo)
	{
		sbyte* ptr = cArquivo;
		if (*cArquivo != 0)
		{
			do
			{
				ptr++;
			}
			while (*ptr != 0);
		}
		if (ptr - cArquivo == 0)
		{
			return false;
		}
		return File.Exists(new string(cArquivo));
	}

	/// <summary>
	/// Writes an ANSI copy of sIn into cOut, cut to nSize - 1 characters, and returns cOut. The
	/// first byte is cleared up front, so a null sIn leaves an empty string. Example: nSize 5 and
	/// "abcdefg" leave "abcd".
	/// </summary>
	internal unsafe static sbyte* CopyToAnsiBuffer(string sIn, sbyte* cOut, uint nSize)
	{
		*cOut = 0;
		if (sIn != null)
		{
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(sIn);
			sbyte* ptr = (sbyte*)intPtr.ToPointer();
			strncpy_s(cOut, nSize, ptr, nSize - 1u);
			IntPtr intPtr2 = new IntPtr(ptr);
			Marshal.FreeHGlobal(intPtr2);
		}
		return cOut;
	}

	/// <summary>
	/// Returns true while no more than 10000 ms have passed since qu was last set. Once more time
	/// has passed, it stores the current tick count in qu and returns false, which starts a new
	/// interval. Example: qu of 1000 and a TickCount of 12000 differ by 11000, so qu becomes 12000
	/// and the result is false; a call at 15000 then returns true.
	/// </summary>
	internal static bool IsWithinCheckInterval()
	{
		if (Environment.TickCount - qu > 10000)
		{
			qu = Environment.TickCount;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Searches elements named str in document order, starting at position index. With a null or
	/// empty parentNodeName it returns the element at index directly. Otherwise it moves forward
	/// and returns the first element whose parent's name equals parentNodeName. An index at or past
	/// the count gives null.
	/// </summary>
	internal static XmlNode GetElementByName(string str, XmlDocument doc, int index, 
		string parentNodeName)
	{
		XmlNodeList elementsByTagName = doc.GetElementsByTagName(str);
		if (elementsByTagName != null && index < elementsByTagName.Count)
		{
			while (true)
			{
				XmlNode xmlNode = elementsByTagName.Item(index);
				index++;
				if (string.IsNullOrEmpty(parentNodeName))
				{
					return xmlNode;
				}
				if (xmlNode.ParentNode.Name == parentNodeName)
				{
					return xmlNode;
				}
				if (index >= elementsByTagName.Count)
				{
					return null;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Searches only the first sNodeCollectionName element in the document, and only its direct
	/// children. Returns the first child named sNodeName that has an attribute sAttributeName whose
	/// text equals sAttributeValue; all name and value comparisons are case-sensitive.
	/// </summary>
	internal static XmlNode SelectNodeWithAttribute(string sNodeCollectionName, string sNodeName, 
		string sAttributeName, string sAttributeValue, XmlDocument doc)
	{
		XmlNode xmlNode = GetElementByName(sNodeCollectionName, doc, 0, string.Empty);
		if (xmlNode != null)
		{
			for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
			{
				XmlNode xmlNode2 = xmlNode.ChildNodes[i];
				if (xmlNode2.Name == sNodeName)
				{
					for (int j = 0; j < xmlNode2.Attributes.Count; j++)
					{
						XmlAttribute xmlAttribute = xmlNode2.Attributes[j];
						if (xmlAttribute.Name == sAttributeName && xmlAttribute.InnerText == sAttributeValue)
						{
							return xmlNode2;
						}
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Creates an element with the same name whose only content is the source's combined text;
	/// attributes and child markup are dropped. The new element is not attached, so the caller has
	/// to append it.
	/// </summary>
	internal static XmlNode CopyElementText(XmlNode node, XmlDocument doc)
	{
		XmlElement xmlElement = doc.CreateElement(node.Name);
		xmlElement.InnerText = node.InnerText;
		return xmlElement;
	}

	/// <summary>
	/// Returns node unchanged, or throws ValidacaoXmlException when it is null, so callers can wrap
	/// a lookup in it.
	/// </summary>
	internal static XmlNode RequireNode(XmlNode node)
	{
		if (node == null)
		{
			throw new NFSNFE.NFSeException.ValidacaoXmlException("Não foi possível encontrar o elemento raiz do arquivo de controle", "Verifique os eventos do windows para mais informações.", -2147467259);
		}
		return node;
	}

	/// <summary>
	/// Overwrites Arquivo with the document as indented UTF-8; because Encoding.UTF8 is used, the
	/// writer emits a byte-order mark. Returns the same document.
	/// </summary>
	internal static XmlDocument SaveDocument(XmlDocument doc, string Arquivo)
	{
		XmlTextWriter xmlTextWriter = new XmlTextWriter(Arquivo, Encoding.UTF8);
		xmlTextWriter.Formatting = Formatting.Indented;
		doc.WriteTo(xmlTextWriter);
		xmlTextWriter.Flush();
		xmlTextWriter.Close();
		return doc;
	}

	/// <summary>
	/// Depth-first search that builds a path for each node: two backslashes plus the name at the
	/// top level, and the parent's path, one backslash and the name below that. A node matches when
	/// its path ends with sProcura. Example: the attribute versao on the root enviNFe gets two
	/// backslashes, enviNFe, a backslash and versao, which ends with the pattern DetectXmlType
	/// uses. Children, and with bRecurse their subtrees, are searched before the node's own
	/// attributes.
	/// </summary>
	internal static XmlNode FindNode(XmlNode node, string sProcura, XmlNodeType Tipo, 
		bool bRecurse, string sPath)
	{
		if (node == null)
		{
			return null;
		}
		for (int num = 0; num < node.ChildNodes.Count; num++)
		{
			XmlNode xmlNode = node.ChildNodes[num];
			if (xmlNode != null)
			{
				string text;
				if (sPath != null)
				{
					text = string.Concat(string.Concat(sPath, "\\"), xmlNode.Name);
				}
				else
				{
					text = string.Concat("\\\\", xmlNode.Name);
				}
				// In element mode only element paths are tested. In attribute mode the children
				// are still walked, so attributes of descendants are reached.
				if (Tipo == XmlNodeType.Element && text.EndsWith(sProcura))
				{
					return xmlNode;
				}
				if (bRecurse)
				{
					XmlNode xmlNode2 = FindNode(xmlNode, sProcura, Tipo, bRecurse, text);
					if (xmlNode2 != null)
					{
						return xmlNode2;
					}
				}
			}
		}
		// A node's own attributes are tested only in attribute mode.
		if (Tipo == XmlNodeType.Attribute)
		{
			XmlAttributeCollection attributes = node.Attributes;
			if (attributes != null)
			{
				for (int num2 = 0; num2 < attributes.Count; num2++)
				{
					XmlAttribute xmlAttribute = attributes[num2];
					if (xmlAttribute != null)
					{
						string text2;
						if (sPath != null)
						{
							text2 = string.Concat(string.Concat(sPath, "\\"), xmlAttribute.Name);
						}
						else
						{
							text2 = string.Concat("\\\\", xmlAttribute.Name);
						}
						if (text2.EndsWith(sProcura))
						{
							return xmlAttribute;
						}
						if (bRecurse)
						{
							XmlNode xmlNode3 = FindNode(xmlAttribute, sProcura, XmlNodeType.Attribute, bRecurse, text2);
							if (xmlNode3 != null)
							{
								return xmlNode3;
							}
						}
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Counts by exact name rather than by path. Element mode counts matching children, and with
	/// bRecurse matching descendants too. Attribute mode counts matching attributes on this node
	/// and, because the child loop also recurses, on every descendant. Example: &lt;a
	/// x="1"&gt;&lt;b x="2"/&gt;&lt;/a&gt;, counted from the document for attribute x with
	/// recursion, gives 2.
	/// </summary>
	internal static int CountNodes(XmlNode node, string sProcura, XmlNodeType Tipo, 
		bool bRecurse)
	{
		int num = 0;
		if (node == null)
		{
			return 0;
		}
		if (0 < node.ChildNodes.Count)
		{
			int num2 = 0;
			do
			{
				XmlNode xmlNode = node.ChildNodes[num2];
				if (xmlNode != null)
				{
					if (Tipo == XmlNodeType.Element && sProcura == xmlNode.Name)
					{
						num++;
					}
					if (bRecurse)
					{
						num = CountNodes(xmlNode, sProcura, Tipo, bRecurse) + num;
					}
				}
				num2++;
			}
			while (num2 < node.ChildNodes.Count);
		}
		if (Tipo == XmlNodeType.Attribute)
		{
			XmlAttributeCollection attributes = node.Attributes;
			if (attributes != null && 0 < attributes.Count)
			{
				int num3 = 0;
				do
				{
					XmlAttribute xmlAttribute = attributes[num3];
					if (xmlAttribute != null)
					{
						if (sProcura == xmlAttribute.Name)
						{
							num++;
						}
						if (bRecurse)
						{
							num = CountNodes(xmlAttribute, sProcura, XmlNodeType.Attribute, bRecurse) + num;
						}
					}
					num3++;
				}
				while (num3 < attributes.Count);
			}
		}
		return num;
	}

	/// <summary>
	/// Removes only the first match found depth-first and returns true; false means nothing was
	/// removed. Attribute mode looks only at the given node's attributes, since its recursion goes
	/// into attributes, not child elements.
	/// </summary>
	internal static bool RemoveNode(XmlNode node, string sProcura, XmlNodeType Tipo, 
		bool bRecurse)
	{
		if (node == null)
		{
			return false;
		}
		if (Tipo == XmlNodeType.Element)
		{
			for (int num = 0; num < node.ChildNodes.Count; num++)
			{
				XmlNode xmlNode = node.ChildNodes[num];
				if (xmlNode != null)
				{
					if (sProcura == xmlNode.Name)
					{
						// The method returns straight after removing, so the ChildNodes indexes
						// that shift with the removal are never used.
						node.RemoveChild(xmlNode);
						return true;
					}
					if (bRecurse && RemoveNode(xmlNode, sProcura, XmlNodeType.Element, bRecurse))
					{
						return true;
					}
				}
			}
		}
		else if (Tipo == XmlNodeType.Attribute)
		{
			XmlAttributeCollection attributes = node.Attributes;
			if (attributes != null)
			{
				for (int num2 = 0; num2 < attributes.Count; num2++)
				{
					XmlAttribute xmlAttribute = attributes[num2];
					if (xmlAttribute != null)
					{
						if (sProcura == xmlAttribute.Name)
						{
							attributes.Remove(xmlAttribute);
							return true;
						}
						if (bRecurse && RemoveNode(xmlAttribute, sProcura, XmlNodeType.Attribute, bRecurse))
						{
							return true;
						}
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Accepts the server certificate only when SslPolicyErrors is None, so any name, chain or
	/// availability error rejects it.
	/// </summary>
	internal static bool ValidateServerCertificate(object sender, X509Certificate certificate, 
		X509Chain chain, SslPolicyErrors sslPolicyErrors)
	{
		return sslPolicyErrors == SslPolicyErrors.None;
	}

	internal unsafe static void RegisterSecondExitHandler()
	{
		_atexit_m((delegate*<void>)&adn);
	}

	internal static void InitializeTimer11()
	{
		rs = Environment.TickCount;
	}

	/// <summary>
	/// Parses the UTF-8 bytes of conteudoXML, signs every element named tag in place and writes the
	/// result back out. Loading without PreserveWhitespace drops insignificant whitespace before
	/// signing, and Formatting.None keeps the writer from adding indentation inside the signed
	/// elements.
	/// </summary>
	internal static string SignXml(string conteudoXML, X509Certificate2 certificado, 
		string tag)
	{
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(conteudoXML));
		doc.Load(memoryStream);
		SignXml(doc, certificado, tag);
		StringWriter w = new StringWriter();
		XmlTextWriter xmlTextWriter = new XmlTextWriter(w);
		xmlTextWriter.Formatting = Formatting.None;
		doc.WriteTo(xmlTextWriter);
		return w.ToString();
	}

	/// <summary>
	/// For each element named tag, the id is taken from the first of id, Id, ID or iD that is
	/// present. A reference to #id with enveloped and C14N transforms is signed with the
	/// certificate's private key. A Signature element with Id "Ass_" plus the id is then appended
	/// to the element's parent. Example: &lt;x Id="N1"&gt; gets a later sibling &lt;Signature
	/// Id="Ass_N1"&gt;.
	/// </summary>
	internal static void SignXml(XmlDocument doc, X509Certificate2 certificado, 
		string tag)
	{
		try
		{
			IEnumerator enumerator = doc.GetElementsByTagName(tag).GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					XmlElement xmlElement = (XmlElement)enumerator.Current;
					string value = "";
					if (xmlElement.HasAttribute("id"))
					{
						value = xmlElement.Attributes.GetNamedItem("id").Value;
					}
					else if (xmlElement.HasAttribute("Id"))
					{
						value = xmlElement.Attributes.GetNamedItem("Id").Value;
					}
					else if (xmlElement.HasAttribute("ID"))
					{
						value = xmlElement.Attributes.GetNamedItem("ID").Value;
					}
					else
					{
						if (!xmlElement.HasAttribute("iD"))
						{
							throw new NFSNFE.NFSeException.AssinaturaDigitalException("Tag " + tag + " não tem atributo Id", "Verifique os eventos do windows para mais informações.", -2147483638);
						}
						value = xmlElement.Attributes.GetNamedItem("iD").Value;
					}
					SignedXml signedXml = new SignedXml(xmlElement);
					signedXml.SigningKey = certificado.PrivateKey;
					Reference reference = new Reference("#" + value);
					reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
					reference.AddTransform(new XmlDsigC14NTransform());
					SignedInfo signedInfo = signedXml.SignedInfo;
					// Appending #WithComments to the default canonicalization URI picks the
					// variant that keeps comments when SignedInfo is canonicalized.
					signedInfo.CanonicalizationMethod = signedInfo.CanonicalizationMethod + "#WithComments";
					signedXml.AddReference(reference);
					KeyInfo keyInfo = new KeyInfo();
					keyInfo.AddClause(new KeyInfoX509Data(certificado));
					signedXml.KeyInfo = keyInfo;
					signedXml.ComputeSignature();
					// Builds the Signature element by hand from SignedInfo, a SignatureValue
					// holding the base64 signature, and KeyInfo, in that order, with the Id
					// attribute added.
					XmlElement xmlElement2 = doc.CreateElement("Signature", "http://www.w3.org/2000/09/xmldsig#");
					XmlAttribute xmlAttribute = doc.CreateAttribute("Id");
					xmlAttribute.Value = "Ass_" + value;
					xmlElement2.Attributes.InsertAfter(xmlAttribute, xmlElement2.GetAttributeNode("xmlns"));
					XmlElement newChild = signedXml.SignedInfo.GetXml();
					XmlElement newChild2 = signedXml.KeyInfo.GetXml();
					XmlElement xmlElement3 = doc.CreateElement("SignatureValue", xmlElement2.NamespaceURI);
					string innerText = Convert.ToBase64String(signedXml.Signature.SignatureValue);
					XmlText newChild3 = doc.CreateTextNode(innerText);
					xmlElement3.AppendChild(newChild3);
					xmlElement2.AppendChild(doc.ImportNode(newChild, true));
					xmlElement2.AppendChild(xmlElement3);
					xmlElement2.AppendChild(doc.ImportNode(newChild2, true));
					// Appending to the parent puts the signature outside the signed element, so
					// the enveloped transform finds no signature inside the referenced content to
					// strip.
					xmlElement.ParentNode.AppendChild(xmlElement2);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		catch (Exception ex)
		{
			// Every exception is rewrapped, the missing-Id one included, so callers see only
			// AssinaturaDigitalException; the original exception survives only as its message.
			throw new NFSNFE.NFSeException.AssinaturaDigitalException(ex.Message, "Verifique os eventos do windows para mais informações.", -2147483638);
		}
	}

	internal static void InitializeTimer12()
	{
		rv = Environment.TickCount;
	}
}
