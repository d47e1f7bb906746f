// Stand-in for the ActiveX hosting part of System.Windows.Forms.AxHost, which Mono lacks (no COM, no
// ActiveX). Built into AxMiriTra only off Windows; there the real AxHost stays. It sits in the global
// namespace so that AxMiriTra.cs finds it before the one "using System.Windows.Forms" brings. It holds
// only the members AxMiriTra.cs uses, and does AxHost's part: it creates the class whose Guid is the
// CLSID when the handle is made, and lets it go when the control goes away.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 618 // UCOMIConnectionPoint*: the types the interop assembly itself uses
public abstract class AxHost : Control
{
	private readonly Guid clsid;
	private object instance;

	protected AxHost(string clsid)
	{
		this.clsid = new Guid(clsid);
	}

	public object GetOcx()
	{
		return instance;
	}

	protected virtual void AttachInterfaces()
	{
	}

	protected virtual void CreateSink()
	{
	}

	protected virtual void DetachSink()
	{
	}

	protected override void OnHandleCreated(EventArgs e)
	{
		base.OnHandleCreated(e);
		if (instance != null)
			return;
		instance = Activator.CreateInstance(FindClass(clsid));
		AttachInterfaces();
		CreateSink();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && instance != null)
		{
			DetachSink();
			(instance as IDisposable)?.Dispose();
			instance = null;
		}
		base.Dispose(disposing);
	}

	// The class registered for the CLSID: a loaded class, not a ComImport one, whose Guid is the CLSID.
	private static Type FindClass(Guid clsid)
	{
		foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
		{
			Type[] types;
			try { types = assembly.GetTypes(); }
			catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
			Type found = types.FirstOrDefault(t => t.IsClass && !t.IsAbstract && !t.IsImport
				&& t.IsDefined(typeof(GuidAttribute), false) && t.GUID == clsid);
			if (found != null)
				return found;
		}
		throw new COMException("Class not registered", unchecked((int)0x80040154));
	}

	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class ClsidAttribute : Attribute
	{
		public ClsidAttribute(string clsid)
		{
		}
	}

	public enum ActiveXInvokeKind
	{
		MethodInvoke
	}

	public class InvalidActiveXStateException : Exception
	{
		public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
			: base(name + " (" + kind + ") needs the ActiveX control, which has not been created")
		{
		}
	}

	public class ConnectionPointCookie
	{
		private UCOMIConnectionPoint connectionPoint;
		private readonly int cookie;

		public ConnectionPointCookie(object source, object sink, Type eventInterface)
		{
			Guid iid = eventInterface.GUID;
			((UCOMIConnectionPointContainer)source).FindConnectionPoint(ref iid, out connectionPoint);
			connectionPoint.Advise(sink, out cookie);
		}

		public void Disconnect()
		{
			if (connectionPoint == null)
				return;
			connectionPoint.Unadvise(cookie);
			connectionPoint = null;
		}
	}
}
