/*
 * A Windows Forms dialog that streams the first video input device and, on each timer tick, saves
 * the current frame in the chosen image format as a Base64 string in Result.data. The timer only
 * starts once Connect runs, either from the button or on Shown when auto-connect is set. When
 * capturesTotal frames are gathered, Result is set to code 0 with an empty message and the form
 * closes. Closing it any other way leaves the initial code -1 with "取消".
 */
using AForge.Controls;
using AForge.Video.DirectShow;
using MileTor.Camera.Common;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace MileTor.Camera.AForgeL
{
    /// <summary>
    /// 摄像头拍照窗口
    /// </summary>
    public class FrmCamera : Form
    {
        private readonly VideoSourcePlayer _player = new VideoSourcePlayer { Dock = DockStyle.Fill };
        private readonly Timer _timer = new Timer();
        private readonly int _capturesTotal;
        private readonly ImageFormat _imageFormat;

        public DialogResponse Result = new DialogResponse { code = -1, message = "取消" };

        public FrmCamera(int capturesTotal, int capturesTimes, string imageFormat, bool isAutoConnect)
        {
            _capturesTotal = capturesTotal;
            // "jpg" is rewritten to "jpeg" so that the converter's format-name lookup finds the
            // JPEG format.
            _imageFormat = (ImageFormat)new ImageFormatConverter().ConvertFromString(imageFormat == "jpg" ? "jpeg" : imageFormat);
            // capturesTimes is the gap between captures in milliseconds, so 500 takes one frame
            // every half second.
            _timer.Interval = capturesTimes;
            _timer.Tick += OnTick;
            var btnConnect = new Button { Text = "连接", Dock = DockStyle.Bottom };
            btnConnect.Click += (s, e) => Connect();
            Text = "拍照";
            Controls.Add(_player);
            Controls.Add(btnConnect);
            if (isAutoConnect)
                Shown += (s, e) => Connect();
            // Stopping the timer on close keeps ticks from adding frames after the dialog has
            // ended.
            FormClosed += (s, e) =>
            {
                _timer.Stop();
                _player.SignalToStop();
            };
        }

        private void Connect()
        {
            var devices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            // Only the first listed device is used.
            _player.VideoSource = new VideoCaptureDevice(devices[0].MonikerString);
            _player.Start();
            _timer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            using (Bitmap frame = _player.GetCurrentVideoFrame())
            {
                // Until the player has a frame, the tick is skipped and nothing is added, so the
                // next tick tries again.
                if (frame == null)
                    return;
                using (var ms = new MemoryStream())
                {
                    frame.Save(ms, _imageFormat);
                    Result.data.Add(Convert.ToBase64String(ms.ToArray()));
                }
            }
            // The count is checked after each add, so with a total of 3 the form closes on the
            // third saved frame, and a total of 0 or less closes on the first.
            if (Result.data.Count >= _capturesTotal)
            {
                Result.code = 0;
                Result.message = "";
                Close();
            }
        }
    }
}
