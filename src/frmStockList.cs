using System.Data;

namespace GalsaNex
{
    /// <summary>
    /// Lists the stocks; the chosen one is handed back in global.CurrBarcode and
    /// global.CurrStockCode.
    /// </summary>
    public class frmStockList : frmListDialog
    {
        public frmStockList()
        {
            global.CurrBarcode = "";
            global.CurrStockCode = "";
            ListSQL = "SELECT STOCKCODE, STOCKNAME, BARCODE FROM STOCKCARD ORDER BY STOCKCODE";
            this.Text = "Ürün Listesi";
        }

        protected override void SelectRow(DataRow aRow)
        {
            global.CurrBarcode = aRow["BARCODE"].ToString();
            global.CurrStockCode = aRow["STOCKCODE"].ToString();
        }
    }
}
