using System;
using System.Data;
using System.Data.SqlServerCe;

namespace GalsaNex
{
    /// <summary>
    /// Lists the colours of CurrentStockCode; the chosen one is handed back in
    /// global.CurrProductColor. Set CurrentStockCode before the form loads.
    /// </summary>
    public class frmSelectProductColors : frmListDialog
    {
        public String CurrentStockCode;

        public frmSelectProductColors()
        {
            global.CurrProductColor = "";
            ListSQL = "SELECT PRODUCTCOLORS FROM PRODUCTCOLORSRELATION WHERE STOCKCODE=@STOCKCODE ORDER BY PRODUCTCOLORS";
            this.Text = "Ürün Renkleri";
        }

        protected override void AddListParameters(SqlCeCommand aCommand)
        {
            aCommand.Parameters.AddWithValue("@STOCKCODE", CurrentStockCode);
        }

        protected override void SelectRow(DataRow aRow)
        {
            global.CurrProductColor = aRow["PRODUCTCOLORS"].ToString();
        }
    }
}
