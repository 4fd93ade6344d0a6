/*
 * Static settings read from appSettings when the class is first used, plus the Curr fields through
 * which each list dialog hands its choice back to the form that opened it.
 */
using System;
using System.Configuration;

namespace GalsaNex
{
    /// <summary>
    /// The program's settings, read from its config file (appSettings), and the values the list
    /// dialogs hand back to their callers.
    /// </summary>
    public static class global
    {
        public static string ConnStr = ConfigurationManager.AppSettings["ConnStr"];
        /// <summary>
        /// A missing setting gives null, which Convert.ToInt32 turns into 0; a non-numeric value
        /// throws while the class initializes.
        /// </summary>
        public static int WorkKind = Convert.ToInt32(ConfigurationManager.AppSettings["WorkKind"]);
        public static int CommissionSendKind = Convert.ToInt32(ConfigurationManager.AppSettings["CommissionSendKind"]);
        public static string ServerIP = ConfigurationManager.AppSettings["ServerIP"];
        public static string PremiumPath = ConfigurationManager.AppSettings["PremiumPath"];
        public static string CurrFirmCode = ConfigurationManager.AppSettings["CurrFirmCode"];
        public static string CurrWorksYear = ConfigurationManager.AppSettings["CurrWorksYear"];
        public static string StockImageNetworkPath = ConfigurationManager.AppSettings["StockImageNetworkPath"];
        public static string CurrentUser = ConfigurationManager.AppSettings["CurrentUser"];

        /// <summary>
        /// Each list dialog's constructor resets its fields to "" and its SelectRow fills them, so
        /// a value still "" after the dialog closes means nothing was chosen.
        /// </summary>
        public static string CurrStockCode = "";
        public static string CurrBarcode = "";
        public static string CurrProductColor = "";
        public static string CurrPackageCode = "";
        public static string CurrPresentCode = "";
        public static string CurrPresentTitle = "";
    }
}
