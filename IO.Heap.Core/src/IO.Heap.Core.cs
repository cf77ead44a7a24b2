using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Heap.Core {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.heap.core']/class[@name='Heap']"
	[global::Android.Runtime.Register ("io/heap/core/Heap", DoNotGenerateAcw=true)]
	internal sealed class CoreHeap : global::Java.Lang.Object {
		/// <summary>
		/// This is the Heap instance that is meant to be used to interface with the library.
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static CoreHeap Instance {
			get {
				// Reads the static field INSTANCE; the key is the field name plus its JNI type
				// descriptor. TransferLocalRef hands the returned local reference to the wrapper,
				// so it must not also be deleted here. A Java null comes back as null.
				return global::Java.Lang.Object.GetObject<CoreHeap> (_members.StaticFields.GetObjectValue ("INSTANCE.Lio/heap/core/Heap;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared member table for the Java class io/heap/core/Heap. Every call below finds its
		/// Java method here by a "name.signature" key, and that key must match the Java declaration
		/// character for character. If it drifts, the lookup fails at call time, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/heap/core/Heap", typeof (CoreHeap));

		/// <summary>
		/// Hides the base member. The returned class handle is owned by _members, and callers must
		/// never delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime uses this to route member lookups to this class's table. It is hidden from
		/// debuggers and completion lists because it is infrastructure, not API.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports this binding's own Java class and managed type
		/// to the runtime.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Must stay consistent with the type passed to the member table above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object, as GetObject does in
		/// Instance. Removing it makes that wrapping fail. The transfer value says whether the
		/// wrapper takes over the passed reference or makes its own.
		/// </summary>
		internal CoreHeap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Returns the current identity if the user has been identified.
		/// </summary>
		///<returns>a <c>java.lang.String</c> instance or null.</returns>
		/// <java-name>
		/// getIdentity
		/// </java-name>
		public static unsafe string? Identity {
			// Maps this getter to the Java getter. "()Ljava/lang/String;" means no parameters and
			// a String result.
			[global::Android.Runtime.Register ("getIdentity", "()Ljava/lang/String;", "")]
			get {
				// GetString converts the Java string and, because of TransferLocalRef, deletes its
				// local reference. A Java null becomes a managed null.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getIdentity.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the current session id.
		/// </summary>
		///<returns>the current session id, or null.</returns>
		/// <java-name>
		/// getSessionId
		/// </java-name>
		public static unsafe string? SessionId {
			[global::Android.Runtime.Register ("getSessionId", "()Ljava/lang/String;", "")]
			get {
				// Same conversion and reference handling as Identity.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getSessionId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the current user identifier.
		/// </summary>
		///<returns>returns a unique identifier</returns>
		/// <java-name>
		/// getUserId
		/// </java-name>
		public static unsafe string? UserId {
			[global::Android.Runtime.Register ("getUserId", "()Ljava/lang/String;", "")]
			get {
				// Same conversion and reference handling as Identity; the property type still
				// allows null.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getUserId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Adds event properties that will be applied to subsequently tracked events.
		/// </summary>
		///<param name="properties">a map of properties where the key is a mapping to an event property</param>
		/// <java-name>
		/// addEventProperties
		/// </java-name>
		[global::Android.Runtime.Register ("addEventProperties", "(Ljava/util/Map;)V", "")]
		public static unsafe void AddEventProperties (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?> properties)
		{
			// The Map local reference is created before the try block, so finally runs only once a
			// handle exists. If the conversion itself throws, there is nothing to release.
			IntPtr native_properties = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (properties);
			try {
				// The array has one slot per parameter in the JNI signature, filled in declaration
				// order. If the count or order disagrees with the signature string, Java receives
				// the wrong values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_properties);
				// The key repeats the Java method name and the descriptor from the Register
				// attribute; both must be edited together.
				_members.StaticMethods.InvokeVoidMethod ("addEventProperties.(Ljava/util/Map;)V", __args);
			} finally {
				// A local reference holds a slot in the current JNI frame until it is deleted or
				// the frame ends. Deleting it in finally releases the slot even when the Java call
				// throws, so calls made in a loop on one thread cannot fill the local reference
				// table.
				JNIEnv.DeleteLocalRef (native_properties);
				// Keeps the managed argument reachable until the Java call has returned. Without
				// this, the collector could finalize it mid-call and release a Java object the
				// call is still using.
				GC.KeepAlive (properties);
			}
		}

		/// <summary>
		/// Adds a runtime bridge.
		/// </summary>
		///<param name="bridge">object implementing the IRuntimeBridge methods.</param>
		/// <java-name>
		/// addRuntimeBridge
		/// </java-name>
		[global::Android.Runtime.Register ("addRuntimeBridge", "(Lio/heap/core/api/plugin/contract/RuntimeBridge;)V", "")]
		public static unsafe void AddRuntimeBridge (global::IO.Heap.Core.Api.Plugin.Contract.IRuntimeBridge? bridge)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface is cast to Java.Lang.Object to reach its JNI handle. An
				// implementation that does not derive from Java.Lang.Object throws
				// InvalidCastException here, before Java is called. A null bridge is passed to
				// Java as null.
				__args [0] = new JniArgumentValue (bridge == null ? IntPtr.Zero : ((global::Java.Lang.Object) bridge).Handle);
				_members.StaticMethods.InvokeVoidMethod ("addRuntimeBridge.(Lio/heap/core/api/plugin/contract/RuntimeBridge;)V", __args);
			} finally {
				GC.KeepAlive (bridge);
			}
		}

		/// <summary>
		/// Adds the source to be used when tracking data.
		/// </summary>
		///<param name="source">the object to add to the library to interface with Heap.</param>
		/// <java-name>
		/// addSource
		/// </java-name>
		[global::Android.Runtime.Register ("addSource", "(Lio/heap/core/api/plugin/contract/Source;)V", "")]
		public static unsafe void AddSource (global::IO.Heap.Core.Api.Plugin.Contract.ISource? source)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same cast rule as AddRuntimeBridge: the source must derive from
				// Java.Lang.Object, and null reaches Java as null.
				__args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				_members.StaticMethods.InvokeVoidMethod ("addSource.(Lio/heap/core/api/plugin/contract/Source;)V", __args);
			} finally {
				GC.KeepAlive (source);
			}
		}

		/// <summary>
		/// Adds the source to be used when tracking data.
		/// </summary>
		///<param name="source">the object to add to the library to interface with Heap.</param>
		///<param name="isDefault">denotes whether the source should be used as the default source when tracking data.</param>
		/// <java-name>
		/// addSource
		/// </java-name>
		[global::Android.Runtime.Register ("addSource", "(Lio/heap/core/api/plugin/contract/Source;Z)V", "")]
		public static unsafe void AddSource (global::IO.Heap.Core.Api.Plugin.Contract.ISource? source, bool isDefault)
		{
			// Shares the Java name addSource with the one-argument overload. The descriptors
			// differ, and only the descriptor in the key selects the right method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				// Passed as a JNI boolean, matching the trailing "Z" in the signature.
				__args [1] = new JniArgumentValue (isDefault);
				_members.StaticMethods.InvokeVoidMethod ("addSource.(Lio/heap/core/api/plugin/contract/Source;Z)V", __args);
			} finally {
				GC.KeepAlive (source);
			}
		}

		/// <summary>
		/// Adds user properties.
		/// </summary>
		///<param name="properties">a map of properties where the key is a mapping to a user property.</param>
		/// <java-name>
		/// addUserProperties
		/// </java-name>
		[global::Android.Runtime.Register ("addUserProperties", "(Ljava/util/Map;)V", "")]
		public static unsafe void AddUserProperties (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?> properties)
		{
			// Same reference handling as AddEventProperties: create before try, delete in finally.
			IntPtr native_properties = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (properties);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_properties);
				_members.StaticMethods.InvokeVoidMethod ("addUserProperties.(Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_properties);
				GC.KeepAlive (properties);
			}
		}

		/// <summary>
		/// Attaches the Heap JavaScript interface to a WebView.
		/// </summary>
		///<param name="webView">The WebView to hook the Heap Javascript interface into.</param>
		///<param name="origins">The origins to be allowed to use the interface.</param>
		///<param name="heapJsSettings">The settings for the web integration.</param>
		/// <java-name>
		/// attachWebView
		/// </java-name>
		[global::Android.Runtime.Register ("attachWebView", "(Landroid/webkit/WebView;Ljava/util/Set;Lio/heap/core/HeapJsSettings;)V", "")]
		public static unsafe void AttachWebView (global::Android.Webkit.WebView? webView, global::System.Collections.Generic.ICollection<string?>? origins, global::IO.Heap.Core.HeapJsSettings? heapJsSettings)
		{
			// The origins reach Java as a java.util.Set, as the signature demands. This local
			// reference is deleted in finally like the others.
			IntPtr native_origins = global::Android.Runtime.JavaSet<string?>.ToLocalJniHandle (origins);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The WebView must be a Java-backed object; null is passed as Java null.
				__args [0] = new JniArgumentValue (webView == null ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
				__args [1] = new JniArgumentValue (native_origins);
				// HeapJsSettings is a bound class, so its Handle is read directly without an
				// interface cast.
				__args [2] = new JniArgumentValue (heapJsSettings == null ? IntPtr.Zero : heapJsSettings.Handle);
				_members.StaticMethods.InvokeVoidMethod ("attachWebView.(Landroid/webkit/WebView;Ljava/util/Set;Lio/heap/core/HeapJsSettings;)V", __args);
			} finally {
				// Only native_origins is a reference this method created. The other arguments are
				// only kept alive, never deleted, because their wrappers own their handles.
				JNIEnv.DeleteLocalRef (native_origins);
				GC.KeepAlive (webView);
				GC.KeepAlive (origins);
				GC.KeepAlive (heapJsSettings);
			}
		}

		/// <summary>
		/// Removes all existing event properties.
		/// </summary>
		/// <java-name>
		/// clearEventProperties
		/// </java-name>
		[global::Android.Runtime.Register ("clearEventProperties", "()V", "")]
		public static unsafe void ClearEventProperties ()
		{
			// A parameterless Java method gets a null argument pointer instead of an empty array.
			_members.StaticMethods.InvokeVoidMethod ("clearEventProperties.()V", null);
		}

		/// <summary>
		/// Fetches the current session id.
		/// </summary>
		///<returns>The session id the client is using to track events.</returns>
		/// <java-name>
		/// fetchSessionId
		/// </java-name>
		[global::Android.Runtime.Register ("fetchSessionId", "()Ljava/lang/String;", "")]
		public static unsafe string FetchSessionId ()
		{
			// Calls fetchSessionId, which is a different Java method from the getSessionId read by
			// SessionId. The result is converted and its local reference released as in Identity.
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("fetchSessionId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Identifies the current user.
		/// </summary>
		///<param name="identity">The identity to assign.</param>
		/// <java-name>
		/// identify
		/// </java-name>
		[global::Android.Runtime.Register ("identify", "(Ljava/lang/String;)V", "")]
		public static unsafe void Identify (string? identity)
		{
			// NewString creates a new Java String as a local reference; a null identity is passed
			// to Java as null.
			IntPtr native_identity = JNIEnv.NewString (identity);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identity);
				_members.StaticMethods.InvokeVoidMethod ("identify.(Ljava/lang/String;)V", __args);
			} finally {
				// The managed string needs no KeepAlive, because the Java call uses only the Java
				// String made from it.
				JNIEnv.DeleteLocalRef (native_identity);
			}
		}

		/// <summary>
		/// Removes the event property with the associated key.
		/// </summary>
		///<param name="name">The key of the event property to remove.</param>
		/// <java-name>
		/// removeEventProperty
		/// </java-name>
		[global::Android.Runtime.Register ("removeEventProperty", "(Ljava/lang/String;)V", "")]
		public static unsafe void RemoveEventProperty (string? name)
		{
			// Same string handling as Identify.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.StaticMethods.InvokeVoidMethod ("removeEventProperty.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Removes the Heap JavaScript cookie for the given environment id.
		/// </summary>
		///<param name="environmentId">The environment id the cookie belongs to.</param>
		///<param name="heapJsSettings">The settings for the web integration.</param>
		/// <java-name>
		/// removeHeapJsCookie
		/// </java-name>
		[global::Android.Runtime.Register ("removeHeapJsCookie", "(Ljava/lang/String;Lio/heap/core/HeapJsSettings;)V", "")]
		public static unsafe void RemoveHeapJsCookie (string? environmentId, global::IO.Heap.Core.HeapJsSettings? heapJsSettings)
		{
			// The environment id becomes a Java String local reference and is deleted in finally.
			// The settings object is only kept alive.
			IntPtr native_environmentId = JNIEnv.NewString (environmentId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_environmentId);
				__args [1] = new JniArgumentValue (heapJsSettings == null ? IntPtr.Zero : heapJsSettings.Handle);
				_members.StaticMethods.InvokeVoidMethod ("removeHeapJsCookie.(Ljava/lang/String;Lio/heap/core/HeapJsSettings;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_environmentId);
				GC.KeepAlive (heapJsSettings);
			}
		}

		/// <summary>
		/// Removes the given RuntimeBridge.
		/// </summary>
		///<param name="bridge">The RuntimeBridge to remove.</param>
		/// <java-name>
		/// removeRuntimeBridge
		/// </java-name>
		[global::Android.Runtime.Register ("removeRuntimeBridge", "(Lio/heap/core/api/plugin/contract/RuntimeBridge;)V", "")]
		public static unsafe void RemoveRuntimeBridge (global::IO.Heap.Core.Api.Plugin.Contract.IRuntimeBridge? bridge)
		{
			// Removal passes the bridge's JNI handle. It must be the Java object that was added,
			// so the same managed peer (or one wrapping the same Java object) should be passed.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (bridge == null ? IntPtr.Zero : ((global::Java.Lang.Object) bridge).Handle);
				_members.StaticMethods.InvokeVoidMethod ("removeRuntimeBridge.(Lio/heap/core/api/plugin/contract/RuntimeBridge;)V", __args);
			} finally {
				GC.KeepAlive (bridge);
			}
		}

		/// <summary>
		/// Removes the Source with the given name.
		/// </summary>
		///<param name="name">the name of the Source object to remove.</param>
		/// <java-name>
		/// removeSource
		/// </java-name>
		[global::Android.Runtime.Register ("removeSource", "(Ljava/lang/String;)V", "")]
		public static unsafe void RemoveSource (string? name)
		{
			// Sources are removed by name here, while AddSource takes an object.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.StaticMethods.InvokeVoidMethod ("removeSource.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Resets the current identity.
		/// </summary>
		/// <java-name>
		/// resetIdentity
		/// </java-name>
		[global::Android.Runtime.Register ("resetIdentity", "()V", "")]
		public static unsafe void ResetIdentity ()
		{
			// Takes no arguments, so no references are created and nothing needs releasing.
			_members.StaticMethods.InvokeVoidMethod ("resetIdentity.()V", null);
		}

		/// <summary>
		/// Sets the LogChannel that receives log messages.
		/// </summary>
		///<param name="logChannel">The LogChannel to receive log messages.</param>
		/// <java-name>
		/// setLogChannel
		/// </java-name>
		[global::Android.Runtime.Register ("setLogChannel", "(Lio/heap/core/logs/LogChannel;)V", "")]
		public static unsafe void SetLogChannel (global::IO.Heap.Core.Logs.ILogChannel? logChannel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same cast rule as AddRuntimeBridge.
				__args [0] = new JniArgumentValue (logChannel == null ? IntPtr.Zero : ((global::Java.Lang.Object) logChannel).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setLogChannel.(Lio/heap/core/logs/LogChannel;)V", __args);
			} finally {
				GC.KeepAlive (logChannel);
			}
		}

		/// <summary>
		/// Set the minimum log level for debug logs.
		/// </summary>
		///<param name="logLevel">The minimum log level.</param>
		/// <java-name>
		/// setLogLevel
		/// </java-name>
		[global::Android.Runtime.Register ("setLogLevel", "(Lio/heap/core/logs/LogLevel;)V", "")]
		public static unsafe void SetLogLevel (global::IO.Heap.Core.Logs.CoreLogLevel? logLevel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// CoreLogLevel is bound to the Java type io/heap/core/logs/LogLevel and is cast to
				// reach its handle; null reaches Java as null.
				__args [0] = new JniArgumentValue (logLevel == null ? IntPtr.Zero : ((global::Java.Lang.Object) logLevel).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setLogLevel.(Lio/heap/core/logs/LogLevel;)V", __args);
			} finally {
				GC.KeepAlive (logLevel);
			}
		}

		/// <summary>
		/// Starts recording data for the given environment.
		/// </summary>
		///<param name="context">the application's <c>android.content.Context</c>.</param>
		///<param name="envId">The Heap backend environment id.</param>
		/// <java-name>
		/// startRecording
		/// </java-name>
		[global::Android.Runtime.Register ("startRecording", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void StartRecording (global::Android.Content.Context? context, string? envId)
		{
			// The envId String local reference is created before try and deleted in finally. The
			// context is only kept alive.
			IntPtr native_envId = JNIEnv.NewString (envId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The context must be a Java-backed Android Context; null is passed to Java as
				// null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_envId);
				_members.StaticMethods.InvokeVoidMethod ("startRecording.(Landroid/content/Context;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_envId);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Starts recording data for the given environment with a set of options.
		/// </summary>
		///<param name="context">the application's <c>android.content.Context</c>.</param>
		///<param name="envId">the envId used to start tracking.</param>
		///<param name="options">the options to start with.</param>
		/// <java-name>
		/// startRecording
		/// </java-name>
		[global::Android.Runtime.Register ("startRecording", "(Landroid/content/Context;Ljava/lang/String;Lio/heap/core/Options;)V", "")]
		public static unsafe void StartRecording (global::Android.Content.Context? context, string? envId, global::IO.Heap.Core.Options? options)
		{
			// Same as the two-argument overload, with the options object added as the third slot.
			IntPtr native_envId = JNIEnv.NewString (envId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_envId);
				// Options is a bound class, so its Handle is used directly.
				__args [2] = new JniArgumentValue (options == null ? IntPtr.Zero : options.Handle);
				_members.StaticMethods.InvokeVoidMethod ("startRecording.(Landroid/content/Context;Ljava/lang/String;Lio/heap/core/Options;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_envId);
				GC.KeepAlive (context);
				GC.KeepAlive (options);
			}
		}

		/// <summary>
		/// Stops recording data.
		/// </summary>
		/// <java-name>
		/// stopRecording
		/// </java-name>
		[global::Android.Runtime.Register ("stopRecording", "()V", "")]
		public static unsafe void StopRecording ()
		{
			// No arguments, so there are no references to release.
			_members.StaticMethods.InvokeVoidMethod ("stopRecording.()V", null);
		}

		/// <summary>
		/// Tracks a custom event.
		/// </summary>
		///<param name="event">the name of the event to track.</param>
		/// <java-name>
		/// track
		/// </java-name>
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;)V", "")]
		public static unsafe void Track (string? @event)
		{
			// A null event name reaches Java as null.
			IntPtr native_event = JNIEnv.NewString (@event);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_event);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_event);
			}
		}

		/// <summary>
		/// Tracks a custom event.
		/// </summary>
		///<param name="event">the name of the event to track.</param>
		///<param name="properties">a set of properties to associate with the event</param>
		/// <java-name>
		/// track
		/// </java-name>
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void Track (string? @event, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? properties)
		{
			IntPtr native_event = JNIEnv.NewString (@event);
			// Both local references are created before try and both are deleted in finally. The
			// order in which they are released does not matter.
			IntPtr native_properties = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (properties);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_event);
				__args [1] = new JniArgumentValue (native_properties);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;Ljava/util/Map;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_event);
				JNIEnv.DeleteLocalRef (native_properties);
				// Only the dictionary is kept alive; the event name needs no KeepAlive because
				// Java got its own String.
				GC.KeepAlive (properties);
			}
		}

		/// <summary>
		/// Tracks a custom event.
		/// </summary>
		///<param name="event">the name of the event to track.</param>
		///<param name="properties">a map of properties to associate with the event.</param>
		///<param name="timestamp">The time to associate with the event.</param>
		/// <java-name>
		/// track
		/// </java-name>
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;Ljava/util/Map;Ljava/util/Date;)V", "")]
		public static unsafe void Track (string? @event, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? properties, global::Java.Util.Date? timestamp)
		{
			IntPtr native_event = JNIEnv.NewString (@event);
			IntPtr native_properties = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (properties);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_event);
				__args [1] = new JniArgumentValue (native_properties);
				// Java.Util.Date is already a Java.Lang.Object, so this cast only selects the
				// Handle property; null reaches Java as null.
				__args [2] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;Ljava/util/Map;Ljava/util/Date;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_event);
				JNIEnv.DeleteLocalRef (native_properties);
				GC.KeepAlive (properties);
				GC.KeepAlive (timestamp);
			}
		}

		/// <summary>
		/// Tracks a custom event.
		/// </summary>
		///<param name="event">the name of the event to track.</param>
		///<param name="properties">a map of properties to associate with the event.</param>
		///<param name="timestamp">the time to associate with the event.</param>
		///<param name="sourceInfo">information about the source that tracked the event.</param>
		/// <java-name>
		/// track
		/// </java-name>
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;Ljava/util/Map;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;)V", "")]
		public static unsafe void Track (string? @event, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? properties, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo)
		{
			IntPtr native_event = JNIEnv.NewString (@event);
			IntPtr native_properties = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (properties);
			try {
				// Four slots, in the order of the JNI descriptor: String, Map, Date, SourceInfo.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_event);
				__args [1] = new JniArgumentValue (native_properties);
				__args [2] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [3] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;Ljava/util/Map;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_event);
				JNIEnv.DeleteLocalRef (native_properties);
				GC.KeepAlive (properties);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
			}
		}

		/// <summary>
		/// Tracks a custom event.
		/// </summary>
		///<param name="event">the name of the event to track.</param>
		///<param name="properties">A map of event properties.</param>
		///<param name="timestamp">The timestamp to associate with the tracked event.</param>
		///<param name="sourceInfo">The source information to be associated with the tracked event.</param>
		///<param name="pageview">the pageview the event is associated with.</param>
		/// <java-name>
		/// track
		/// </java-name>
		[global::Android.Runtime.Register ("track", "(Ljava/lang/String;Ljava/util/Map;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", "")]
		public static unsafe void Track (string? @event, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? properties, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview)
		{
			IntPtr native_event = JNIEnv.NewString (@event);
			IntPtr native_properties = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (properties);
			try {
				// Five slots; the Pageview comes last, matching the descriptor's trailing type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_event);
				__args [1] = new JniArgumentValue (native_properties);
				__args [2] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [3] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [4] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				_members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;Ljava/util/Map;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_event);
				JNIEnv.DeleteLocalRef (native_properties);
				GC.KeepAlive (properties);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
			}
		}

		/// <summary>
		/// Records components becoming either visible or invisible.
		/// </summary>
		///<param name="invisibleToVisibleComponents">List of <c>NodeInfo</c> that have changed from invisible to visible.</param>
		///<param name="visibleToInvisibleComponents">List of <c>NodeInfo</c> that have changed from visible to invisible.</param>
		///<param name="sourceInfo">metadata about the component transition, if any.</param>
		///<param name="pageview">the pageview the event is associated with.</param>
		/// <java-name>
		/// trackComponentTransition
		/// </java-name>
		[global::Android.Runtime.Register ("trackComponentTransition", "(Ljava/util/List;Ljava/util/List;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", "")]
		public static unsafe void TrackComponentTransition (global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? invisibleToVisibleComponents, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? visibleToInvisibleComponents, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview)
		{
			// Each IList becomes a java.util.List local reference, matching the two List
			// parameters in the signature. Both are created before try, so both are deleted in
			// finally.
			IntPtr native_invisibleToVisibleComponents = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (invisibleToVisibleComponents);
			IntPtr native_visibleToInvisibleComponents = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (visibleToInvisibleComponents);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_invisibleToVisibleComponents);
				__args [1] = new JniArgumentValue (native_visibleToInvisibleComponents);
				__args [2] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [3] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				_members.StaticMethods.InvokeVoidMethod ("trackComponentTransition.(Ljava/util/List;Ljava/util/List;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", __args);
			} finally {
				// Each list reference is deleted separately; missing one would leave a local
				// reference behind per call.
				JNIEnv.DeleteLocalRef (native_invisibleToVisibleComponents);
				JNIEnv.DeleteLocalRef (native_visibleToInvisibleComponents);
				GC.KeepAlive (invisibleToVisibleComponents);
				GC.KeepAlive (visibleToInvisibleComponents);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
			}
		}

		/// <summary>
		/// Records components becoming either visible or invisible.
		/// </summary>
		///<param name="invisibleToVisibleComponents">List of <c>NodeInfo</c> that have changed from invisible to visible.</param>
		///<param name="visibleToInvisibleComponents">List of <c>NodeInfo</c> that have changed from visible to invisible.</param>
		///<param name="timestamp">the time the transition happened.</param>
		///<param name="sourceInfo">metadata about the component transition, if any.</param>
		///<param name="pageview">the pageview the event is associated with.</param>
		/// <java-name>
		/// trackComponentTransition
		/// </java-name>
		[global::Android.Runtime.Register ("trackComponentTransition", "(Ljava/util/List;Ljava/util/List;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", "")]
		public static unsafe void TrackComponentTransition (global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? invisibleToVisibleComponents, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? visibleToInvisibleComponents, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview)
		{
			// Same list handling as the four-argument overload; the Date sits third, between the
			// lists and SourceInfo.
			IntPtr native_invisibleToVisibleComponents = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (invisibleToVisibleComponents);
			IntPtr native_visibleToInvisibleComponents = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (visibleToInvisibleComponents);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_invisibleToVisibleComponents);
				__args [1] = new JniArgumentValue (native_visibleToInvisibleComponents);
				__args [2] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [3] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [4] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				_members.StaticMethods.InvokeVoidMethod ("trackComponentTransition.(Ljava/util/List;Ljava/util/List;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_invisibleToVisibleComponents);
				JNIEnv.DeleteLocalRef (native_visibleToInvisibleComponents);
				GC.KeepAlive (invisibleToVisibleComponents);
				GC.KeepAlive (visibleToInvisibleComponents);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
			}
		}

		/// <summary>
		/// Records components becoming either visible or invisible.
		/// </summary>
		///<param name="invisibleToVisibleComponents">List of <c>NodeInfo</c> that have changed from invisible to visible.</param>
		///<param name="visibleToInvisibleComponents">List of <c>NodeInfo</c> that have changed from visible to invisible.</param>
		///<param name="timestamp">the time the transition happened.</param>
		///<param name="sourceInfo">metadata about the component transition, if any.</param>
		///<param name="pageview">the pageview the transition happened within.</param>
		///<param name="activeContexts">the active contexts associated with the transition.</param>
		/// <java-name>
		/// trackComponentTransition
		/// </java-name>
		[global::Android.Runtime.Register ("trackComponentTransition", "(Ljava/util/List;Ljava/util/List;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;Ljava/util/List;)V", "")]
		public static unsafe void TrackComponentTransition (global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? invisibleToVisibleComponents, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? visibleToInvisibleComponents, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? activeContexts)
		{
			IntPtr native_invisibleToVisibleComponents = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (invisibleToVisibleComponents);
			IntPtr native_visibleToInvisibleComponents = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (visibleToInvisibleComponents);
			// A third list reference is created for activeContexts. It occupies the last slot,
			// matching the trailing java/util/List in the descriptor.
			IntPtr native_activeContexts = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (activeContexts);
			try {
				// Six slots. The two component lists come first and activeContexts comes last, so
				// reordering them would swap which list Java treats as which.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_invisibleToVisibleComponents);
				__args [1] = new JniArgumentValue (native_visibleToInvisibleComponents);
				__args [2] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [3] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [4] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				__args [5] = new JniArgumentValue (native_activeContexts);
				_members.StaticMethods.InvokeVoidMethod ("trackComponentTransition.(Ljava/util/List;Ljava/util/List;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;Ljava/util/List;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_invisibleToVisibleComponents);
				JNIEnv.DeleteLocalRef (native_visibleToInvisibleComponents);
				// All three list references this method created are released here.
				JNIEnv.DeleteLocalRef (native_activeContexts);
				GC.KeepAlive (invisibleToVisibleComponents);
				GC.KeepAlive (visibleToInvisibleComponents);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
				GC.KeepAlive (activeContexts);
			}
		}

		/// <summary>
		/// Tracks an interaction.
		/// </summary>
		///<param name="interactionType">The type of interaction.</param>
		///<param name="nodes">The nodes the interaction was associated with.</param>
		///<param name="sourceInfo">metadata about the interaction, if any.</param>
		///<param name="pageview">the pageview the interaction happened within.</param>
		/// <java-name>
		/// trackInteraction
		/// </java-name>
		[global::Android.Runtime.Register ("trackInteraction", "(Lio/heap/core/api/model/InteractionType;Ljava/util/List;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", "")]
		public static unsafe void TrackInteraction (global::IO.Heap.Core.Api.Model.InteractionType? interactionType, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? nodes, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview)
		{
			// The nodes list is the only reference created here. The InteractionType, SourceInfo
			// and Pageview wrappers own their handles and are only kept alive.
			IntPtr native_nodes = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (nodes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// InteractionType is cast to reach its JNI handle; null reaches Java as null.
				__args [0] = new JniArgumentValue (interactionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) interactionType).Handle);
				__args [1] = new JniArgumentValue (native_nodes);
				__args [2] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [3] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				_members.StaticMethods.InvokeVoidMethod ("trackInteraction.(Lio/heap/core/api/model/InteractionType;Ljava/util/List;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_nodes);
				GC.KeepAlive (interactionType);
				GC.KeepAlive (nodes);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
			}
		}

		/// <summary>
		/// Tracks an interaction.
		/// </summary>
		///<param name="interactionType">The type of interaction.</param>
		///<param name="nodes">The nodes the interaction was associated with.</param>
		///<param name="callbackName">the name of the callback associated with the interaction.</param>
		///<param name="sourceInfo">metadata about the interaction, if any</param>
		///<param name="pageview">the pageview the interaction happened within.</param>
		/// <java-name>
		/// trackInteraction
		/// </java-name>
		[global::Android.Runtime.Register ("trackInteraction", "(Lio/heap/core/api/model/InteractionType;Ljava/util/List;Ljava/lang/String;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", "")]
		public static unsafe void TrackInteraction (global::IO.Heap.Core.Api.Model.InteractionType? interactionType, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? nodes, string? callbackName, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview)
		{
			// Two local references are created here: the nodes list and the callback name String.
			IntPtr native_nodes = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (nodes);
			IntPtr native_callbackName = JNIEnv.NewString (callbackName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (interactionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) interactionType).Handle);
				__args [1] = new JniArgumentValue (native_nodes);
				__args [2] = new JniArgumentValue (native_callbackName);
				__args [3] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [4] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				_members.StaticMethods.InvokeVoidMethod ("trackInteraction.(Lio/heap/core/api/model/InteractionType;Ljava/util/List;Ljava/lang/String;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_nodes);
				JNIEnv.DeleteLocalRef (native_callbackName);
				GC.KeepAlive (interactionType);
				GC.KeepAlive (nodes);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
			}
		}

		/// <summary>
		/// Tracks an interaction.
		/// </summary>
		///<param name="interactionType">the type of interaction.</param>
		///<param name="nodes">the nodes the interaction was associated with.</param>
		///<param name="callbackName">the name of the callback associated with the interaction.</param>
		///<param name="timestamp">the time the interaction completed.</param>
		///<param name="sourceInfo">metadata about the interaction, if any.</param>
		///<param name="pageview">the pageview the interaction happened within.</param>
		/// <java-name>
		/// trackInteraction
		/// </java-name>
		[global::Android.Runtime.Register ("trackInteraction", "(Lio/heap/core/api/model/InteractionType;Ljava/util/List;Ljava/lang/String;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", "")]
		public static unsafe void TrackInteraction (global::IO.Heap.Core.Api.Model.InteractionType? interactionType, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? nodes, string? callbackName, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview)
		{
			// Same references as the five-argument overload, with the Date in the fourth slot.
			IntPtr native_nodes = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (nodes);
			IntPtr native_callbackName = JNIEnv.NewString (callbackName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (interactionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) interactionType).Handle);
				__args [1] = new JniArgumentValue (native_nodes);
				__args [2] = new JniArgumentValue (native_callbackName);
				__args [3] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [4] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [5] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				_members.StaticMethods.InvokeVoidMethod ("trackInteraction.(Lio/heap/core/api/model/InteractionType;Ljava/util/List;Ljava/lang/String;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_nodes);
				JNIEnv.DeleteLocalRef (native_callbackName);
				GC.KeepAlive (interactionType);
				GC.KeepAlive (nodes);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
			}
		}

		/// <summary>
		/// Tracks an interaction.
		/// </summary>
		///<param name="interactionType">the type of interaction.</param>
		///<param name="nodes">the nodes the interaction was associated with.</param>
		///<param name="callbackName">the name of the callback associated with the interaction.</param>
		///<param name="timestamp">the time the interaction completed.</param>
		///<param name="sourceInfo">metadata about the interaction, if any.</param>
		///<param name="pageview">the pageview the interaction happened within.</param>
		///<param name="activeContexts">the active contexts when the interaction was captured.</param>
		/// <java-name>
		/// trackInteraction
		/// </java-name>
		[global::Android.Runtime.Register ("trackInteraction", "(Lio/heap/core/api/model/InteractionType;Ljava/util/List;Ljava/lang/String;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;Ljava/util/List;)V", "")]
		public static unsafe void TrackInteraction (global::IO.Heap.Core.Api.Model.InteractionType? interactionType, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? nodes, string? callbackName, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? activeContexts)
		{
			// Three references are created: nodes, callbackName and activeContexts. Each is
			// deleted in finally.
			IntPtr native_nodes = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (nodes);
			IntPtr native_callbackName = JNIEnv.NewString (callbackName);
			IntPtr native_activeContexts = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (activeContexts);
			try {
				// Seven slots, with activeContexts last as in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (interactionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) interactionType).Handle);
				__args [1] = new JniArgumentValue (native_nodes);
				__args [2] = new JniArgumentValue (native_callbackName);
				__args [3] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [4] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [5] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				__args [6] = new JniArgumentValue (native_activeContexts);
				_members.StaticMethods.InvokeVoidMethod ("trackInteraction.(Lio/heap/core/api/model/InteractionType;Ljava/util/List;Ljava/lang/String;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;Ljava/util/List;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_nodes);
				JNIEnv.DeleteLocalRef (native_callbackName);
				JNIEnv.DeleteLocalRef (native_activeContexts);
				GC.KeepAlive (interactionType);
				GC.KeepAlive (nodes);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
				GC.KeepAlive (activeContexts);
			}
		}

		/// <summary>
		/// Tracks an interaction.
		/// </summary>
		///<param name="interactionType">the type of interaction.</param>
		///<param name="nodes">the nodes the interaction was associated with.</param>
		///<param name="sourceInfo">metadata about the interaction, if any.</param>
		///<param name="pageview">the pageview the interaction happened within.</param>
		/// <java-name>
		/// trackInteraction
		/// </java-name>
		[global::Android.Runtime.Register ("trackInteraction", "(Ljava/lang/String;Ljava/util/List;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", "")]
		public static unsafe void TrackInteraction (string? interactionType, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? nodes, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview)
		{
			// This overload takes the interaction type as a plain string. Its sibling takes an
			// InteractionType object and has the same arity. A call whose first argument is the
			// bare literal null matches both, and C# rejects it as ambiguous, so callers must cast
			// null to one of the two types.
			IntPtr native_interactionType = JNIEnv.NewString (interactionType);
			// The interaction type String and the nodes list are both local references owned by
			// this method.
			IntPtr native_nodes = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (nodes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_interactionType);
				__args [1] = new JniArgumentValue (native_nodes);
				__args [2] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [3] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				_members.StaticMethods.InvokeVoidMethod ("trackInteraction.(Ljava/lang/String;Ljava/util/List;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_interactionType);
				JNIEnv.DeleteLocalRef (native_nodes);
				// The interaction type string needs no KeepAlive, because Java got its own String.
				GC.KeepAlive (nodes);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
			}
		}

		/// <summary>
		/// Tracks an interaction.
		/// </summary>
		///<param name="interactionType">the type of interaction.</param>
		///<param name="nodes">the nodes the interaction was associated with.</param>
		///<param name="callbackName">the callback name the interaction associated with.</param>
		///<param name="sourceInfo">the source information to associate with the interaction.</param>
		///<param name="pageview">the pageview the interaction was captured within.</param>
		/// <java-name>
		/// trackInteraction
		/// </java-name>
		[global::Android.Runtime.Register ("trackInteraction", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", "")]
		public static unsafe void TrackInteraction (string? interactionType, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? nodes, string? callbackName, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview)
		{
			// As in the four-argument string overload, a bare null first argument is ambiguous
			// with the InteractionType overload of the same arity.
			IntPtr native_interactionType = JNIEnv.NewString (interactionType);
			IntPtr native_nodes = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (nodes);
			// Three references here: the type String, the nodes list and the callback String.
			IntPtr native_callbackName = JNIEnv.NewString (callbackName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_interactionType);
				__args [1] = new JniArgumentValue (native_nodes);
				__args [2] = new JniArgumentValue (native_callbackName);
				__args [3] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [4] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				_members.StaticMethods.InvokeVoidMethod ("trackInteraction.(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_interactionType);
				JNIEnv.DeleteLocalRef (native_nodes);
				JNIEnv.DeleteLocalRef (native_callbackName);
				GC.KeepAlive (nodes);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
			}
		}

		/// <summary>
		/// Tracks an interaction.
		/// </summary>
		///<param name="interactionType">the type of interaction.</param>
		///<param name="nodes">the nodes the interaction was associated with.</param>
		///<param name="callbackName">the name of the callback.</param>
		///<param name="timestamp">the time the interaction happened.</param>
		///<param name="sourceInfo">the source information associated with the tracked interaction.</param>
		///<param name="pageview">the pageview the interaction was associated with.</param>
		/// <java-name>
		/// trackInteraction
		/// </java-name>
		[global::Android.Runtime.Register ("trackInteraction", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", "")]
		public static unsafe void TrackInteraction (string? interactionType, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? nodes, string? callbackName, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview)
		{
			// A bare null first argument is ambiguous here too, against the six-argument
			// InteractionType overload.
			IntPtr native_interactionType = JNIEnv.NewString (interactionType);
			IntPtr native_nodes = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (nodes);
			// Same references as the five-argument string overload, with the Date in the fourth
			// slot.
			IntPtr native_callbackName = JNIEnv.NewString (callbackName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_interactionType);
				__args [1] = new JniArgumentValue (native_nodes);
				__args [2] = new JniArgumentValue (native_callbackName);
				__args [3] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [4] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [5] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				_members.StaticMethods.InvokeVoidMethod ("trackInteraction.(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_interactionType);
				JNIEnv.DeleteLocalRef (native_nodes);
				JNIEnv.DeleteLocalRef (native_callbackName);
				GC.KeepAlive (nodes);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
			}
		}

		/// <summary>
		/// Tracks an interaction.
		/// </summary>
		///<param name="interactionType">the type of interaction.</param>
		///<param name="nodes">the nodes the interaction was associated with.</param>
		///<param name="callbackName">the callback name associated with the interaction.</param>
		///<param name="timestamp">the time the interaction completed.</param>
		///<param name="sourceInfo">the source information associated with the interaction.</param>
		///<param name="pageview">the pageview the interaction was captured within.</param>
		///<param name="activeContexts">a list of active contexts when the interaction was captured.</param>
		/// <java-name>
		/// trackInteraction
		/// </java-name>
		[global::Android.Runtime.Register ("trackInteraction", "(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;Ljava/util/List;)V", "")]
		public static unsafe void TrackInteraction (string? interactionType, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? nodes, string? callbackName, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview, global::System.Collections.Generic.IList<global::IO.Heap.Core.Api.Model.NodeInfo?>? activeContexts)
		{
			// A bare null first argument is ambiguous with the seven-argument InteractionType
			// overload as well.
			IntPtr native_interactionType = JNIEnv.NewString (interactionType);
			IntPtr native_nodes = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (nodes);
			IntPtr native_callbackName = JNIEnv.NewString (callbackName);
			// Four references are created here, and all four are deleted in finally.
			IntPtr native_activeContexts = global::Android.Runtime.JavaList<global::IO.Heap.Core.Api.Model.NodeInfo?>.ToLocalJniHandle (activeContexts);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_interactionType);
				__args [1] = new JniArgumentValue (native_nodes);
				__args [2] = new JniArgumentValue (native_callbackName);
				__args [3] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [4] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [5] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				__args [6] = new JniArgumentValue (native_activeContexts);
				_members.StaticMethods.InvokeVoidMethod ("trackInteraction.(Ljava/lang/String;Ljava/util/List;Ljava/lang/String;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;Ljava/util/List;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_interactionType);
				JNIEnv.DeleteLocalRef (native_nodes);
				JNIEnv.DeleteLocalRef (native_callbackName);
				JNIEnv.DeleteLocalRef (native_activeContexts);
				GC.KeepAlive (nodes);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
				GC.KeepAlive (activeContexts);
			}
		}

		/// <summary>
		/// Tracks a pageview.
		/// </summary>
		///<param name="properties">The properties to use in the pageview.</param>
		///<returns>The pageview that was tracked.</returns>
		/// <java-name>
		/// trackPageview
		/// </java-name>
		[global::Android.Runtime.Register ("trackPageview", "(Lio/heap/core/api/plugin/model/PageviewProperties;)Lio/heap/core/api/plugin/model/Pageview;", "")]
		public static unsafe global::IO.Heap.Core.Api.Plugin.Model.Pageview? TrackPageview (global::IO.Heap.Core.Api.Plugin.Model.PageviewProperties? properties)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// PageviewProperties is a bound class, so its Handle is used directly; null
				// reaches Java as null.
				__args [0] = new JniArgumentValue (properties == null ? IntPtr.Zero : properties.Handle);
				// The result is a local reference. Java may return null, which GetObject maps to a
				// null Pageview.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("trackPageview.(Lio/heap/core/api/plugin/model/PageviewProperties;)Lio/heap/core/api/plugin/model/Pageview;", __args);
				// TransferLocalRef gives the local reference to the returned wrapper, so it is not
				// deleted in finally. The finally block still runs after this expression is
				// evaluated, so the arguments stay alive until the result has been wrapped.
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Plugin.Model.Pageview> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (properties);
			}
		}

		/// <summary>
		/// Tracks a pageview.
		/// </summary>
		///<param name="properties">The properties to use in the pageview.</param>
		///<param name="timestamp">the time to use in the pageview.</param>
		///<returns>The pageview that was tracked.</returns>
		/// <java-name>
		/// trackPageview
		/// </java-name>
		[global::Android.Runtime.Register ("trackPageview", "(Lio/heap/core/api/plugin/model/PageviewProperties;Ljava/util/Date;)Lio/heap/core/api/plugin/model/Pageview;", "")]
		public static unsafe global::IO.Heap.Core.Api.Plugin.Model.Pageview? TrackPageview (global::IO.Heap.Core.Api.Plugin.Model.PageviewProperties? properties, global::Java.Util.Date? timestamp)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (properties == null ? IntPtr.Zero : properties.Handle);
				// The Date occupies the second slot, as in the descriptor.
				__args [1] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("trackPageview.(Lio/heap/core/api/plugin/model/PageviewProperties;Ljava/util/Date;)Lio/heap/core/api/plugin/model/Pageview;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Plugin.Model.Pageview> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (properties);
				GC.KeepAlive (timestamp);
			}
		}

		/// <summary>
		/// Tracks a pageview.
		/// </summary>
		///<param name="properties">The properties to use in the pageview.</param>
		///<param name="timestamp">the time to use as the tracked pageview timestamp.</param>
		///<param name="sourceInfo">the source information to use in the tracked pageview.</param>
		///<returns>The pageview that was tracked.</returns>
		/// <java-name>
		/// trackPageview
		/// </java-name>
		[global::Android.Runtime.Register ("trackPageview", "(Lio/heap/core/api/plugin/model/PageviewProperties;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;)Lio/heap/core/api/plugin/model/Pageview;", "")]
		public static unsafe global::IO.Heap.Core.Api.Plugin.Model.Pageview? TrackPageview (global::IO.Heap.Core.Api.Plugin.Model.PageviewProperties? properties, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (properties == null ? IntPtr.Zero : properties.Handle);
				__args [1] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				// SourceInfo occupies the third slot.
				__args [2] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("trackPageview.(Lio/heap/core/api/plugin/model/PageviewProperties;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;)Lio/heap/core/api/plugin/model/Pageview;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Plugin.Model.Pageview> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (properties);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
			}
		}

		/// <summary>
		/// Tracks a pageview.
		/// </summary>
		///<param name="properties">the properties to use in the pageview.</param>
		///<param name="timestamp">the time of the tracked pageview.</param>
		///<param name="sourceInfo">the source info to use in the tracked pageview.</param>
		///<param name="bridge">the runtime bridge associated with the pageview.</param>
		///<returns>the pageview that was tracked.</returns>
		/// <java-name>
		/// trackPageview
		/// </java-name>
		[global::Android.Runtime.Register ("trackPageview", "(Lio/heap/core/api/plugin/model/PageviewProperties;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/contract/RuntimeBridge;)Lio/heap/core/api/plugin/model/Pageview;", "")]
		public static unsafe global::IO.Heap.Core.Api.Plugin.Model.Pageview? TrackPageview (global::IO.Heap.Core.Api.Plugin.Model.PageviewProperties? properties, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Contract.IRuntimeBridge? bridge)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (properties == null ? IntPtr.Zero : properties.Handle);
				__args [1] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [2] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				// The bridge must derive from Java.Lang.Object, as in AddRuntimeBridge.
				__args [3] = new JniArgumentValue (bridge == null ? IntPtr.Zero : ((global::Java.Lang.Object) bridge).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("trackPageview.(Lio/heap/core/api/plugin/model/PageviewProperties;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/contract/RuntimeBridge;)Lio/heap/core/api/plugin/model/Pageview;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Plugin.Model.Pageview> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (properties);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (bridge);
			}
		}

		/// <summary>
		/// Tracks a pageview.
		/// </summary>
		///<param name="properties">The properties to use in the pageview.</param>
		///<param name="timestamp">The time of the tracked pageview.</param>
		///<param name="sourceInfo">The source info to use for the tracked pageview.</param>
		///<param name="bridge">The runtime bridge associated with the pageview.</param>
		///<param name="userInfo">additional information about the pageview.</param>
		///<returns>The pageview that was tracked.</returns>
		/// <java-name>
		/// trackPageview
		/// </java-name>
		[global::Android.Runtime.Register ("trackPageview", "(Lio/heap/core/api/plugin/model/PageviewProperties;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/contract/RuntimeBridge;Ljava/lang/Object;)Lio/heap/core/api/plugin/model/Pageview;", "")]
		public static unsafe global::IO.Heap.Core.Api.Plugin.Model.Pageview? TrackPageview (global::IO.Heap.Core.Api.Plugin.Model.PageviewProperties? properties, global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Contract.IRuntimeBridge? bridge, global::Java.Lang.Object? userInfo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (properties == null ? IntPtr.Zero : properties.Handle);
				__args [1] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [2] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				__args [3] = new JniArgumentValue (bridge == null ? IntPtr.Zero : ((global::Java.Lang.Object) bridge).Handle);
				// userInfo is passed as a plain java.lang.Object, so any Java-backed object or
				// null is accepted.
				__args [4] = new JniArgumentValue (userInfo == null ? IntPtr.Zero : userInfo.Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("trackPageview.(Lio/heap/core/api/plugin/model/PageviewProperties;Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/contract/RuntimeBridge;Ljava/lang/Object;)Lio/heap/core/api/plugin/model/Pageview;", __args);
				// The result is wrapped as in the one-argument overload, and ownership of its
				// local reference passes to the wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Plugin.Model.Pageview> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (properties);
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (bridge);
				GC.KeepAlive (userInfo);
			}
		}

		/// <summary>
		/// Creates an uncommitted interaction event.
		/// </summary>
		///<returns>The created interaction event.</returns>
		/// <java-name>
		/// uncommittedInteractionEvent
		/// </java-name>
		[global::Android.Runtime.Register ("uncommittedInteractionEvent", "()Lio/heap/core/api/model/InteractionEvent;", "")]
		public static unsafe global::IO.Heap.Core.Api.Model.InteractionEvent? UncommittedInteractionEvent ()
		{
			// There are no arguments and no references of its own to release. The result's local
			// reference passes to the returned wrapper, and a Java null becomes null.
			return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Model.InteractionEvent> (_members.StaticMethods.InvokeObjectMethod ("uncommittedInteractionEvent.()Lio/heap/core/api/model/InteractionEvent;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Creates an uncommitted interaction event.
		/// </summary>
		///<param name="timestamp">the time to associate with the interaction.</param>
		///<returns>The created interaction event.</returns>
		/// <java-name>
		/// uncommittedInteractionEvent
		/// </java-name>
		[global::Android.Runtime.Register ("uncommittedInteractionEvent", "(Ljava/util/Date;)Lio/heap/core/api/model/InteractionEvent;", "")]
		public static unsafe global::IO.Heap.Core.Api.Model.InteractionEvent? UncommittedInteractionEvent (global::Java.Util.Date? timestamp)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null timestamp reaches Java as null.
				__args [0] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("uncommittedInteractionEvent.(Ljava/util/Date;)Lio/heap/core/api/model/InteractionEvent;", __args);
				// Same ownership transfer as the no-argument overload.
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Model.InteractionEvent> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (timestamp);
			}
		}

		/// <summary>
		/// Creates an uncommitted interaction event.
		/// </summary>
		///<param name="timestamp">the time to associate with the interaction.</param>
		///<param name="sourceInfo">the source information to associate with the interaction.</param>
		///<returns>The created interaction event.</returns>
		/// <java-name>
		/// uncommittedInteractionEvent
		/// </java-name>
		[global::Android.Runtime.Register ("uncommittedInteractionEvent", "(Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;)Lio/heap/core/api/model/InteractionEvent;", "")]
		public static unsafe global::IO.Heap.Core.Api.Model.InteractionEvent? UncommittedInteractionEvent (global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				// SourceInfo occupies the second slot, after the Date.
				__args [1] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("uncommittedInteractionEvent.(Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;)Lio/heap/core/api/model/InteractionEvent;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Model.InteractionEvent> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
			}
		}

		/// <summary>
		/// Creates an uncommitted interaction event.
		/// </summary>
		///<param name="timestamp">the time to associate with the interaction.</param>
		///<param name="sourceInfo">the source information to associate with the interaction.</param>
		///<param name="pageview">the pageview to associate with the interaction.</param>
		///<returns>The created interaction event.</returns>
		/// <java-name>
		/// uncommittedInteractionEvent
		/// </java-name>
		[global::Android.Runtime.Register ("uncommittedInteractionEvent", "(Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)Lio/heap/core/api/model/InteractionEvent;", "")]
		public static unsafe global::IO.Heap.Core.Api.Model.InteractionEvent? UncommittedInteractionEvent (global::Java.Util.Date? timestamp, global::IO.Heap.Core.Api.Plugin.Model.SourceInfo? sourceInfo, global::IO.Heap.Core.Api.Plugin.Model.Pageview? pageview)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
				__args [1] = new JniArgumentValue (sourceInfo == null ? IntPtr.Zero : sourceInfo.Handle);
				// The Pageview occupies the third slot, matching the descriptor's last parameter.
				__args [2] = new JniArgumentValue (pageview == null ? IntPtr.Zero : pageview.Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("uncommittedInteractionEvent.(Ljava/util/Date;Lio/heap/core/api/plugin/model/SourceInfo;Lio/heap/core/api/plugin/model/Pageview;)Lio/heap/core/api/model/InteractionEvent;", __args);
				// Ownership of the result's local reference passes to the wrapper. Finally then
				// keeps all three arguments alive until this has happened.
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Api.Model.InteractionEvent> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (timestamp);
				GC.KeepAlive (sourceInfo);
				GC.KeepAlive (pageview);
			}
		}
	}
}
