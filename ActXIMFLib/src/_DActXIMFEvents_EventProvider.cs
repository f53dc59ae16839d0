/*
 * Bridges six .NET events onto a COM connection point: each subscription creates a
 * _DActXIMFEvents_SinkHelper, advises it on the connection point and keeps it in a shared list,
 * and each unsubscription finds that helper, unadvises its cookie and drops it from the list. The
 * connection point is looked up lazily by Init on the first add, using the container passed to the
 * constructor. All six events share one helper list and one connection point, and every accessor
 * locks on this, so subscriptions to different events are serialized against one another. When the
 * last helper in the list is removed, the connection point is released and both fields are
 * cleared, so the next add runs Init again.
 */
#pragma warning disable 1591

namespace ActXIMFLib
{
	using System;
    using System.Collections;
	using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

internal sealed partial class _DActXIMFEvents_EventProvider : _DActXIMFEvents_Event, IDisposable
{

    /// <summary>
    /// Set once by the constructor and used only by Init to look up the connection point.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Holds one sink helper per added handler, across all six events; null before the first add
    /// and again after the last remove, which is what the remove accessors test.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Null until the first add and after the last helper is removed; the add accessors use this
    /// null to decide whether Init must run.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the connection point and starts an empty helper list; called only from an add
    /// accessor while the lock is held.
    /// </summary>
    private void Init()
    {
        IConnectionPoint tmp;
        Guid g = new Guid(new byte[] { 0x6d, 0x9c, 0x3a, 0xf5, 0x7c, 0x7e, 0x4f, 0x44, 0x8b, 0x00, 0x23, 0x58, 0x27, 0xff, 0xd7, 0x68 });
        // The GUID built from the bytes above is passed by ref to FindConnectionPoint, which
        // returns the matching connection point through tmp.
        m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
        m_ConnectionPoint = (IConnectionPoint)tmp;
        // A fresh list replaces any earlier one, which is safe because Init runs only when the
        // connection point was null, and the list is nulled together with it.
        m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Each event has its own accessor pair that differs only in which delegate field of the sink
    /// helper it reads and writes.
    /// </summary>
    public event _DActXIMFEvents_TestEventEventHandler TestEvent
    {
        add
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
            
                // Every added handler gets its own helper and its own Advise cookie, so adding the
                // same handler twice creates two separate subscriptions.
                _DActXIMFEvents_SinkHelper helper = new _DActXIMFEvents_SinkHelper();
                int cookie;
                // The helper is stored only after Advise returns; if Advise throws, nothing is
                // added to the list.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept on the helper because Unadvise in the remove accessor needs
                // it to end this exact subscription.
                helper.m_dwCookie = cookie;
                helper.m_TestEventDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        // Removes at most one subscription per call, the first helper whose delegate for this
        // event equals the handler passed in.
        remove
        {
            lock(this)
            {
                // Covers removal before any add and after the last handler was removed; nothing
                // happens in either case.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                // count is taken before RemoveAt, so count == 1 below means the list has just
                // become empty.
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DActXIMFEvents_SinkHelper helper = (_DActXIMFEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Helpers created for other events leave this delegate field null and are
                    // skipped; delegate equality compares target and method, so an equal but
                    // separately created delegate still matches.
                    if (helper.m_TestEventDelegate != null && helper.m_TestEventDelegate.Equals(value))
                    {
                        // Removing inside the for loop is safe only because the loop breaks
                        // straight after.
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: with three helpers, count is 3, so only this one subscription
                        // ends and the connection point stays; with one helper, count is 1, so the
                        // connection point is released and both fields go back to null.
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stops after the first match, so a handler added twice must be removed
                        // twice.
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same add and remove pattern as above, using the helper's SaxStatusMessage delegate field.
    /// </summary>
    public event _DActXIMFEvents_SaxStatusMessageEventHandler SaxStatusMessage
    {
        add
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
            
                _DActXIMFEvents_SinkHelper helper = new _DActXIMFEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SaxStatusMessageDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        remove
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DActXIMFEvents_SinkHelper helper = (_DActXIMFEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_SaxStatusMessageDelegate != null && helper.m_SaxStatusMessageDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
    }

    /// <summary>
    /// Same pattern, using the helper's SaxDataChanged delegate field.
    /// </summary>
    public event _DActXIMFEvents_SaxDataChangedEventHandler SaxDataChanged
    {
        add
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
            
                _DActXIMFEvents_SinkHelper helper = new _DActXIMFEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SaxDataChangedDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        remove
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DActXIMFEvents_SinkHelper helper = (_DActXIMFEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_SaxDataChangedDelegate != null && helper.m_SaxDataChangedDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
    }

    /// <summary>
    /// Same pattern, using the helper's SaxRefreshDownloadProgress delegate field.
    /// </summary>
    public event _DActXIMFEvents_SaxRefreshDownloadProgressEventHandler SaxRefreshDownloadProgress
    {
        add
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
            
                _DActXIMFEvents_SinkHelper helper = new _DActXIMFEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SaxRefreshDownloadProgressDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        remove
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DActXIMFEvents_SinkHelper helper = (_DActXIMFEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_SaxRefreshDownloadProgressDelegate != null && helper.m_SaxRefreshDownloadProgressDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
    }

    /// <summary>
    /// Same pattern, using the helper's SaxLoadProgress delegate field.
    /// </summary>
    public event _DActXIMFEvents_SaxLoadProgressEventHandler SaxLoadProgress
    {
        add
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
            
                _DActXIMFEvents_SinkHelper helper = new _DActXIMFEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SaxLoadProgressDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        remove
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DActXIMFEvents_SinkHelper helper = (_DActXIMFEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_SaxLoadProgressDelegate != null && helper.m_SaxLoadProgressDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
    }

    /// <summary>
    /// Same pattern, using the helper's SaxRemoteNotify delegate field.
    /// </summary>
    public event _DActXIMFEvents_SaxRemoteNotifyEventHandler SaxRemoteNotify
    {
        add
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
            
                _DActXIMFEvents_SinkHelper helper = new _DActXIMFEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SaxRemoteNotifyDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        remove
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    _DActXIMFEvents_SinkHelper helper = (_DActXIMFEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (helper.m_SaxRemoteNotifyDelegate != null && helper.m_SaxRemoteNotifyDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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
    }

    /// <summary>
    /// Only stores the container; no connection point is looked up until a handler is first added.
    /// </summary>
    public _DActXIMFEvents_EventProvider(Object container)
    {
        // An object that does not implement IConnectionPointContainer makes this cast throw
        // InvalidCastException at construction rather than on the first add.
        m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    public void Dispose()
    {
        // Runs the class's Finalize logic directly during Dispose.
        this.Finalize();
        // Prevents the garbage collector from running the finalizer again after Dispose has
        // already run it.
        GC.SuppressFinalize(this);
    }
    }
}
#pragma warning restore 1591
