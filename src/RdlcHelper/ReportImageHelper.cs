/*
 * Stores image bytes in a named column of a DataRow for use in a report. When the path exists the
 * file's raw bytes are stored as they are, in whatever format the file has; otherwise a built-in
 * placeholder bitmap is encoded as BMP. Any exception is shown in a message box and the column is
 * not set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing.Imaging;

namespace RdlcHelper
{
    public static class ReportImageHelper
    {
        public static void LoadImage(DataRow objDataRow, string strImageField, string FilePath)
        {
            try
            {
                byte[] imgByteArr;
                if (File.Exists(FilePath))
                {
                    Stream picStream = new FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    imgByteArr = new byte[picStream.Length];
                    picStream.Read(imgByteArr, 0, Convert.ToInt32(picStream.Length));
                    picStream.Close();
                }
                else
                {
                    Bitmap bm = global::Miritra.Zaltanex.TRI_KA_2.Resources.Images.Empty;
                    MemoryStream picStream = new MemoryStream();
                    // ToArray copies the whole buffer regardless of the stream position, so the
                    // BMP data is taken complete.
                    bm.Save(picStream, ImageFormat.Bmp);
                    bm.Dispose();
                    picStream.Flush();
                    imgByteArr = picStream.ToArray();

                }
                
                objDataRow[strImageField] = imgByteArr;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }


    }
}
