using System.Data;

namespace GalsaNex
{
    /// <summary>
    /// Lists the packages once each; the chosen one is handed back in global.CurrPackageCode.
    /// </summary>
    public class frmPackageList : frmListDialog
    {
        public frmPackageList()
        {
            global.CurrPackageCode = "";
            ListSQL = "SELECT DISTINCT PACKAGECODE, PACKAGENAME FROM PACKAGELIST ORDER BY PACKAGECODE";
            this.Text = "Paket Listesi";
        }

        protected override void SelectRow(DataRow aRow)
        {
            global.CurrPackageCode = aRow["PACKAGECODE"].ToString();
        }
    }
}
