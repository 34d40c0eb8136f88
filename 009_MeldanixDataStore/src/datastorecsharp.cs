/*
 * Declares an empty datastorecsharp class with no members.
 */
namespace Meldanix.DataStore {

using global::System;
using global::System.Runtime.InteropServices;

public class datastorecsharp {
}

}
