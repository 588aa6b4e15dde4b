// Stands in for DirectShow's Filter Graph Manager, Capture Graph Builder and Sample Grabber filter
// (DirectShowLib's FilterGraph, CaptureGraphBuilder2 and SampleGrabber classes). Only the graph
// CI_110 builds is supported: a device source (Sources.cs) connected straight to a sample grabber,
// which hands each buffer to its callback. There is no renderer and no preview window.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    public class FilterGraph : IGraphBuilder, IMediaControl
    {
        private readonly List<IBaseFilter> m_Filters = new List<IBaseFilter>();
        private FilterState m_State = FilterState.Stopped;

        int IFilterGraph.AddFilter(IBaseFilter pFilter, string pName)
        {
            // The filter and its name are kept as given, even when JoinFilterGraph fails; the real
            // Filter Graph Manager makes a duplicate name unique and returns VFW_S_DUPLICATE_NAME.
            m_Filters.Add(pFilter);
            return pFilter.JoinFilterGraph(this, pName);
        }

        int IFilterGraph.EnumFilters(out IEnumFilters ppEnum)
        {
            ppEnum = new FilterEnumerator(m_Filters.ToArray());
            return HR.S_OK;
        }

        int IMediaControl.Run()
        {
            return ChangeState(FilterState.Running);
        }

        int IMediaControl.Pause()
        {
            return ChangeState(FilterState.Paused);
        }

        int IMediaControl.Stop()
        {
            return ChangeState(FilterState.Stopped);
        }

        int IMediaControl.GetState(int msTimeout, out FilterState pfs)
        {
            pfs = m_State;
            return HR.S_OK;
        }

        private int ChangeState(FilterState state)
        {
            // Filters change state one by one in the order they were added, and a failure stops
            // the loop with the earlier filters already switched; the real manager pauses a
            // stopped graph before running it, which this stub skips.
            foreach (IBaseFilter filter in m_Filters)
            {
                int hr = state == FilterState.Running ? filter.Run(0) : state == FilterState.Paused ? filter.Pause() : filter.Stop();
                if (hr < 0)
                {
                    return hr;
                }
            }
            m_State = state;
            return HR.S_OK;
        }
    }

    internal class FilterEnumerator : IEnumFilters
    {
        private readonly IBaseFilter[] m_Filters;
        private int m_Next;

        public FilterEnumerator(IBaseFilter[] filters)
        {
            m_Filters = filters;
        }

        public int Next(int cFilters, IBaseFilter[] ppFilter, IntPtr pcFetched)
        {
            int fetched = 0;
            while (fetched < cFilters && m_Next < m_Filters.Length)
            {
                ppFilter[fetched++] = m_Filters[m_Next++];
            }
            if (pcFetched != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcFetched, fetched);
            }
            return fetched == cFilters ? HR.S_OK : HR.S_FALSE;
        }
    }

    public class CaptureGraphBuilder2 : ICaptureGraphBuilder2
    {
        private IGraphBuilder m_Graph;

        int ICaptureGraphBuilder2.SetFiltergraph(IGraphBuilder pfg)
        {
            m_Graph = pfg;
            return HR.S_OK;
        }

        int ICaptureGraphBuilder2.FindInterface(DsGuid pCategory, DsGuid pType, IBaseFilter pbf, Guid riid, out object ppint)
        {
            // The stand-in sources have a single output pin, so the filter itself answers for it.
            ppint = null;
            // pCategory is ignored, unlike the real Capture Graph Builder, which uses it to pick
            // the pin.
            SourceFilter source = pbf as SourceFilter;
            if (source != null && pType != null && source.MajorType != pType.ToGuid())
            {
                return HR.E_NOINTERFACE;
            }
            foreach (Type type in pbf.GetType().GetInterfaces())
            {
                if (type.GUID == riid)
                {
                    ppint = pbf;
                    return HR.S_OK;
                }
            }
            return HR.E_NOINTERFACE;
        }

        int ICaptureGraphBuilder2.RenderStream(DsGuid PinCategory, DsGuid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer)
        {
            SourceFilter source = pSource as SourceFilter;
            SampleGrabber grabber = pfRenderer as SampleGrabber;
            // Only a source wired straight to a sample grabber connects; the real builder can
            // insert a compressor or intermediate filters and picks a default renderer when none
            // is given.
            if (source == null || grabber == null || pfCompressor != null)
            {
                return HR.E_NOTIMPL;
            }
            if (MediaType != null && source.MajorType != MediaType.ToGuid())
            {
                return HR.VFW_E_CANNOT_CONNECT;
            }
            return grabber.Connect(source);
        }
    }

    public class SampleGrabber : IBaseFilter, ISampleGrabber
    {
        private string m_Name;
        private IFilterGraph m_Graph;
        private volatile FilterState m_State = FilterState.Stopped;
        private Guid m_MajorType = Guid.Empty;
        private Guid m_SubType = Guid.Empty;
        private SourceFilter m_Upstream;
        private ISampleGrabberCB m_Callback;
        private int m_WhichMethod;

        int IMediaFilter.Stop()
        {
            m_State = FilterState.Stopped;
            return HR.S_OK;
        }

        int IMediaFilter.Pause()
        {
            m_State = FilterState.Paused;
            return HR.S_OK;
        }

        int IMediaFilter.Run(long tStart)
        {
            m_State = FilterState.Running;
            return HR.S_OK;
        }

        int IMediaFilter.GetState(int dwMilliSecsTimeout, out FilterState filtState)
        {
            filtState = m_State;
            return HR.S_OK;
        }

        int IBaseFilter.QueryFilterInfo(out FilterInfo pInfo)
        {
            pInfo.achName = m_Name;
            pInfo.pGraph = m_Graph;
            return HR.S_OK;
        }

        int IBaseFilter.JoinFilterGraph(IFilterGraph pGraph, string pName)
        {
            m_Graph = pGraph;
            m_Name = pName;
            return HR.S_OK;
        }

        int ISampleGrabber.SetMediaType(AMMediaType pmt)
        {
            // Only the major and sub types are kept; the real Sample Grabber also matches the
            // format type.
            m_MajorType = pmt.majorType;
            m_SubType = pmt.subType;
            return HR.S_OK;
        }

        int ISampleGrabber.GetConnectedMediaType(AMMediaType pmt)
        {
            if (m_Upstream == null)
            {
                return HR.VFW_E_NOT_CONNECTED;
            }
            AMMediaType type = m_Upstream.CurrentType();
            pmt.majorType = type.majorType;
            pmt.subType = type.subType;
            pmt.fixedSizeSamples = type.fixedSizeSamples;
            pmt.temporalCompression = type.temporalCompression;
            pmt.sampleSize = type.sampleSize;
            pmt.formatType = type.formatType;
            pmt.unkPtr = IntPtr.Zero;
            pmt.formatSize = type.formatSize;
            pmt.formatPtr = type.formatPtr;
            return HR.S_OK;
        }

        int ISampleGrabber.SetCallback(ISampleGrabberCB pCallback, int WhichMethodToCallback)
        {
            m_Callback = pCallback;
            m_WhichMethod = WhichMethodToCallback;
            return HR.S_OK;
        }

        /// <summary>
        /// Connects the source's output to this filter when the source's media type is the one
        /// set with SetMediaType (an empty major or sub type accepts any).
        /// </summary>
        internal int Connect(SourceFilter source)
        {
            AMMediaType type = source.CurrentType();
            bool accepted = (m_MajorType == Guid.Empty || m_MajorType == type.majorType) &&
                            (m_SubType == Guid.Empty || m_SubType == type.subType);
            DsUtils.FreeAMMediaType(type);
            if (!accepted)
            {
                return HR.VFW_E_CANNOT_CONNECT;
            }
            m_Upstream = source;
            source.Downstream = this;
            return HR.S_OK;
        }

        /// <summary>
        /// Called on the source's streaming thread with each buffer. Only BufferCB (method 1) is
        /// served; SampleCB would need media sample objects, which nothing here uses.
        /// </summary>
        internal void Deliver(double sampleTime, byte[] data)
        {
            ISampleGrabberCB callback = m_Callback;
            if (m_State != FilterState.Running || callback == null || m_WhichMethod != 1)
            {
                return;
            }
            GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                callback.BufferCB(sampleTime, pinned.AddrOfPinnedObject(), data.Length);
            }
            finally
            {
                pinned.Free();
            }
        }
    }
}
