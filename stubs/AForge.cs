// Stand-in for AForge's camera: one test camera with a grey frame.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = Guid.NewGuid();
    }

    public class FilterInfo
    {
        public string MonikerString;
    }

    public class FilterInfoCollection : List<FilterInfo>
    {
        public FilterInfoCollection(Guid category)
        {
            // This stub ignores the category and always lists a single device named "test", unlike
            // AForge, which enumerates real DirectShow devices.
            Add(new FilterInfo { MonikerString = "test" });
        }
    }

    public class VideoCaptureDevice
    {
        public VideoCaptureDevice(string moniker)
        {
        }
    }
}

namespace AForge.Controls
{
    public class VideoSourcePlayer : PictureBox
    {
        public object VideoSource;

        public void Start()
        {
            // This stub draws one fixed 320x240 grey image and ignores VideoSource, unlike AForge,
            // which streams frames from the device.
            Image = new Bitmap(320, 240);
            using (Graphics g = Graphics.FromImage(Image))
                g.Clear(Color.Gray);
        }

        public Bitmap GetCurrentVideoFrame()
        {
            return Image == null ? null : new Bitmap(Image);
        }

        public void SignalToStop()
        {
        }
    }
}
