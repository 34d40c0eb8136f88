/*
 * Exposes a native string-to-string map as an IDictionary. Reads and writes are native calls keyed
 * by managed strings. Keys walks a native iterator exactly Count times. The enumerator, Values and
 * CopyTo all start from a snapshot of Keys and then look each value up again. Size changes during
 * enumeration are caught by comparing counts, but a changed value under the same key is not.
 */
namespace Meldanix.DataStore {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class StringMap : IDisposable, IDictionary<string, string> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringMap() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          datastorecsharpPINVOKE.delete_StringMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Both accessors go through native calls and rethrow any pending native exception for the key.
  /// </summary>
  public string this[string key] {
    get {
return getitem(key);
}
    set {
setitem(key, value);
}
  }

  /// <summary>
  /// Makes two native lookups, ContainsKey and then the indexer. A missing key therefore yields
  /// false and null without ever calling getitem.
  /// </summary>
  public bool TryGetValue(string key, out string value) {
    if (ContainsKey(key)) {
      value = this[key];
      return true;
    } else {
      value = null;
      return false;
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public bool IsReadOnly { get { return false; } }

  public ICollection<string> Keys {
    get {
      // Reads keys by stepping a native iterator Count times, so the loop relies on the iterator
      // giving exactly Count keys. An empty map creates no iterator and returns an empty list.
      // Otherwise the iterator is destroyed after the loop.
      ICollection<string> keys = new List<string>();
      int count = Count;
      if (count > 0) {
        IntPtr iter = create_iterator_begin();
        for (int i = 0; i < count; i++) {
          keys.Add(get_next_key(iter));
        }
        destroy_iterator(iter);
      }
      return keys;
    }
  }

  public ICollection<string> Values {
    get {
      ICollection<string> vals = new List<string>();
      // Goes through the enumerator, so each value costs a separate native lookup after the key
      // snapshot.
      foreach (KeyValuePair<string, string> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(KeyValuePair<string, string> item) {
    Add(item.Key, item.Value);
  }

  public bool Remove(KeyValuePair<string, string> item) {
    // Removes the key only when its stored value equals the given value. Otherwise it returns
    // false without touching the map.
    return Contains(item) ? Remove(item.Key) : false;
  }

  public bool Contains(KeyValuePair<string, string> item) {
    string value;
    if (TryGetValue(item.Key, out value) && value == item.Value) {
      return true;
    } else {
      return false;
    }
  }

  public void CopyTo(KeyValuePair<string, string>[] array) {
    CopyTo(array, 0);
  }

  public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex) {
    if (array == null) {
      throw new ArgumentNullException("array");
    }
    if (arrayIndex < 0) {
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    }
    if (array.Rank > 1) {
      throw new ArgumentException("Multi dimensional array.", "array");
    }
    // Requires room for every entry from arrayIndex on. With Count 3 and an array of length 4,
    // arrayIndex 1 passes (1+3=4) and fills slots 1 to 3, while arrayIndex 2 throws (2+3=5>4).
    if (arrayIndex+this.Count > array.Length) {
      throw new ArgumentException("Number of elements to copy is too large.");
    }

    // Copies the key snapshot first so the loop index lines up with array positions, then reads
    // each value from the native map.
    IList<string> keyList = new List<string>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      string k = keyList[i];
      array.SetValue(new KeyValuePair<string, string>(k, (string)this[k]), arrayIndex+i);
    }
  }

  IEnumerator<KeyValuePair<string, string>> System.Collections.Generic.IEnumerable<KeyValuePair<string, string>>.GetEnumerator() {
    return new StringMapEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new StringMapEnumerator(this);
  }

  public StringMapEnumerator GetEnumerator() {
    return new StringMapEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class StringMapEnumerator : IEnumerator, IEnumerator<KeyValuePair<string, string>>
  {
    private StringMap collectionRef;
    /// <summary>
    /// Snapshot of the keys taken at construction; currentIndex is a position in this list.
    /// </summary>
    private IList<string> keyCollection;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// The count at construction; any later difference from the live Count ends enumeration.
    /// </summary>
    private int currentSize;

    public StringMapEnumerator(StringMap collection) {
      collectionRef = collection;
      keyCollection = new List<string>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public KeyValuePair<string, string> Current {
      get {
        // The three checks run in order: not yet started, past the end, then a null currentObject,
        // which MoveNext leaves after any failed move. Example: with 3 entries at index 0, an Add
        // makes Count 4, so the next MoveNext returns false and Current then throws Collection
        // modified.
        if (currentIndex == -1) {
          throw new InvalidOperationException("Enumeration not started.");
        }

        if (currentIndex > currentSize - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }

        if (currentObject == null) {
          throw new InvalidOperationException("Collection modified.");
        }

        return (KeyValuePair<string, string>)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // A move succeeds only if another snapshot key remains and the live Count still equals the
      // recorded one. Each success fetches the value from the native map at that moment.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);

      if (moveOkay) {
        currentIndex++;
        string k = keyCollection[currentIndex];
        currentObject = new KeyValuePair<string, string>(k, collectionRef[k]);
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      // The position is cleared before the count check, so a throw still leaves the enumerator
      // unstarted. Because the recorded count is not refreshed, MoveNext keeps returning false.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public StringMap() : this(datastorecsharpPINVOKE.new_StringMap__SWIG_0(), true) {
  }

  /// <summary>
  /// A null other is sent as a zero handle. The new native map is owned by this wrapper.
  /// </summary>
  public StringMap(StringMap other) : this(datastorecsharpPINVOKE.new_StringMap__SWIG_1(StringMap.getCPtr(other)), true) {
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = datastorecsharpPINVOKE.StringMap_size(swigCPtr);
    return ret;
  }

  public bool empty() {
    bool ret = datastorecsharpPINVOKE.StringMap_empty(swigCPtr);
    return ret;
  }

  public void Clear() {
    datastorecsharpPINVOKE.StringMap_Clear(swigCPtr);
  }

  private string getitem(string key) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.StringMap_getitem(swigCPtr, key), true).ToString();
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(string key, string x) {
    datastorecsharpPINVOKE.StringMap_setitem(swigCPtr, key, x);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(string key) {
    bool ret = datastorecsharpPINVOKE.StringMap_ContainsKey(swigCPtr, key);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(string key, string val) {
    datastorecsharpPINVOKE.StringMap_Add(swigCPtr, key, val);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(string key) {
    bool ret = datastorecsharpPINVOKE.StringMap_Remove(swigCPtr, key);
    if (datastorecsharpPINVOKE.SWIGPendingException.Pending) throw datastorecsharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private IntPtr create_iterator_begin() {
    IntPtr ret = datastorecsharpPINVOKE.StringMap_create_iterator_begin(swigCPtr);
    return ret;
  }

  private string get_next_key(IntPtr swigiterator) {
    string ret = meldanix.MeldanixStringHelper.newMeldanixStringHelper(datastorecsharpPINVOKE.StringMap_get_next_key(swigCPtr, swigiterator), true).ToString();
    return ret;
  }

  private void destroy_iterator(IntPtr swigiterator) {
    datastorecsharpPINVOKE.StringMap_destroy_iterator(swigCPtr, swigiterator);
  }

}

}
