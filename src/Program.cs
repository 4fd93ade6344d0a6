using System;
using System.Windows.Forms;

namespace GalsaNex
{
    static class Program
    {
        /// <summary>
        /// Opens the order form: a new order, or the order whose number (MB + counter) is given.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // An error that reaches the message loop is shown and the program goes on.
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { MessageBox.Show("Aşağıdaki Hata Oluştu : " + e.Exception.Message); };
            frmOrderTrans aForm = new frmOrderTrans();
            if (args.Length > 0)
            {
                aForm.OrderNo = args[0];
                aForm.MaxOrderNo = Convert.ToInt32(args[0].Substring(2));
            }
            Application.Run(aForm);
        }
    }
}
