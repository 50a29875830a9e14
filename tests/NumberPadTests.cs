/*
 * Checks the NumberPad user control's editing keys and its Ok event by placing it on a throwaway
 * form on an STA thread. Keys are pressed through Ui.Click, and the text and caret of maskTextBox1
 * are read back.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NORTATRO.PELDEZA.Self.UserControls;
using Xunit;

namespace NORTATRO.PELDEZA.Tests
{
    /// <summary>The on-screen number pad's own rules.</summary>
    public class NumberPadTests
    {
        /// <summary>
        /// The form is shown before act runs and closed after it, all on the UI thread that Ui.Run
        /// starts and joins.
        /// </summary>
        private static void OnPad(System.Action<NumberPad> act)
        {
            Ui.Run(() =>
            {
                Form form = new Form();
                NumberPad pad = new NumberPad();
                form.Controls.Add(pad);
                form.Show();
                act(pad);
                form.Close();
            });
        }

        [Fact]
        public void KeysInsertAtTheCaretAndDeleteRemovesTheCharacterBeforeIt()
        {
            OnPad(pad =>
            {
                pad.maskTextBox1.Text = "123";
                // Traced: text "123" with the caret at 1; 9 gives "1923" with the caret at 2, Del
                // removes the 9, and Del at position 0 changes nothing.
                pad.maskTextBox1.Select(1, 0);
                Ui.Click(pad.Butt9);
                Assert.Equal("1923", pad.maskTextBox1.Text);
                Assert.Equal(2, pad.maskTextBox1.SelectionStart);
                Ui.Click(pad.Del);
                Assert.Equal("123", pad.maskTextBox1.Text);
                Assert.Equal(1, pad.maskTextBox1.SelectionStart);
                pad.maskTextBox1.Select(0, 0);
                Ui.Click(pad.Del);
                Assert.Equal("123", pad.maskTextBox1.Text);
                Ui.Click(pad.Delall);
                Assert.Equal("", pad.maskTextBox1.Text);
            });
        }

        [Fact]
        public void OkHandsOnTheCardReaderTextWithoutItsMarksAndEmptiesTheBox()
        {
            List<string> given = new List<string>();
            OnPad(pad =>
            {
                // The handler returns true, and the test expects the box to be cleared after Ok.
                pad.OkBtnClick += input => { given.Add(input); return true; };
                // Both the leading ';' and the trailing '?' are stripped, so ";10001?" reaches the
                // handler as "10001", while "10002" passes unchanged.
                pad.maskTextBox1.Text = ";10001?";
                Ui.Click(pad.Ok);
                Assert.Equal("", pad.maskTextBox1.Text);
                pad.maskTextBox1.Text = "10002";
                Ui.Click(pad.Ok);
            });
            Assert.Equal(new[] { "10001", "10002" }, given);
        }
    }
}
