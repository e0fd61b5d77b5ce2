/*
 * Pairs a content ID with an image that is saved into a MemoryStream, as GIF or in a given format,
 * and then reloaded from that stream. The stream is kept in a field because an Image built by
 * Image.FromStream needs its stream open while the image is in use; ClearImage closes it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace ZALVORIX
{
    public class WELNORIXImage
    {
        public WELNORIXImage(String Cid_, Image Img_)
        {
            cid = String.Empty;
            if (Img_ != null)
            {
                this.MS = new MemoryStream();
                Img_.Save(this.MS, System.Drawing.Imaging.ImageFormat.Gif);
                // Rewinds so that FromStream reads from the start of the saved data.
                this.MS.Position = 0;
                img = Image.FromStream(this.MS);
            }
            cid = Cid_;
        }

        public WELNORIXImage(String Cid_, Image Img_, ImageFormat imgFormat)
        {
            cid = String.Empty;
            if (Img_ != null)
            {
                MS = new MemoryStream();
                Img_.Save(this.MS, imgFormat);
                this.MS.Position = 0;
                img = Image.FromStream(this.MS);
            }
            cid = Cid_;
        }

        private String cid;
        private Image img;
        private MemoryStream MS;

        public String Cid
        {
            get { return cid; }
        }

        public Image Img
        {
            get { return img; }
        }

        public void ClearImage()
        {
            // A null image at construction leaves no stream, so there is nothing to close.
            if (this.MS == null)
            {
                return;
            }
            this.MS.Flush();
            this.MS.Close();
            this.MS.Dispose();
            GC.Collect();
        }
    }
}
