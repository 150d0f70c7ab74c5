/*
 * Builds a fixed-size modal dialog in code, with a logo, a label giving the program name and
 * application version, and an OK button. MainForm shows it with ShowDialog and disposes it when it
 * closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Galrora.CloudPad
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            PictureBox logo = new PictureBox();
            logo.Image = Properties.Resources.LargeTagCloud;
            logo.Location = new Point(12, 12);
            // The picture box takes the image's own size, so the logo is shown whole, neither
            // cropped nor padded.
            logo.Size = logo.Image.Size;
            Label about = new Label();
            about.AutoSize = true;
            about.Location = new Point(90, 20);
            about.Text = MainForm.ProgramName + "\nVersion " + Application.ProductVersion;
            Button ok = new Button();
            // Setting DialogResult lets a click close the modal dialog with OK, with no click
            // handler; AcceptButton gives Enter the same effect.
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(207, 90);
            ok.Text = "OK";
            Controls.AddRange(new Control[] { logo, about, ok });
            AcceptButton = ok;
            ClientSize = new Size(294, 125);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About " + MainForm.ProgramName;
        }
    }
}
