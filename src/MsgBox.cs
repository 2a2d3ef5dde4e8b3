using System.Windows.Forms;

namespace HB_DisplaySingle
{
    /// <summary>
    /// The program's message box: the text as given, an OK button and the product name as caption.
    /// Returns when the user has closed it; it is also called from worker threads.
    /// </summary>
    public static class MsgBox
    {
        public static void Show(string text)
        {
            MessageBox.Show(text, Product.Name, MessageBoxButtons.OK);
        }
    }
}
