using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BatchCapture
{
    public static class HelperExtensions
    {
         
        /// <summary>
        /// The caller owns the returned stream. It is rewound to 0 so reading starts at the image
        /// data.
        /// </summary>
        public static Stream ToStream(this Image image, ImageFormat format)
        {
            var stream = new MemoryStream();
            image.Save(stream, format);
            stream.Position = 0;
            return stream;
        }
        
        /// <summary>
        /// Given an array, will remove all the values in an string based on the
        /// values passed in from the array
        /// </summary>
        public static string RemoveChars(this string target, char[] toRemove)
        {
            // Walks backwards so each removal leaves the indexes still to be checked unchanged.
            // For example, "a.b.c" with '.' gives "abc". A null target throws.
            for (int k = target.Length - 1; k >= 0; k--)
            {
                for (int i = 0; i < toRemove.Length; i++)
                {
                    if (target[k] == toRemove[i])
                    {
                        target = target.Remove(k, 1);
                        break;
                    }
                }              
            }
            return target;
        }
    }
}
