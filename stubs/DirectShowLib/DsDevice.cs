// Stands in for DirectShowLib's device enumeration and, behind it, the instrument plugged into USB:
// a video grabber ("USB 2821 Video") listed while STANDIN_CAMERA_IMAGE names an existing picture
// file, and its audio input ("EMP Audio Device") listed while STANDIN_SENSOR_PCM names an existing
// 16-bit stereo 48 kHz PCM file. Devices are looked up afresh on every call, so removing or
// restoring a file (or the variable) unplugs or plugs the instrument.
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid AudioInputDevice = new Guid("33d9a762-90c8-11d0-bd43-00a0c911ce86");
        public static readonly Guid VideoInputDevice = new Guid("860bb310-5d01-11d0-bd3b-00a0c911ce86");
    }

    public class DsDevice : IDisposable
    {
        private IMoniker m_Mon;
        private string m_Name;

        public DsDevice(IMoniker Mon)
        {
            m_Mon = Mon;
            // The moniker must be this stub's DeviceMoniker, or the cast throws; DirectShowLib's
            // DsDevice takes any device moniker and reads the friendly name from its property bag.
            m_Name = ((DeviceMoniker)Mon).FriendlyName;
        }

        public IMoniker Mon
        {
            get { return m_Mon; }
        }

        public string Name
        {
            get { return m_Name; }
        }

        public static DsDevice[] GetDevicesOfCat(Guid FilterCategory)
        {
            // Only the video and audio input categories are served, each by at most one device
            // found through an environment variable; any other category gives an empty array,
            // whereas DirectShowLib enumerates whatever devices the system registers under it.
            bool video = FilterCategory == DirectShowLib.FilterCategory.VideoInputDevice;
            if (!video && FilterCategory != DirectShowLib.FilterCategory.AudioInputDevice)
            {
                return new DsDevice[0];
            }

            string path = Environment.GetEnvironmentVariable(video ? "STANDIN_CAMERA_IMAGE" : "STANDIN_SENSOR_PCM");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return new DsDevice[0];
            }
            return new DsDevice[] { new DsDevice(new DeviceMoniker(video, path)) };
        }

        public void Dispose()
        {
            // This only drops the reference; DirectShowLib's Dispose also releases the COM
            // moniker.
            m_Mon = null;
        }
    }

    /// <summary>
    /// The device's moniker; binding it makes the device's source filter.
    /// </summary>
    internal class DeviceMoniker : IMoniker
    {
        private readonly bool m_Video;
        private readonly string m_Path;

        public DeviceMoniker(bool video, string path)
        {
            m_Video = video;
            m_Path = path;
        }

        public string FriendlyName
        {
            get { return m_Video ? "USB 2821 Video" : "EMP Audio Device"; }
        }

        public void BindToObject(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riidResult, out object ppvResult)
        {
            if (m_Video)
            {
                ppvResult = new VideoSource(m_Path);
            }
            else
            {
                ppvResult = new AudioSource(m_Path);
            }
        }

        // Not used by anything here.
        public void GetClassID(out Guid pClassID) { throw new NotImplementedException(); }
        public int IsDirty() { throw new NotImplementedException(); }
        public void Load(IStream pStm) { throw new NotImplementedException(); }
        public void Save(IStream pStm, bool fClearDirty) { throw new NotImplementedException(); }
        public void GetSizeMax(out long pcbSize) { throw new NotImplementedException(); }
        public void BindToStorage(IBindCtx pbc, IMoniker pmkToLeft, ref Guid riid, out object ppvObj) { throw new NotImplementedException(); }
        public void Reduce(IBindCtx pbc, int dwReduceHowFar, ref IMoniker ppmkToLeft, out IMoniker ppmkReduced) { throw new NotImplementedException(); }
        public void ComposeWith(IMoniker pmkRight, bool fOnlyIfNotGeneric, out IMoniker ppmkComposite) { throw new NotImplementedException(); }
        public void Enum(bool fForward, out IEnumMoniker ppenumMoniker) { throw new NotImplementedException(); }
        public int IsEqual(IMoniker pmkOtherMoniker) { throw new NotImplementedException(); }
        public void Hash(out int pdwHash) { throw new NotImplementedException(); }
        public int IsRunning(IBindCtx pbc, IMoniker pmkToLeft, IMoniker pmkNewlyRunning) { throw new NotImplementedException(); }
        public void GetTimeOfLastChange(IBindCtx pbc, IMoniker pmkToLeft, out FILETIME pFileTime) { throw new NotImplementedException(); }
        public void Inverse(out IMoniker ppmk) { throw new NotImplementedException(); }
        public void CommonPrefixWith(IMoniker pmkOther, out IMoniker ppmkPrefix) { throw new NotImplementedException(); }
        public void RelativePathTo(IMoniker pmkOther, out IMoniker ppmkRelPath) { throw new NotImplementedException(); }
        public void GetDisplayName(IBindCtx pbc, IMoniker pmkToLeft, out string ppszDisplayName) { throw new NotImplementedException(); }
        public void ParseDisplayName(IBindCtx pbc, IMoniker pmkToLeft, string pszDisplayName, out int pchEaten, out IMoniker ppmkOut) { throw new NotImplementedException(); }
        public int IsSystemMoniker(out int pdwMksys) { throw new NotImplementedException(); }
    }
}
