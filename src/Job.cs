/*
 * Holds the settings and input list for one image-fusion job, makes preview thumbnails for its
 * inputs, and turns the settings into command-line argument strings and a saved key/value text.
 * Files enter through AddImages or the three-argument constructor, and each one adds a path to
 * InputFilenames and a thumbnail (or null) to FileThumbnails at the same index. Raw files are
 * thumbnailed by running an external converter through the shared processDCRaw process, whose
 * executable is set by the constructors, ConfigureDCRaw or DCRAW_Location. Script builds arguments
 * from the final output and input paths, FastScript from the Temp paths with fewer levels, and
 * SaveJob writes one "key = value" line per setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using System.IO;
namespace TuFusion
{
    public class Job
    {
        /// <summary>
        /// Fixed to en-US so decimals always format with a '.', e.g. Spread 0.2 prints as "0.2"
        /// rather than "0,2" in argument strings and saved text, whatever the system locale.
        /// </summary>
        private CultureInfo culture = new CultureInfo("en-US");
        public Image JobImage;
        /// <summary>
        /// Longest side, in pixels, of each per-file thumbnail; generateThumbnail scales the other
        /// side to keep the aspect ratio.
        /// </summary>
        private float fileThumbnailSize = 30;
        /// <summary>
        /// Longest side, in pixels, of JobImage, the thumbnail taken from the middle input file.
        /// </summary>
        private float jobImageSize = 45;
        /// <summary>
        /// Script emits this plus one as "-l", so the default 9 gives "-l 10"; the value 11 leaves
        /// "-l" out entirely.
        /// </summary>
        public int BA_Levels = 9;
        /// <summary>
        /// Added to the level count only in FastScript: 9 + 1 - 2 gives "-l 8".
        /// </summary>
        public int BA_LevelsPreview = -2;
        /// <summary>
        /// Emitted as "-p Iterations+1"; when it is exactly 1, the second set of weights and
        /// "--wMode2" are also emitted.
        /// </summary>
        public int Iterations = 1;
        public decimal Spread = 0.2M;
        public decimal Center = 0.5M;
        public bool EditScript = false;
        /// <summary>
        /// 0 maps to LZW and 1 to DEFLATE; any other value maps to NONE.
        /// </summary>
        public int Compress;
        public bool DoJPG = false;
        public int JPG_Level = 97;
        /// <summary>
        /// Script emits "-a 8" for 1, "-a 16" for 2 and nothing otherwise; FastScript emits "-a 8"
        /// for 0 or 1 and "-a 16" for anything else.
        /// </summary>
        public int BitDepth;
        public bool KeepEXIF = false;
        public bool DoIntermediate = false;
        public bool doBracket = true;
        public decimal BracketLight;
        public decimal BracketDark;
        /// <summary>
        /// Numbered Both = 0, Lighten = 1, Darken = 2; SaveJob stores this number.
        /// </summary>
        public enum JobBracketType { Both, Lighten, Darken };
        public JobBracketType BracketType = JobBracketType.Both;
        public int Mode1 = 1;
        public int Mode2 = 0;
        public bool DoBlend180 = false;
        public decimal Exposure1 = 0.0M;
        public decimal Contrast1 = 1.0M;
        public decimal Saturation1 = 0.0M;
        public decimal Exposure2 = 1.0M;
        public decimal Contrast2 = 0.0M;
        public decimal Saturation2 = 0.0M;
        public decimal Gamma = 2.2M;
        public decimal ExposureThreshold = 0.33M;
        /// <summary>
        /// Passed as "-z"; SaveJob writes "greyscale" for 0 and "color" for any other value.
        /// </summary>
        public int CreationMode = 0;
        public bool ViewOutput = true;
        public string OutputFilename = "";
        public List<string> InputFilenames = new List<string>();
        public List<Image> FileThumbnails = new List<Image>();
        /// <summary>
        /// Used only by FastScript, in place of OutputFilename.
        /// </summary>
        public string OutputFilenameTemp = "";
        /// <summary>
        /// Read by FastScript; RemoveImage expects it to hold an entry at every index that
        /// InputFilenames does.
        /// </summary>
        public List<string> InputFilenamesTemp = new List<string>();
        public bool Saved;
        public string JobName = "";
        public string Directory = "";
        public string ScriptEdited = "";
        /// <summary>
        /// AddImages sets this back to true when the job has no inputs yet and clears it whenever a
        /// thumbnail fails.
        /// </summary>
        public bool DoPreview = true;

        /// <summary>
        /// One Process is reused for every raw conversion; each call to generateRawThumbnail
        /// overwrites its arguments before starting it.
        /// </summary>
        private Process processDCRaw = new Process();
        public string DCRAW_Location
        {
            set { processDCRaw.StartInfo.FileName = value; }
        }

        public Job()
        {
            ConfigureDCRaw("dcraw.exe");
        }

        public Job(string name, string outputFilename)
        {
            this.JobName = name;
            this.OutputFilename = outputFilename;
            ConfigureDCRaw("dcraw.exe");
        }

        /// <summary>
        /// Thumbnails every given path with generateThumbnail, with no raw or extension check.
        /// JobImage comes from the middle entry, e.g. index 2 of 5 paths; an empty array makes that
        /// indexing throw.
        /// </summary>
        public Job(string name, string outputFilename, string[] inputFilenames)
        {
            this.JobName = name;
            this.OutputFilename = outputFilename;
            foreach (string ipf in inputFilenames)
            {
                this.FileThumbnails.Add(generateThumbnail(ipf, this.fileThumbnailSize));
                this.InputFilenames.Add(ipf);
            }
            ConfigureDCRaw("dcraw.exe");
            JobImage = generateThumbnail(inputFilenames[inputFilenames.Length / 2], this.jobImageSize);
        }

        /// <summary>
        /// True only for an existing file with one of four raw extensions. The extension is
        /// lower-cased first, so ".NEF" matches. The empty string is rejected before FileInfo is
        /// built, because FileInfo throws on an empty path.
        /// </summary>
        private Boolean isRaw(string filename)
        {
            //make sure the file actually exists
            if (filename == "")
            {
                return false;
            }
            FileInfo info = new FileInfo(filename);
            if (!info.Exists)
            {
                return false;
            }
            // it does exist
            // is it raw?
            string ext = info.Extension.ToLower(this.culture);
            if ((ext == ".cr2") || (ext == ".crw") || (ext == ".dng") || (ext == ".nef"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same checks as isRaw, but for JPEG and TIFF extensions.
        /// </summary>
        private Boolean isImage(string filename)
        {
            //make sure the file actually exists
            if (filename == "")
            {
                return false;
            }
            FileInfo info = new FileInfo(filename);
            if (!info.Exists)
            {
                return false;
            }
            // it does exist
            // is it an image?
            string ext = info.Extension.ToLower(this.culture);
            if ((ext == ".jpg") || (ext == ".jpeg") || (ext == ".tif") || (ext == ".tiff"))
            {
                return true;
            }
            return false;
        }

        public void ConfigureDCRaw(string path)
        {
            processDCRaw.StartInfo.FileName = path;
        }

        /// <summary>
        /// Runs the converter on the raw file and expects it to write a TIFF beside the input, e.g.
        /// photo.cr2 produces photo.tiff. It thumbnails that TIFF and then deletes it, and returns
        /// null when no TIFF appears.
        /// </summary>
        private Image generateRawThumbnail(string filename, float maxDimension)
        {
            Image im = null;
            FileInfo info = new FileInfo(filename);

            // Strips the extension from the file name and appends ".tiff" in the same directory.
            string name = Path.Combine(info.DirectoryName, info.Name.Remove(info.Name.Length - info.Extension.Length) + ".tiff");

            processDCRaw.StartInfo.Arguments = "-H 2 -w -h -T -b 1.0 \"" + filename + "\"";
            processDCRaw.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processDCRaw.Start();
            // Busy-waits until the converter exits, so the TIFF is complete before it is read;
            // this blocks the calling thread for the whole conversion.
            do { } while (!processDCRaw.HasExited);
            info = new FileInfo(name);
            if (info.Exists)
            {
                im = generateThumbnail(name, maxDimension);
                // Deleting is possible here because generateThumbnail has already closed its
                // stream on the TIFF.
                File.Delete(name);
            }
            return im;
        }

        /// <summary>
        /// Scales the longer side to maxDimension and keeps the aspect ratio. For 4000x3000 with
        /// 30, width is 30 and height is 22.5, cast to 22. A square image takes the else branch,
        /// and both sides become maxDimension.
        /// </summary>
        private Image generateThumbnail(string filename, float maxDimension)
        {
            using (FileStream stream = new FileStream(filename, FileMode.Open))
            using (Image tempIm = Image.FromStream(stream))
            {
                float origWidth = tempIm.Width, origHeight = tempIm.Height;
                float width, height;
                if (origWidth > origHeight)
                {
                    height = (origHeight / origWidth) * maxDimension;
                    width = maxDimension;
                }
                else
                {
                    width = (origWidth / origHeight) * maxDimension;
                    height = maxDimension;
                }

                Image thumbnail = tempIm.GetThumbnailImage((int)width, (int)height, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
                // The caller receives the clone; the thumbnail it came from is disposed here, and
                // the source image and stream are disposed when the using blocks end.
                Image thumb = (Image)thumbnail.Clone();
                thumbnail.Dispose();
                return thumb;
            }
        }

        /// <summary>
        /// Passed to GetThumbnailImage as the abort callback; returning false means thumbnail
        /// creation is never aborted.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// Paths that are neither raw nor image files are skipped without notice. A thumbnail
        /// failure still keeps the path, and adds null so FileThumbnails stays index-aligned with
        /// InputFilenames. JobImage and the job name are taken from this call's array, not from the
        /// whole list.
        /// </summary>
        public void AddImages(string[] filenames)
        {
            if (filenames.Length == 0)
            {
                return;
            }
            if (InputFilenames.Count == 0)
            {
                this.DoPreview = true;
            }
            foreach (string fn in filenames)
            {
                //do actions for this filename
                if (isRaw(fn) || isImage(fn))
                {
                    this.InputFilenames.Add(fn);
                    //generate file thumbnail
                    try
                    {
                        // Checked again to choose between the direct reader and the
                        // converter-based reader.
                        if (isImage(fn))
                        {
                            this.FileThumbnails.Add(generateThumbnail(fn, this.fileThumbnailSize));
                        }
                        else
                        {
                            this.FileThumbnails.Add(generateRawThumbnail(fn, this.fileThumbnailSize));
                        }
                    }
                    catch
                    {
                        this.DoPreview = false;
                        this.FileThumbnails.Add(null);
                    }
                }
            }
            //generate the output thumbnail
            if (this.JobImage == null && DoPreview)
            {
                // Middle of this call's array, e.g. index 2 (the third) of 4 paths; this entry may
                // be one that was skipped above.
                string middle_fn = filenames[filenames.Length / 2];
                if (isImage(middle_fn))
                {
                    this.JobImage = generateThumbnail(middle_fn, this.jobImageSize);
                }
                else if (isRaw(middle_fn))
                {
                    this.JobImage = generateRawThumbnail(middle_fn, this.jobImageSize);
                }
            }
            //generate the job name
            if (this.JobName.StartsWith("Job"))
            {
                FileInfo fi = new FileInfo(filenames[0]);
                this.JobName = fi.Name.Remove(fi.Name.Length - fi.Extension.Length);
                this.Directory = fi.DirectoryName;

                fi = new FileInfo(filenames[filenames.Length - 1]);
                this.JobName += " - " + fi.Name.Remove(fi.Name.Length - fi.Extension.Length);

            }
        }

        /// <summary>
        /// The index must be valid in all three lists, or RemoveAt throws. The lists are changed in
        /// order, so a throw from InputFilenamesTemp comes after InputFilenames has already lost
        /// its entry.
        /// </summary>
        public void RemoveImage(int index)
        {
            this.InputFilenames.RemoveAt(index);
            this.InputFilenamesTemp.RemoveAt(index);
            this.FileThumbnails.RemoveAt(index);
        }

        /// <summary>
        /// Each option ends with a space, paths are wrapped in double quotes, and the result keeps
        /// a trailing space.
        /// </summary>
        public string Script()
        {
            string ret = "";
            // 11 stands for automatic detection, so "-l" is left out.
            if (BA_Levels != 11) // Auto detect option
            {
                ret = "-l " + (BA_Levels + 1).ToString(this.culture) + " ";
            }
            ret += "-p " + (Iterations + 1).ToString(this.culture) + " ";
            ret += "-s " + this.Spread.ToString(this.culture) + " -B " + this.Center.ToString(this.culture) + " ";
            ret += "--compression ";
            if (Compress == 0)
                ret += "LZW ";
            else if (Compress == 1)
                ret += "DEFLATE ";
            else
                ret += "NONE ";
            if (BitDepth == 1)
                ret += "-a 8 ";
            if (BitDepth == 2)
                ret += "-a 16 ";
            if (DoIntermediate)
                ret += "-f ";
            ret += "--wExposure1 " + Exposure1.ToString(this.culture) +
                " --wContrast1 " + Contrast1.ToString(this.culture) +
                " --wSaturation1 " + Saturation1.ToString(this.culture) + " ";
            if (Iterations == 1)
            {
                ret += "--wExposure2 " + Exposure2.ToString(this.culture) +
                " --wContrast2 " + Contrast2.ToString(this.culture) +
                " --wSaturation2 " + Saturation2.ToString(this.culture) + " ";
            }
            if (doBracket)
            {
                // A bracket option is emitted only when BracketLight is positive or BracketDark is
                // negative. Both and Lighten use BracketLight, with Lighten adding a '+' (Light
                // 1.5 gives "-b +1.5 "); Darken uses BracketDark.
                if (BracketLight > 0 || BracketDark < 0)
                {
                    if (BracketType == JobBracketType.Both)
                        ret += "-b " + this.BracketLight.ToString(this.culture) + " ";
                    else if (BracketType == JobBracketType.Lighten)
                        ret += "-b +" + this.BracketLight.ToString(this.culture) + " ";
                    else
                        ret += "-b " + this.BracketDark.ToString(this.culture) + " ";

                }
            }

            if (DoBlend180)
                ret += "-w ";

            ret += "--wMode1 " + Mode1.ToString(this.culture) + " ";
            if (Iterations == 1)
            {
                ret += "--wMode2 " + Mode2.ToString(this.culture) + " ";
            }
            ret += "-k " + this.Gamma.ToString(this.culture) +
                " -e " + this.ExposureThreshold.ToString(this.culture) + " ";
            ret += "-z " + this.CreationMode.ToString(this.culture) + " ";
            // The output goes before the input list, and each input is quoted separately in list
            // order.
            ret += "-o \"" + this.OutputFilename + "\" ";
            foreach (string fn in this.InputFilenames)
            {
                ret += "\"" + fn + "\" ";
            }
            return ret;
        }

        /// <summary>
        /// Same layout as Script, except for three things: the level count is reduced by
        /// BA_LevelsPreview, bit depth always emits an "-a" option, and the output and input paths
        /// come from the Temp fields.
        /// </summary>
        public string FastScript()
        {
            string ret = "";
            if (BA_Levels != 11)
            {
                ret = "-l " + (BA_Levels + 1 + BA_LevelsPreview).ToString(this.culture) + " ";
            }
            ret += "-p " + (Iterations + 1).ToString(this.culture) + " ";
            ret += "-s " + this.Spread.ToString(this.culture) + " -B " + this.Center.ToString(this.culture) + " ";
            ret += "--compression ";
            if (Compress == 0)
                ret += "LZW ";
            else if (Compress == 1)
                ret += "DEFLATE ";
            else
                ret += "NONE ";
            if (BitDepth == 0 || BitDepth == 1)
                ret += "-a 8 ";
            else
                ret += "-a 16 ";
            if (DoIntermediate)
                ret += "-f ";
            ret += "--wExposure1 " + Exposure1.ToString(this.culture) +
                    " --wContrast1 " + Contrast1.ToString(this.culture) +
                    " --wSaturation1 " + Saturation1.ToString(this.culture) + " ";
            if (Iterations == 1)
            {
                ret += "--wExposure2 " + Exposure2.ToString(this.culture) +
                " --wContrast2 " + Contrast2.ToString(this.culture) +
                " --wSaturation2 " + Saturation2.ToString(this.culture) + " ";
            }
            if (doBracket)
            {
                if (BracketLight > 0 || BracketDark < 0)
                {
                    if (BracketType == JobBracketType.Both)
                        ret += "-b " + this.BracketLight.ToString(this.culture) + " ";
                    else if (BracketType == JobBracketType.Lighten)
                        ret += "-b +" + this.BracketLight.ToString(this.culture) + " ";
                    else
                        ret += "-b " + this.BracketDark.ToString(this.culture) + " ";

                }
            }

            if (DoBlend180)
                ret += "-w ";

            ret += "--wMode1 " + Mode1.ToString(this.culture) + " ";
            if (Iterations == 1)
            {
                ret += "--wMode2 " + Mode2.ToString(this.culture) + " ";
            }

            ret += "-k " + this.Gamma.ToString(this.culture) +
                    " -e " + this.ExposureThreshold.ToString(this.culture) + " ";

            ret += "-z " + this.CreationMode.ToString(this.culture) + " ";
            // Uses the Temp output and input lists, so these must be filled before FastScript is
            // called.
            ret += "-o \"" + this.OutputFilenameTemp + "\" ";
            foreach (string fn in this.InputFilenamesTemp)
            {
                ret += "\"" + fn + "\" ";
            }
            return ret;
        }

        /// <summary>
        /// Each line ends with CRLF, and booleans print as "True" or "False". Input files are
        /// tab-separated with a trailing tab and no final newline. JobName, Directory, ScriptEdited
        /// and the Temp lists are not written, and readers must match the key names exactly as
        /// spelled here.
        /// </summary>
        public string SaveJob()
        {
            string ret;
            ret = "ba_levels = " + this.BA_Levels.ToString(this.culture) + "\r\n";
            ret += "iterations = " + this.Iterations.ToString(this.culture) + "\r\n";
            ret += "spread = " + this.Spread.ToString(this.culture) + "\r\n";
            ret += "center = " + this.Center.ToString(this.culture) + "\r\n";
            ret += "edit = " + this.EditScript.ToString(this.culture) + "\r\n";
            ret += "compress = " + this.Compress.ToString(this.culture) + "\r\n";
            ret += "bit_depth = " + this.BitDepth.ToString(this.culture) + "\r\n";
            ret += "keep_intermediate = " + this.DoIntermediate.ToString(this.culture) + "\r\n";
            ret += "resave_JPEG = " + this.DoJPG.ToString() + "\r\n";
            ret += "JPEG_level = " + this.JPG_Level.ToString(this.culture) + "\r\n";
            ret += "keep_EXIF = " + this.KeepEXIF.ToString() + "\r\n";
            // Stores the enum's number (0, 1 or 2), not its name.
            ret += "bracket_type = " + ((Int32)this.BracketType).ToString(this.culture) + "\r\n";
            ret += "bracket_darken = " + this.BracketDark.ToString(this.culture) + "\r\n";
            ret += "bracket_lighten = " + this.BracketLight.ToString(this.culture) + "\r\n";
            ret += "laplacian_mode1 = " + this.Mode1.ToString(this.culture) + "\r\n";
            ret += "laplacian_mode2 = " + this.Mode2.ToString(this.culture) + "\r\n";
            ret += "blend180 = " + this.DoBlend180.ToString(this.culture) + "\r\n";
            ret += "exposure1 = " + this.Exposure1.ToString(this.culture) + "\r\n";
            ret += "contrast1 = " + this.Contrast1.ToString(this.culture) + "\r\n";
            ret += "saturation1 = " + this.Saturation1.ToString(this.culture) + "\r\n";
            ret += "exposure2 = " + this.Exposure2.ToString(this.culture) + "\r\n";
            ret += "contrast2 = " + this.Contrast2.ToString(this.culture) + "\r\n";
            ret += "saturation2 = " + this.Saturation2.ToString(this.culture) + "\r\n";
            ret += "gamma = " + this.Gamma.ToString(this.culture) + "\r\n";
            ret += "exposure_threshold = " + this.ExposureThreshold.ToString(this.culture) + "\r\n";
            ret += "creation_mode = ";
            // Stored as a word, not as the number that Script passes with "-z".
            ret += (this.CreationMode == 0) ? "greyscale\r\n" : "color\r\n";
            ret += "ouput_file = " + this.OutputFilename + "\r\n";
            ret += "input_files = ";
            for (int i = 0; i < this.InputFilenames.Count; i++)
            {
                ret += this.InputFilenames[i] + "\t";
            }
            return ret;
        }
    }
}
