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
            Assert.Equal(new[] { "Sipariş Bilgileri İşlendi." }, aSeen);
            Assert.Equal(2L, Ui.Server("SELECT COUNT(*) FROM ORDERTRANS WHERE ORDERNO='MB0000001' AND PRESENTCODE='C002' AND TOTALAMOUNT=76"));
            Assert.Equal(33.04, Ui.Server("SELECT GENERALNETAMOUNT FROM ORDERTRANS WHERE STOCKCODE='S001' AND PIECE=2"));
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
            Assert.Equal(2L, Ui.Server("SELECT COUNT(*) FROM ORDERTRANS WHERE ORDERNO='MB0000001'"));
            Assert.Equal(5.0, Ui.Server("SELECT PIECE FROM ORDERTRANS WHERE STOCKCODE='S001'"));
            aForm.Close();
        }

        [Fact]
        public void AnsweringNoKeepsTheOrderLocal()
        {
            Ui.NewDatabase(1);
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
            Assert.Equal(new object[] { "Beyaz", "28", "Mavi", "5" }, new[] { aRows[0][0], aRows[0][1], aRows[1][0], aRows[1][1] });
            aForm.Close();
        }
    }
}
