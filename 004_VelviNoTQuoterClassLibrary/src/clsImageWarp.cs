/*
 * Lets a user pick an image file, converts it to JPEG with the external nconvert.exe tool, shrinks
 * it to a thumbnail at most 400 pixels on its longest side, and shows it in a PictureBox.
 * ChooseImage drives the flow: it opens a file dialog, checks that the file can be read, then
 * calls ConvertAndResize. ConvertAndResize calls ConvertImage to produce the converted file and
 * ResizeImage to write a separate thumbnail, then hands the intermediate file to WaitToDelete.
 * Embroidery .dst files are offered only when the program name is "T-Quoter", and are first turned
 * into a BMP with kvec.exe. Errors are caught inside each method, and ChooseImage treats an empty
 * returned path as failure.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VelviNo.T_QuoterClassLibrary
{
    public class clsImageWarp
    {
        /// <summary>
        /// Output formats known to GetWriteFormat. The part of each name before the first
        /// underscore is the format token passed to nconvert; ChooseImage uses only the JPEG value.
        /// </summary>
        public enum ImageWriteFormat
        {
            alias_Alias_Image_File,
            arcib_ArcInfo_Binary,
            biorad_Bio_Rad_confocal,
            bmp_Windows_Bitmap,
            cin_Kodak_Cineon,
            dcx_Zsoft_Multi_page_Paintbrush,
            degas_Degas_and_Degas_Elite,
            dkb_DKB_Ray_Tracer,
            dpx_DPX,
            emf_Windows_Enhanced_Metafile,
            fits_Flexible_Image_Transport_System,
            gif_CompuServe_GIF,
            gpat_Gimp_Pattern,
            grob_HP_48_or_49_GROB,
            hru_HRU,
            ico_Windows_Icon,
            iff_Amiga_IFF,
            jif_Jeffs_Image_Format,
            jpeg_JPEG_or_JFIF,
            miff_Image_Magick_file,
            mtv_MTV_Ray_Tracer,
            ngg_Nokia_Group_Graphics,
            pabx_PABX_background,
            palm_Palm_Pilot,
            pbm_Portable_Bitmap,
            pcl_Page_Control_Language,
            pcx_Zsoft_Publishers_Paintbrush,
            pgm_Portable_Greyscale,
            png_Portable_Network_Graphics,
            pnm_Portable_Image,
            ppm_Portable_Pixmap,
            prc_Picture_Gear_Pocket,
            psion3_Psion_Serie_3_Bitmap,
            psion5_Psion_Serie_5_Bitmap,
            qrt_Qrt_Ray_Tracer,
            rad_Radiance,
            raw_Raw,
            ray_Rayshade,
            rla_Wavefront_Raster_file,
            sgi_Silicon_Graphics_RGB,
            soft_Softimage,
            tga_Truevision_Targa,
            ti_TI_Bitmap,
            tiff_TIFF_Revision_6,
            uyvy_YUV_16Bits,
            uyvyi_YUV_16Bits_Interleaved,
            vista_Vista,
            vivid_Vivid_Ray_Tracer,
            wbmp_Wireless_Bitmap_level_0,
            wrl_VRML2,
            xbm_X11_Bitmap,
            xpm_X11_Pixmap
        }
        private const string CLASS_NAME = "clsImageWarp";
        /// <summary>
        /// Longest side, in pixels, that ChooseImage allows for the thumbnail.
        /// </summary>
        private const int MAX_IMAGE_SIZE = 400;
        /// <summary>
        /// Shows a file dialog, converts the chosen image, and displays the thumbnail in picBox,
        /// returning the thumbnail path or an empty string. sInitialDirectory is updated to the
        /// chosen file's folder so the next dialog opens there. Only the folder of sDestinationPath
        /// receives output, but the full path is reloaded into picBox when no new image was
        /// produced.
        /// </summary>
        public string ChooseImage(ref PictureBox picBox, ref string sInitialDirectory, string sDestinationPath, bool bRandomFileName)
        {
            string sFilePath = "";
            string sType = "";
            // Each filter entry is "description|patterns", and entries are joined with "|"; the
            // ";" after the patterns is part of the pattern text.
            sType = "Adobe Photoshop (*.psd)|*.psd;";
            sType += "|CompuServe GIF (*.gif, *.giff)|*.gif;*.giff;";
            sType += "|Corel Draw (*.cdr)|*.cdr;";
            // Embroidery files are offered only for this program name, which matches the kvec
            // conversion in ConvertImage.
            if (CommonUtilities.ProgramName == "T-Quoter")
            {
                sType += "|Embroidery File (*.dst)|*.dst;";
            }
            sType += "|Encapsulated Postscript (*.eps,*.ps)|*.eps;*.ps;";
            sType += "|JPEG/JFIF (*.jpg,*.jpeg,*.jif,*.jfif;*.jpe)|*.jpg;*.jpeg;*.jif;*.jfif;*.jpe;";
            sType += "|JPEG-2000 (*.jp2,*.j2k,*.jpx)|*.jp2;*.j2k;*.jpx;";
            sType += "|Mac Paint (*.mac,*.mpnt,*.macp,*.pntg,*.pnt,*.paint)|*.mac;*.mpnt;*.macp;*.pntg;*.pnt;*.paint;";
            sType += "|Macintosh Quickdraw/Pict (*.mac,*.mpnt,*.macp,*.pntg,*.pnt,*.paint)|*.mac;*.mpnt;*.macp;*.pntg;*.pnt;*.paint;";
            sType += "|Paint Shop Pro (*.psp)|*.psp;";
            sType += "|Photo Deluxe (*.pdd,*.pdb)|*.pdd;*.pdb;";
            sType += "|Portable Document Format (*.pdf)|*.pdf;";
            sType += "|Portable Network Graphics (*.png)|*.png;";
            sType += "|Powerpoint Images (*.pps)|*.pps;";
            sType += "|Powerpoint Presentation Images (*.ppt)|*.ppt;";
            sType += "|Tagged Image File Format (*.tif,*.tiff,*.tim)|*.tif;*.tiff;*.tim";
            sType += "|Windows & Aldus Metafile (*.wmf)|*.wmf;";
            sType += "|Windows Enhanced Metafile (*.emf)|*.emf;";
            sType += "|Word Perfect Graphics (*.wpg)|*.wpg;";
            sType += "|Windows or OS/2 Bitmap (*.bmp,*.bga,*.rle,*.vga,*.rl4,*.rl8)|*.bmp;*.bga;*.rle;*.vga;*.rl4;*.rl8;";
            sType += "|Zsoft Publisher's Paintbrush (*.pcx,*.pcc,*.dcx)|*.pcx;*.pcc;*.dcx";

            try
            {

                // Cleared first, so the box is empty while the dialog is open, until either a new
                // thumbnail or the fallback below fills it.
                picBox.Image = null;

                OpenFileDialog dlgOpenImage = new OpenFileDialog();
                dlgOpenImage.InitialDirectory = sInitialDirectory;
                dlgOpenImage.Filter = "All Files (*.*)|*.*;|" + sType;
                // FilterIndex is one-based, so 1 preselects the "All Files" entry placed first in
                // the filter.
                dlgOpenImage.FilterIndex = 1;
                dlgOpenImage.RestoreDirectory = true;

                if (dlgOpenImage.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    sInitialDirectory = CommonUtilities.ExtractPath(dlgOpenImage.FileName);

                    // A file that TestRead cannot read is reported and skipped; sFilePath stays
                    // empty, so the fallback below reloads the previous image.
                    if (!CommonUtilities.TestRead(dlgOpenImage.FileName))
                    {
                        CommonUtilities.MessageBoxExclamation("Cannot read, the file is currently in use:\n" + dlgOpenImage.FileName, "Cannot Read");
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // DoEvents lets the wait cursor appear before the conversion work starts
                        // on this thread.
                        Application.DoEvents();

                        // Output goes to the folder of sDestinationPath as JPEG, capped at
                        // MAX_IMAGE_SIZE pixels on the longest side.
                        sFilePath = ConvertAndResize(dlgOpenImage.FileName, CommonUtilities.ExtractPath(sDestinationPath), ImageWriteFormat.jpeg_JPEG_or_JFIF, MAX_IMAGE_SIZE, bRandomFileName);

                        if (sFilePath.Length > 0)
                        {
                            picBox.Image = Image.FromFile(sFilePath);
                            Application.DoEvents();
                            // ZoomPictureBox runs after the image is assigned, so it works on the
                            // loaded thumbnail.
                            CommonUtilities.ZoomPictureBox(picBox);
                            Cursor.Current = Cursors.Default;
                        }
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            catch 
            {
                // Any failure in the dialog or the conversion resets the cursor and shows one
                // generic message.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Could Not Convert Image");
            }

            try
            {
               // With no new thumbnail (after a cancel, an unreadable file or a failed
               // conversion), the image at sDestinationPath is shown again. If that file is
               // missing, the error is ignored and the box stays empty.
               if (sFilePath.Length == 0)
               {
                   picBox.Image = Image.FromFile(sDestinationPath);
               }
            }
            catch  { }

            return sFilePath;
        }
        /// <summary>
        /// GetThumbnailImage requires an abort delegate; returning false never asks for an abort.
        /// </summary>
        private bool ThumbnailCallback()
        {
            return false;
        }
        /// <summary>
        /// Scales the image so its longer side equals iMaxSide and keeps the aspect ratio; for
        /// example, 800x600 with iMaxSide 400 gives a ratio of 2 and a size of 400x300. A JPEG
        /// thumbnail is saved only when both sides shrink; otherwise the source is copied
        /// unchanged, so 300x200 (which would become 400x267) is copied. Returns the written path,
        /// or an empty string on any exception.
        /// </summary>
        public string ResizeImage(string sSourceFilePath, string sDestinationFilePath, int iMaxSide, bool bRandomFileName)
        {
            try
            {
                int iDestHeight, iDestWidth;
                double dShrinkRatio, dOriginalValue, dResult;
                Image imgSource = Image.FromFile(sSourceFilePath);
                Image imgDestinationImage;
                Image.GetThumbnailImageAbort imgAbort = new Image.GetThumbnailImageAbort(ThumbnailCallback);

                // A square image takes the else branch, so its width sets the ratio.
                if (imgSource.Height > imgSource.Width)
                {
                    iDestHeight = iMaxSide;
                    dOriginalValue = imgSource.Height;
                    dResult = iDestHeight;
                    dShrinkRatio = dOriginalValue / dResult;

                    // The ratio is zero only when the source side is zero; forcing it to 1 avoids
                    // dividing by zero below.
                    if (dShrinkRatio == 0)
                        dShrinkRatio = 1;

                    dOriginalValue = imgSource.Width;
                    dResult = dOriginalValue / dShrinkRatio;

                    // Convert.ToInt32 rounds to the nearest integer, and halves go to the even
                    // value.
                    iDestWidth = Convert.ToInt32(dResult);
                }
                else
                {
                    iDestWidth = iMaxSide;
                    dOriginalValue = imgSource.Width;
                    dResult = iDestWidth;
                    dShrinkRatio = dOriginalValue / dResult;

                    if (dShrinkRatio == 0)
                        dShrinkRatio = 1;

                    dOriginalValue = imgSource.Height;

                    dResult = dOriginalValue / dShrinkRatio;
                    iDestHeight = Convert.ToInt32(dResult);
                }

                // A random name in the destination folder replaces the given one and keeps the
                // source file's extension.
                if (bRandomFileName)
                {
                    sDestinationFilePath = CommonUtilities.TempFileName(CommonUtilities.ExtractPath(sDestinationFilePath), CommonUtilities.ExtractExtension(sSourceFilePath));
                }

                // Both sides must shrink, so a thumbnail is never enlarged.
                if (iDestHeight < imgSource.Height && iDestWidth < imgSource.Width)
                {
                    imgDestinationImage = imgSource.GetThumbnailImage(iDestWidth, iDestHeight, imgAbort, IntPtr.Zero);
                    imgDestinationImage.Save(sDestinationFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    imgDestinationImage.Dispose();
                }
                else
                {
                    // File.Copy without overwrite throws when the target exists, and the catch
                    // turns that into an empty result.
                    System.IO.File.Copy(sSourceFilePath, sDestinationFilePath);
                }

                imgSource.Dispose();
            }
            catch 
            {
                sDestinationFilePath = "";
            }

            return sDestinationFilePath;
        }
        /// <summary>
        /// Converts the source into sDestinationPath with ConvertImage, then writes a thumbnail
        /// beside the converted file with "thm" before the extension; for example, out\logo.jpeg
        /// gives out\logothm.jpeg. Returns the thumbnail path, or an empty string if the resize
        /// fails or an exception occurs.
        /// </summary>
        private string ConvertAndResize(string sSourceFilePath, string sDestinationPath, ImageWriteFormat enmWriteFormat, int iMaxSide, bool bRandomFileName)
        {
            string sFilePath = "";
            string sConvertedImageFile = "";

            try
            {
                sFilePath = ConvertImage(sSourceFilePath, sDestinationPath, enmWriteFormat, bRandomFileName);
                sConvertedImageFile = CommonUtilities.PathSlash(CommonUtilities.ExtractPath(sFilePath)) + System.IO.Path.GetFileNameWithoutExtension(sFilePath) + "thm" + System.IO.Path.GetExtension(sFilePath);
                
                // Any existing thumbnail of that name is removed first. If it cannot be deleted,
                // three random characters are added before the extension to make a new name.
                if (CommonUtilities.FileExists(sConvertedImageFile))
                {
                    try
                    {
                        System.IO.File.Delete(sConvertedImageFile);
                    }
                    catch 
                    {
                        sConvertedImageFile = CommonUtilities.PathSlash(CommonUtilities.ExtractPath(sConvertedImageFile)) + System.IO.Path.GetFileNameWithoutExtension(sConvertedImageFile) + CommonUtilities.GetRandomString(3) + System.IO.Path.GetExtension(sConvertedImageFile);
                    }
                }

                // bRandomFileName is false here, so the thumbnail keeps the name just built.
                sConvertedImageFile = ResizeImage(sFilePath, sConvertedImageFile, iMaxSide, false);

                // The intermediate converted file goes to WaitToDelete only once a thumbnail
                // exists; after a failure it stays in place.
                if (sConvertedImageFile.Length > 0)
                {
                    CommonUtilities.WaitToDelete(sFilePath, 500);
                }
            } 
            catch (Exception ex) 
            {
                CommonUtilities.DisplayError(ex, CLASS_NAME, "ConvertAndResize");
            }

            return sConvertedImageFile;
        }        
        /// <summary>
        /// Builds the output path, frees it, and runs nconvert.exe to write the source in the
        /// chosen format. Returns the intended output path even if the tool fails; ConvertAndResize
        /// learns of that through ResizeImage.
        /// </summary>
        private string ConvertImage(string sSourceFilePath, string sDestinationPath, ImageWriteFormat enmWriteFormat, bool bRandomFileName)
        {
            string sWriteFormat, sSourceFileName;
            string sFilePath = "";
            string sResponse = "";

            try
            {
                // GetWriteFormat supplies both the nconvert format token and the file extension,
                // so "jpeg" gives "<name>.jpeg".
                sWriteFormat = GetWriteFormat(enmWriteFormat);
                sSourceFileName = CommonUtilities.ExtractFileName(sSourceFilePath);

                if (bRandomFileName)
                {
                    sFilePath = CommonUtilities.TempFileName(sDestinationPath, sWriteFormat);
                }
                else
                {
                    // Without a random name, the output name is field 1 of the source file name
                    // split on ".", plus the new extension, in the destination folder.
                    sFilePath = CommonUtilities.GetField(sSourceFileName, 1, ".") + "." + sWriteFormat;
                    sFilePath = CommonUtilities.PathSlash(sDestinationPath) + sFilePath;
                }
                
                try
                {
                    // Any existing output file is deleted so that nconvert writes a fresh one.
                    if (CommonUtilities.FileExists(sFilePath))
                    {
                        System.IO.File.Delete(sFilePath);
                    }
                }
                catch 
                {
                    // If deletion fails, "_" and three random characters are appended until no
                    // file has that name; this fallback name always ends in ".jpg".
                    while (CommonUtilities.FileExists(sFilePath))
                    {
                        sFilePath = CommonUtilities.PathSlash(CommonUtilities.ExtractPath(sFilePath)) + CommonUtilities.ExtractFileNameOnly(sFilePath) + "_" + CommonUtilities.GetRandomString(3) + ".jpg";
                    }
                }

                string sCmd, sTempFile;

                // Embroidery files are first rendered by kvec.exe into a temporary BMP in the
                // destination folder, and that BMP becomes the nconvert input.
                if (CommonUtilities.ProgramName == "T-Quoter" && CommonUtilities.ExtractExtension(sSourceFilePath).ToUpper().EndsWith("DST"))
                {
                    sTempFile = CommonUtilities.TempFileName(sDestinationPath, ".BMP");
                    // Chr(34) is a double quote, so paths that contain spaces stay single
                    // arguments.
                    sCmd = CommonUtilities.Chr(34) + sSourceFilePath + CommonUtilities.Chr(34) + " " + CommonUtilities.Chr(34) + sTempFile + CommonUtilities.Chr(34) + " -format bmp";
                    sResponse = System.Convert.ToString(CommonUtilities.Shell("kvec.exe", sCmd, System.Diagnostics.ProcessWindowStyle.Hidden, true));
                    sSourceFilePath = sTempFile;
                }
                // The resulting command reads, for example: -truecolors -in -1 -out jpeg -o
                // "out\logo.jpeg" "in\logo.png".
                sCmd = "-truecolors -in -1 -out " + sWriteFormat + " -o " + CommonUtilities.Chr(34) + sFilePath + CommonUtilities.Chr(34) + " " + CommonUtilities.Chr(34)  + sSourceFilePath + CommonUtilities.Chr(34);
                sResponse = System.Convert.ToString(CommonUtilities.Shell("nconvert.exe", sCmd, System.Diagnostics.ProcessWindowStyle.Hidden, true));
            }
            catch (Exception ex)
            {
                // sResponse holds the last tool output, if any, for the error report.
                CommonUtilities.DisplayError(ex, CLASS_NAME, "ConvertImage", sResponse);
            }

            return sFilePath;
        }
        /// <summary>
        /// Maps each enum value to its lowercase token. A value outside the enum falls through and
        /// yields an empty string, which leaves both the format and the extension empty.
        /// </summary>
        private string GetWriteFormat(ImageWriteFormat enmWriteFormat)
        {
            string sFormat = "";

            switch (enmWriteFormat)
            {
                case ImageWriteFormat.alias_Alias_Image_File:
                    sFormat = "alias";
                    break;
                case ImageWriteFormat.arcib_ArcInfo_Binary:
                    sFormat = "arcib";
                    break;
                case ImageWriteFormat.biorad_Bio_Rad_confocal:
                    sFormat = "biorad";
                    break;
                case ImageWriteFormat.bmp_Windows_Bitmap:
                    sFormat = "bmp";
                    break;
                case ImageWriteFormat.cin_Kodak_Cineon:
                    sFormat = "cin";
                    break;
                case ImageWriteFormat.dcx_Zsoft_Multi_page_Paintbrush:
                    sFormat = "dcx";
                    break;
                case ImageWriteFormat.degas_Degas_and_Degas_Elite:
                    sFormat = "degas";
                    break;
                case ImageWriteFormat.dkb_DKB_Ray_Tracer:
                    sFormat = "dkb";
                    break;
                case ImageWriteFormat.dpx_DPX:
                    sFormat = "dpx";
                    break;
                case ImageWriteFormat.emf_Windows_Enhanced_Metafile:
                    sFormat = "emf";
                    break;
                case ImageWriteFormat.fits_Flexible_Image_Transport_System:
                    sFormat = "fits";
                    break;
                case ImageWriteFormat.gif_CompuServe_GIF:
                    sFormat = "gif";
                    break;
                case ImageWriteFormat.gpat_Gimp_Pattern:
                    sFormat = "gpat";
                    break;
                case ImageWriteFormat.grob_HP_48_or_49_GROB:
                    sFormat = "grob";
                    break;
                case ImageWriteFormat.hru_HRU:
                    sFormat = "hru";
                    break;
                case ImageWriteFormat.ico_Windows_Icon:
                    sFormat = "ico";
                    break;
                case ImageWriteFormat.iff_Amiga_IFF:
                    sFormat = "iff";
                    break;
                case ImageWriteFormat.jif_Jeffs_Image_Format:
                    sFormat = "jif";
                    break;
                case ImageWriteFormat.jpeg_JPEG_or_JFIF:
                    sFormat = "jpeg";
                    break;
                case ImageWriteFormat.miff_Image_Magick_file:
                    sFormat = "miff";
                    break;
                case ImageWriteFormat.mtv_MTV_Ray_Tracer:
                    sFormat = "mtv";
                    break;
                case ImageWriteFormat.ngg_Nokia_Group_Graphics:
                    sFormat = "ngg";
                    break;
                case ImageWriteFormat.pabx_PABX_background:
                    sFormat = "pabx";
                    break;
                case ImageWriteFormat.palm_Palm_Pilot:
                    sFormat = "palm";
                    break;
                case ImageWriteFormat.pbm_Portable_Bitmap:
                    sFormat = "pbm";
                    break;
                case ImageWriteFormat.pcl_Page_Control_Language:
                    sFormat = "pcl";
                    break;
                case ImageWriteFormat.pcx_Zsoft_Publishers_Paintbrush:
                    sFormat = "pcx";
                    break;
                case ImageWriteFormat.pgm_Portable_Greyscale:
                    sFormat = "pgm";
                    break;
                case ImageWriteFormat.png_Portable_Network_Graphics:
                    sFormat = "png";
                    break;
                case ImageWriteFormat.pnm_Portable_Image:
                    sFormat = "pnm";
                    break;
                case ImageWriteFormat.ppm_Portable_Pixmap:
                    sFormat = "ppm";
                    break;
                case ImageWriteFormat.prc_Picture_Gear_Pocket:
                    sFormat = "prc";
                    break;
                case ImageWriteFormat.psion3_Psion_Serie_3_Bitmap:
                    sFormat = "psion3";
                    break;
                case ImageWriteFormat.psion5_Psion_Serie_5_Bitmap:
                    sFormat = "psion5";
                    break;
                case ImageWriteFormat.qrt_Qrt_Ray_Tracer:
                    sFormat = "qrt";
                    break;
                case ImageWriteFormat.rad_Radiance:
                    sFormat = "rad";
                    break;
                case ImageWriteFormat.raw_Raw:
                    sFormat = "raw";
                    break;
                case ImageWriteFormat.ray_Rayshade:
                    sFormat = "ray";
                    break;
                case ImageWriteFormat.rla_Wavefront_Raster_file:
                    sFormat = "rla";
                    break;
                case ImageWriteFormat.sgi_Silicon_Graphics_RGB:
                    sFormat = "sgi";
                    break;
                case ImageWriteFormat.soft_Softimage:
                    sFormat = "soft";
                    break;
                case ImageWriteFormat.tga_Truevision_Targa:
                    sFormat = "tga";
                    break;
                case ImageWriteFormat.ti_TI_Bitmap:
                    sFormat = "ti";
                    break;
                case ImageWriteFormat.tiff_TIFF_Revision_6:
                    sFormat = "tiff";
                    break;
                case ImageWriteFormat.uyvy_YUV_16Bits:
                    sFormat = "uyvy";
                    break;
                case ImageWriteFormat.uyvyi_YUV_16Bits_Interleaved:
                    sFormat = "uyvyi";
                    break;
                case ImageWriteFormat.vista_Vista:
                    sFormat = "vista";
                    break;
                case ImageWriteFormat.vivid_Vivid_Ray_Tracer:
                    sFormat = "vivid";
                    break;
                case ImageWriteFormat.wbmp_Wireless_Bitmap_level_0:
                    sFormat = "wbmp";
                    break;
                case ImageWriteFormat.wrl_VRML2:
                    sFormat = "wrl";
                    break;
                case ImageWriteFormat.xbm_X11_Bitmap:
                    sFormat = "xbm";
                    break;
                case ImageWriteFormat.xpm_X11_Pixmap:
                    sFormat = "xpm";
                    break;
            }

            return sFormat;
        }
    }
}
