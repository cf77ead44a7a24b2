#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Heap.Core.Support {
	/// <summary>
	/// Register maps this type to the JNI class name, and DoNotGenerateAcw=true means no Android
	/// callable wrapper is made for it.
	/// </summary>
	[global::Android.Runtime.Register ("io/heap/core/support/HeapBridgeSupportKt", DoNotGenerateAcw=true)]
	internal sealed class HeapBridgeSupportKt : global::Java.Lang.Object {
		/// <summary>
		/// The lookup table serves only the class handle and the base-class overrides below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/heap/core/support/HeapBridgeSupportKt", typeof (global::IO.Heap.Core.Support.HeapBridgeSupportKt));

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
		/// This is the only constructor, and it wraps an existing Java reference, so managed code
		/// has no way to create a new Java instance of this class.
		/// </summary>
		internal HeapBridgeSupportKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
