/*
 * Builds a demo window holding a text box, a check box, a picture box, a label and a
 * TransparencyColumn, and registers three of those controls with a ShowPictureProvider under
 * picture numbers. When the provider raises ShowPicture, the handler turns the sender into its
 * number and writes it into the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRen;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "ElteRen", BackColor = Color.LightSteelBlue, ClientSize = new Size(420, 200) };
            var column = new TransparencyColumn
            {
                Bounds = new Rectangle(200, 10, 210, 170),
                Count = 6,
                StartAngle = 30,
                ReinColor = Color.Red
            };
            var textBox = new TextBox { Location = new Point(10, 10) };
            var checkBox = new CheckBox { Text = "Check", Location = new Point(10, 40) };
            var pictureBox = new PictureBox { BackColor = Color.DarkOrange, Bounds = new Rectangle(10, 70, 60, 40) };
            var label = new Label { Text = "Picture: -", Location = new Point(10, 130) };
            form.Controls.AddRange(new Control[] { textBox, checkBox, pictureBox, label, column });

            var provider = new ShowPictureProvider();
            provider.SetShowPictureNumber(textBox, "1");
            provider.SetShowPictureNumber(checkBox, "2");
            provider.SetShowPictureNumber(pictureBox, "3");
            // The label stands for the picture the form would show.
            provider.ShowPicture += (sender, e) => label.Text = "Picture: " + provider.GetShowPictureNumber(sender);

            // Blocks until the form is closed.
            Application.Run(form);
        }
    }
}
