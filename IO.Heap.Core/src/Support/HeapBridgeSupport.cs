#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Heap.Core.Support {
	/// <summary>
	/// Register ties this sealed type to the JNI class io/heap/core/support/HeapBridgeSupport, and
	/// no Android callable wrapper is made for it.
	/// </summary>
	[global::Android.Runtime.Register ("io/heap/core/support/HeapBridgeSupport", DoNotGenerateAcw=true)]
	internal sealed class HeapBridgeSupport : global::Java.Lang.Object {

		/// <summary>
		/// This is the shared lookup table for this Java class's constructor and methods.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/heap/core/support/HeapBridgeSupport", typeof (global::IO.Heap.Core.Support.HeapBridgeSupport));

		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wrapping constructor binds the peer to an existing Java reference without making a
		/// new Java object.
		/// </summary>
		internal HeapBridgeSupport (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.heap.core.support']/class[@name='HeapBridgeSupport']/constructor[@name='HeapBridgeSupport' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe HeapBridgeSupport (global::Android.Content.Context? context) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A peer that is already bound returns here, so no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null context reaches Java as a null reference; otherwise the Context wrapper's
				// handle is passed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				base.SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// The constructor signature and arguments match those given to
				// StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// context stays reachable until the JNI constructor calls are over.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core.support']/class[@name='HeapBridgeSupport']/method[@name='handleInvocation' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
		[Register ("handleInvocation", "(Ljava/lang/String;Ljava/util/Map;)Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object? HandleInvocation (string? method, global::System.Collections.Generic.IDictionary<global::Java.Lang.Object?, global::Java.Lang.Object?>? arguments)
		{
			// The Java method takes a String and a java.util.Map and returns a plain Object.
			const string __id = "handleInvocation.(Ljava/lang/String;Ljava/util/Map;)Ljava/lang/Object;";
			IntPtr native_method = global::Android.Runtime.JNIEnv.NewString (method);
			// ToLocalJniHandle turns the managed dictionary into a local JNI reference to a
			// java.util.Map, which this method owns until the finally block.
			IntPtr native_arguments = global::Android.Runtime.JavaDictionary<global::Java.Lang.Object?, global::Java.Lang.Object?>.ToLocalJniHandle (arguments);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_method);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_arguments);
				// The string goes in slot 0 and the map in slot 1, matching the signature.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The result is typed only as Java.Lang.Object; the caller must check or convert
				// it to the type it expects, and may get null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both local references are deleted after the call, even if it threw, so repeated
				// invocations do not use up the local-reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_method);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_arguments);
				// arguments stays reachable until the call has finished using the map built from
				// it.
				global::System.GC.KeepAlive (arguments);
			}
		}

	}
}
