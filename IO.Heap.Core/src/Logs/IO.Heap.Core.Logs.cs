/*
 * Gives managed code access to a Java log-level enum and a Java logger singleton through JNI.
 * Every member finds its Java field or method by name and signature through the class's shared
 * _members table. Each read of a level or of the logger instance therefore does a fresh JNI lookup
 * and wraps the reference it gets back. Logging calls turn managed strings into JNI local
 * references and pass object arguments by handle, with zero for null, before invoking the Java
 * method. A finally block then releases the strings and keeps the object arguments alive until
 * Java returns. Apart from _members, nothing is cached on the managed side.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Kotlin.Jvm.Functions;

namespace IO.Heap.Core.Logs {
  [global::Android.Runtime.Register ("io/heap/core/logs/LogLevel", DoNotGenerateAcw = true)]
  internal sealed partial class CoreLogLevel : global::Java.Lang.Enum {


    /// <summary>
    /// Reads the Java static field DEBUG on every access; the lookup key joins the field name with
    /// its JNI type descriptor. TransferLocalRef hands the returned local reference over to
    /// GetObject, so the caller must not delete it. The five other level properties below follow
    /// the same pattern.
    /// </summary>
    [global::Android.Runtime.Register ("DEBUG")]
    public static global::IO.Heap.Core.Logs.CoreLogLevel? Debug {
      get {
        return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.CoreLogLevel> (_members.StaticFields.GetObjectValue ("DEBUG.Lio/heap/core/logs/LogLevel;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      }
    }

    [global::Android.Runtime.Register ("ERROR")]
    public static global::IO.Heap.Core.Logs.CoreLogLevel? Error {
      get {
        return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.CoreLogLevel> (_members.StaticFields.GetObjectValue ("ERROR.Lio/heap/core/logs/LogLevel;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      }
    }

    [global::Android.Runtime.Register ("INFO")]
    public static global::IO.Heap.Core.Logs.CoreLogLevel? Info {
      get {
        return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.CoreLogLevel> (_members.StaticFields.GetObjectValue ("INFO.Lio/heap/core/logs/LogLevel;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      }
    }

    [global::Android.Runtime.Register ("NONE")]
    public static global::IO.Heap.Core.Logs.CoreLogLevel? None {
      get {
        return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.CoreLogLevel> (_members.StaticFields.GetObjectValue ("NONE.Lio/heap/core/logs/LogLevel;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      }
    }

    [global::Android.Runtime.Register ("TRACE")]
    public static global::IO.Heap.Core.Logs.CoreLogLevel? Trace {
      get {
        return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.CoreLogLevel> (_members.StaticFields.GetObjectValue ("TRACE.Lio/heap/core/logs/LogLevel;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      }
    }

    [global::Android.Runtime.Register ("WARN")]
    public static global::IO.Heap.Core.Logs.CoreLogLevel? Warn {
      get {
        return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.CoreLogLevel> (_members.StaticFields.GetObjectValue ("WARN.Lio/heap/core/logs/LogLevel;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Shared JNI lookup table for the Java class io/heap/core/logs/LogLevel. Every field read and
    /// method call in this class goes through it, so it must name the same Java class as the
    /// Register attribute on the type.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/heap/core/logs/LogLevel", typeof (CoreLogLevel));
    /// <summary>
    /// Raw JNI handle of the Java class, taken from the peer type held by _members; new hides the
    /// base member of the same name.
    /// </summary>
    internal static new nint class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// Gives the Java.Interop base this class's lookup table, so calls made by the base resolve
    /// against LogLevel rather than java.lang.Enum.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      get { return _members; }
    }


    /// <summary>
    /// ThresholdClass and ThresholdType report which Java class and managed type this wrapper is
    /// bound to, for use by the base runtime. Both come from _members, so they stay consistent with
    /// every other lookup here.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override nint ThresholdClass {
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an existing Java LogLevel reference, and transfer says whether the wrapper takes over
    /// the incoming reference. The runtime uses this constructor when GetObject needs a new peer
    /// for the values returned by the properties and methods here.
    /// </summary>
    internal CoreLogLevel (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {
    }

    [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/heap/core/logs/LogLevel;", "")]
    public static unsafe global::IO.Heap.Core.Logs.CoreLogLevel? ValueOf (string? value)
    {
      // Lookup key made of the method name followed by its JNI signature: one String in, one
      // LogLevel out.
      const string __id = "valueOf.(Ljava/lang/String;)Lio/heap/core/logs/LogLevel;";
      // NewString creates a JNI local reference that this method owns, which is why the finally
      // block deletes it.
      var native_value = global::Android.Runtime.JNIEnv.NewString (value);
      try {
        // Argument array on the stack with one slot for the single String parameter; it lives only
        // for this call.
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
        // Invokes Java's static valueOf. A Java exception thrown there, for example for a name
        // that matches no constant, reaches the caller, and the finally block still runs.
        var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
        return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.CoreLogLevel> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      } finally {
        // Deleting the string reference in finally stops repeated calls from filling the JNI local
        // reference table, even when valueOf throws.
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
      }
    }

    [global::Android.Runtime.Register ("values", "()[Lio/heap/core/logs/LogLevel;", "")]
    public static unsafe global::IO.Heap.Core.Logs.CoreLogLevel[] Values ()
    {
      const string __id = "values.()[Lio/heap/core/logs/LogLevel;";
      // values takes no arguments, so null is passed in place of an argument array.
      var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
      // GetArray copies the Java array into a managed array of wrappers and takes ownership of the
      // returned local reference. Java builds a fresh array on each values call, so changing this
      // result does not affect later calls.
      return (global::IO.Heap.Core.Logs.CoreLogLevel[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::IO.Heap.Core.Logs.CoreLogLevel));
    }
  }

  [global::Android.Runtime.Register ("io/heap/core/logs/HeapLogger", DoNotGenerateAcw = true)]
  internal sealed partial class HeapLogger : global::Java.Lang.Object {
    /// <summary>
    /// Reads the Java static INSTANCE field on every access. It is the only shown way to get a
    /// logger, because the constructor below only wraps references that already exist.
    /// </summary>
    [global::Android.Runtime.Register ("INSTANCE")]
    public static global::IO.Heap.Core.Logs.HeapLogger? Instance {
      get {
        return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Logs.HeapLogger> (_members.StaticFields.GetObjectValue ("INSTANCE.Lio/heap/core/logs/HeapLogger;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      }
    }

    /// <summary>
    /// Lookup table for io/heap/core/logs/HeapLogger, shared by every logging method below to find
    /// Java method IDs by name and signature.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/heap/core/logs/HeapLogger", typeof (HeapLogger));
    internal static new nint class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      get { return _members; }
    }


    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override nint ThresholdClass {
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
      get { return _members.ManagedPeerType; }
    }

    internal HeapLogger (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {
    }

    /// <summary>
    /// Sends a message that is already built to the Java debug method. Arguments are packed in the
    /// Java parameter order message, source, throwable. Because message and source are both
    /// strings, swapping them compiles without error and changes what Java receives.
    /// </summary>
    [global::Android.Runtime.Register ("debug", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
    public unsafe void Debug (string? message, string? source, global::Java.Lang.Throwable? throwable)
    {
      const string __id = "debug.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
      // Both strings become JNI local references owned by this method and are released in finally.
      var native_message = global::Android.Runtime.JNIEnv.NewString (message);
      var native_source = global::Android.Runtime.JNIEnv.NewString (source);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_message);
        __args [1] = new global::Java.Interop.JniArgumentValue (native_source);
        // A null throwable goes as a zero handle, which Java sees as null; otherwise the wrapper's
        // existing handle is passed without creating a new reference.
        __args [2] = new global::Java.Interop.JniArgumentValue ((throwable == null) ? global::System.IntPtr.Zero : throwable.Handle);
        // The nonvirtual call runs HeapLogger's own debug implementation directly.
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
        // KeepAlive keeps the throwable wrapper reachable until the Java call has returned, so the
        // garbage collector cannot finalize it and release a handle Java is still using.
        global::System.GC.KeepAlive (throwable);
      }
    }

    /// <summary>
    /// Takes a Kotlin Function0 in place of a finished string, so any message text comes from the
    /// provider on the Java side. Both overloads take three nullable references, so a call that
    /// passes null literals for the last two arguments needs a cast to pick one.
    /// </summary>
    [global::Android.Runtime.Register ("debug", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "")]
    public unsafe void Debug (string? source, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? messageProvider)
    {
      const string __id = "debug.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
      var native_source = global::Android.Runtime.JNIEnv.NewString (source);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_source);
        __args [1] = new global::Java.Interop.JniArgumentValue ((throwable == null) ? global::System.IntPtr.Zero : throwable.Handle);
        // The provider is cast to Java.Lang.Object to read its handle. An IFunction0
        // implementation that does not derive from Java.Lang.Object therefore throws
        // InvalidCastException here.
        __args [2] = new global::Java.Interop.JniArgumentValue ((messageProvider == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) messageProvider).Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
        // Both object arguments stay alive until the call returns; the source string is the only
        // local reference that needs deleting.
        global::System.GC.KeepAlive (throwable);
        global::System.GC.KeepAlive (messageProvider);
      }
    }

    /// <summary>
    /// Same marshalling as the debug overload that takes a message, sent to the Java error method
    /// instead.
    /// </summary>
    [global::Android.Runtime.Register ("error", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
    public unsafe void Error (string? message, string? source, global::Java.Lang.Throwable? throwable)
    {
      const string __id = "error.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
      var native_message = global::Android.Runtime.JNIEnv.NewString (message);
      var native_source = global::Android.Runtime.JNIEnv.NewString (source);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_message);
        __args [1] = new global::Java.Interop.JniArgumentValue (native_source);
        __args [2] = new global::Java.Interop.JniArgumentValue ((throwable == null) ? global::System.IntPtr.Zero : throwable.Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
        global::System.GC.KeepAlive (throwable);
      }
    }

    /// <summary>
    /// Error variant that takes a Kotlin message provider; the cast and lifetime rules of the debug
    /// provider overload apply here too.
    /// </summary>
    [global::Android.Runtime.Register ("error", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "")]
    public unsafe void Error (string? source, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? messageProvider)
    {
      const string __id = "error.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
      var native_source = global::Android.Runtime.JNIEnv.NewString (source);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_source);
        __args [1] = new global::Java.Interop.JniArgumentValue ((throwable == null) ? global::System.IntPtr.Zero : throwable.Handle);
        __args [2] = new global::Java.Interop.JniArgumentValue ((messageProvider == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) messageProvider).Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
        global::System.GC.KeepAlive (throwable);
        global::System.GC.KeepAlive (messageProvider);
      }
    }

    /// <summary>
    /// Same marshalling as the debug overload that takes a message, sent to the Java info method.
    /// </summary>
    [global::Android.Runtime.Register ("info", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
    public unsafe void Info (string? message, string? source, global::Java.Lang.Throwable? throwable)
    {
      const string __id = "info.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
      var native_message = global::Android.Runtime.JNIEnv.NewString (message);
      var native_source = global::Android.Runtime.JNIEnv.NewString (source);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_message);
        __args [1] = new global::Java.Interop.JniArgumentValue (native_source);
        __args [2] = new global::Java.Interop.JniArgumentValue ((throwable == null) ? global::System.IntPtr.Zero : throwable.Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
        global::System.GC.KeepAlive (throwable);
      }
    }

    /// <summary>
    /// Info variant that takes a message provider; the provider must derive from Java.Lang.Object.
    /// </summary>
    [global::Android.Runtime.Register ("info", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "")]
    public unsafe void Info (string? source, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? messageProvider)
    {
      const string __id = "info.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
      var native_source = global::Android.Runtime.JNIEnv.NewString (source);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_source);
        __args [1] = new global::Java.Interop.JniArgumentValue ((throwable == null) ? global::System.IntPtr.Zero : throwable.Handle);
        __args [2] = new global::Java.Interop.JniArgumentValue ((messageProvider == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) messageProvider).Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
        global::System.GC.KeepAlive (throwable);
        global::System.GC.KeepAlive (messageProvider);
      }
    }

    /// <summary>
    /// Same marshalling as the debug overload that takes a message, sent to the Java trace method.
    /// </summary>
    [global::Android.Runtime.Register ("trace", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
    public unsafe void Trace (string? message, string? source, global::Java.Lang.Throwable? throwable)
    {
      const string __id = "trace.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
      var native_message = global::Android.Runtime.JNIEnv.NewString (message);
      var native_source = global::Android.Runtime.JNIEnv.NewString (source);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_message);
        __args [1] = new global::Java.Interop.JniArgumentValue (native_source);
        __args [2] = new global::Java.Interop.JniArgumentValue ((throwable == null) ? global::System.IntPtr.Zero : throwable.Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
        global::System.GC.KeepAlive (throwable);
      }
    }

    /// <summary>
    /// Trace variant that takes a message provider; the provider must derive from Java.Lang.Object.
    /// </summary>
    [global::Android.Runtime.Register ("trace", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "")]
    public unsafe void Trace (string? source, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? messageProvider)
    {
      const string __id = "trace.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
      var native_source = global::Android.Runtime.JNIEnv.NewString (source);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_source);
        __args [1] = new global::Java.Interop.JniArgumentValue ((throwable == null) ? global::System.IntPtr.Zero : throwable.Handle);
        __args [2] = new global::Java.Interop.JniArgumentValue ((messageProvider == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) messageProvider).Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
        global::System.GC.KeepAlive (throwable);
        global::System.GC.KeepAlive (messageProvider);
      }
    }

    /// <summary>
    /// Same marshalling as the debug overload that takes a message, sent to the Java warn method.
    /// </summary>
    [global::Android.Runtime.Register ("warn", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
    public unsafe void Warn (string? message, string? source, global::Java.Lang.Throwable? throwable)
    {
      const string __id = "warn.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
      var native_message = global::Android.Runtime.JNIEnv.NewString (message);
      var native_source = global::Android.Runtime.JNIEnv.NewString (source);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_message);
        __args [1] = new global::Java.Interop.JniArgumentValue (native_source);
        __args [2] = new global::Java.Interop.JniArgumentValue ((throwable == null) ? global::System.IntPtr.Zero : throwable.Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
        global::System.GC.KeepAlive (throwable);
      }
    }

    /// <summary>
    /// Warn variant that takes a message provider; the provider must derive from Java.Lang.Object.
    /// </summary>
    [global::Android.Runtime.Register ("warn", "(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V", "")]
    public unsafe void Warn (string? source, global::Java.Lang.Throwable? throwable, global::Kotlin.Jvm.Functions.IFunction0? messageProvider)
    {
      const string __id = "warn.(Ljava/lang/String;Ljava/lang/Throwable;Lkotlin/jvm/functions/Function0;)V";
      var native_source = global::Android.Runtime.JNIEnv.NewString (source);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
        __args [0] = new global::Java.Interop.JniArgumentValue (native_source);
        __args [1] = new global::Java.Interop.JniArgumentValue ((throwable == null) ? global::System.IntPtr.Zero : throwable.Handle);
        __args [2] = new global::Java.Interop.JniArgumentValue ((messageProvider == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) messageProvider).Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_source);
        global::System.GC.KeepAlive (throwable);
        global::System.GC.KeepAlive (messageProvider);
      }
    }
  }

}
