#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Heap.Core {
	/// <summary>
	/// Register ties this sealed managed type to the JNI class name io/heap/core/Options, and every
	/// member below is called nonvirtually on that class. DoNotGenerateAcw=true means no Android
	/// callable wrapper is made for it, so Java code cannot see or subclass this managed type.
	/// </summary>
	[global::Android.Runtime.Register ("io/heap/core/Options", DoNotGenerateAcw=true)]
	internal sealed class Options : global::Java.Lang.Object {
		/// <summary>
		/// This is the one lookup table for the Java class's constructors, methods and class
		/// reference, shared by all Options instances. It is built once per type from the JNI name.
		/// The member id strings below are only resolved through it when they are used, so a
		/// mistyped signature string fails when that member is first called, not at build time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/heap/core/Options", typeof (global::IO.Heap.Core.Options));

		/// <summary>
		/// This is the raw JNI handle of the Java class object, read from _members. The new
		/// modifier hides the base member of the same name, so code that goes through this type
		/// gets the Options class and not a parent's.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's _members makes the Java.Lang.Object base route its own JNI lookups
		/// through the Options table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the Java class handle and the
		/// managed peer type this wrapper stands for. Both come from _members, so they always agree
		/// with class_ref.
		/// </summary>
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
		/// This constructor wraps an existing Java reference and creates no new Java object.
		/// transfer says whether this peer takes over the given local reference, copies it, or
		/// leaves it alone. GetObject relies on a constructor like this when Copy or Builder.Build
		/// hand back an Options.
		/// </summary>
		internal Options (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/constructor[@name='Options' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Options () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this peer was already bound to a Java object before the body
			// ran. Making another Java instance would leave two Java objects for one managed peer,
			// so the constructor returns at once.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creation takes two steps, both named by the signature "()V" of the Java no-argument
			// constructor. Passing this.GetType() tells the lookup which managed type is being
			// built.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// SetHandle with TransferLocalRef gives the returned local reference to this peer,
			// which then owns it. This must happen between the two create calls so that
			// FinishCreateInstance sees this object already bound to the new Java instance.
			base.SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// This finishes the Java constructor call. Its signature and argument pointer must be
			// the same ones given to StartCreateInstance, or the constructor that runs will not
			// match the instance that was started.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/constructor[@name='Options' and count(parameter)=1 and parameter[1][@type='java.net.URI']]"
		[Register (".ctor", "(Ljava/net/URI;)V", "")]
		public unsafe Options (global::Java.Net.URI? baseUri) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// This is the same early return as in the no-argument constructor, for a peer that
			// already has a Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The array has one JNI argument slot per parameter. stackalloc puts it on the
				// stack, so the pointer is only valid until this constructor returns, and it must
				// not be stored.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null baseUri reaches Java as a null reference (IntPtr.Zero). Otherwise the
				// wrapper's current JNI handle is passed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((baseUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseUri).Handle);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URI;)V", this.GetType (), __args);
				base.SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URI;)V", this, __args);
			} finally {
				// KeepAlive keeps baseUri reachable until the JNI calls above have returned, so
				// the wrapper cannot be collected and its handle released while Java may still
				// read it. It sits in finally so it also covers a call that throws.
				global::System.GC.KeepAlive (baseUri);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/constructor[@name='Options' and count(parameter)=2 and parameter[1][@type='java.net.URI'] and parameter[2][@type='double']]"
		[Register (".ctor", "(Ljava/net/URI;D)V", "")]
		public unsafe Options (global::Java.Net.URI? baseUri, double uploadInterval) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// This overload adds uploadInterval. The signature "(Ljava/net/URI;D)V" puts the URI
			// at index 0 and the double at index 1, and __args must be filled in that order.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((baseUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseUri).Handle);
				// The double is passed by value in its slot, so only baseUri, a managed wrapper
				// the garbage collector could free, needs the KeepAlive below.
				__args [1] = new global::Java.Interop.JniArgumentValue (uploadInterval);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URI;D)V", this.GetType (), __args);
				base.SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URI;D)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (baseUri);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/constructor[@name='Options' and count(parameter)=3 and parameter[1][@type='java.net.URI'] and parameter[2][@type='double'] and parameter[3][@type='boolean']]"
		[Register (".ctor", "(Ljava/net/URI;DZ)V", "")]
		public unsafe Options (global::Java.Net.URI? baseUri, double uploadInterval, bool captureAdvertiserId) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Each longer overload adds one trailing parameter to the previous one. With three,
			// the signature gains a Z for the boolean captureAdvertiserId at index 2.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((baseUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseUri).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (uploadInterval);
				// A C# bool becomes a JNI boolean in its own slot, so a true captureAdvertiserId
				// reaches the Java constructor as its third argument.
				__args [2] = new global::Java.Interop.JniArgumentValue (captureAdvertiserId);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URI;DZ)V", this.GetType (), __args);
				base.SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URI;DZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (baseUri);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/constructor[@name='Options' and count(parameter)=4 and parameter[1][@type='java.net.URI'] and parameter[2][@type='double'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
		[Register (".ctor", "(Ljava/net/URI;DZZ)V", "")]
		public unsafe Options (global::Java.Net.URI? baseUri, double uploadInterval, bool captureAdvertiserId, bool disableInteractionTextCapture) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The four-parameter overload adds disableInteractionTextCapture at index 3. The
			// signature "(Ljava/net/URI;DZZ)V" must list one Z for each boolean.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((baseUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseUri).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (uploadInterval);
				__args [2] = new global::Java.Interop.JniArgumentValue (captureAdvertiserId);
				// The booleans share one JNI type, so putting two of them in the wrong slots still
				// compiles and runs. Java would then get the values under the wrong parameters;
				// keep the slot order in step with the parameter order.
				__args [3] = new global::Java.Interop.JniArgumentValue (disableInteractionTextCapture);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URI;DZZ)V", this.GetType (), __args);
				base.SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URI;DZZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (baseUri);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/constructor[@name='Options' and count(parameter)=5 and parameter[1][@type='java.net.URI'] and parameter[2][@type='double'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
		[Register (".ctor", "(Ljava/net/URI;DZZZ)V", "")]
		public unsafe Options (global::Java.Net.URI? baseUri, double uploadInterval, bool captureAdvertiserId, bool disableInteractionTextCapture, bool startSessionImmediately) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The five-parameter overload adds startSessionImmediately at index 4, and the rest of
			// the layout is unchanged.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue ((baseUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseUri).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (uploadInterval);
				__args [2] = new global::Java.Interop.JniArgumentValue (captureAdvertiserId);
				__args [3] = new global::Java.Interop.JniArgumentValue (disableInteractionTextCapture);
				__args [4] = new global::Java.Interop.JniArgumentValue (startSessionImmediately);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URI;DZZZ)V", this.GetType (), __args);
				base.SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URI;DZZZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (baseUri);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/constructor[@name='Options' and count(parameter)=6 and parameter[1][@type='java.net.URI'] and parameter[2][@type='double'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean']]"
		[Register (".ctor", "(Ljava/net/URI;DZZZZ)V", "")]
		public unsafe Options (global::Java.Net.URI? baseUri, double uploadInterval, bool captureAdvertiserId, bool disableInteractionTextCapture, bool startSessionImmediately, bool disableInteractionAccessibilityLabelCapture) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// This constructor takes all six values that Copy also takes, in the same order. Its
			// signature ends in four Z codes for the booleans at indexes 2 to 5.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new global::Java.Interop.JniArgumentValue ((baseUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseUri).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (uploadInterval);
				__args [2] = new global::Java.Interop.JniArgumentValue (captureAdvertiserId);
				__args [3] = new global::Java.Interop.JniArgumentValue (disableInteractionTextCapture);
				__args [4] = new global::Java.Interop.JniArgumentValue (startSessionImmediately);
				// The last slot, index 5, carries disableInteractionAccessibilityLabelCapture to
				// match the final Z in the signature.
				__args [5] = new global::Java.Interop.JniArgumentValue (disableInteractionAccessibilityLabelCapture);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URI;DZZZZ)V", this.GetType (), __args);
				base.SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URI;DZZZZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (baseUri);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/field[@name='DEFAULT_CAPTURE_AD_ID']"
		[Register ("DEFAULT_CAPTURE_AD_ID")]
		public const bool DefaultCaptureAdId = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/field[@name='DEFAULT_DISABLE_INTERACTION_ACCESSIBILITY_LABEL_CAPTURE']"
		[Register ("DEFAULT_DISABLE_INTERACTION_ACCESSIBILITY_LABEL_CAPTURE")]
		public const bool DefaultDisableInteractionAccessibilityLabelCapture = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/field[@name='DEFAULT_DISABLE_INTERACTION_TEXT_CAPTURE']"
		[Register ("DEFAULT_DISABLE_INTERACTION_TEXT_CAPTURE")]
		public const bool DefaultDisableInteractionTextCapture = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/field[@name='DEFAULT_START_SESSION_IMMEDIATELY']"
		[Register ("DEFAULT_START_SESSION_IMMEDIATELY")]
		public const bool DefaultStartSessionImmediately = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/field[@name='DEFAULT_UPLOAD_INTERVAL']"
		[Register ("DEFAULT_UPLOAD_INTERVAL")]
		public const double DefaultUploadInterval = 15.0;

		/// <summary>
		/// BaseUri has a getter only, and each read calls the Java method getBaseUri, so no value
		/// is kept on the managed side. Two reads in a row make two JNI calls.
		/// </summary>
		public unsafe global::Java.Net.URI? BaseUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='getBaseUri' and count(parameter)=0]"
			[Register ("getBaseUri", "()Ljava/net/URI;", "")]
			get {
				// The id is the Java method name, a dot, then its JNI signature; _members turns it
				// into a Java method ID.
				const string __id = "getBaseUri.()Ljava/net/URI;";
				// A nonvirtual call runs exactly the Options implementation of getBaseUri. With no
				// arguments, the argument pointer is null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference (TransferLocalRef) and gives
				// back a managed URI wrapper, or null when Java returned null.
				return global::Java.Lang.Object.GetObject<global::Java.Net.URI> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The boolean getters read straight through JNI. A primitive result needs no reference
		/// cleanup and no wrapping.
		/// </summary>
		public unsafe bool CaptureAdvertiserId {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='getCaptureAdvertiserId' and count(parameter)=0]"
			[Register ("getCaptureAdvertiserId", "()Z", "")]
			get {
				const string __id = "getCaptureAdvertiserId.()Z";
				// InvokeNonvirtualBooleanMethod returns the Java boolean already converted to a C#
				// bool.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Like CaptureAdvertiserId, this getter makes a JNI call on each read and returns the Java
		/// value unchanged.
		/// </summary>
		public unsafe bool DisableInteractionAccessibilityLabelCapture {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='getDisableInteractionAccessibilityLabelCapture' and count(parameter)=0]"
			[Register ("getDisableInteractionAccessibilityLabelCapture", "()Z", "")]
			get {
				const string __id = "getDisableInteractionAccessibilityLabelCapture.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The text-capture flag is read from Java on each access, with no caching here.
		/// </summary>
		public unsafe bool DisableInteractionTextCapture {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='getDisableInteractionTextCapture' and count(parameter)=0]"
			[Register ("getDisableInteractionTextCapture", "()Z", "")]
			get {
				const string __id = "getDisableInteractionTextCapture.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// StartSessionImmediately reports whatever value the Java object holds, with no check on
		/// the managed side.
		/// </summary>
		public unsafe bool StartSessionImmediately {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='getStartSessionImmediately' and count(parameter)=0]"
			[Register ("getStartSessionImmediately", "()Z", "")]
			get {
				const string __id = "getStartSessionImmediately.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// UploadInterval returns the double exactly as Java stores it. No range check or unit
		/// conversion happens in this wrapper.
		/// </summary>
		public unsafe double UploadInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='getUploadInterval' and count(parameter)=0]"
			[Register ("getUploadInterval", "()D", "")]
			get {
				const string __id = "getUploadInterval.()D";
				var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/net/URI;", "")]
		public unsafe global::Java.Net.URI? Component1 ()
		{
			// Component1 calls the Java method component1 and returns a URI, the same type as the
			// first constructor parameter, wrapped the same way as in BaseUri.
			const string __id = "component1.()Ljava/net/URI;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Net.URI> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()D", "")]
		public unsafe double Component2 ()
		{
			// Component2 returns a double, and Component3 through Component6 return booleans.
			// Their result types follow the order of the constructor's parameter types.
			const string __id = "component2.()D";
			var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Z", "")]
		public unsafe bool Component3 ()
		{
			// Like the getters, each ComponentN makes one nonvirtual JNI call with no arguments.
			const string __id = "component3.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Z", "")]
		public unsafe bool Component4 ()
		{
			const string __id = "component4.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()Z", "")]
		public unsafe bool Component5 ()
		{
			const string __id = "component5.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='component6' and count(parameter)=0]"
		[Register ("component6", "()Z", "")]
		public unsafe bool Component6 ()
		{
			// Component6 is the last of the set and matches the sixth constructor parameter's
			// type, a boolean.
			const string __id = "component6.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options']/method[@name='copy' and count(parameter)=6 and parameter[1][@type='java.net.URI'] and parameter[2][@type='double'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean']]"
		[Register ("copy", "(Ljava/net/URI;DZZZZ)Lio/heap/core/Options;", "")]
		public unsafe global::IO.Heap.Core.Options? Copy (global::Java.Net.URI? baseUri, double uploadInterval, bool captureAdvertiserId, bool disableInteractionTextCapture, bool startSessionImmediately, bool disableInteractionAccessibilityLabelCapture)
		{
			// Copy asks the Java object for an Options built from the six values given. None of
			// them is filled in from this instance on the managed side, so the caller supplies all
			// six.
			try {
				const string __id = "copy.(Ljava/net/URI;DZZZZ)Lio/heap/core/Options;";
				// The six slots follow the order in the signature: URI, double, then four
				// booleans, the same layout as the six-parameter constructor.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new global::Java.Interop.JniArgumentValue ((baseUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseUri).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (uploadInterval);
				__args [2] = new global::Java.Interop.JniArgumentValue (captureAdvertiserId);
				__args [3] = new global::Java.Interop.JniArgumentValue (disableInteractionTextCapture);
				__args [4] = new global::Java.Interop.JniArgumentValue (startSessionImmediately);
				__args [5] = new global::Java.Interop.JniArgumentValue (disableInteractionAccessibilityLabelCapture);
				// This is called on this instance with the six values. The result comes back as a
				// Java object reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject wraps the result as Options through the wrapping constructor, taking
				// over its local reference, or returns null if Java returned null.
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Options> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// baseUri is kept alive through the call, as in the constructors.
				global::System.GC.KeepAlive (baseUri);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.heap.core']/class[@name='Options.Builder']"
		[global::Android.Runtime.Register ("io/heap/core/Options$Builder", DoNotGenerateAcw=true)]
		internal sealed class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Builder has its own lookup table, keyed by the nested JNI name
			/// io/heap/core/Options$Builder. It hides the outer _members, so every member id in
			/// Builder is resolved against the Builder class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/heap/core/Options$Builder", typeof (global::IO.Heap.Core.Options.Builder));

			/// <summary>
			/// This returns the JNI handle of the Builder class, not the Options class.
			/// </summary>
			internal static new global::System.IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returning Builder's table routes the base class's lookups to the nested Java
				// class.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				// As in Options, the threshold members report the Builder class handle and managed
				// type.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// This wrapping constructor is what GetObject uses when each setter hands back a
			/// Builder.
			/// </summary>
			internal Builder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.heap.core']/class[@name='Options.Builder']/constructor[@name='Options.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// If the peer is already bound to a Java object, no second Java Builder is
				// created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// This starts the Java no-argument Builder constructor; SetHandle and
				// FinishCreateInstance must follow in this order.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				base.SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lio/heap/core/Options;", "")]
			public unsafe global::IO.Heap.Core.Options? Build ()
			{
				// Build turns the Java builder's current state into an Options through the Java
				// build method. The setters must be called before it for their values to count.
				const string __id = "build.()Lio/heap/core/Options;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The Java result is wrapped as Options, with ownership of the local reference
				// taken over.
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Options> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options.Builder']/method[@name='setBaseUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBaseUri", "(Ljava/lang/String;)Lio/heap/core/Options$Builder;", "")]
			public unsafe global::IO.Heap.Core.Options.Builder? SetBaseUri (string? baseUri)
			{
				// This overload takes the base URI as text and leaves it to Java to handle that
				// text.
				const string __id = "setBaseUri.(Ljava/lang/String;)Lio/heap/core/Options$Builder;";
				// NewString makes a Java string local reference from the C# string. This method
				// owns that reference and must free it.
				IntPtr native_baseUri = global::Android.Runtime.JNIEnv.NewString (baseUri);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_baseUri);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Each setter returns a Builder wrapper, so calls chain, for example new
					// Builder().SetUploadInterval(30.0).Build().
					return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Options.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The string's local reference is deleted in finally, after the call, whether
					// it succeeded or threw, so repeated calls do not pile up local references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_baseUri);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options.Builder']/method[@name='setBaseUri' and count(parameter)=1 and parameter[1][@type='java.net.URI']]"
			[Register ("setBaseUri", "(Ljava/net/URI;)Lio/heap/core/Options$Builder;", "")]
			public unsafe global::IO.Heap.Core.Options.Builder? SetBaseUri (global::Java.Net.URI baseUri)
			{
				// This overload passes an existing java.net.URI. A null value still reaches Java
				// as IntPtr.Zero.
				try {
					const string __id = "setBaseUri.(Ljava/net/URI;)Lio/heap/core/Options$Builder;";
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((baseUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseUri).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Options.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// KeepAlive is used here instead of DeleteLocalRef because the handle belongs
					// to the URI wrapper, not to this method.
					global::System.GC.KeepAlive (baseUri);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options.Builder']/method[@name='setShouldCaptureAdvertiserId' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShouldCaptureAdvertiserId", "(Z)Lio/heap/core/Options$Builder;", "")]
			public unsafe global::IO.Heap.Core.Options.Builder? SetShouldCaptureAdvertiserId (bool captureAdvertiserId)
			{
				// The boolean setters pass their single value by value, so no cleanup or KeepAlive
				// is needed.
				const string __id = "setShouldCaptureAdvertiserId.(Z)Lio/heap/core/Options$Builder;";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (captureAdvertiserId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned Builder wraps whatever Java returned, so later setters in a chain
				// act on that object.
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Options.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options.Builder']/method[@name='setShouldDisableInteractionAccessibilityLabelCapture' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShouldDisableInteractionAccessibilityLabelCapture", "(Z)Lio/heap/core/Options$Builder;", "")]
			public unsafe global::IO.Heap.Core.Options.Builder? SetShouldDisableInteractionAccessibilityLabelCapture (bool disableInteractionAccessibilityLabelCapture)
			{
				// This setter sends its flag to
				// setShouldDisableInteractionAccessibilityLabelCapture with the signature
				// "(Z)Lio/heap/core/Options$Builder;".
				const string __id = "setShouldDisableInteractionAccessibilityLabelCapture.(Z)Lio/heap/core/Options$Builder;";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (disableInteractionAccessibilityLabelCapture);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Options.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options.Builder']/method[@name='setShouldDisableInteractionTextCapture' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShouldDisableInteractionTextCapture", "(Z)Lio/heap/core/Options$Builder;", "")]
			public unsafe global::IO.Heap.Core.Options.Builder? SetShouldDisableInteractionTextCapture (bool disableInteractionTextCapture)
			{
				// This setter passes the text-capture flag through one boolean slot.
				const string __id = "setShouldDisableInteractionTextCapture.(Z)Lio/heap/core/Options$Builder;";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (disableInteractionTextCapture);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Options.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options.Builder']/method[@name='setShouldStartSessionImmediately' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setShouldStartSessionImmediately", "(Z)Lio/heap/core/Options$Builder;", "")]
			public unsafe global::IO.Heap.Core.Options.Builder? SetShouldStartSessionImmediately (bool startSessionImmediately)
			{
				// This setter passes the start-session flag the same way, with no managed-side
				// state.
				const string __id = "setShouldStartSessionImmediately.(Z)Lio/heap/core/Options$Builder;";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (startSessionImmediately);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Options.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.heap.core']/class[@name='Options.Builder']/method[@name='setUploadInterval' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setUploadInterval", "(D)Lio/heap/core/Options$Builder;", "")]
			public unsafe global::IO.Heap.Core.Options.Builder? SetUploadInterval (double uploadInterval)
			{
				// The interval is sent as a JNI double with no range check here, so 0 or a
				// negative value goes straight to Java.
				const string __id = "setUploadInterval.(D)Lio/heap/core/Options$Builder;";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (uploadInterval);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The last setter returns the chained Builder, like the others.
				return global::Java.Lang.Object.GetObject<global::IO.Heap.Core.Options.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}
	}
}
