/*
 * Holds one DisplayMode value; each read and write of Mode is serialized through the private lock
 * object.
 */
using System;

namespace meldanix.models.scriptlet
{
  public class DisplayModeHandler
  {
    public DisplayModeHandler()
    {
    }

    public DisplayMode Mode
    {
      get { lock (lock_) return mode_; }
      set { lock (lock_) mode_ = value; }
    }

    private DisplayMode mode_;
    private Object lock_ = new Object();
  }
}
