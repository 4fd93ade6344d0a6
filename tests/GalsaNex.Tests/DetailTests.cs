/*
 * Double-clicking an order line opens the stock detail dialog for that line's stock. The handler
 * reads the picture, the count of property rows and three prices, then closes the dialog so the
 * double-click returns.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace GalsaNex.Tests
{
    public class DetailTests
    {
        [Fact]
        public void DoubleClickShowsPicturePropertiesAndPrices()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            Ui.Enter(aForm, "txtCode", "C001");
            Ui.AddLine(aForm, "8690000000028");
            Ui.AddLine(aForm, "8690000000011");
            DataGrid aGrid = Ui.Get<DataGrid>(aForm, "grdStocks");
            // Row 1 is the second line added, the one with barcode 8690000000011.
            aGrid.CurrentRowIndex = 1;
            object[] aShown = null;
            using (Ui.Dialogs(aDialog =>
            {
                aShown = new object[] { Ui.Get<PictureBox>(aDialog, "pcbProductImage").Image != null, Ui.Get<DataSet>(aDialog, "aDataSet").Tables["STOCKPROPERTIES"].Rows.Count, Ui.Text(aDialog, "txtTakePrice1"), Ui.Text(aDialog, "txtSalePrice1"), Ui.Text(aDialog, "txtSalePrice5") };
                aDialog.Close();
            }))
                Ui.Raise(aGrid, "OnDoubleClick");
            // Expected: a picture is present, there are 2 property rows, the take price is 8, and
            // sale prices 1 and 5 are 12.5 and 17.
            Assert.Equal(new object[] { true, 2, "8", "12.5", "17" }, aShown);
            aForm.Close();
        }
    }
}
