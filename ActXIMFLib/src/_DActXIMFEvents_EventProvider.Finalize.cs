/*
 * Tears down the COM event connection under a lock on the provider: each sink is unadvised by its
 * cookie, the connection point is released, and both fields are nulled so any later call returns
 * early.
 */
#pragma warning disable 1591, 0465

namespace ActXIMFLib
{
    using System;
    using System.Runtime.InteropServices;

internal sealed partial class _DActXIMFEvents_EventProvider
{
    /// <summary>
    /// Unadvises every sink still held and releases the connection point; Dispose calls it.
    /// </summary>
    private void Finalize()
    {
        lock (this)
        {
            if (m_ConnectionPoint == null)
            {
                return;
            }
            try
            {
                foreach (_DActXIMFEvents_SinkHelper helper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
            }
            catch (Exception)
            {
            }
            // Reached even when a step above threw, because the empty catch swallows the
            // exception.
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
        }
    }
}
}
#pragma warning restore 1591, 0465
