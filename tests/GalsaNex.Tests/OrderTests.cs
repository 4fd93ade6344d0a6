/*
 * The order form is exercised on a fresh local database: customer and barcode lookup, pricing by
 * the customer's price level, editing and deleting lines, the piece buttons, saving new and opened
 * orders with their numbers, and undoing a failed save. Messages shown during a step are
 * collected, and answered where the form asks, so each test can check exactly which ones appeared.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GalsaNex.Tests
{
    public class OrderTests
    {
        [Fact]
        public void NewOrderIsSavedWithAmountsTotalsAndNumber()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            var aSeen = new List<string>();
            using (Ui.Messages(aSeen))
            {
                Ui.Enter(aForm, "txtCode", "C001");
                Assert.Equal("Yıldız Tekstil", Ui.Text(aForm, "txtTitle"));
                Ui.Enter(aForm, "txtBarcode", "8690000000011");
                Assert.Equal("12.5", Ui.Text(aForm, "txtSalePrice"));
                Assert.Equal("1", Ui.Text(aForm, "txtPiece"));
                // Worked totals: 4 pieces at 12.5 make AMOUNT 50. A 10% discount takes off 5,
                // leaving 45, and 18% VAT on 45 is 8.1, so the general total and cash payment are
                // 53.1.
                Ui.Get<TextBox>(aForm, "txtPiece").Text = "4";
                Ui.Get<TextBox>(aForm, "txtDiscountProp").Text = "10";
                Ui.Click(aForm, "button2");
                Assert.Equal("45", Ui.Text(aForm, "txtDistanceAmount"));
                Assert.Equal("8.1", Ui.Text(aForm, "txtTalentAmount"));
                Assert.Equal("53.1", Ui.Text(aForm, "txtGeneralTotal"));
                Assert.Equal("53.1", Ui.Text(aForm, "txtCashPayment"));
                Ui.Click(aForm, "button7");
            }
            Assert.Equal(new[] { "Sipariş Bilgileri Kaydedildi." }, aSeen);
            // The first saved order gets counter 1 and number MB0000001, and the line carries the
            // order totals next to its own amounts.
            Assert.Equal("MB0000001", Ui.Sql("SELECT ORDERNO FROM ORDERTRANS WHERE PRESENTCODE='C001' AND STOCKCODE='S001' AND BARCODE='8690000000011' AND PIECE=4 AND AMOUNT=50 AND DISCOUNTAMOUNT=5 AND NETAMOUNT=45 AND TALENTPROP=18 AND TALENTAMOUNT=8.1 AND GENERALNETAMOUNT=53.1 AND TOTALAMOUNT=45 AND TOTALTALENT=8.1 AND TOTALNETAMOUNT=53.1 AND CASHPAYMENT=53.1 AND SLIPPAYMENT=0 AND WRITEUSER='ADMIN' AND ORDERCOUNTER=1"));
            // After a save the form is cleared for the next order.
            Assert.Equal("", Ui.Text(aForm, "txtCode"));
            Assert.Empty(Ui.Rows(aForm).Rows);
            aForm.Close();
        }

        [Fact]
        public void StartOpensSavedOrderByNumber()
        {
            Ui.NewDatabase();
            Ui.Sql("INSERT INTO ORDERTRANS (ORDERNO, ORDERCOUNTER, PRESENTCODE, PRESENTTITLE, TRANSDATE, STOCKCODE, PIECE, NETAMOUNT, GENERALNETAMOUNT, SLIPPAYMENT) VALUES ('MB0000007', 7, 'C002', 'Özgür Giyim', '2026-12-01', 'S001', 2, 28, 33.04, 5)");
            Ui.Sql("INSERT INTO ORDERTRANS (ORDERNO, ORDERCOUNTER, PRESENTCODE, PRESENTTITLE, TRANSDATE, STOCKCODE, PIECE, NETAMOUNT, GENERALNETAMOUNT, SLIPPAYMENT) VALUES ('MB0000007', 7, 'C002', 'Özgür Giyim', '2026-12-01', 'S002', 1, 48, 51.84, 5)");
            // A row of another order, which must not be loaded along with MB0000007.
            Ui.Sql("INSERT INTO ORDERTRANS (ORDERNO, ORDERCOUNTER, PRESENTCODE, STOCKCODE) VALUES ('MB0000008', 8, 'C001', 'S003')");
            frmOrderTrans aOpened = null;
            string[] aValues = null;
            using (Ui.Dialogs(aForm =>
            {
                aOpened = (frmOrderTrans)aForm;
                aValues = new[] { Ui.Text(aForm, "txtCode"), Ui.Text(aForm, "txtTotalPiece"), Ui.Text(aForm, "txtGeneralTotal"), Ui.Text(aForm, "txtSlipPayment"), Ui.Rows(aOpened).Rows.Count.ToString(), Ui.Get<DateTimePicker>(aForm, "dtpTransDate").Value.ToString("yyyy-MM-dd") };
                aForm.Close();
            }, false))
            {
                // Runs Program.Main with the order number as its first argument.
                typeof(frmOrderTrans).Assembly.GetType("GalsaNex.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "MB0000007" } });
            }
            // Totals of the two stored lines: pieces 2 + 1 = 3, and general amounts 33.04 + 51.84
            // = 84.88. The slip payment and date come from the stored rows.
            Assert.Equal(new[] { "C002", "3", "84.88", "5", "2", "2026-12-01" }, aValues);
            // MaxOrderNo is the number after the first two characters, so "MB0000007" gives 7.
            Assert.Equal(7, aOpened.MaxOrderNo);
        }

        [Fact]
        public void UnknownCustomerCodeIsRefused()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            var aSeen = new List<string>();
            using (Ui.Messages(aSeen))
                Ui.Enter(aForm, "txtCode", "X999");
            Assert.Equal(new[] { "Girdiğiniz Cari Kodu Geçersiz, Lütfen Kontrol Ediniz." }, aSeen);
            // The refused code leaves the title empty.
            Assert.Equal("", Ui.Text(aForm, "txtTitle"));
            aForm.Close();
        }

        [Fact]
        public void CustomerIsFoundByTitleWithCodeEmptyAndByCodeInAnyCase()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            var aSeen = new List<string>();
            using (Ui.Messages(aSeen))
            {
                // With the code empty, the title is matched regardless of case. The customer found
                // sets the price level: C002 pays 14 where C001 pays 12.5 for this barcode.
                Ui.Enter(aForm, "txtTitle", "Özgür giyim");
                Assert.Equal("C002", Ui.Text(aForm, "txtCode"));
                Ui.Enter(aForm, "txtBarcode", "8690000000011");
                Assert.Equal("14", Ui.Text(aForm, "txtSalePrice"));
                // A lower-case code finds C001 as well, and switching customer shows no message.
                Ui.Enter(aForm, "txtCode", "c001");
            }
            Assert.Empty(aSeen);
            Assert.Equal("Yıldız Tekstil", Ui.Text(aForm, "txtTitle"));
            aForm.Close();
        }

        [Fact]
        public void OpenedOrderUsesItsCustomersPriceLevel()
        {
            Ui.NewDatabase();
            Ui.Sql("INSERT INTO ORDERTRANS (ORDERNO, ORDERCOUNTER, PRESENTCODE, PRESENTTITLE, STOCKCODE, PIECE) VALUES ('MB0000001', 1, 'C002', 'Özgür Giyim', 'S001', 2)");
            // An order opened by number takes its customer from the stored rows, so this barcode
            // is priced at C002's 48 rather than C001's 45.
            frmOrderTrans aForm = new frmOrderTrans { OrderNo = "MB0000001", MaxOrderNo = 1 };
            aForm.Show();
            Ui.Enter(aForm, "txtBarcode", "8690000000028");
            Assert.Equal("48", Ui.Text(aForm, "txtSalePrice"));
            aForm.Close();
        }

        [Fact]
        public void RowButtonsDoNothingOnAnEmptyGrid()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            var aSeen = new List<string>();
            using (Ui.Messages(aSeen))
            {
                // Change, delete and colour on an empty grid, and a double-click on it, must show
                // nothing and must not stop a line from being added afterwards.
                Ui.Click(aForm, "button3");
                Ui.Click(aForm, "button6");
                Ui.Click(aForm, "button8");
                Ui.Raise(Ui.Get<DataGrid>(aForm, "grdStocks"), "OnDoubleClick");
                Ui.Enter(aForm, "txtCode", "C001");
                Ui.AddLine(aForm, "8690000000011");
            }
            Assert.Empty(aSeen);
            Assert.Single(Ui.Rows(aForm).Rows);
            aForm.Close();
        }

        [Fact]
        public void PieceButtonsCountUpAndStopAtOne()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            Ui.Enter(aForm, "txtCode", "C001");
            Ui.Enter(aForm, "txtBarcode", "8690000000011");
            // The piece starts at 1; two increments give 3, and three decrements go to 2, then 1,
            // and stay at 1.
            Ui.Click(aForm, "button5");
            Ui.Click(aForm, "button5");
            Assert.Equal("3", Ui.Text(aForm, "txtPiece"));
            for (int i = 0; i < 3; i++)
                Ui.Click(aForm, "button10");
            Assert.Equal("1", Ui.Text(aForm, "txtPiece"));
            aForm.Close();
        }

        [Fact]
        public void PackageBarcodeAddsEachLineWithItsOwnVat()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            Ui.Enter(aForm, "txtCode", "C001");
            Ui.Enter(aForm, "txtBarcode", "8690000000035");
            Ui.Get<ComboBox>(aForm, "cmbStockSearchType").SelectedIndex = 1;
            // Under search type 1 the barcode is a package's. Each of its lines gets its own
            // stock, piece and VAT rate: S001 at 18% and S002 at 8%.
            Ui.Enter(aForm, "txtBarcode", "8690000000103");
            var aRows = Ui.Rows(aForm).Rows;
            Assert.Equal(2, aRows.Count);
            Assert.Equal(new object[] { "S001", 2.0, 18.0, 3.96 }, new[] { aRows[0]["STOCKCODE"], aRows[0]["PIECE"], aRows[0]["TALENTPROP"], Math.Round((double)aRows[0]["TALENTAMOUNT"], 2) });
            Assert.Equal(new object[] { "S002", 1.0, 8.0, 3.2 }, new[] { aRows[1]["STOCKCODE"], aRows[1]["PIECE"], aRows[1]["TALENTPROP"], Math.Round((double)aRows[1]["TALENTAMOUNT"], 2) });
            aForm.Close();
        }

        [Fact]
        public void ChangedRowKeepsItsOwnStockValues()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            Ui.Enter(aForm, "txtCode", "C001");
            Ui.AddLine(aForm, "8690000000011");
            Ui.AddLine(aForm, "8690000000028");
            Ui.Get<DataGrid>(aForm, "grdStocks").CurrentRowIndex = 0;
            // button3 loads row 0 into the entry fields and button2 writes it back into the same
            // row. Row 0 keeps S001's barcode and VAT rate while only the piece changes.
            Ui.Click(aForm, "button3");
            Ui.Get<TextBox>(aForm, "txtPiece").Text = "3";
            Ui.Click(aForm, "button2");
            var aRows = Ui.Rows(aForm).Rows;
            Assert.Equal(2, aRows.Count);
            Assert.Equal(new object[] { "S001", "8690000000011", 3.0, 37.5, 18.0, 0.0 }, new[] { aRows[0]["STOCKCODE"], aRows[0]["BARCODE"], aRows[0]["PIECE"], aRows[0]["AMOUNT"], aRows[0]["TALENTPROP"], aRows[0]["DISCOUNTPROP"] });
            // VAT total: 3 × 12.5 = 37.5 at 18% is 6.75, plus the other line's 45 at 8%, which is
            // 3.6, giving 10.35.
            Assert.Equal("10.35", Ui.Text(aForm, "txtTalentAmount"));
            aForm.Close();
        }

        [Fact]
        public void SavingOpenedOrderUpdatesDeletesRemovedRowsAndNextOrderGetsNumber()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm;
            var aSeen = new List<string>();
            // Every confirmation is answered Yes, so the delete goes ahead.
            using (Ui.Messages(aSeen, DialogResult.Yes))
            {
                aForm = Ui.SaveAndReopen();
                Ui.Get<DataGrid>(aForm, "grdStocks").CurrentRowIndex = 1;
                Ui.Click(aForm, "button6");
                // Only the S001 line is left: 12.5 plus 18% VAT is 14.75.
                Assert.Equal("14.75", Ui.Text(aForm, "txtGeneralTotal"));
                Ui.Click(aForm, "button7");

                Ui.Enter(aForm, "txtCode", "C002");
                Ui.AddLine(aForm, "8690000000035");
                Ui.Click(aForm, "button7");
            }
            Assert.Equal(new[] { "Sipariş Bilgileri Kaydedildi.", "Aktif Satır Silinecektir, Emin misiniz?", "Sipariş Bilgileri Kaydedildi.", "Sipariş Bilgileri Kaydedildi." }, aSeen);
            // Saving the opened order updates its kept row with UPDATEUSER and the new total, and
            // deletes the removed line's row.
            Assert.Equal(1L, Ui.Sql("SELECT COUNT(*) FROM ORDERTRANS WHERE ORDERNO='MB0000001' AND STOCKCODE='S001' AND UPDATEUSER='ADMIN' AND TOTALNETAMOUNT=14.75"));
            Assert.Equal(1L, Ui.Sql("SELECT COUNT(*) FROM ORDERTRANS WHERE ORDERNO='MB0000001'"));
            // The next order saved from the same form gets the following number.
            Assert.Equal("MB0000002", Ui.Sql("SELECT ORDERNO FROM ORDERTRANS WHERE STOCKCODE='S003'"));
            aForm.Close();
        }

        [Fact]
        public void FailedSaveIsUndoneAndCanBeSavedAgain()
        {
            Ui.NewDatabase();
            // The second row's insert fails, as on a full disk.
            Ui.Sql("CREATE TRIGGER FAILROW BEFORE INSERT ON ORDERTRANS WHEN NEW.STOCKCODE='S002' BEGIN SELECT RAISE(ABORT, 'disk full'); END");
            List<string> aSeen = Ui.SaveAgainWithoutFailingLine("8690000000028");
            // The error comes first, followed by the delete confirmation and a successful save.
            Assert.StartsWith("Aşağıdaki Hata Nedeniyle Kayıt Yapılamadı", aSeen[0]);
            Assert.Equal(new[] { "Aktif Satır Silinecektir, Emin misiniz?", "Sipariş Bilgileri Kaydedildi." }, aSeen.GetRange(1, aSeen.Count - 1));
            // The failed save left no rows behind, and MB0000001 was still free for the save that
            // worked.
            Assert.Equal("MB0000001 S001", Ui.Sql("SELECT GROUP_CONCAT(ORDERNO || ' ' || STOCKCODE) FROM ORDERTRANS"));
        }

        [Fact]
        public void CloseButtonClosesTheForm()
        {
            Ui.NewDatabase();
            frmOrderTrans aForm = Ui.OpenOrder();
            Ui.Click(aForm, "button9");
            // button9 closes the form, which disposes it.
            Assert.True(aForm.IsDisposed);
        }
    }
}
