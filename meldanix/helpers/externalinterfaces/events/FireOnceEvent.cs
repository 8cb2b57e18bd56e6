/*
 * Holds event handlers behind locks. The FireOnceEvent classes gather handlers with + and -, and
 * their Call detaches the whole chain under the lock before invoking it, so each subscription runs
 * at most once. RegisteredEvent keeps at most one delegate per string key and calls them in
 * registration order while holding its lock. When built with fireOnce, it clears them after the
 * call. The RegisteredEvent_ wrappers store typed delegates and cast each one back before invoking
 * it.
 */
using System;
using System.Collections.Generic;

namespace meldanix.helpers.externalinterfaces.events
{
	public class FireOnceEvent_Void
	{
		/// <summary>
		/// Returns the same instance, so foe += h changes the shared object rather than making a
		/// copy. A null foe throws when its mutex_ field is read.
		/// </summary>
		public static FireOnceEvent_Void operator + (FireOnceEvent_Void foe, VoidDelegate nad)
		{		
			lock( foe.mutex_ )
			{
				foe.event_ += nad;
			}
			return foe;
		}

		public static FireOnceEvent_Void operator - (FireOnceEvent_Void foe, VoidDelegate nad)
		{
			lock( foe.mutex_ )
			{
				foe.event_ -= nad;
			}
			return foe;
		}

		public void Call()
		{
			VoidDelegate theEvent_;

			lock( this.mutex_ )
			{
				theEvent_ = this.event_;
				// The chain is cleared before invoking, so a handler added during the call waits
				// for the next Call. The handlers run outside the lock, so they can add or remove
				// handlers without blocking.
				this.event_ = null;
			}

			if( theEvent_ != null )
			{            
				theEvent_();
            }
		}		

		/// <summary>
		/// Read without taking mutex_.
		/// </summary>
		public bool IsNull
		{
			get { return ( this.event_ == null ); }
		}

		private VoidDelegate event_;
		private object mutex_ = new object();
	}

	public class FireOnceEvent_Object
	{
		public static FireOnceEvent_Object operator +(FireOnceEvent_Object foe, ObjectDelegate od)
		{
			lock (foe.mutex_)
			{
				foe.event_ += od;
			}
			return foe;
		}

		public static FireOnceEvent_Object operator -(FireOnceEvent_Object foe, ObjectDelegate od)
		{
			lock (foe.mutex_)
			{
				foe.event_ -= od;
			}
			return foe;
		}

		public void Call(object obj)
		{
			ObjectDelegate theEvent_;

			lock (this.mutex_)
			{
				theEvent_ = this.event_;
				this.event_ = null;
			}

			if (theEvent_ != null)
			{
				theEvent_(obj);
			}
		}

		public bool IsNull
		{
			get { return (this.event_ == null); }
		}

		private ObjectDelegate event_;
		private object mutex_ = new object();
	}

	internal class RegisteredEvent
	{
		public RegisteredEvent(bool fireOnce)
		{
			this.fireOnce_ = fireOnce;
		}

		/// <summary>
		/// Removing the key first replaces any earlier delegate under it and moves the key to the
		/// end. For example, registering a:f, then b:g, then a:h leaves b:g, a:h, which are called
		/// g then h. The nested lock in Unregister is re-entrant on the same thread.
		/// </summary>
		public void Register(string key, Delegate func)
		{
			lock (this.delegates_)
			{
				this.Unregister(key);
				this.delegates_.Add(new KeyValuePair<string, Delegate>(key, func));
			}
		}

		public void Unregister(string key)
		{
			lock (this.delegates_)
			{
				// Walks backward so that RemoveAt does not shift entries still to be visited.
				// object.Equals lets a null key match only a null key.
				for (int index = this.delegates_.Count - 1; index >= 0; index--)
				{
					KeyValuePair<string, Delegate> dpair = this.delegates_[index];

					if (object.Equals(dpair.Key, key))
						this.delegates_.RemoveAt(index);
				}
			}
		}

		public void Call(CallDelegatesDelegate caller)
		{
			lock (this.delegates_)
			{
				// Handlers run from this copy while the lock is still held. A handler on the same
				// thread that calls Register or Unregister changes delegates_ without disturbing
				// the loop.
				List<KeyValuePair<string, Delegate>> followers = new List<KeyValuePair<string, Delegate>>();
				foreach (KeyValuePair<string, Delegate> dpair in this.delegates_)
				{
					followers.Add(dpair);
				}

				foreach (KeyValuePair<string, Delegate> dpair in followers)
				{
					caller(dpair.Value);
				}

				// This Clear also drops any delegate that a handler registered during this call.
				if (this.fireOnce_)
				{
					this.delegates_.Clear();
				}
			}
		}

		public delegate void CallDelegatesDelegate(Delegate func);

		private bool fireOnce_;
		private List<KeyValuePair<string, Delegate>> delegates_ = new List<KeyValuePair<string, Delegate>>();
	}

	public class RegisteredEvent_Object
	{
		public RegisteredEvent_Object(bool fireOnce)
		{
			this.event_ = new RegisteredEvent( fireOnce );
		}

		public void Register(string key, ObjectDelegate func)
		{
			this.event_.Register( key, func );
		}

		public void Unregister(string key)
		{
			this.event_.Unregister( key );
		}

		public void Call(object obj)
		{
			this.event_.Call( delegate( System.Delegate notsafe )
			{
				// Register on this wrapper stores only ObjectDelegate values, so each stored
				// delegate casts back to the type it was added as.
				ObjectDelegate func = notsafe as ObjectDelegate;
				func( obj );
			} );
		}
		private RegisteredEvent event_;
	}

	public class RegisteredEvent_Void
	{
		public RegisteredEvent_Void(bool fireOnce)
		{
			this.event_ = new RegisteredEvent( fireOnce );
		}

		public void Register(string key, VoidDelegate func)
		{
			this.event_.Register( key, func );
		}

		public void Unregister(string key)
		{
			this.event_.Unregister( key );
		}

		public void Call()
		{
			this.event_.Call( delegate( System.Delegate notsafe )
			{
				VoidDelegate func = notsafe as VoidDelegate;
				func();
			} );
		}
		private RegisteredEvent event_;
	}
}
