/*
 * Tests ShowPictureProvider on real, shown forms. Focus changes are pumped with
 * Application.DoEvents so that the provider's event fires before each assertion. The tests check
 * which controls raise ShowPicture, in what order and with which number. They also check that a
 * click raises it once, which control types the provider extends, and that focusing works with no
 * handler attached.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRen;
using Xunit;

namespace ElteRen.Tests
{
    public class ShowPictureProviderTests
    {
        // A PictureBox whose click can be raised as a user's would be.
        class ClickablePictureBox : PictureBox
        {
            /// <summary>
            /// OnClick is protected, so this subclass exposes it to raise Click as a user's click
            /// would.
            /// </summary>
            public void PerformClick() { this.OnClick(EventArgs.Empty); }
        }

        /// <summary>
        /// Showing the form and pumping messages creates the handles that focus needs; the caller
        /// disposes the form.
        /// </summary>
        static Form ShownForm(params Control[] controls)
        {
            var form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// DoEvents delivers the pending focus messages before the caller asserts anything.
        /// </summary>
        static void Focus(Control control)
        {
            control.Focus();
            Application.DoEvents();
        }

        [Fact]
        public void FocusingANumberedControlRaisesShowPictureWithItsNumber()
        {
            var textBox = new TextBox { Name = "text" };
            var checkBox = new CheckBox { Name = "check" };
            var plain = new TextBox();
            var provider = new ShowPictureProvider();
            provider.SetShowPictureNumber(textBox, "1");
            provider.SetShowPictureNumber(checkBox, "2");
            var raised = new List<string>();
            provider.ShowPicture += (sender, e) => raised.Add(((Control)sender).Name + provider.GetShowPictureNumber(sender));
            using (ShownForm(plain, textBox, checkBox))
            {
                // Focus starts on an unnumbered control, so the first entry comes from the text
                // box.
                Focus(plain);
                Focus(textBox);
                Focus(checkBox);
                Focus(plain);
                // An unregistered control reads back as an empty string.
                Assert.Equal("", provider.GetShowPictureNumber(plain));
                // A number changed after registration is used on the next focus.
                provider.SetShowPictureNumber(textBox, "3");
                Focus(textBox);
                // Five focus calls give three entries, since both focuses of the plain box raise
                // nothing.
                Assert.Equal(new[] { "text1", "check2", "text3" }, raised);
            }
        }

        [Fact]
        public void ClickingANumberedPictureBoxRaisesShowPictureOnce()
        {
            var pictureBox = new ClickablePictureBox();
            var provider = new ShowPictureProvider();
            provider.SetShowPictureNumber(pictureBox, "4");
            var senders = new List<object>();
            provider.ShowPicture += (sender, e) => senders.Add(sender);
            // The text box comes first, so it takes the form's initial focus rather than the
            // picture box.
            using (ShownForm(new TextBox(), pictureBox))
            {
                pictureBox.PerformClick();
                Application.DoEvents();
                Assert.Equal(new object[] { pictureBox }, senders);
            }
        }

        [Fact]
        public void ExtendsOnlyTheFiveInputControls()
        {
            var provider = new ShowPictureProvider();
            foreach (Control control in new Control[] { new TextBox(), new RadioButton(), new CheckBox(), new PictureBox(), new ComboBox() })
                Assert.True(provider.CanExtend(control));
            // A Button is outside the extended types.
            Assert.False(provider.CanExtend(new Button()));
        }

        [Fact]
        public void FocusingWithNoHandlerThrowsNothing()
        {
            var textBox = new TextBox();
            var provider = new ShowPictureProvider();
            provider.SetShowPictureNumber(textBox, "1");
            // No handler is attached, so raising the event must not throw.
            using (ShownForm(new TextBox(), textBox))
                Focus(textBox);
        }
    }
}
