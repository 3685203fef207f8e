using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TuFusion
{
    /// <summary>
    /// The Fast Preview window: shows the preview image that tufuse writes for the selected job
    /// </summary>
    public class PictureViewer : Form
    {
        private PictureBox pictureBox = new PictureBox();
        private bool pause = false;

        public PictureViewer()
        {
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.Controls.Add(pictureBox);
            this.ClientSize = new Size(400, 300);
            this.ShowInTaskbar = false;
            this.Text = "Fast Preview";
        }

        /// <summary>
        /// Shows the image at this path; "" or a missing file shows nothing.
        /// The file is read into memory so tufuse can rewrite it for the next preview.
        /// </summary>
        public string FilePath
        {
            set
            {
                Image old = pictureBox.Image;
                pictureBox.Image = null;
                if (!pause && value != "" && File.Exists(value))
                {
                    try
                    {
                        using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(value)))
                        using (Image image = Image.FromStream(stream))
                        {
                            pictureBox.Image = new Bitmap(image);
                        }
                    }
                    catch { } // tufuse may still be writing the file
                }
                if (old != null) old.Dispose();
            }
        }

        /// <summary>
        /// While true (the job cannot be previewed), FilePath shows nothing
        /// </summary>
        public bool Pause
        {
            set { pause = value; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing by the user only hides the window, and unticks Fast Preview
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                ((FormMain)this.Owner).PreviewerShowing = false;
            }
            base.OnFormClosing(e);
        }
    }
}
