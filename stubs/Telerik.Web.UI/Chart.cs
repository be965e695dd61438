// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), which is not available.
// Written from the callers in src/: plain HTML, ordinary full postbacks, no client framework.
// This file: RadHtmlChart, drawn as a table of categories, values and shares plus a small SVG pie.

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// Shows DataSource rows (CategoryField, ValueField) as a table with each row's share of the total,
    /// and an inline SVG pie. Renders nothing when DataSource is null.
    /// </summary>
    public class RadHtmlChart : WebControl
    {
        private static readonly string[] Colors =
        {
            "#4e79a7", "#f28e2b", "#e15759", "#76b7b2", "#59a14f", "#edc948", "#b07aa1", "#ff9da7", "#9c755f", "#bab0ac"
        };

        public RadHtmlChart() : base(HtmlTextWriterTag.Div)
        {
        }

        public string ChartTitle { get; set; }

        public string CategoryField { get; set; }

        public string ValueField { get; set; }

        public string ChartType { get; set; }

        public DataTable DataSource { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            if (DataSource == null)
            {
                return;
            }
            base.Render(writer);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(CssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "RadHtmlChart");
            }
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// The real RadHtmlChart hands its series to a client-side script that draws the chart in
        /// the browser, with axes, legend and tooltips. This stub writes everything on the server,
        /// and ChartType, which nothing here reads, does not change the drawing.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            List<string> categories = new List<string>();
            List<double> values = new List<double>();
            bool hasCategory = !string.IsNullOrEmpty(CategoryField) && DataSource.Columns.Contains(CategoryField);
            bool hasValue = !string.IsNullOrEmpty(ValueField) && DataSource.Columns.Contains(ValueField);
            foreach (DataRow row in DataSource.Rows)
            {
                object category = hasCategory ? row[CategoryField] : null;
                object value = hasValue ? row[ValueField] : null;
                categories.Add(category == null || category == DBNull.Value ? "" : Convert.ToString(category, culture));
                double number = 0;
                if (value != null && value != DBNull.Value)
                {
                    try
                    {
                        number = Convert.ToDouble(value, culture);
                    }
                    catch (FormatException)
                    {
                        number = 0;
                    }
                    catch (InvalidCastException)
                    {
                        number = 0;
                    }
                }
                values.Add(number);
            }
            double total = 0;
            foreach (double number in values)
            {
                total += Math.Abs(number);
            }

            if (!string.IsNullOrEmpty(ChartTitle))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "chart-title");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.Write(HtmlText.Encode(ChartTitle));
                writer.RenderEndTag();
            }

            RenderPie(writer, values, total);

            writer.AddAttribute(HtmlTextWriterAttribute.Class, "chart");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            for (int i = 0; i < values.Count; i++)
            {
                double share = total == 0 ? 0 : Math.Abs(values[i]) / total;
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.AddStyleAttribute(HtmlTextWriterStyle.Color, Colors[i % Colors.Length]);
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.Write("&#9632;");
                writer.RenderEndTag();
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.Write(HtmlText.Encode(categories[i]));
                writer.RenderEndTag();
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.Write(HtmlText.Encode(values[i].ToString("N2", culture)));
                writer.RenderEndTag();
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.Write(HtmlText.Encode(share.ToString("0.0%", culture)));
                writer.RenderEndTag();
                writer.RenderEndTag();
                writer.WriteLine();
            }
            writer.RenderEndTag();
        }

        private static void RenderPie(HtmlTextWriter writer, List<double> values, double total)
        {
            if (total <= 0)
            {
                return;
            }
            const double radius = 100;
            writer.Write("<svg class=\"chart-pie\" width=\"200\" height=\"200\" viewBox=\"-100 -100 200 200\" xmlns=\"http://www.w3.org/2000/svg\">");
            double angle = -Math.PI / 2;
            for (int i = 0; i < values.Count; i++)
            {
                double share = Math.Abs(values[i]) / total;
                if (share <= 0)
                {
                    continue;
                }
                string color = Colors[i % Colors.Length];
                if (share >= 0.999999)
                {
                    writer.Write(string.Format(CultureInfo.InvariantCulture, "<circle cx=\"0\" cy=\"0\" r=\"{0}\" fill=\"{1}\" />", radius, color));
                    break;
                }
                double end = angle + share * 2 * Math.PI;
                writer.Write(string.Format(CultureInfo.InvariantCulture,
                    "<path d=\"M 0 0 L {0:0.###} {1:0.###} A {2} {2} 0 {3} 1 {4:0.###} {5:0.###} Z\" fill=\"{6}\" />",
                    radius * Math.Cos(angle), radius * Math.Sin(angle), radius, share > 0.5 ? 1 : 0,
                    radius * Math.Cos(end), radius * Math.Sin(end), color));
                angle = end;
            }
            writer.Write("</svg>");
            writer.WriteLine();
        }
    }
}
