// Stand-in for the native diagnostic engine behind 012 (asapicsharp): the entry points written by
// hand, and the runtime the generated ones (asapicsharpPINVOKE.cs) use.
using System;
using System.Runtime.InteropServices;
using meldanix;

namespace asapi {

partial class asapicsharpPINVOKE {
  internal class SWIGPendingException : SwigPending<asapicsharpPINVOKE> {
  }

  /// <summary>An engine object of a kind (its class name) that the model does not describe yet.</summary>
  internal class EngineObject {
    public readonly string Kind;

    public EngineObject(string kind) {
      Kind = kind;
    }
  }

  private static IntPtr New(string kind) {
    return NativeHeap.Ptr(new EngineObject(kind));
  }

  private static IntPtr S(string value) {
    return NativeHeap.Str(value);
  }

  /// <summary>
  /// The licence check: nothing here is licensed, so it always refuses.
  /// </summary>
  public static void checkAuthentication() {
    SWIGPendingException.Set(new UnauthorizedAccessException("The licence could not be authenticated."));
  }
}

}
