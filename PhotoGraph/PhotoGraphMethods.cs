/*
 * Copies the fields of a loosely typed photo request into a typed camera request and awaits the
 * camera client's result.
 */
using MileTor.Camera;
using MileTor.Camera.Common;
using System.Threading.Tasks;

namespace MileTor.PhotoGraph
{
    public class PhotoGraphMethods
    {
        /// <summary>
        /// 相机客户端.
        /// </summary>
        private readonly CameraClient _cameraClient = new CameraClient();

        /// <summary>
        /// 拍照入口.
        /// </summary>
        /// <param name="request">参数.</param>
        /// <returns>拍照结果.</returns>
        public async Task<object> getPhotoGrap(dynamic request)
        {
            // The members are resolved at runtime, so a request missing any of these five members,
            // or holding a value that won't convert to the property's type, throws here.
            RequestInterface requestInterface = new RequestInterface()
            {
                PhotoInterface = request.asPhotoInterface,
                ImageFormat = request.asImageFormat,
                CapturesTotal = request.asCapturesTotal,
                CapturesTimes = request.asCapturesTimes,
                IsAutoConnect = request.asIsAutoConnect,
            };

            // Every call on this instance goes through the same client, which is created with the
            // object.
            return await _cameraClient.ShowCameraAsync(requestInterface);
        }
    }
}
