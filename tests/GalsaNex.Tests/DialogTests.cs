/*
 * Each list dialog is opened from the order form through its button and a row is picked by
 * position. The tests then check what the form takes from the handed-back values.
 */
using System.Windows.Forms;
using Xunit;

namespace GalsaNex.Tests
{
    public class DialogTests
    {
        [Fact]
        public void CustomerListFillsCodeAndTitle()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            // Customers come ordered by CODE, so index 1 is the second one, C002.
            using (Ui.Dialogs(aDialog => Ui.Choose(aDialog, 1)))
                Ui.Click(aForm, "button4");
            Assert.Equal("C002", Ui.Text(aForm, "txtCode"));
            Assert.Equal("Özgür Giyim", Ui.Text(aForm, "txtTitle"));
            aForm.Close();
        }

        [Fact]
        public void StockListFillsBarcodePriceAndPiece()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            Ui.Enter(aForm, "txtCode", "C001");
            // Index 1 is the stock with barcode 8690000000028; for C001 its price is 45 and its
            // piece starts at 1.
            using (Ui.Dialogs(aDialog => Ui.Choose(aDialog, 1)))
                Ui.Click(aForm, "button1");
            Assert.Equal(new[] { "8690000000028", "45", "1" }, new[] { Ui.Text(aForm, "txtBarcode"), Ui.Text(aForm, "txtSalePrice"), Ui.Text(aForm, "txtPiece") });
            aForm.Close();
        }

        [Fact]
        public void PackageListAddsEveryLineOfThePackage()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            Ui.Enter(aForm, "txtCode", "C001");
            // Search type 1 makes button1 open the package list instead. DISTINCT lists the
            // two-line package once, and choosing it adds both its lines.
            Ui.Get<ComboBox>(aForm, "cmbStockSearchType").SelectedIndex = 1;
            int aListed = -1;
            using (Ui.Dialogs(aDialog => { aListed = ((System.Data.DataTable)Ui.Get<DataGrid>(aDialog, "grdList").DataSource).Rows.Count; Ui.Choose(aDialog, 0); }))
                Ui.Click(aForm, "button1");
            Assert.Equal(1, aListed);
            var aRows = Ui.Rows(aForm).Rows;
            Assert.Equal(2, aRows.Count);
            Assert.Equal(new object[] { "S001", "S002" }, new[] { aRows[0]["STOCKCODE"], aRows[1]["STOCKCODE"] });
            aForm.Close();
        }

        [Fact]
        public void ColourDialogSetsTheRowColourAndClosingWithoutChoiceChangesNothing()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            Ui.Enter(aForm, "txtCode", "C001");
            Ui.AddLine(aForm, "8690000000011");
            Ui.Get<DataGrid>(aForm, "grdStocks").CurrentRowIndex = 0;
            // Colours come ordered by name, and index 1 here is Mavi.
            using (Ui.Dialogs(aDialog => Ui.Choose(aDialog, 1)))
                Ui.Click(aForm, "button8");
            Assert.Equal("Mavi", Ui.Rows(aForm).Rows[0]["STOCKCOLOR"]);

            // Kapat never calls SelectRow, so each handed-back value stays "". The colour,
            // customer and stock buttons then leave the row and the fields as they were and add no
            // line.
            using (Ui.Dialogs(aDialog => Ui.Click(aDialog, "btnClose")))
            {
                Ui.Click(aForm, "button8");
                Ui.Click(aForm, "button4");
                Ui.Click(aForm, "button1");
            }
            Assert.Equal("Mavi", Ui.Rows(aForm).Rows[0]["STOCKCOLOR"]);
            Assert.Equal(new[] { "C001", "Yıldız Tekstil", "8690000000011" }, new[] { Ui.Text(aForm, "txtCode"), Ui.Text(aForm, "txtTitle"), Ui.Text(aForm, "txtBarcode") });
            Assert.Single(Ui.Rows(aForm).Rows);
            aForm.Close();
        }
    }
}
