/*
 * A serializable SystemException for a general database error that carries only a message.
 */
using System;

namespace Meldanix.DataStore {
[global::System.Serializable]
public class DatabaseError : global::System.SystemException {
  public DatabaseError(string message) : base(message) { 
  }
}

}
