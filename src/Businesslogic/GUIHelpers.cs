using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class GUIHelpers
    {
        /// <summary>
        /// Opens the file, decodes it into a copy that does not need the stream and closes the
        /// stream before returning, so the file on disk is not held open afterwards.
        /// </summary>
        public static Image ImageFromFileReleaseHandle(string filename)
        {
            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read); // Open file stream

                using (Image image = Image.FromStream(fileStream)) // Load image
                {
                    return new Bitmap(image);
                }
            }
            finally
            {
                // The stream is null when the constructor threw, for example on a missing file, so
                // only an opened stream is closed.
                if (fileStream != null)
                    fileStream.Close(); // Close filestream
            }
        }

        /// <summary>
        /// Scales the longer side down to maxSize and keeps the aspect ratio; smaller images are
        /// returned as an unscaled copy.
        /// </summary>
        public static Bitmap ResizePicToMax(Image sourceImage, double maxSize)
        {
            double multiplicator = 1;
        
            if (sourceImage.Width > maxSize || sourceImage.Height > maxSize) // resize image if either dimension is larger than maxSize
            {
                // Portrait images scale by height. Example: 800x1600 with maxSize 400 gives factor
                // 0.25 and 200x400.
                if (((double)sourceImage.Width / (double)sourceImage.Height) < 1) // resize with height as master
                {
                    multiplicator = maxSize / sourceImage.Height;
                }
                else // resize with width as master
                {
                    // Landscape and square images scale by width. Example: 1600x800 with maxSize
                    // 400 gives 400x200.
                    multiplicator = maxSize / sourceImage.Width;
                }
            }
            else // image does not need to be resized
            {
                return new Bitmap(sourceImage);
            }

            double newWidth = multiplicator * sourceImage.Width;
            double newHeight = multiplicator * sourceImage.Height;

            // The casts truncate fractional sizes, so the result can be one pixel short.
            var newBitmap = new Bitmap((int)newWidth, (int)newHeight); // create new image
            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic; //bicubic interpolation
                g.DrawImage(sourceImage, new Rectangle(0, 0, (int)newWidth, (int)newHeight));
            }

            return newBitmap;
        }

        /// <summary>
        /// Makes the data bindings of control and its children stop writing to their data source
        /// once they are removed. Mono keeps a binding removed by DataBindings.Clear() attached to
        /// its control, so a panel given another item would go on writing into the previous one.
        /// </summary>
        public static void DetachRemovedBindings(Control control)
        {
            control.DataBindings.CollectionChanging += (sender, e) =>
            {
                if (e.Action != CollectionChangeAction.Add)
                {
                    foreach (Binding binding in control.DataBindings)
                    {
                        binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                    }
                }
            };
            foreach (Control child in control.Controls)
            {
                DetachRemovedBindings(child);
            }
        }

        /// <summary>
        /// Gives every node the same tooltip, whatever node or control is passed.
        /// </summary>
        public class ItemIconToolTipProvider : IToolTipProvider
        {
            public string GetToolTip(TreeNodeAdv node, NodeControl nodeControl)
            {
                return Strings.ToolTipIncludeInReport;
            }
        }
    }
}
