// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), which is not available.
// Written from the callers in src/: plain HTML, ordinary full postbacks, no client framework.
// This file: AJAX panel, labels, buttons, inputs, and layout / declaration-only controls.

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>Minimal HTML escaping (&amp; &lt; &gt; &quot;) that leaves accented letters as they are.</summary>
    internal static class HtmlText
    {
        public static string Encode(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        public static void WriteOption(HtmlTextWriter writer, string value, string text, bool selected)
        {
            writer.Write("<option value=\"");
            writer.Write(Encode(value));
            writer.Write(selected ? "\" selected=\"selected\">" : "\">");
            writer.Write(Encode(text));
            writer.WriteLine("</option>");
        }
    }

    /// <summary>Renders its children in a div, then the scripts added to ResponseScripts during this request.</summary>
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class RadAjaxPanel : WebControl
    {
        private readonly StringCollection responseScripts = new StringCollection();

        public RadAjaxPanel() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>Scripts to run when the response loads. Not persisted across requests.</summary>
        public StringCollection ResponseScripts
        {
            get { return responseScripts; }
        }

        /// <summary>
        /// Stored but never read. The real RadAjaxPanel shows the named loading panel during its
        /// partial updates, while here every request is a full postback with no loading display.
        /// </summary>
        public string LoadingPanelID { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            base.RenderContents(writer);
            if (responseScripts.Count > 0)
            {
                writer.WriteLine();
                writer.WriteLine("<script type=\"text/javascript\">");
                foreach (string script in responseScripts)
                {
                    writer.WriteLine(script);
                }
                writer.WriteLine("</script>");
            }
        }
    }

    /// <summary>Declaration only: renders nothing.</summary>
    [ParseChildren(false)]
    public class RadAjaxLoadingPanel : WebControl
    {
        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    /// <summary>Declaration only: renders nothing.</summary>
    [ParseChildren(false)]
    public class RadStyleSheetManager : WebControl
    {
        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    /// <summary>Declaration only: renders nothing.</summary>
    [ParseChildren(false)]
    public class RadWindowManager : WebControl
    {
        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    /// <summary>Holds script and &lt;%= %&gt; blocks; renders its children.</summary>
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class RadCodeBlock : Control
    {
    }

    /// <summary>Renders its children (RadTab controls) in a div.</summary>
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class RadTabStrip : WebControl
    {
        public RadTabStrip() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// MultiPageID and SelectedIndex are kept but unused. The real tab strip marks the selected
        /// tab and switches the linked RadMultiPage when a tab is clicked.
        /// </summary>
        public string MultiPageID { get; set; }

        public int SelectedIndex { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(CssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "tabstrip");
            }
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>One tab: renders &lt;span class="tab"&gt;Text&lt;/span&gt;.</summary>
    [ParseChildren(false)]
    public class RadTab : WebControl
    {
        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public string PageViewID { get; set; }

        /// <summary>
        /// Ignores PageViewID and writes plain text, so unlike a real RadTab it cannot be clicked
        /// to change pages.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<span class=\"tab\">");
            writer.Write(Text);
            writer.Write("</span>");
        }
    }

    /// <summary>Renders its children (RadPageView controls) in a div.</summary>
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class RadMultiPage : WebControl
    {
        public RadMultiPage() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// Never read. The real RadMultiPage shows only the page view at SelectedIndex, while this
        /// stub renders every RadPageView child.
        /// </summary>
        public int SelectedIndex { get; set; }
    }

    /// <summary>Renders its children in a div.</summary>
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class RadPageView : WebControl
    {
        public RadPageView() : base(HtmlTextWriterTag.Div)
        {
        }
    }

    /// <summary>Renders &lt;span id=ClientID&gt;Text&lt;/span&gt;; Text is written as given.</summary>
    [ParseChildren(false)]
    public class RadLabel : WebControl
    {
        public RadLabel() : base(HtmlTextWriterTag.Span)
        {
        }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(Text);
        }
    }

    /// <summary>A submit input; clicking it posts back and raises Click.</summary>
    public class RadButton : WebControl, IPostBackEventHandler
    {
        private static readonly object EventClick = new object();

        public RadButton() : base(HtmlTextWriterTag.Input)
        {
        }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public event EventHandler Click
        {
            add { Events.AddHandler(EventClick, value); }
            remove { Events.RemoveHandler(EventClick, value); }
        }

        protected virtual void OnClick(EventArgs e)
        {
            EventHandler handler = (EventHandler)Events[EventClick];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            RaisePostBackEvent(eventArgument);
        }

        protected virtual void RaisePostBackEvent(string eventArgument)
        {
            OnClick(EventArgs.Empty);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "submit");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>A text input whose posted value becomes Text.</summary>
    public class RadTextBox : WebControl, IPostBackDataHandler
    {
        public RadTextBox() : base(HtmlTextWriterTag.Input)
        {
        }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public bool ReadOnly
        {
            get { return ViewState["ReadOnly"] != null && (bool)ViewState["ReadOnly"]; }
            set { ViewState["ReadOnly"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            if (ReadOnly)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            }
            base.AddAttributesToRender(writer);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || ReadOnly || posted == Text)
            {
                return false;
            }
            Text = posted;
            return true;
        }

        /// <summary>
        /// Empty, so no TextChanged event is raised, whereas the real RadTextBox raises TextChanged
        /// when the posted text differs.
        /// </summary>
        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }

    /// <summary>The input part of a RadDatePicker; its Attributes are rendered on the picker's input.</summary>
    public class RadDateInput : WebControl
    {
        public RadDateInput() : base(HtmlTextWriterTag.Input)
        {
        }
    }

    /// <summary>A date input (dd/MM/yyyy) whose posted text becomes SelectedDate.</summary>
    public class RadDatePicker : WebControl, IPostBackDataHandler
    {
        /// <summary>
        /// A fixed format. The real RadDatePicker takes its display and parse format from
        /// DateInput.DateFormat and the culture, and adds a popup calendar that this stub does not
        /// render.
        /// </summary>
        private const string Format = "dd/MM/yyyy";
        private static readonly string[] ParseFormats = { "dd/MM/yyyy", "d/M/yyyy" };
        private readonly RadDateInput dateInput = new RadDateInput();

        public RadDatePicker() : base(HtmlTextWriterTag.Input)
        {
        }

        public DateTime? SelectedDate
        {
            get { return (DateTime?)ViewState["SelectedDate"]; }
            set
            {
                if (value.HasValue)
                {
                    ViewState["SelectedDate"] = value.Value;
                }
                else
                {
                    ViewState.Remove("SelectedDate");
                }
            }
        }

        public RadDateInput DateInput
        {
            get { return dateInput; }
        }

        private static DateTime? ParseDate(string text)
        {
            DateTime date;
            if (!string.IsNullOrEmpty(text)
                && DateTime.TryParseExact(text.Trim(), ParseFormats, CultureInfo.GetCultureInfo("pt-BR"), DateTimeStyles.None, out date))
            {
                return date;
            }
            return null;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            DateTime? date = SelectedDate;
            writer.AddAttribute(HtmlTextWriterAttribute.Value, date.HasValue ? date.Value.ToString(Format, CultureInfo.InvariantCulture) : "");
            base.AddAttributesToRender(writer);
            foreach (string key in dateInput.Attributes.Keys)
            {
                if (key != "id" && key != "name" && key != "value" && key != "type")
                {
                    writer.AddAttribute(key, dateInput.Attributes[key]);
                }
            }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null)
            {
                return false;
            }
            DateTime? old = SelectedDate;
            SelectedDate = ParseDate(posted);
            return old != SelectedDate;
        }

        /// <summary>
        /// Empty, so a new posted date raises nothing, unlike the real picker's
        /// SelectedDateChanged.
        /// </summary>
        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }

    /// <summary>A check box; Checked is a bool? (false by default).</summary>
    public class RadCheckBox : WebControl, IPostBackDataHandler
    {
        public RadCheckBox() : base(HtmlTextWriterTag.Input)
        {
        }

        public bool? Checked
        {
            get { return (bool?)ViewState["Checked"] ?? false; }
            // The real RadCheckBox uses null for a third, indeterminate state. This stub turns
            // null into false, so Checked is never null.
            set { ViewState["Checked"] = value ?? false; }
        }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null && IsEnabled)
            {
                Page.RegisterRequiresPostBack(this);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (ID == null)
            {
                // WebControl writes the id only for controls that have an ID.
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "on");
            if (Checked == true)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            }
            AddAttributesToRender(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID);
            writer.RenderBeginTag(HtmlTextWriterTag.Label);
            writer.Write(Text);
            writer.RenderEndTag();
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            bool posted = postCollection[postDataKey] != null;
            bool old = Checked == true;
            Checked = posted;
            return posted != old;
        }

        /// <summary>
        /// Empty, unlike the real RadCheckBox, which raises CheckedChanged after a posted change.
        /// </summary>
        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }
}
