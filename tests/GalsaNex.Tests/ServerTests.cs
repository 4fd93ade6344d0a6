/*
 * Sending orders to the Firebird server, and the stock detail dialog's balance queries against it,
 * are tested on a database prepared by NewDatabase(1). Ui.Server runs a statement on the server,
 * so each test can check what arrived or set up a failure. Tests that add a server trigger or row
 * remove it at the end.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace GalsaNex.Tests
{
    /// <summary>Needs the Firebird server started by scripts/server.sh.</summary>
    public class ServerTests
    {
        [Fact]
        public void NewOrderIsSentWithTheCustomerCard()
        {
            Ui.NewDatabase(1);
            frmOrderTrans aForm = Ui.OpenOrder();
            var aSeen = new List<string>();
            using (Ui.Messages(aSeen))
            {
                Ui.Enter(aForm, "txtCode", "C002");
                Ui.AddLine(aForm, "8690000000011", "2");
                Ui.AddLine(aForm, "8690000000028");
                Ui.Click(aForm, "button7");
            }
            // A sent order shows "İşlendi" in place of the local save's message.
            Assert.Equal(new[] { "Sipariş Bilgileri İşlendi." }, aSeen);
            // Both rows carry the order total 76: C002 pays 14 × 2 = 28 for one line plus 48 for
            // the other.
            Assert.Equal(2L, Ui.Server("SELECT COUNT(*) FROM ORDERTRANS WHERE ORDERNO='MB0000001' AND PRESENTCODE='C002' AND TOTALAMOUNT=76"));
            // 28 plus 18% VAT gives 33.04.
            Assert.Equal(33.04, Ui.Server("SELECT GENERALNETAMOUNT FROM ORDERTRANS WHERE STOCKCODE='S001' AND PIECE=2"));
            // The customer's card is sent along with the order.
            Assert.Equal("Özgür Giyim", Ui.Server("SELECT TITLE FROM PRESENT WHERE CODE='C002' AND CITY='Ankara' AND STOCKSALEPRICENO=1"));
            aForm.Close();
        }

        [Fact]
        public void OpenedOrderSentAgainReplacesItsServerRows()
        {
            Ui.NewDatabase(1);
            frmOrderTrans aForm;
            using (Ui.Messages(new List<string>()))
            {
                aForm = Ui.SaveAndReopen();
                Ui.Get<DataGrid>(aForm, "grdStocks").CurrentRowIndex = 0;
                Ui.Click(aForm, "button3");
                Ui.Get<TextBox>(aForm, "txtPiece").Text = "5";
                Ui.Click(aForm, "button2");
                Ui.Click(aForm, "button7");
            }
            // Sending the opened order again leaves the same two rows, with the changed piece of
            // 5, rather than adding two more.
            Assert.Equal(2L, Ui.Server("SELECT COUNT(*) FROM ORDERTRANS WHERE ORDERNO='MB0000001'"));
            Assert.Equal(5.0, Ui.Server("SELECT PIECE FROM ORDERTRANS WHERE STOCKCODE='S001'"));
            aForm.Close();
        }

        [Fact]
        public void FailedSendIsUndoneAndTheNextSendWorks()
        {
            Ui.NewDatabase(1);
            // The server refuses S003's row partway through the send.
            Ui.Server("CREATE OR ALTER TRIGGER FAILROW FOR ORDERTRANS BEFORE INSERT AS BEGIN IF (NEW.STOCKCODE = 'S003') THEN NEW.PIECE = 1 / 0; END");
            List<string> aSeen;
            try
            {
                aSeen = Ui.SaveAgainWithoutFailingLine("8690000000035");
            }
            finally
            {
                Ui.Server("DROP TRIGGER FAILROW");
            }
            Assert.StartsWith("Aşağıdaki Hata Nedeniyle Kayıt Yapılamadı", aSeen[0]);
            Assert.Equal(new[] { "Aktif Satır Silinecektir, Emin misiniz?", "Sipariş Bilgileri İşlendi." }, aSeen.GetRange(1, aSeen.Count - 1));
            // The failed send left nothing on the server; only the order sent afterwards, numbered
            // MB0000002, is there.
            Assert.Equal("MB0000002 S001", Ui.Server("SELECT LIST(ORDERNO || ' ' || STOCKCODE) FROM ORDERTRANS"));
        }

        [Fact]
        public void AnsweringNoKeepsTheOrderLocal()
        {
            Ui.NewDatabase(1);
            // With this setting the form asks before sending, and answering No keeps the saved
            // order local only.
            global.CommissionSendKind = 1;
            frmOrderTrans aForm = Ui.OpenOrder();
            var aSeen = new List<string>();
            using (Ui.Messages(aSeen, DialogResult.No))
            {
                Ui.Enter(aForm, "txtCode", "C001");
                Ui.AddLine(aForm, "8690000000011");
                Ui.Click(aForm, "button7");
            }
            Assert.Equal(new[] { "Sipariş Kaydı Tamamlandı, Servere Göndermek İster misiniz?" }, aSeen);
            Assert.Equal("MB0000001", Ui.Sql("SELECT ORDERNO FROM ORDERTRANS"));
            Assert.Equal(0L, Ui.Server("SELECT COUNT(*) FROM ORDERTRANS"));
            aForm.Close();
        }

        [Fact]
        public void BalanceTabShowsStockAndColourRemainders()
        {
            Ui.NewDatabase(1);
            var aForm = new frmStockDetailViewer { CurrentStockCode = "S001" };
            aForm.Show();
            Assert.Equal("23", Ui.Text(aForm, "txtRemainder"));
            var aRows = Ui.Get<System.Data.DataSet>(aForm, "aStockColorDataSet").Tables[0].Rows;
            // Each colour comes back as a row of name and remainder.
            Assert.Equal(new object[] { "Beyaz", "28", "Mavi", "5" }, new[] { aRows[0][0], aRows[0][1], aRows[1][0], aRows[1][1] });
            aForm.Close();
        }

        [Fact]
        public void DetailShowsWhatItCanReadAndReleasesBothDatabases()
        {
            Ui.NewDatabase(1);
            // A colour on the server with no carried-over balance.
            Ui.Server("UPDATE OR INSERT INTO PRODUCTCOLORSRELATION (STOCKCODE, PRODUCTCOLORS) VALUES ('S003', 'Siyah') MATCHING (STOCKCODE, PRODUCTCOLORS)");
            var aSeen = new List<string>();
            using (Ui.Messages(aSeen))
            {
                var aForm = new frmStockDetailViewer { CurrentStockCode = "S003" };
                aForm.Show();
                aForm.Close();
                // The failing server balance query is reported once, and nothing else in the
                // dialog shows a message.
                Assert.Equal(new[] { "Server Veritabanında Bakiye Sorgulaması Gerçekleştirilemedi." }, aSeen);
                // No write-ahead log file is left beside the local database, so its connection was
                // closed.
                Assert.False(System.IO.File.Exists("GalsaNex.sdf-wal"));
                // No attachment other than this test's own connection still has a transaction open
                // on the server.
                Assert.Equal(0L, Ui.Server("SELECT COUNT(*) FROM MON$TRANSACTIONS T JOIN MON$ATTACHMENTS A ON A.MON$ATTACHMENT_ID = T.MON$ATTACHMENT_ID WHERE A.MON$SYSTEM_FLAG = 0 AND A.MON$ATTACHMENT_ID <> CURRENT_CONNECTION"));

                // With a blank server setting there is no server to ask.
                string aServerIP = global.ServerIP;
                global.ServerIP = "";
                try
                {
                    aForm = new frmStockDetailViewer { CurrentStockCode = "S001" };
                    aForm.Show();
                    aForm.Close();
                }
                finally
                {
                    global.ServerIP = aServerIP;
                }
                // With no server address no balance query is made, so no new message appears.
                Assert.Single(aSeen);

                // The local database can't be read: the server balance is still shown.
                global.ConnStr = "Data Source=missing.sdf";
                aForm = new frmStockDetailViewer { CurrentStockCode = "S001" };
                aForm.Show();
                // The local read fails with its own message, yet the remainder from the server is
                // still shown.
                Assert.Equal(2, aSeen.Count);
                Assert.EndsWith(" : Veritabanında Sorgulama Gerçekleştirilemedi.", aSeen[1]);
                Assert.Equal("23", Ui.Text(aForm, "txtRemainder"));
                aForm.Close();
            }
            // Removes the colour row this test added to the server.
            Ui.Server("DELETE FROM PRODUCTCOLORSRELATION WHERE STOCKCODE = 'S003'");
        }
    }
}
