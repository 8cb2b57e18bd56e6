/*
 * A serializable SystemException for a corrupted database that carries only a message.
 */
using System;

namespace Meldanix.DataStore {
[global::System.Serializable]
public class DatabaseCorrupted : global::System.SystemException {
  public DatabaseCorrupted(string message) : base(message) { 
  }
}

}
