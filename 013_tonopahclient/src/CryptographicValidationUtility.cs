/*
 * Wraps a native signature and hash checker. Each method passes its arguments and the held native
 * pointer through P/Invoke to a matching native entry point, then rethrows any exception the
 * native side left pending. Keys come from protected XML, PEM or DER input. The verify methods
 * check XML documents, files, raw buffers or file hashes and return a bool. Error text is read
 * with getErrors and reset with clearErrors. Overloads that omit the hash algorithm call a
 * separate native entry that takes none.
 */
namespace tonopahclient {
using System;
using System.Runtime.InteropServices;

using meldanix;
public class CryptographicValidationUtility : IDisposable {
  /// <summary>
  /// Address of the native object. HandleRef also keeps this wrapper reachable until each P/Invoke
  /// call that receives it returns, so the finalizer cannot run partway through a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native object and must delete it. False for borrowed
  /// pointers, which Dispose only forgets.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Adopts an existing native pointer. cMemoryOwn decides whether Dispose later deletes it.
  /// </summary>
  internal CryptographicValidationUtility(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer and nothing is
  /// thrown here.
  /// </summary>
  internal static HandleRef getCPtr(CryptographicValidationUtility obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CryptographicValidationUtility() {
    Dispose();
  }
  
  public virtual void Dispose() {
    // The lock makes concurrent or repeated Dispose calls delete the native object at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete call, so a nested Dispose on the same thread cannot delete
          // the object twice.
          swigCMemOwn = false;
          tonopahclientcsharpPINVOKE.delete_CryptographicValidationUtility(swigCPtr);
        }
        // A zero handle makes later Dispose calls no-ops, and getCPtr then hands out a null
        // pointer for this object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even for non-owning wrappers, since the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Creates a fresh native object and owns it, so disposing this wrapper deletes it.
  /// </summary>
  public CryptographicValidationUtility() : this(tonopahclientcsharpPINVOKE.new_CryptographicValidationUtility(), true) {
  }

  public bool LoadProtectedPublicKey(string certStoreName, string xmlContent, CryptographicValidationHash alg) {
    // The enum is passed as its underlying int value.
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_0(swigCPtr, certStoreName, xmlContent, (int)alg);
    // Native code cannot throw across the P/Invoke boundary. It records the exception as pending,
    // and it is rethrown here before the result is returned.
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool LoadProtectedPublicKey(string certStoreName, string xmlContent) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_1(swigCPtr, certStoreName, xmlContent);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// matchingCertName is passed as the pointer from MeldanixStringReference.getNativePtr. The plain
  /// string arguments are marshalled instead.
  /// </summary>
  public bool LoadProtectedPublicKey(string certStoreName, string xmlContent, MeldanixStringReference matchingCertName, CryptographicValidationHash alg) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_2(swigCPtr, certStoreName, xmlContent, MeldanixStringReference.getNativePtr(matchingCertName), (int)alg);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool LoadProtectedPublicKey(string certStoreName, string xmlContent, MeldanixStringReference matchingCertName) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_3(swigCPtr, certStoreName, xmlContent, MeldanixStringReference.getNativePtr(matchingCertName));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool LoadPublicKeyFromPem(string pemPublicKey) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_LoadPublicKeyFromPem(swigCPtr, pemPublicKey);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The DER bytes are passed as the ByteBuffer's native pointer. A null buffer becomes a null
  /// pointer through getCPtr.
  /// </summary>
  public bool LoadPublicKeyFromDer(SWIGTYPE_p_meldanix__ByteBuffer derPublicKey) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_LoadPublicKeyFromDer(swigCPtr, SWIGTYPE_p_meldanix__ByteBuffer.getCPtr(derPublicKey));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool VerifyXmlSignature(string xmlContent, CryptographicValidationHash alg) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifyXmlSignature__SWIG_0(swigCPtr, xmlContent, (int)alg);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool VerifyXmlSignature(string xmlContent) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifyXmlSignature__SWIG_1(swigCPtr, xmlContent);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// doc is passed as its native pointer alongside the XML text. A null doc reaches native code as
  /// a null pointer.
  /// </summary>
  public bool VerifyXmlSignature(SWIGTYPE_p_meldanix__XmlDocument doc, string xmlContent, CryptographicValidationHash alg) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifyXmlSignature__SWIG_2(swigCPtr, SWIGTYPE_p_meldanix__XmlDocument.getCPtr(doc), xmlContent, (int)alg);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool VerifyXmlSignature(SWIGTYPE_p_meldanix__XmlDocument doc, string xmlContent) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifyXmlSignature__SWIG_3(swigCPtr, SWIGTYPE_p_meldanix__XmlDocument.getCPtr(doc), xmlContent);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// pSignature is an opaque native pointer and sigLength is forwarded unchanged, so the caller
  /// must keep the two consistent.
  /// </summary>
  public bool VerifyFileSignature(string filepath, SWIGTYPE_p_unsigned_char pSignature, uint sigLength, CryptographicValidationHash alg) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifyFileSignature__SWIG_0(swigCPtr, filepath, SWIGTYPE_p_unsigned_char.getCPtr(pSignature), sigLength, (int)alg);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool VerifyFileSignature(string filepath, SWIGTYPE_p_unsigned_char pSignature, uint sigLength) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifyFileSignature__SWIG_1(swigCPtr, filepath, SWIGTYPE_p_unsigned_char.getCPtr(pSignature), sigLength);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same check with the signature given as hex text rather than a pointer and byte count.
  /// </summary>
  public bool VerifyFileSignature(string filepath, string signatureHex, CryptographicValidationHash alg) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifyFileSignature__SWIG_2(swigCPtr, filepath, signatureHex, (int)alg);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool VerifyFileSignature(string filepath, string signatureHex) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifyFileSignature__SWIG_3(swigCPtr, filepath, signatureHex);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Checks a signature over an in-memory buffer. Both buffers go to native code as pointers with
  /// caller-supplied byte counts, and only the native bool comes back.
  /// </summary>
  public bool VerifySignature(SWIGTYPE_p_unsigned_char pDataToHash, uint lenDataToHash, SWIGTYPE_p_unsigned_char pSignature, uint sigLength, CryptographicValidationHash alg) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifySignature__SWIG_0(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(pDataToHash), lenDataToHash, SWIGTYPE_p_unsigned_char.getCPtr(pSignature), sigLength, (int)alg);
    return ret;
  }

  public bool VerifySignature(SWIGTYPE_p_unsigned_char pDataToHash, uint lenDataToHash, SWIGTYPE_p_unsigned_char pSignature, uint sigLength) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifySignature__SWIG_1(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(pDataToHash), lenDataToHash, SWIGTYPE_p_unsigned_char.getCPtr(pSignature), sigLength);
    return ret;
  }

  /// <summary>
  /// pHash and hashLength are forwarded as given, so hashLength must describe the bytes behind
  /// pHash.
  /// </summary>
  public bool VerifyFileHash(string filepath, SWIGTYPE_p_unsigned_char pHash, uint hashLength, CryptographicValidationHash alg) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifyFileHash__SWIG_0(swigCPtr, filepath, SWIGTYPE_p_unsigned_char.getCPtr(pHash), hashLength, (int)alg);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool VerifyFileHash(string filepath, SWIGTYPE_p_unsigned_char pHash, uint hashLength) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_VerifyFileHash__SWIG_1(swigCPtr, filepath, SWIGTYPE_p_unsigned_char.getCPtr(pHash), hashLength);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// binary is handed over as its native pointer. The returned bool is the native result.
  /// </summary>
  public bool hex2bin(string hex, SWIGTYPE_p_meldanix__ByteBuffer binary) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_hex2bin(swigCPtr, hex, SWIGTYPE_p_meldanix__ByteBuffer.getCPtr(binary));
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getErrors() {
    // The native string pointer is wrapped with its ownership flag set, then converted to a
    // managed string.
    string ret = MeldanixStringHelper.newMeldanixStringHelper(tonopahclientcsharpPINVOKE.CryptographicValidationUtility_getErrors(swigCPtr), true).ToString();
    return ret;
  }

  public void clearErrors() {
    tonopahclientcsharpPINVOKE.CryptographicValidationUtility_clearErrors(swigCPtr);
  }

  /// <summary>
  /// Takes protected XML and a PEM file argument. Unlike the LoadProtectedPublicKey overloads, it
  /// has no certificate store name and no algorithm.
  /// </summary>
  public bool LoadProtectedPublicKeyFromPem(string xmlContent, string pemFile) {
    bool ret = tonopahclientcsharpPINVOKE.CryptographicValidationUtility_LoadProtectedPublicKeyFromPem(swigCPtr, xmlContent, pemFile);
    if (tonopahclientcsharpPINVOKE.SWIGPendingException.Pending) throw tonopahclientcsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
