using System;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO
{
    public static class Graph
    {
        public enum GraphType
        {
            Pie
        }

        // Hands the chart its rows: the category column, and the first other column as the values.
        public static void SetGraphFixed(RadHtmlChart Chart, GraphType Type, string Title, DataTable Data, string CategoryField, bool SortByValue)
        {
            DataColumn values = Data.Columns.Cast<DataColumn>().First(c => c.ColumnName != CategoryField);
            if (SortByValue) Data.DefaultView.Sort = "[" + values.ColumnName + "] DESC";
            Chart.ChartType = Type.ToString();
            Chart.ChartTitle = Title;
            Chart.CategoryField = CategoryField;
            Chart.ValueField = values.ColumnName;
            Chart.DataSource = SortByValue ? Data.DefaultView.ToTable() : Data;
        }
    }

    public static class RepeaterPagerControler
    {
        // Selects the page of rows that PageNumber points at (-1 or past the end: the last one) and sets the pager's buttons:
        // those with CommandArgument F, P, N and L move to the first, previous, next and last page, the others show page numbers.
        public static DataTable ControlPagesButtons(Panel Pager, int PageSize, int ButtonCount, ref int PageNumber, bool ShowFirstLast, bool ShowPreviousNext, GeneralDataProvider Provider)
        {
            int pages = Math.Max(1, (Provider.Count() + PageSize - 1) / PageSize);
            if (PageNumber < 0 || PageNumber >= pages) PageNumber = pages - 1;
            DataTable rows = Provider.SelectPage(PageNumber, PageSize);
            int first = Math.Max(0, Math.Min(PageNumber - ButtonCount / 2, pages - ButtonCount));
            int numbered = 0;
            foreach (Button button in Pager.Controls.OfType<Button>())
            {
                switch (button.CommandArgument.ToUpper())
                {
                    case "F":
                    case "P":
                        button.Visible = button.CommandArgument.ToUpper() == "F" ? ShowFirstLast : ShowPreviousNext;
                        button.Enabled = PageNumber > 0;
                        break;
                    case "N":
                    case "L":
                        button.Visible = button.CommandArgument.ToUpper() == "L" ? ShowFirstLast : ShowPreviousNext;
                        button.Enabled = PageNumber < pages - 1;
                        break;
                    default:
                        int page = first + numbered++;
                        button.Visible = page < pages && numbered <= ButtonCount;
                        button.CommandArgument = page.ToString();
                        button.Text = (page + 1).ToString();
                        button.Enabled = page != PageNumber;
                        break;
                }
            }
            Pager.Visible = pages > 1;
            return rows;
        }
    }
}
