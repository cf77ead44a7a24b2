/*
 * Lets .NET code call printLog on a Java object that implements io/heap/core/logs/LogChannel, and
 * receives calls from Java into a managed ILogChannel. The constructor first checks that the
 * handle is a LogChannel, then keeps a global reference to the object's runtime class. PrintLog
 * looks up the method ID on that class the first time it is used, then calls it through JNI with
 * the arguments converted to Java values. Dispose frees the global class reference, and n_PrintLog
 * converts Java arguments into managed ones before calling PrintLog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using System.Text;
using Android.Runtime;
using IO.Heap.Core.Logs;
using Java.Interop;

namespace IO.Heap.Core.Logs
{
#nullable enable annotations

	/// <summary>
	///     A plugin that logs messages in the Core SDK.
	/// </summary>
	[Register("io/heap/core/logs/LogChannel", DoNotGenerateAcw = true)]
	internal unsafe class ILogChannelInvoker : global::Java.Lang.Object, global::IO.Heap.Core.Logs.ILogChannel
	{
		/// <summary>
		/// The type check uses java_class_ref, the interface class, while method lookups use the
		/// per-instance class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/heap/core/logs/LogChannel", typeof (ILogChannelInvoker));

		static IntPtr java_class_ref {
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
			// Returns the instance's runtime class, not the interface class.
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance, zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed ILogChannel for a Java handle, with transfer deciding who owns that
		/// handle.
		/// </summary>
		public static global::IO.Heap.Core.Logs.ILogChannel? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.ILogChannel> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of the wrong type throws before any
			// peer exists, and the message names the actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'io.heap.core.logs.LogChannel'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from freeing the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILogChannelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference becomes a global one so that it stays valid after the
			// current JNI frame, and the local one is released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate built on first request and reused afterwards.
		/// </summary>
		static Delegate? cb_printLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetPrintLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_PrintLog so the runtime can register it as
			// the native entry point.
			if (cb_printLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_printLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_PrintLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_printLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static void n_PrintLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_logLevel, IntPtr native_message, IntPtr native_source, IntPtr native_throwable)
		{
			// Java only lends these handles, so DoNotTransfer is used and nothing is released
			// here.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.ILogChannel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var logLevel = global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.CoreLogLevel> (native_logLevel, JniHandleOwnership.DoNotTransfer);
			var message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			var source = JNIEnv.GetString (native_source, JniHandleOwnership.DoNotTransfer);
			var throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.PrintLog (logLevel, message, source, throwable);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for this instance, zero until the first PrintLog call.
		/// </summary>
		IntPtr id_printLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;

		/// <summary>
		///     Parameterized method for logging a [CoreLogMessage], for allowing the receiving logger to handle any
		///     side effects of logging.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core.logs']/interface[@name='LogChannel']/method[@name='printLog' and count(parameter)=4 and parameter[1][@type='io.heap.core.logs.LogLevel'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Throwable']]"
		public unsafe void PrintLog(global::IO.Heap.Core.Logs.CoreLogLevel? logLevel, string? message, string? source, global::Java.Lang.Throwable? throwable)
		{
			// The lookup runs against class_ref, so the implementing class's printLog is resolved.
			if (id_printLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_printLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "printLog", "(Lio/heap/core/logs/LogLevel;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V");
			// NewString creates local references that must be deleted after the call.
			var native_message = JNIEnv.NewString (message);
			var native_source = JNIEnv.NewString (source);
			JValue* __args = stackalloc JValue [4];
			// A null logLevel or throwable is passed to Java as a null reference.
			__args [0] = new JValue (logLevel == null ? IntPtr.Zero : ((global::Java.Lang.Object) logLevel).Handle);
			__args [1] = new JValue (native_message);
			__args [2] = new JValue (native_source);
			__args [3] = new JValue (throwable == null ? IntPtr.Zero : ((global::Java.Lang.Object) throwable).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_printLog_Lio_heap_core_logs_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			// Frees the two string references made above, once printLog has returned.
			JNIEnv.DeleteLocalRef (native_message);
			JNIEnv.DeleteLocalRef (native_source);
		}

	}
}
