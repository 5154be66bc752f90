/*
 * Keeps a set of handlers for one to four arguments inside a value type, so code can raise them
 * with Invoke and drop them all with Clear. Handlers are added and removed only through the + and
 * - operators. These go through a private event whose accessors skip null and duplicate handlers
 * while holding a lock that is created on first use. Each operator works on a copy of the struct
 * and returns it, so the result must be assigned back, as in evt += handler; a bare evt + handler
 * leaves the stored value unchanged.
 */
using System;
using UnityEngine;

namespace BelmeZa
{
	/// <summary>
	/// Copies share the current delegate reference. A later += or -= replaces the field only in the
	/// value it is assigned to, so copies taken earlier keep the old handler list.
	/// </summary>
	public struct AllalorEvent<T1>
	{
		/// <summary>
		/// Null while no handler is registered; Invoke tests this before calling.
		/// </summary>
		private Action<T1> m_Delegate;

		private object m_DelegateLock;

		private object DelegateLock
		{
			get
			{
				// Created on first use so that default(AllalorEvent<T1>) needs no constructor; the
				// ?? assignment reuses the same object for later calls on this value.
				return this.m_DelegateLock ?? (this.m_DelegateLock = new object());
			}
		}

		private event Action<T1> Event
		{
			add
			{
				if (value == null)
				{
					return;
				}
				lock (this.DelegateLock)
				{
					if (this.m_Delegate != null)
					{
						// Returns without change when an equal delegate is already in the
						// invocation list, so the same method on the same target is registered at
						// most once.
						foreach (Action<T1> handler in this.m_Delegate.GetInvocationList())
						{
							if (handler == value)
							{
								return;
							}
						}
					}
					// Delegate.Combine with a null first argument returns value itself, so the
					// first handler starts the list.
					this.m_Delegate = (Action<T1>)Delegate.Combine(this.m_Delegate, value);
				}
			}
			remove
			{
				if (value == null)
				{
					return;
				}
				lock (this.DelegateLock)
				{
					if (this.m_Delegate != null)
					{
						// Only a handler found in the list is removed; removing an unregistered
						// handler leaves the list as it is.
						foreach (Action<T1> handler in this.m_Delegate.GetInvocationList())
						{
							if (handler == value)
							{
								// Delegate.Remove returns null once the last handler goes, which
								// puts the event back in its empty state.
								this.m_Delegate = (Action<T1>)Delegate.Remove(this.m_Delegate, value);
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Calls the handlers in the order they were added, without taking the lock, and does
		/// nothing when there are none. A handler that throws stops the remaining ones, and its
		/// exception reaches the caller.
		/// </summary>
		public void Invoke(T1 aArg1)
		{
			if (this.m_Delegate != null)
			{
				this.m_Delegate(aArg1);
			}
		}

		public void Clear()
		{
			lock (this.DelegateLock)
			{
				this.m_Delegate = null;
			}
		}

		/// <summary>
		/// Changes the copy aLhs and returns it; the caller's variable changes only through the
		/// write-back of the compound assignment.
		/// </summary>
		public static AllalorEvent<T1> operator +(AllalorEvent<T1> aLhs, Action<T1> aRhs)
		{
			aLhs.Event += aRhs;
			return aLhs;
		}

		public static AllalorEvent<T1> operator -(AllalorEvent<T1> aLhs, Action<T1> aRhs)
		{
			aLhs.Event -= aRhs;
			return aLhs;
		}
	}

	/// <summary>
	/// Same handling as the one-argument form, for handlers taking two arguments.
	/// </summary>
	public struct AllalorEvent<T1, T2>
	{
		private Action<T1, T2> m_Delegate;

		private object m_DelegateLock;

		private object DelegateLock
		{
			get
			{
				return this.m_DelegateLock ?? (this.m_DelegateLock = new object());
			}
		}

		private event Action<T1, T2> Event
		{
			add
			{
				if (value == null)
				{
					return;
				}
				lock (this.DelegateLock)
				{
					if (this.m_Delegate != null)
					{
						foreach (Action<T1, T2> handler in this.m_Delegate.GetInvocationList())
						{
							if (handler == value)
							{
								return;
							}
						}
					}
					this.m_Delegate = (Action<T1, T2>)Delegate.Combine(this.m_Delegate, value);
				}
			}
			remove
			{
				if (value == null)
				{
					return;
				}
				lock (this.DelegateLock)
				{
					if (this.m_Delegate != null)
					{
						foreach (Action<T1, T2> handler in this.m_Delegate.GetInvocationList())
						{
							if (handler == value)
							{
								this.m_Delegate = (Action<T1, T2>)Delegate.Remove(this.m_Delegate, value);
								return;
							}
						}
					}
				}
			}
		}

		public void Invoke(T1 aArg1, T2 aArg2)
		{
			if (this.m_Delegate != null)
			{
				this.m_Delegate(aArg1, aArg2);
			}
		}

		public void Clear()
		{
			lock (this.DelegateLock)
			{
				this.m_Delegate = null;
			}
		}

		public static AllalorEvent<T1, T2> operator +(AllalorEvent<T1, T2> aLhs, Action<T1, T2> aRhs)
		{
			aLhs.Event += aRhs;
			return aLhs;
		}

		public static AllalorEvent<T1, T2> operator -(AllalorEvent<T1, T2> aLhs, Action<T1, T2> aRhs)
		{
			aLhs.Event -= aRhs;
			return aLhs;
		}
	}

	/// <summary>
	/// Same handling again, for three arguments.
	/// </summary>
	public struct AllalorEvent<T1, T2, T3>
	{
		private Action<T1, T2, T3> m_Delegate;

		private object m_DelegateLock;

		private object DelegateLock
		{
			get
			{
				return this.m_DelegateLock ?? (this.m_DelegateLock = new object());
			}
		}

		private event Action<T1, T2, T3> Event
		{
			add
			{
				if (value == null)
				{
					return;
				}
				lock (this.DelegateLock)
				{
					if (this.m_Delegate != null)
					{
						foreach (Action<T1, T2, T3> handler in this.m_Delegate.GetInvocationList())
						{
							if (handler == value)
							{
								return;
							}
						}
					}
					this.m_Delegate = (Action<T1, T2, T3>)Delegate.Combine(this.m_Delegate, value);
				}
			}
			remove
			{
				if (value == null)
				{
					return;
				}
				lock (this.DelegateLock)
				{
					if (this.m_Delegate != null)
					{
						foreach (Action<T1, T2, T3> handler in this.m_Delegate.GetInvocationList())
						{
							if (handler == value)
							{
								this.m_Delegate = (Action<T1, T2, T3>)Delegate.Remove(this.m_Delegate, value);
								return;
							}
						}
					}
				}
			}
		}

		public void Invoke(T1 aArg1, T2 aArg2, T3 aArg3)
		{
			if (this.m_Delegate != null)
			{
				this.m_Delegate(aArg1, aArg2, aArg3);
			}
		}

		public void Clear()
		{
			lock (this.DelegateLock)
			{
				this.m_Delegate = null;
			}
		}

		public static AllalorEvent<T1, T2, T3> operator +(AllalorEvent<T1, T2, T3> aLhs, Action<T1, T2, T3> aRhs)
		{
			aLhs.Event += aRhs;
			return aLhs;
		}

		public static AllalorEvent<T1, T2, T3> operator -(AllalorEvent<T1, T2, T3> aLhs, Action<T1, T2, T3> aRhs)
		{
			aLhs.Event -= aRhs;
			return aLhs;
		}
	}

	/// <summary>
	/// Same handling again, for four arguments.
	/// </summary>
	public struct AllalorEvent<T1, T2, T3, T4>
	{
		private Action<T1, T2, T3, T4> m_Delegate;

		private object m_DelegateLock;

		private object DelegateLock
		{
			get
			{
				return this.m_DelegateLock ?? (this.m_DelegateLock = new object());
			}
		}

		private event Action<T1, T2, T3, T4> Event
		{
			add
			{
				if (value == null)
				{
					return;
				}
				lock (this.DelegateLock)
				{
					if (this.m_Delegate != null)
					{
						foreach (Action<T1, T2, T3, T4> handler in this.m_Delegate.GetInvocationList())
						{
							if (handler == value)
							{
								return;
							}
						}
					}
					this.m_Delegate = (Action<T1, T2, T3, T4>)Delegate.Combine(this.m_Delegate, value);
				}
			}
			remove
			{
				if (value == null)
				{
					return;
				}
				lock (this.DelegateLock)
				{
					if (this.m_Delegate != null)
					{
						foreach (Action<T1, T2, T3, T4> handler in this.m_Delegate.GetInvocationList())
						{
							if (handler == value)
							{
								this.m_Delegate = (Action<T1, T2, T3, T4>)Delegate.Remove(this.m_Delegate, value);
								return;
							}
						}
					}
				}
			}
		}

		public void Invoke(T1 aArg1, T2 aArg2, T3 aArg3, T4 aArg4)
		{
			if (this.m_Delegate != null)
			{
				this.m_Delegate(aArg1, aArg2, aArg3, aArg4);
			}
		}

		public void Clear()
		{
			lock (this.DelegateLock)
			{
				this.m_Delegate = null;
			}
		}

		public static AllalorEvent<T1, T2, T3, T4> operator +(AllalorEvent<T1, T2, T3, T4> aLhs, Action<T1, T2, T3, T4> aRhs)
		{
			aLhs.Event += aRhs;
			return aLhs;
		}

		public static AllalorEvent<T1, T2, T3, T4> operator -(AllalorEvent<T1, T2, T3, T4> aLhs, Action<T1, T2, T3, T4> aRhs)
		{
			aLhs.Event -= aRhs;
			return aLhs;
		}
	}
}
