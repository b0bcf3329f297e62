using System;
using System.Drawing;

namespace BatchCapture.ObjectsandStructures.ProcessTorque
{
    public static class ImageHelper
    {
        /// <summary>
        /// The rectangle a picture fills when shown zoomed (aspect kept, centred) in a client area.
        /// </summary>
        public static Rectangle GetImageZoomLayoutSize(Size imageSize, Size clientSize)
        {
            if (imageSize.Width <= 0 || imageSize.Height <= 0)
                return Rectangle.Empty;
            double ratio = Math.Min((double)clientSize.Width / imageSize.Width, (double)clientSize.Height / imageSize.Height);
            int width = (int)(imageSize.Width * ratio);
            int height = (int)(imageSize.Height * ratio);
            return new Rectangle((clientSize.Width - width) / 2, (clientSize.Height - height) / 2, width, height);
        }
    }
}
