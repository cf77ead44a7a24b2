/*
 * Wraps a Java io/heap/core/api/plugin/model/Pageview object as a managed peer, so .NET code can
 * read the pageview's properties, session id and user info. Each getter and component method calls
 * the matching Java method through JNI and turns the returned local reference into a managed peer
 * or string. The static _members object holds the class lookup and method cache that every
 * instance of the type shares. The nested Companion wraps the Java companion class and exposes the
 * NONE pageview. Pageview itself is only built from an existing Java reference through its
 * internal constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using Android.Runtime;
using IO.Heap.Core.Api.Plugin.Model;
using Java.Interop;

namespace IO.Heap.Core.Api.Plugin.Model
{
	/// <summary>
	///     Model object representing the properties of a Pageview event that Heap should receive.
	/// </summary>
	[Register("io/heap/core/api/plugin/model/Pageview", DoNotGenerateAcw = true)]
	internal sealed class Pageview : global::Java.Lang.Object
	{
		/// <summary>
		/// Per-type JNI metadata shared by every Pageview peer, resolving the Java class and
		/// caching method IDs by the "name.signature" keys used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/heap/core/api/plugin/model/Pageview", typeof (Pageview));

		/// <summary>
		/// Raw JNI handle of the Java class, the same value ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning _members makes the base Java.Lang.Object use this type's class and method
			// lookups.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the runtime which Java class and managed type
			// this peer stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Attaches to an existing Java object, and the base class applies transfer to decide how
		/// the passed handle is owned.
		/// </summary>
		internal Pageview (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		///     Stores the properties and session as well as user information to be sent to Heap for a Pageview event.
		/// </summary>
		public unsafe PageviewProperties? Properties {
			[Register ("getProperties", "()Lio/heap/core/api/plugin/model/PageviewProperties;", "")]
			get {
				// The key joins the Java method name and its JNI signature, and it must match the
				// Java getter exactly or the lookup fails at runtime.
				const string __id = "getProperties.()Lio/heap/core/api/plugin/model/PageviewProperties;";

				try {
					// A nonvirtual call runs Pageview's own getProperties. TransferLocalRef hands
					// the returned local reference to GetObject, and a Java null comes back as
					// null.
					return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Plugin.Model.PageviewProperties> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, (global::Java.Interop.IJavaPeerable) this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		///     Stores the session that this event should belong to. The session stream represents a chronological capture of user actions.
		/// </summary>
		public unsafe string? SessionId {
			[Register ("getSessionId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSessionId.()Ljava/lang/String;";

				try {
					// GetString turns the java.lang.String into a .NET string and takes over the
					// local reference.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, (global::Java.Interop.IJavaPeerable) this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		///     Stores user information, as set by the application or user.
		/// </summary>
		public unsafe global::Java.Lang.Object? UserInfo {
			[Register ("getUserInfo", "()Ljava/lang/Object;", "")]
			get {
				const string __id = "getUserInfo.()Ljava/lang/Object;";

				try {
					// The value is an untyped Java object, so callers must cast or convert it
					// themselves.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, (global::Java.Interop.IJavaPeerable) this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core.api.plugin.model']/class[@name='Pageview']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()Lio/heap/core/api/plugin/model/PageviewProperties;", "")]
		public unsafe global::IO.Heap.Core.Api.Plugin.Model.PageviewProperties? Component5 ()
		{
			// Returns the same declared type as getProperties, through a separate Java method.
			const string __id = "component5.()Lio/heap/core/api/plugin/model/PageviewProperties;";

			try {
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Plugin.Model.PageviewProperties> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, (global::Java.Interop.IJavaPeerable) this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core.api.plugin.model']/class[@name='Pageview']/method[@name='component6' and count(parameter)=0]"
		[Register ("component6", "()Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object? Component6 ()
		{
			const string __id = "component6.()Ljava/lang/Object;";

			try {
				// Same return type as getUserInfo, but a separate Java method and cache key.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, (global::Java.Interop.IJavaPeerable) this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Peer for the Java Pageview$Companion class that holds the NONE instance.
		/// </summary>
		[Register ("io/heap/core/api/plugin/model/Pageview$Companion", DoNotGenerateAcw = true)]
		internal sealed class Companion : global::Java.Lang.Object
		{
			/// <summary>
			/// Separate from the outer _members, because it is keyed to the companion's own Java
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/heap/core/api/plugin/model/Pageview$Companion", typeof (Companion));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[global::Android.Runtime.RegisterAttribute (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java object is already attached to this peer, so
				// construction stops without creating another.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// One argument slot for the marker, and a null marker is passed as a Java null
					// reference.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// StartCreateInstance allocates the Java object, and SetHandle binds it to
					// this peer before FinishCreateInstance runs the constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker's managed peer, and so its handle, alive until the JNI
					// constructor call has finished.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			///     Pageview sent when no Pageview has been made yet.
			/// </summary>
			public unsafe global::IO.Heap.Core.Api.Plugin.Model.Pageview? NONE {
				[Register ("getNONE", "()Lio/heap/core/api/plugin/model/Pageview;", "")]
				get {
					const string __id = "getNONE.()Lio/heap/core/api/plugin/model/Pageview;";

					try {
						// Reads NONE through the companion's getter, and the returned local
						// reference is owned by the new peer.
						return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Plugin.Model.Pageview> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, (global::Java.Interop.IJavaPeerable) this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}
		}

	}
}
