/*
 * Exposes a COM connection point's OnSelectionChanged events as a .NET event. The connection point
 * is found lazily on the first subscription. Each handler gets its own sink helper, which is
 * advised separately and kept in a list with its cookie. Removing the last handler, disposing or
 * finalizing unadvises the sinks and releases the connection point, all under one lock on the
 * instance.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace PLAYLISTLib
{
	#region _DPlayListEvents_EventProvider
	internal sealed partial class _DPlayListEvents_EventProvider : _DPlayListEvents_Event, IDisposable
	{
		public event _DPlayListEvents_OnSelectionChangedEventHandler OnSelectionChanged
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					// A null connection point means there are no subscribers yet, or all were
					// removed, so Init looks it up again and starts a fresh list.
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_DPlayListEvents_SinkHelper sinkHelper = new _DPlayListEvents_SinkHelper();
					int dwCookie = 0;
					m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
					sinkHelper.m_dwCookie = dwCookie;
					sinkHelper.m_OnSelectionChangedDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
                    
						for (int i = 0; i < count; i++)
						{
							_DPlayListEvents_SinkHelper sinkHelper = (_DPlayListEvents_SinkHelper)m_aEventSinkHelpers[i];
							// Only the first helper holding an equal delegate is removed, so a
							// handler added twice needs two removals.
							if (sinkHelper.m_OnSelectionChangedDelegate != null && sinkHelper.m_OnSelectionChangedDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count was read before RemoveAt, so 1 means the list is now
								// empty; the connection point is released and nulled so the next
								// add runs Init again.
								if (count == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
                            
								break;
							}
                    
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}
        
		private void Init()
		{
			Guid tmp_guid = typeof(_DPlayListEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public _DPlayListEvents_EventProvider(object pContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
		}
		~_DPlayListEvents_EventProvider()
		{
			// At shutdown or unload the connection point's RCW may be released already.
			if (Environment.HasShutdownStarted || AppDomain.CurrentDomain.IsFinalizingForUnload())
			{
				return;
			}
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (_DPlayListEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void Dispose()
		{
			// Invoking Finalize through reflection runs this class's finalizer body, reusing its
			// unadvise-and-release steps; SuppressFinalize then keeps the GC from running it
			// again.
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
		private IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
	#endregion
}
