// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), which is not available.
// Written from the callers in src/: plain HTML, ordinary full postbacks, no client framework.
// This file: RadComboBox, rendered as a <select>; its items are filled by the page's ItemsRequested handler.

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadComboBoxItem
    {
        public RadComboBoxItem(string text, string value)
        {
            Text = text ?? "";
            Value = value ?? "";
        }

        public string Text { get; set; }

        public string Value { get; set; }
    }

    public class RadComboBoxItemCollection : List<RadComboBoxItem>
    {
        public RadComboBoxItem FindItemByValue(string value)
        {
            return Find(item => item.Value == value);
        }
    }

    public class RadComboBoxItemsRequestedEventArgs : EventArgs
    {
        public RadComboBoxItemsRequestedEventArgs()
        {
            Context = new Dictionary<string, object>();
            Text = "";
        }

        public IDictionary<string, object> Context { get; private set; }

        public bool EndOfItems { get; set; }

        public int NumberOfItems { get; set; }

        public string Text { get; set; }
    }

    public delegate void RadComboBoxItemsRequestedEventHandler(object sender, RadComboBoxItemsRequestedEventArgs e);

    /// <summary>
    /// A choice list. When it renders with no items it raises ItemsRequested so the page fills Items;
    /// the posted value becomes SelectedValue and the matching item's text becomes Text.
    /// </summary>
    public class RadComboBox : WebControl, IPostBackDataHandler
    {
        private static readonly object EventItemsRequested = new object();
        private readonly RadComboBoxItemCollection items = new RadComboBoxItemCollection();

        public RadComboBox() : base(HtmlTextWriterTag.Select)
        {
        }

        public RadComboBoxItemCollection Items
        {
            get { return items; }
        }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        public string SelectedValue
        {
            get { return (string)ViewState["SelectedValue"] ?? ""; }
            set
            {
                ViewState["SelectedValue"] = value;
                RadComboBoxItem item = string.IsNullOrEmpty(value) ? null : items.FindItemByValue(value);
                if (item != null)
                {
                    Text = item.Text;
                }
            }
        }

        public int SelectedIndex
        {
            get
            {
                string value = SelectedValue;
                return string.IsNullOrEmpty(value) ? -1 : items.FindIndex(item => item.Value == value);
            }
            set
            {
                if (value >= 0 && value < items.Count)
                {
                    ViewState["SelectedValue"] = items[value].Value;
                    Text = items[value].Text;
                }
                else
                {
                    ViewState["SelectedValue"] = "";
                    Text = "";
                }
            }
        }

        public bool AutoPostBack { get; set; }

        public event RadComboBoxItemsRequestedEventHandler ItemsRequested
        {
            add { Events.AddHandler(EventItemsRequested, value); }
            remove { Events.RemoveHandler(EventItemsRequested, value); }
        }

        protected virtual void OnItemsRequested(RadComboBoxItemsRequestedEventArgs e)
        {
            RadComboBoxItemsRequestedEventHandler handler = (RadComboBoxItemsRequestedEventHandler)Events[EventItemsRequested];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The real RadComboBox raises ItemsRequested only for load-on-demand requests sent from
        /// the browser as the user opens or types in it. This stub raises it on every render whose
        /// Items is empty, always with empty Text and zero NumberOfItems.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (items.Count == 0)
            {
                RadComboBoxItemsRequestedEventArgs args = new RadComboBoxItemsRequestedEventArgs();
                args.Context["AllowFilter"] = true;
                args.Context["ItemsCount"] = 0;
                args.Context["ClientFields"] = new Dictionary<string, object>();
                args.NumberOfItems = 0;
                args.Text = "";
                OnItemsRequested(args);
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (AutoPostBack && Page != null)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            string selected = SelectedValue;
            writer.WriteLine();
            // The real control has no blank first entry; this stub always writes an empty option
            // ahead of Items.
            RenderOption(writer, "", "", false);
            bool found = false;
            foreach (RadComboBoxItem item in items)
            {
                bool isSelected = !found && !string.IsNullOrEmpty(selected) && item.Value == selected;
                found |= isSelected;
                RenderOption(writer, item.Value, item.Text, isSelected);
            }
            if (!found && !string.IsNullOrEmpty(selected))
            {
                RenderOption(writer, selected, Text, true);
            }
        }

        private static void RenderOption(HtmlTextWriter writer, string value, string text, bool selected)
        {
            HtmlText.WriteOption(writer, value, text, selected);
        }

        protected override object SaveViewState()
        {
            string[] texts = new string[items.Count];
            string[] values = new string[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                texts[i] = items[i].Text;
                values[i] = items[i].Value;
            }
            return new object[] { base.SaveViewState(), texts, values };
        }

        protected override void LoadViewState(object savedState)
        {
            object[] state = savedState as object[];
            if (state == null || state.Length != 3)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(state[0]);
            string[] texts = state[1] as string[];
            string[] values = state[2] as string[];
            items.Clear();
            if (texts != null && values != null)
            {
                for (int i = 0; i < texts.Length && i < values.Length; i++)
                {
                    items.Add(new RadComboBoxItem(texts[i], values[i]));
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
            string old = SelectedValue;
            RadComboBoxItem item = posted.Length == 0 ? null : items.FindItemByValue(posted);
            ViewState["SelectedValue"] = posted;
            Text = item != null ? item.Text : "";
            return old != posted;
        }

        /// <summary>
        /// Empty, so no change event follows a new selection, whereas the real RadComboBox raises
        /// SelectedIndexChanged when the posted selection changes.
        /// </summary>
        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }
}
