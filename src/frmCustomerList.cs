using System.Data;

namespace GalsaNex
{
    /// <summary>
    /// Lists the customers; the chosen one is handed back in global.CurrPresentCode and
    /// global.CurrPresentTitle.
    /// </summary>
    public class frmCustomerList : frmListDialog
    {
        public frmCustomerList()
        {
            global.CurrPresentCode = "";
            global.CurrPresentTitle = "";
            ListSQL = "SELECT CODE, TITLE FROM PRESENT ORDER BY CODE";
            this.Text = "Cari Listesi";
        }

        protected override void SelectRow(DataRow aRow)
        {
            global.CurrPresentCode = aRow["CODE"].ToString();
            global.CurrPresentTitle = aRow["TITLE"].ToString();
        }
    }
}
