using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using PROJETO.DataPages;
using PROJETO.DataProviders;

namespace PROJETO
{
    public static class Utility
    {
        // The dashboard, where pages opened out of place send the user.
        public static string StartPageName
        {
            get { return "~/MasterPageFront/DataPages/PainelPage.aspx"; }
        }

        public static void SetThreadCulture()
        {
            CultureInfo culture = CultureInfo.GetCultureInfo("pt-BR");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        public static bool IsAuthenticated(Page Page)
        {
            return Page.User != null && Page.User.Identity.IsAuthenticated;
        }

        // Sends a visitor who has not signed in to the sign-in page, which brings him back here.
        public static bool CheckAuthentication(Page Page, bool Redirect)
        {
            if (IsAuthenticated(Page)) return true;
            if (Redirect)
                Page.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(Page.Request.RawUrl), true);
            return false;
        }

        public static bool CheckAllowView(Page Page)
        {
            GeneralDataPage dataPage = Page as GeneralDataPage;
            return dataPage == null || (dataPage.CanView && (!dataPage.AuthenticationRequired || IsAuthenticated(Page)));
        }

        public static bool StringConverterToBool(string Value)
        {
            if (string.IsNullOrEmpty(Value)) return false;
            Value = Value.Trim().ToLowerInvariant();
            return Value == "true" || Value == "1" || Value == "sim" || Value == "s" || Value == "on";
        }

        // Marks the control so the client script moves to the next field on Enter.
        public static void SetControlTabOnEnter(WebControl Control)
        {
            Control.Attributes["TabOnEnter"] = "true";
        }

        public static RadComboBoxDataItem FindComboBoxItem(IEnumerable<RadComboBoxDataItem> Items, string Value)
        {
            return Items.FirstOrDefault(i => i.Value == Value);
        }

        // "Procura na tabela": whether a row of the provider has Field equal to the SQL value.
        public static bool PTab(GeneralDataProvider Provider, string Field, string SqlValue)
        {
            string where = Provider.Where();
            string condition = Provider.Dao.PoeColAspas(Field) + " = " + SqlValue;
            where = where == "" ? " WHERE " + condition : where + " AND " + condition;
            return Convert.ToInt64(Provider.Dao.ExecuteScalar("SELECT COUNT(*) FROM [" + Provider.TableName + "]" + where)) > 0;
        }
    }

    public class RadComboBoxDataItem : Telerik.Web.UI.RadComboBoxItem
    {
        public RadComboBoxDataItem(string Text, string Value) : base(Text, Value)
        {
        }
    }

    public static class Mask
    {
        // The client script formats the control's text by the mask when it loses focus.
        public static void SetMask(WebControl Control, string MaskText, int MaxLength, bool Numeric = false)
        {
            Control.Attributes["Mask"] = MaskText;
            Control.Attributes["MaskType"] = Numeric ? "NUMBER" : "TEXT";
            Control.Attributes["maxlength"] = MaxLength.ToString();
        }

        // Formats a number by a mask such as "9999999,99": its decimals, and thousands groups when the mask has them.
        public static string ApplyMask(string Text, string MaskText, string Kind)
        {
            double value;
            if (Kind != "NUMBER" || !double.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)) return Text;
            int comma = MaskText.LastIndexOf(',');
            int decimals = comma < 0 ? 0 : MaskText.Length - comma - 1;
            return value.ToString((MaskText.Contains(".") ? "N" : "F") + decimals, CultureInfo.CurrentCulture);
        }
    }
}
