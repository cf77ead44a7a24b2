/*
 * Wraps two Java exception classes and a Java web message listener singleton so managed code can
 * create them or call into them through JNI. The exception wrappers add only a no-argument
 * constructor that builds a new Java object. The listener wrapper forwards incoming WebView
 * messages and registration calls to the Java implementation. Each class finds its Java members
 * through its own _members table. Every call releases the local references it creates and keeps
 * its object arguments alive until Java returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using AndroidX.WebKit;

namespace IO.Heap.Core.Support {
  [global::Android.Runtime.Register ("io/heap/core/support/InvalidParametersException", DoNotGenerateAcw=true)]
  internal sealed partial class InvalidParametersException : global::Java.Lang.Exception {


    /// <summary>
    /// Lookup table for the Java exception class; the no-argument constructor below finds its ()V
    /// constructor through it.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("io/heap/core/support/InvalidParametersException", typeof (InvalidParametersException));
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

    /// <summary>
    /// Wraps an existing Java object of this class; the runtime uses it when it needs a managed
    /// peer for such an object.
    /// </summary>
    internal InvalidParametersException (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {
    }

    /// <summary>
    /// Creates a new Java exception. The base constructor gets a zero handle and takes no
    /// ownership, so no Java object exists yet when this body starts.
    /// </summary>
    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public InvalidParametersException () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
      // If a handle is already set here, the peer was bound during base construction, so the body
      // stops instead of creating a second Java object.
      if (Handle != global::System.IntPtr.Zero)
        return;

      try {

        // StartCreateInstance and FinishCreateInstance together create the Java object and run its
        // no-argument constructor. Between them, SetHandle binds the object to this wrapper, with
        // TransferLocalRef letting the wrapper take over the returned local reference.
        var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
      } finally {
      }
    }
  }

  [global::Android.Runtime.Register ("io/heap/core/support/UnknownMethodException", DoNotGenerateAcw=true)]
  internal sealed partial class UnknownMethodException : global::Java.Lang.Exception {


    static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("io/heap/core/support/UnknownMethodException", typeof (UnknownMethodException));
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

    internal UnknownMethodException (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {
    }

    /// <summary>
    /// Same creation sequence as the InvalidParametersException no-argument constructor, applied to
    /// the UnknownMethodException Java class.
    /// </summary>
    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public UnknownMethodException () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
      if (Handle != global::System.IntPtr.Zero)
        return;

      try {

        var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
      } finally {
      }
    }
  }

  [global::Android.Runtime.Register ("io/heap/core/support/WebViewMessageListener", DoNotGenerateAcw=true )]
  internal sealed partial class WebViewMessageListener : global::Java.Lang.Object, global::AndroidX.WebKit.WebViewCompat.IWebMessageListener {
    /// <summary>
    /// Reads the Java static INSTANCE field on each access and wraps the returned local reference;
    /// Register below is called on this object.
    /// </summary>
    [global::Android.Runtime.Register ("INSTANCE")]
    public static global::IO.Heap.Core.Support.WebViewMessageListener Instance {
      get {
        return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Support.WebViewMessageListener> (_members.StaticFields.GetObjectValue ("INSTANCE.Lio/heap/core/support/WebViewMessageListener;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      }
    }

    static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/heap/core/support/WebViewMessageListener", typeof (WebViewMessageListener));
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

    internal WebViewMessageListener (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {
    }

    /// <summary>
    /// Forwards a message posted from WebView JavaScript to the Java listener's onPostMessage. Each
    /// object argument goes as its existing handle, or zero for null, and isMainFrame goes as a JNI
    /// boolean. No local references are created here, so the finally block only keeps the four
    /// object wrappers alive until Java returns.
    /// </summary>
    [global::Android.Runtime.Register ("onPostMessage", "(Landroid/webkit/WebView;Landroidx/webkit/WebMessageCompat;Landroid/net/Uri;ZLandroidx/webkit/JavaScriptReplyProxy;)V", "")]
    public unsafe void OnPostMessage (global::Android.Webkit.WebView? view, global::AndroidX.WebKit.WebMessageCompat? message, global::Android.Net.Uri? sourceOrigin, bool isMainFrame, global::AndroidX.WebKit.JavaScriptReplyProxy? replyProxy)
    {
      const string __id = "onPostMessage.(Landroid/webkit/WebView;Landroidx/webkit/WebMessageCompat;Landroid/net/Uri;ZLandroidx/webkit/JavaScriptReplyProxy;)V";
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
        __args [0] = new global::Java.Interop.JniArgumentValue ((view == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
        __args [1] = new global::Java.Interop.JniArgumentValue ((message == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
        __args [2] = new global::Java.Interop.JniArgumentValue ((sourceOrigin == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sourceOrigin).Handle);
        __args [3] = new global::Java.Interop.JniArgumentValue (isMainFrame);
        __args [4] = new global::Java.Interop.JniArgumentValue ((replyProxy == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) replyProxy).Handle);
        // Uses an abstract (virtual) invocation, unlike the nonvirtual calls elsewhere, so Java
        // dispatches to whatever implementation the object actually has.
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        global::System.GC.KeepAlive (view);
        global::System.GC.KeepAlive (message);
        global::System.GC.KeepAlive (sourceOrigin);
        global::System.GC.KeepAlive (replyProxy);
      }
    }

    /// <summary>
    /// Passes the WebView and the allowed origin rules to the Java register method. The managed
    /// collection is turned into a Java Set reference, because the Java signature takes
    /// java.util.Set.
    /// </summary>
    [global::Android.Runtime.Register ("register", "(Landroid/webkit/WebView;Ljava/util/Set;)V", "")]
    public unsafe void Register (global::Android.Webkit.WebView? webView, global::System.Collections.Generic.ICollection<string>? allowedOriginRules)
    {
      const string __id = "register.(Landroid/webkit/WebView;Ljava/util/Set;)V";
      // ToLocalJniHandle returns a local reference that this method owns, and finally releases it
      // even if the Java call throws.
      var native_allowedOriginRules = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (allowedOriginRules);
      try {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
        __args [0] = new global::Java.Interop.JniArgumentValue ((webView == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
        __args [1] = new global::Java.Interop.JniArgumentValue (native_allowedOriginRules);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_allowedOriginRules);
        global::System.GC.KeepAlive (webView);
        global::System.GC.KeepAlive (allowedOriginRules);
      }
    }
  }
}
