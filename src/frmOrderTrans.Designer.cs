namespace GalsaNex
{
    partial class frmOrderTrans
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grdStocks = new System.Windows.Forms.DataGrid();
            this.button3 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmbStockSearchType = new System.Windows.Forms.ComboBox();
            this.dtpTransDate = new System.Windows.Forms.DateTimePicker();
            this.button10 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.txtDiscountProp = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSalePrice = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPiece = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtDiscountAmount = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtGeneralTotal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTalentAmount = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDistanceAmount = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTotalPiece = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtDocPayment = new System.Windows.Forms.TextBox();
            this.txtPresentPayment = new System.Windows.Forms.TextBox();
            this.txtSlipPayment = new System.Windows.Forms.TextBox();
            this.txtCashPayment = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdStocks
            // 
            this.grdStocks.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grdStocks.Location = new System.Drawing.Point(0, 161);
            this.grdStocks.Name = "grdStocks";
            this.grdStocks.Size = new System.Drawing.Size(239, 80);
            this.grdStocks.TabIndex = 82;
            this.grdStocks.TabStop = false;
            this.grdStocks.DoubleClick += new System.EventHandler(this.grdStocks_DoubleClick);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.button3.Location = new System.Drawing.Point(4, 243);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(44, 20);
            this.button3.TabIndex = 94;
            this.button3.TabStop = false;
            this.button3.Text = "Değiştir";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button6
            // 
            this.button6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.button6.Location = new System.Drawing.Point(51, 243);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(44, 20);
            this.button6.TabIndex = 95;
            this.button6.TabStop = false;
            this.button6.Text = "Ürün Sil";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.button7.Location = new System.Drawing.Point(98, 243);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(44, 20);
            this.button7.TabIndex = 96;
            this.button7.TabStop = false;
            this.button7.Text = "Kaydet";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.button8.Location = new System.Drawing.Point(145, 243);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(44, 20);
            this.button8.TabIndex = 97;
            this.button8.TabStop = false;
            this.button8.Text = "Renk";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.button9.Location = new System.Drawing.Point(192, 243);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(44, 20);
            this.button9.TabIndex = 98;
            this.button9.TabStop = false;
            this.button9.Text = "Kapat";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 160);
            this.tabControl1.TabIndex = 82;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.cmbStockSearchType);
            this.tabPage1.Controls.Add(this.dtpTransDate);
            this.tabPage1.Controls.Add(this.button10);
            this.tabPage1.Controls.Add(this.button5);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.txtDiscountProp);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtSalePrice);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtPiece);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.txtBarcode);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.button4);
            this.tabPage1.Controls.Add(this.txtTitle);
            this.tabPage1.Controls.Add(this.txtCode);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(240, 137);
            this.tabPage1.Text = "Sipariş Bilgileri";
            // 
            // cmbStockSearchType
            // 
            this.cmbStockSearchType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbStockSearchType.Items.Add("Ürün");
            this.cmbStockSearchType.Items.Add("Paket");
            this.cmbStockSearchType.Location = new System.Drawing.Point(166, 45);
            this.cmbStockSearchType.Name = "cmbStockSearchType";
            this.cmbStockSearchType.Size = new System.Drawing.Size(51, 20);
            this.cmbStockSearchType.TabIndex = 120;
            // 
            // dtpTransDate
            // 
            this.dtpTransDate.CustomFormat = "";
            this.dtpTransDate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.dtpTransDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTransDate.Location = new System.Drawing.Point(87, 45);
            this.dtpTransDate.Name = "dtpTransDate";
            this.dtpTransDate.Size = new System.Drawing.Size(78, 20);
            this.dtpTransDate.TabIndex = 96;
            this.dtpTransDate.Value = new System.DateTime(2008, 11, 17, 0, 0, 0, 0);
            // 
            // button10
            // 
            this.button10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.button10.Location = new System.Drawing.Point(179, 88);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(17, 18);
            this.button10.TabIndex = 112;
            this.button10.TabStop = false;
            this.button10.Text = " -";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.button5.Location = new System.Drawing.Point(161, 88);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(17, 18);
            this.button5.TabIndex = 111;
            this.button5.TabStop = false;
            this.button5.Text = " +";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.button2.Location = new System.Drawing.Point(198, 88);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(17, 18);
            this.button2.TabIndex = 103;
            this.button2.TabStop = false;
            this.button2.Text = " V";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtDiscountProp
            // 
            this.txtDiscountProp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtDiscountProp.Location = new System.Drawing.Point(161, 109);
            this.txtDiscountProp.Name = "txtDiscountProp";
            this.txtDiscountProp.Size = new System.Drawing.Size(55, 19);
            this.txtDiscountProp.TabIndex = 102;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(151, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(6, 13);
            this.label7.Text = "-";
            // 
            // txtSalePrice
            // 
            this.txtSalePrice.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtSalePrice.Location = new System.Drawing.Point(87, 109);
            this.txtSalePrice.Name = "txtSalePrice";
            this.txtSalePrice.Size = new System.Drawing.Size(63, 19);
            this.txtSalePrice.TabIndex = 99;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(8, 111);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.Text = "Sat.Fiy./İsk.Or.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPiece
            // 
            this.txtPiece.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtPiece.Location = new System.Drawing.Point(87, 88);
            this.txtPiece.Name = "txtPiece";
            this.txtPiece.Size = new System.Drawing.Size(63, 19);
            this.txtPiece.TabIndex = 98;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(8, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.Text = "Ürün Miktarı";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(8, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.Text = "İşlem Tarihi";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(198, 68);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(17, 18);
            this.button1.TabIndex = 97;
            this.button1.TabStop = false;
            this.button1.Text = "...";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtBarcode
            // 
            this.txtBarcode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtBarcode.Location = new System.Drawing.Point(87, 67);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(109, 19);
            this.txtBarcode.TabIndex = 97;
            this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcode_KeyPress);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(8, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.Text = "Ürün Barkodu";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(198, 5);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(17, 18);
            this.button4.TabIndex = 96;
            this.button4.TabStop = false;
            this.button4.Text = "...";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTitle.Location = new System.Drawing.Point(87, 25);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(129, 19);
            this.txtTitle.TabIndex = 95;
            this.txtTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTitle_KeyPress);
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtCode.Location = new System.Drawing.Point(87, 4);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(108, 19);
            this.txtCode.TabIndex = 94;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(9, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.Text = "Unvanı";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.Text = "Kodu";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtDiscountAmount);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.txtGeneralTotal);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.txtTalentAmount);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.txtDistanceAmount);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.txtTotalPiece);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(232, 134);
            this.tabPage2.Text = "Sipariş Toplamları";
            // 
            // txtDiscountAmount
            // 
            this.txtDiscountAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtDiscountAmount.Location = new System.Drawing.Point(98, 54);
            this.txtDiscountAmount.Name = "txtDiscountAmount";
            this.txtDiscountAmount.Size = new System.Drawing.Size(116, 19);
            this.txtDiscountAmount.TabIndex = 111;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(7, 56);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 15);
            this.label16.Text = "Toplam İskonto";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtGeneralTotal
            // 
            this.txtGeneralTotal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtGeneralTotal.Location = new System.Drawing.Point(98, 103);
            this.txtGeneralTotal.Name = "txtGeneralTotal";
            this.txtGeneralTotal.Size = new System.Drawing.Size(116, 19);
            this.txtGeneralTotal.TabIndex = 105;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(7, 105);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 15);
            this.label11.Text = "Genel Toplam";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtTalentAmount
            // 
            this.txtTalentAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTalentAmount.Location = new System.Drawing.Point(98, 78);
            this.txtTalentAmount.Name = "txtTalentAmount";
            this.txtTalentAmount.Size = new System.Drawing.Size(116, 19);
            this.txtTalentAmount.TabIndex = 102;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(7, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 15);
            this.label10.Text = "Kdv";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDistanceAmount
            // 
            this.txtDistanceAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtDistanceAmount.Location = new System.Drawing.Point(98, 31);
            this.txtDistanceAmount.Name = "txtDistanceAmount";
            this.txtDistanceAmount.Size = new System.Drawing.Size(116, 19);
            this.txtDistanceAmount.TabIndex = 99;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(7, 33);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 15);
            this.label9.Text = "Toplam Tutar";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtTotalPiece
            // 
            this.txtTotalPiece.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTotalPiece.Location = new System.Drawing.Point(98, 6);
            this.txtTotalPiece.Name = "txtTotalPiece";
            this.txtTotalPiece.Size = new System.Drawing.Size(116, 19);
            this.txtTotalPiece.TabIndex = 96;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(7, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 15);
            this.label8.Text = "Toplam Miktar";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txtDocPayment);
            this.tabPage3.Controls.Add(this.txtPresentPayment);
            this.tabPage3.Controls.Add(this.txtSlipPayment);
            this.tabPage3.Controls.Add(this.txtCashPayment);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(232, 134);
            this.tabPage3.Text = "Ödeme Bilgileri";
            // 
            // txtDocPayment
            // 
            this.txtDocPayment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtDocPayment.Location = new System.Drawing.Point(87, 85);
            this.txtDocPayment.Name = "txtDocPayment";
            this.txtDocPayment.Size = new System.Drawing.Size(100, 19);
            this.txtDocPayment.TabIndex = 10;
            // 
            // txtPresentPayment
            // 
            this.txtPresentPayment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtPresentPayment.Location = new System.Drawing.Point(87, 59);
            this.txtPresentPayment.Name = "txtPresentPayment";
            this.txtPresentPayment.Size = new System.Drawing.Size(100, 19);
            this.txtPresentPayment.TabIndex = 9;
            // 
            // txtSlipPayment
            // 
            this.txtSlipPayment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtSlipPayment.Location = new System.Drawing.Point(87, 33);
            this.txtSlipPayment.Name = "txtSlipPayment";
            this.txtSlipPayment.Size = new System.Drawing.Size(100, 19);
            this.txtSlipPayment.TabIndex = 8;
            // 
            // txtCashPayment
            // 
            this.txtCashPayment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtCashPayment.Location = new System.Drawing.Point(87, 8);
            this.txtCashPayment.Name = "txtCashPayment";
            this.txtCashPayment.Size = new System.Drawing.Size(100, 19);
            this.txtCashPayment.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(9, 85);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 14);
            this.label15.Text = "Evrak";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(9, 58);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 14);
            this.label14.Text = "Cari Hesap";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(9, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 14);
            this.label13.Text = "Slip";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(9, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 14);
            this.label12.Text = "Nakit";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmOrderTrans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.grdStocks);
            this.Name = "frmOrderTrans";
            this.Text = "Sipariş Girişi";
            this.Load += new System.EventHandler(this.frmOrderTrans_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGrid grdStocks;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txtDiscountProp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSalePrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPiece;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtTotalPiece;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDistanceAmount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTalentAmount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtGeneralTotal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtCashPayment;
        private System.Windows.Forms.TextBox txtDocPayment;
        private System.Windows.Forms.TextBox txtPresentPayment;
        private System.Windows.Forms.TextBox txtSlipPayment;
        private System.Windows.Forms.DateTimePicker dtpTransDate;
        private System.Windows.Forms.ComboBox cmbStockSearchType;
        private System.Windows.Forms.TextBox txtDiscountAmount;
        private System.Windows.Forms.Label label16;
    }
}
