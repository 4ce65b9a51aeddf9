/*
 * Form2 is a fixed-size confirmation dialog with OK and Cancel buttons; the caller must set value1
 * to value3 before it is shown.
 */
using System;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form2 : Form
    {
        public string value1;
        public string value2;
        public string value3;

        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On Load, value1 becomes the window title and value2 and value3 become the two label
        /// lines; null leaves them blank.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            this.Text = value1;
            label1.Text = value2;
            label2.Text = value3;
        }
    }
}
