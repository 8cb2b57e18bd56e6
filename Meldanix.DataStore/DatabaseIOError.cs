/*
 * A serializable SystemException for database input/output failures that carries only a message.
 */
using System;

namespace Meldanix.DataStore {
[global::System.Serializable]
public class DatabaseIOError : global::System.SystemException {
  public DatabaseIOError(string message) : base(message) { 
  }
}

}
