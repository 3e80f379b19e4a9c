/*
 * A modal notice whose Continue button stays disabled during a countdown. The designer timer ticks
 * every 1000 ms, and each tick decrements _delay from 5 and shows the remaining count on the
 * button. When the count reaches zero the timer stops and Continue is enabled, about five seconds
 * after the form starts. Buy Now opens a web address through Process.Start.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace OutlookTemplates.Core.License.ExpirationNotifier
{
    public partial class BuyBowMessageBox : Form
    {
        private int _delay = 5;

        public BuyBowMessageBox(string message)
            : this()
        {
            // Replaces the designer's label text, so the message passed in becomes the first
            // sentence of the notice.
            label1.Text = string.Format("{0}. You can continue using this product for free, but will be prompted with this message until you purchase a new license.", message);
        }

        public BuyBowMessageBox()
        {
            InitializeComponent();

            _delay = 5;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            _delay--;

            if (_delay > 0)
            {
                buttonContinue.Text = string.Format("Continue ({0})", _delay);
            }
            else
            {
                timer1.Enabled = false;
                buttonContinue.Enabled = true;
                buttonContinue.Text = "Continue (0)";
            }
        }

        private void buttonContinue_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonBuy_Click(object sender, EventArgs e)
        {
            Process.Start("http://outlooktemplates.talnelio.com");
        }
    }
}
