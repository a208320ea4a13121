using System.Windows.Forms;

namespace GelatoGUI
{
    /// <summary>
    /// The main window of the application.
    /// </summary>
    public class Form1 : Form
    {
        public Form1()
        {
            this.Text = "Form1";
        }
    }
}
