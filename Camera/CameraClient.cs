using MileTor.Camera.AForgeL;
using MileTor.Camera.Common;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MileTor.Camera
{
    public  class CameraClient
    {
        /// <summary>
        /// 显示摄像头控件
        /// </summary>
        /// <param name="req">参数</param>
        /// <returns>DialogResponse对象的json字符串</returns>
        public async Task<string> ShowCameraAsync(RequestInterface req)
        {         
            //构建反回值
            DialogResponse DA = new DialogResponse();
            // Code -1 with an empty message is what gets serialized whenever PhotoInterface is not
            // 1, since the dialog branch is skipped.
            DA.code = -1;
            DA.message = "";

            if (req.PhotoInterface==1)
            {
                FrmCamera fm= new FrmCamera(req.CapturesTotal, req.CapturesTimes, req.ImageFormat, req.IsAutoConnect);
                // Completes only after the modal dialog closes, so Result is read once the user is
                // done.
                await fm.ShowDialogAsync();
                try
                {
                    // The dialog's own Result replaces the default whatever button closed it; its DialogResult
                    // is not consulted.
                    DA = fm.Result;
                }
                finally
                {
                    // Runs even if reading Result throws.
                    fm.Close();
                }
            }     
            return JsonHelper.SerializeObject(DA);
        }    
    }

    internal static class DialogExt
    {
        public static async Task<DialogResult> ShowDialogAsync(this Form @this)
        {
            // Yielding first returns control to the caller, so ShowDialog runs in a later
            // continuation instead of inside the initial call.
            await Task.Yield();
            // A disposed form cannot be shown, so Cancel is reported instead.
            if (@this.IsDisposed)
                return DialogResult.Cancel;
            return @this.ShowDialog();
        }
    }
}
