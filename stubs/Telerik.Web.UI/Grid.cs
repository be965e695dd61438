// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), which is not available.
// Written from the callers in src/: plain HTML, ordinary full postbacks, no client framework.
// This file: RadGrid — binding, state kept in ViewState, postback commands and HTML rendering.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// A data grid. Binds when Rebind() is called or, if nothing bound it during the request, in OnPreRender
    /// (raising NeedDataSource when DataSource is null); after a custom row command it shows the rows kept in view state. Postback arguments (__EVENTARGUMENT, target = UniqueID):
    /// Sort$field, Page$index, Filter$columnUniqueName, Cmd$commandName$itemIndex.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadGrid : WebControl, INamingContainer, IPostBackEventHandler
    {
        /// <summary>
        /// The text for an empty grid is fixed here, unlike Telerik, where
        /// MasterTableView.NoMasterRecordsText sets it.
        /// </summary>
        private const string NoRecordsText = "Nenhum registro.";

        private static readonly object EventNeedDataSource = new object();
        private static readonly object EventItemCreated = new object();
        private static readonly object EventItemDataBound = new object();
        private static readonly object EventItemCommand = new object();
        private static readonly object EventUpdateCommand = new object();
        private static readonly object EventInsertCommand = new object();
        private static readonly object EventDeleteCommand = new object();

        private readonly GridTableView masterTableView;
        private readonly GridFilterMenu filterMenu = new GridFilterMenu();
        private readonly GridExportSettings exportSettings = new GridExportSettings();
        private GridItem headerItem;
        private GridFilteringItem filteringItem;
        private GridPagerItem pagerItem;
        private bool boundThisRequest;
        private int bindCount;
        private int boundRowCount;

        public RadGrid() : base(HtmlTextWriterTag.Div)
        {
            masterTableView = new GridTableView();
            AllowSorting = false;
            ShowStatusBar = false;
        }

        // ---- Properties ----

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView
        {
            get { return masterTableView; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns
        {
            get { return masterTableView.Columns; }
        }

        public GridDataItemCollection Items
        {
            get { return masterTableView.Items; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridFilterMenu FilterMenu
        {
            get { return filterMenu; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridExportSettings ExportSettings
        {
            get { return exportSettings; }
        }

        [Browsable(false)]
        public object DataSource { get; set; }

        public int CurrentPageIndex
        {
            get { return ViewState["CurrentPageIndex"] == null ? 0 : (int)ViewState["CurrentPageIndex"]; }
            set { ViewState["CurrentPageIndex"] = value < 0 ? 0 : value; }
        }

        public int PageSize
        {
            get { return ViewState["PageSize"] == null ? 10 : (int)ViewState["PageSize"]; }
            set { ViewState["PageSize"] = value < 1 ? 1 : value; }
        }

        public int VirtualItemCount
        {
            get { return ViewState["VirtualItemCount"] == null ? 0 : (int)ViewState["VirtualItemCount"]; }
            set { ViewState["VirtualItemCount"] = value; }
        }

        /// <summary>Number of pages: ceil(VirtualItemCount / PageSize), or from the bound row count when VirtualItemCount is 0.</summary>
        private int PageCount
        {
            get
            {
                int total = VirtualItemCount > 0 ? VirtualItemCount : boundRowCount;
                return Math.Max(1, (total + PageSize - 1) / PageSize);
            }
        }

        public bool AllowPaging { get; set; }

        public bool AllowSorting { get; set; }

        public bool AllowCustomPaging { get; set; }

        /// <summary>
        /// ShowGroupPanel is only stored and nothing here renders a group panel, unlike Telerik,
        /// which shows one above the grid when it is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        /// <summary>
        /// ShowFooter is only stored and no footer row is rendered, unlike Telerik, which renders a
        /// footer row when it is true.
        /// </summary>
        public bool ShowFooter { get; set; }

        /// <summary>
        /// ShowStatusBar is only stored and no status bar is rendered, unlike Telerik, which shows
        /// one below the grid when it is true.
        /// </summary>
        public bool ShowStatusBar { get; set; }

        /// <summary>Same value as MasterTableView.ShowHeader.</summary>
        public bool ShowHeader
        {
            get { return masterTableView.ShowHeader; }
            set { masterTableView.ShowHeader = value; }
        }

        /// <summary>Same value as MasterTableView.AllowFilteringByColumn.</summary>
        public bool AllowFilteringByColumn
        {
            get { return masterTableView.AllowFilteringByColumn; }
            set { masterTableView.AllowFilteringByColumn = value; }
        }

        private bool FilteringShown
        {
            get { return masterTableView.ShowHeader && masterTableView.AllowFilteringByColumn; }
        }

        // ---- Events ----

        public event GridNeedDataSourceEventHandler NeedDataSource
        {
            add { Events.AddHandler(EventNeedDataSource, value); }
            remove { Events.RemoveHandler(EventNeedDataSource, value); }
        }

        public event GridItemEventHandler ItemCreated
        {
            add { Events.AddHandler(EventItemCreated, value); }
            remove { Events.RemoveHandler(EventItemCreated, value); }
        }

        public event GridItemEventHandler ItemDataBound
        {
            add { Events.AddHandler(EventItemDataBound, value); }
            remove { Events.RemoveHandler(EventItemDataBound, value); }
        }

        public event GridCommandEventHandler ItemCommand
        {
            add { Events.AddHandler(EventItemCommand, value); }
            remove { Events.RemoveHandler(EventItemCommand, value); }
        }

        public event GridCommandEventHandler UpdateCommand
        {
            add { Events.AddHandler(EventUpdateCommand, value); }
            remove { Events.RemoveHandler(EventUpdateCommand, value); }
        }

        public event GridCommandEventHandler InsertCommand
        {
            add { Events.AddHandler(EventInsertCommand, value); }
            remove { Events.RemoveHandler(EventInsertCommand, value); }
        }

        public event GridCommandEventHandler DeleteCommand
        {
            add { Events.AddHandler(EventDeleteCommand, value); }
            remove { Events.RemoveHandler(EventDeleteCommand, value); }
        }

        protected virtual void OnNeedDataSource(GridNeedDataSourceEventArgs e)
        {
            GridNeedDataSourceEventHandler handler = (GridNeedDataSourceEventHandler)Events[EventNeedDataSource];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnItemCreated(GridItemEventArgs e)
        {
            GridItemEventHandler handler = (GridItemEventHandler)Events[EventItemCreated];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnItemDataBound(GridItemEventArgs e)
        {
            GridItemEventHandler handler = (GridItemEventHandler)Events[EventItemDataBound];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnItemCommand(GridCommandEventArgs e)
        {
            RaiseCommand(EventItemCommand, e);
        }

        private void RaiseCommand(object key, GridCommandEventArgs e)
        {
            GridCommandEventHandler handler = (GridCommandEventHandler)Events[key];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        // ---- Binding ----

        /// <summary>Binds now: raises NeedDataSource when DataSource is null, then builds the items.</summary>
        public void Rebind()
        {
            if (DataSource == null)
            {
                OnNeedDataSource(new GridNeedDataSourceEventArgs());
            }
            BindItems();
            boundThisRequest = true;
            bindCount++;
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!boundThisRequest)
            {
                Rebind();
            }
            if (Page != null)
            {
                // Makes ASP.NET emit __doPostBack, which the grid's links call.
                Page.ClientScript.GetPostBackEventReference(this, "");
            }
            base.OnPreRender(e);
        }

        private void BindItems()
        {
            // Rows keep the data source's order: the sort expressions and column filters that the
            // grid records are never applied to them, unlike Telerik, which sorts and filters the
            // data it gets from NeedDataSource itself. Paging is the only thing done here, by
            // slicing the list.
            List<object> rows = GetRows(DataSource);
            if (AllowPaging && !AllowCustomPaging && VirtualItemCount == 0 && rows.Count > PageSize)
            {
                // The data source holds every row: show the current page only.
                boundRowCount = rows.Count;
                int start = Math.Min(CurrentPageIndex * PageSize, Math.Max(0, rows.Count - 1));
                rows = rows.GetRange(start, Math.Min(PageSize, rows.Count - start));
            }
            else
            {
                boundRowCount = rows.Count;
            }

            masterTableView.Items.Clear();
            headerItem = new GridItem(masterTableView, -1);
            RaiseCreatedAndBound(headerItem);

            filteringItem = null;
            if (FilteringShown)
            {
                filteringItem = new GridFilteringItem(masterTableView);
                RaiseCreatedAndBound(filteringItem);
            }

            string[] keyNames = masterTableView.DataKeyNames;
            for (int i = 0; i < rows.Count; i++)
            {
                object row = rows[i];
                GridDataItem item = new GridDataItem(masterTableView, i);
                foreach (string keyName in keyNames)
                {
                    item.SetKeyValue(keyName, GetFieldValue(row, keyName));
                }
                foreach (GridColumn column in masterTableView.Columns)
                {
                    if (!string.IsNullOrEmpty(column.DataField))
                    {
                        item.SetFieldValue(column.DataField, GetFieldValue(row, column.DataField));
                    }
                }
                FillCells(item);
                masterTableView.Items.Add(item);
                OnItemCreated(new GridItemEventArgs(item));
                OnItemDataBound(new GridItemEventArgs(item));
            }

            pagerItem = null;
            if (AllowPaging)
            {
                pagerItem = new GridPagerItem(masterTableView);
                RaiseCreatedAndBound(pagerItem);
            }
        }

        private void RaiseCreatedAndBound(GridItem item)
        {
            OnItemCreated(new GridItemEventArgs(item));
            OnItemDataBound(new GridItemEventArgs(item));
        }

        private static List<object> GetRows(object source)
        {
            List<object> rows = new List<object>();
            if (source == null)
            {
                return rows;
            }
            DataSet dataSet = source as DataSet;
            if (dataSet != null)
            {
                source = dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
            }
            DataTable table = source as DataTable;
            if (table != null)
            {
                source = table.DefaultView;
            }
            if (!(source is IEnumerable) && source is IListSource)
            {
                source = ((IListSource)source).GetList();
            }
            IEnumerable enumerable = source as IEnumerable;
            if (enumerable != null && !(source is string))
            {
                foreach (object row in enumerable)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static object GetFieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field))
            {
                return null;
            }
            object value = null;
            DataRowView rowView = row as DataRowView;
            DataRow dataRow = rowView != null ? rowView.Row : row as DataRow;
            if (dataRow != null)
            {
                value = dataRow.Table.Columns.Contains(field) ? dataRow[field] : null;
            }
            else if (row is IDictionary)
            {
                value = ((IDictionary)row)[field];
            }
            else
            {
                try
                {
                    value = DataBinder.GetPropertyValue(row, field);
                }
                catch (HttpException)
                {
                    value = null;
                }
            }
            return value == DBNull.Value ? null : value;
        }

        /// <summary>Writes each bound column's formatted, HTML-encoded value into the item's cell.</summary>
        private static void FillCells(GridDataItem item)
        {
            foreach (GridColumn column in item.OwnerTableView.Columns)
            {
                if (column is GridButtonColumn || column is GridEditCommandColumn || string.IsNullOrEmpty(column.DataField))
                {
                    continue;
                }
                object value = item.GetFieldValue(column.DataField);
                string text = FormatValue(value, column.DataFormatString);
                if (text.Length == 0)
                {
                    text = "&nbsp;";
                }
                else
                {
                    text = HtmlText.Encode(text);
                }
                item[column.UniqueName].Text = text;
            }
        }

        private static string FormatValue(object value, string format)
        {
            if (value == null)
            {
                return "";
            }
            if (!string.IsNullOrEmpty(format))
            {
                try
                {
                    return string.Format(CultureInfo.CurrentCulture, format, value);
                }
                catch (FormatException)
                {
                }
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        // ---- State ----

        protected override object SaveViewState()
        {
            // Filters per column (columns are not controls).
            ArrayList filters = new ArrayList();
            foreach (GridColumn column in masterTableView.Columns)
            {
                if (column.CurrentFilterFunction != GridKnownFunction.NoFilter || !string.IsNullOrEmpty(column.CurrentFilterValue))
                {
                    filters.Add(new object[] { column.UniqueName, column.CurrentFilterFunction.ToString(), column.CurrentFilterValue ?? "" });
                }
            }

            ArrayList sorts = new ArrayList();
            foreach (GridSortExpression expression in masterTableView.SortExpressions)
            {
                sorts.Add(new string[] { expression.FieldName, expression.SortOrder.ToString() });
            }

            // Rows: data key values and column values, so a command on row i can rebuild that item.
            string[] keyNames = masterTableView.DataKeyNames;
            List<string> fields = new List<string>();
            foreach (GridColumn column in masterTableView.Columns)
            {
                if (!string.IsNullOrEmpty(column.DataField) && !fields.Contains(column.DataField))
                {
                    fields.Add(column.DataField);
                }
            }
            ArrayList rows = new ArrayList();
            foreach (GridDataItem item in masterTableView.Items)
            {
                object[] keys = new object[keyNames.Length];
                for (int k = 0; k < keyNames.Length; k++)
                {
                    keys[k] = ToStorable(item.GetDataKeyValue(keyNames[k]));
                }
                object[] values = new object[fields.Count];
                for (int f = 0; f < fields.Count; f++)
                {
                    values[f] = ToStorable(item.GetFieldValue(fields[f]));
                }
                rows.Add(new object[] { keys, values });
            }

            return new object[]
            {
                base.SaveViewState(),
                filters,
                sorts,
                new object[] { keyNames, fields.ToArray(), rows },
                boundRowCount
            };
        }

        protected override void LoadViewState(object savedState)
        {
            object[] state = savedState as object[];
            if (state == null || state.Length != 5)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(state[0]);

            ArrayList filters = state[1] as ArrayList;
            if (filters != null)
            {
                foreach (object[] filter in filters)
                {
                    GridColumn column = masterTableView.Columns.FindByUniqueName((string)filter[0]);
                    if (column != null)
                    {
                        column.CurrentFilterFunction = ParseFunction((string)filter[1]);
                        column.CurrentFilterValue = (string)filter[2];
                    }
                }
            }

            ArrayList sorts = state[2] as ArrayList;
            masterTableView.SortExpressions.Clear();
            if (sorts != null)
            {
                foreach (string[] sort in sorts)
                {
                    masterTableView.SortExpressions.Add(new GridSortExpression(sort[0], (GridSortOrder)Enum.Parse(typeof(GridSortOrder), sort[1])));
                }
            }

            object[] rowState = state[3] as object[];
            if (rowState != null)
            {
                string[] keyNames = (string[])rowState[0];
                string[] fields = (string[])rowState[1];
                ArrayList rows = (ArrayList)rowState[2];
                masterTableView.Items.Clear();
                for (int i = 0; i < rows.Count; i++)
                {
                    object[] row = (object[])rows[i];
                    object[] keys = (object[])row[0];
                    object[] values = (object[])row[1];
                    GridDataItem item = new GridDataItem(masterTableView, i);
                    for (int k = 0; k < keyNames.Length && k < keys.Length; k++)
                    {
                        item.SetKeyValue(keyNames[k], keys[k]);
                    }
                    for (int f = 0; f < fields.Length && f < values.Length; f++)
                    {
                        item.SetFieldValue(fields[f], values[f]);
                    }
                    // Items rebuilt from view state raise no ItemCreated here, unlike Telerik,
                    // which raises ItemCreated again for items it recreates on a postback.
                    FillCells(item);
                    masterTableView.Items.Add(item);
                }
            }
            if (state[4] is int)
            {
                boundRowCount = (int)state[4];
            }
        }

        private static object ToStorable(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            if (value is string || value is DateTime || value is Guid || value is TimeSpan || value is byte[]
                || (value is IConvertible && value.GetType().IsPrimitive) || value is decimal)
            {
                return value;
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static GridKnownFunction ParseFunction(string name)
        {
            GridKnownFunction function;
            if (!string.IsNullOrEmpty(name) && Enum.TryParse(name, true, out function) && Enum.IsDefined(typeof(GridKnownFunction), function))
            {
                return function;
            }
            return GridKnownFunction.NoFilter;
        }

        // ---- Postback ----

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            RaisePostBackEvent(eventArgument);
        }

        protected virtual void RaisePostBackEvent(string eventArgument)
        {
            if (string.IsNullOrEmpty(eventArgument))
            {
                return;
            }
            int bindsBefore = bindCount;
            int separator = eventArgument.IndexOf('$');
            string command = separator < 0 ? eventArgument : eventArgument.Substring(0, separator);
            string argument = separator < 0 ? "" : eventArgument.Substring(separator + 1);
            switch (command)
            {
                case "Sort":
                    HandleSort(argument);
                    break;
                case "Page":
                    HandlePage(argument);
                    break;
                case "Filter":
                    HandleFilter(argument);
                    break;
                case "Cmd":
                    if (!HandleRowCommand(argument) && bindCount == bindsBefore)
                    {
                        // A custom command (a button column's own CommandName) does not rebind, as in Telerik:
                        // the grid shows the rows it restored from its view state.
                        boundThisRequest = true;
                        return;
                    }
                    break;
                default:
                    return;
            }
            if (bindCount == bindsBefore)
            {
                DataSource = null;
                Rebind();
            }
        }

        private void HandleSort(string field)
        {
            GridCommandEventArgs args = new GridCommandEventArgs(headerItem ?? new GridItem(masterTableView, -1), "Sort", field);
            // A sort raises only ItemCommand here, unlike Telerik, which also raises SortCommand.
            OnItemCommand(args);
            if (args.Canceled)
            {
                return;
            }
            GridSortExpression current = masterTableView.SortExpressions.FindByFieldName(field);
            GridSortOrder next = current == null ? GridSortOrder.Ascending
                : current.SortOrder == GridSortOrder.Ascending ? GridSortOrder.Descending : GridSortOrder.None;
            masterTableView.SortExpressions.Clear();
            if (next != GridSortOrder.None)
            {
                masterTableView.SortExpressions.Add(new GridSortExpression(field, next));
            }
            CurrentPageIndex = 0;
        }

        private void HandlePage(string argument)
        {
            int index;
            if (!int.TryParse(argument, NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
            {
                return;
            }
            GridCommandEventArgs args = new GridCommandEventArgs(pagerItem ?? new GridPagerItem(masterTableView), "Page", index.ToString(CultureInfo.InvariantCulture));
            // A page change raises only ItemCommand here, unlike Telerik, which also raises
            // PageIndexChanged.
            OnItemCommand(args);
            if (!args.Canceled)
            {
                int last = VirtualItemCount > 0 ? PageCount - 1 : int.MaxValue;
                CurrentPageIndex = Math.Max(0, Math.Min(index, last));
            }
        }

        private void HandleFilter(string columnName)
        {
            GridColumn column = masterTableView.Columns.FindByUniqueName(columnName);
            if (column == null || Page == null)
            {
                return;
            }
            string postedValue = Page.Request.Form[FilterValueFieldName(column)];
            string postedFunction = Page.Request.Form[FilterFunctionFieldName(column)];
            GridKnownFunction function = ParseFunction(postedFunction);
            string oldValue = column.CurrentFilterValue;
            column.CurrentFilterValue = postedValue ?? oldValue ?? "";

            GridFilteringItem item = filteringItem ?? new GridFilteringItem(masterTableView);
            GridCommandEventArgs args = new GridCommandEventArgs(item, "Filter", new Pair(function.ToString(), column.UniqueName));
            OnItemCommand(args);
            if (args.Canceled)
            {
                column.CurrentFilterValue = oldValue;
                return;
            }
            if (function == GridKnownFunction.NoFilter)
            {
                column.CurrentFilterValue = "";
            }
            column.CurrentFilterFunction = function;
            CurrentPageIndex = 0;
        }

        private static readonly string[] RebindingCommands = { "Delete", "Update", "Insert", "PerformInsert", "Edit", "Cancel", "InitInsert", "ExpandCollapse", "RebindGrid" };

        /// <summary>Raises a row's command; returns whether the grid rebinds after it (built-in commands do, custom ones don't).</summary>
        private bool HandleRowCommand(string argument)
        {
            int separator = argument.LastIndexOf('$');
            int index;
            if (separator < 0 || !int.TryParse(argument.Substring(separator + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out index))
            {
                return true;
            }
            string name = argument.Substring(0, separator);
            if (index < 0 || index >= masterTableView.Items.Count)
            {
                return true;
            }
            GridDataItem item = masterTableView.Items[index];
            GridCommandEventArgs args = new GridCommandEventArgs(item, name, "");
            OnItemCommand(args);
            if (Array.IndexOf(RebindingCommands, name) < 0)
            {
                return false;
            }
            if (args.Canceled)
            {
                return true;
            }
            // Edit, Cancel and InitInsert only lead to a rebind here. No EditCommand or
            // CancelCommand is raised and no item enters edit or insert mode, unlike Telerik.
            switch (name)
            {
                case "Delete":
                    RaiseCommand(EventDeleteCommand, args);
                    break;
                case "Update":
                    RaiseCommand(EventUpdateCommand, args);
                    break;
                case "PerformInsert":
                case "Insert":
                    RaiseCommand(EventInsertCommand, args);
                    break;
            }
            return true;
        }

        /// <summary>Form field of a column's filter value: UniqueID + "$FV$" + column UniqueName.</summary>
        private string FilterValueFieldName(GridColumn column)
        {
            return UniqueID + "$FV$" + column.UniqueName;
        }

        /// <summary>Form field of a column's filter function: UniqueID + "$FF$" + column UniqueName.</summary>
        private string FilterFunctionFieldName(GridColumn column)
        {
            return UniqueID + "$FF$" + column.UniqueName;
        }

        // ---- Rendering ----

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, string.IsNullOrEmpty(CssClass) ? "RadGrid" : "RadGrid " + CssClass);
            if (ID == null)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            }
            string cssClass = CssClass;
            CssClass = "";
            try
            {
                base.AddAttributesToRender(writer);
            }
            finally
            {
                CssClass = cssClass;
            }
        }

        private string PostBackScript(string argument)
        {
            return Page == null ? "" : Page.ClientScript.GetPostBackEventReference(this, argument);
        }

        private string PostBackHref(string argument)
        {
            return "javascript:" + PostBackScript(argument);
        }

        private List<GridColumn> VisibleColumns()
        {
            List<GridColumn> visible = new List<GridColumn>();
            foreach (GridColumn column in masterTableView.Columns)
            {
                if (column.Visible)
                {
                    visible.Add(column);
                }
            }
            return visible;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            List<GridColumn> columns = VisibleColumns();
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgMasterTable");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.WriteLine();
            if (masterTableView.ShowHeader)
            {
                RenderHeader(writer, columns);
                if (FilteringShown)
                {
                    RenderFilterRow(writer, columns);
                }
            }
            RenderRows(writer, columns);
            RenderPager(writer, columns.Count);
            writer.RenderEndTag();
            writer.WriteLine();
        }

        private void RenderHeader(HtmlTextWriter writer, List<GridColumn> columns)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgHeaderRow");
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (GridColumn column in columns)
            {
                column.HeaderStyle.AddAttributesToRender(writer);
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                string text = HtmlText.Encode(column.HeaderText ?? "");
                string sortField = column.DataField;
                bool sortable = AllowSorting && !string.IsNullOrEmpty(sortField)
                    && !(column is GridButtonColumn) && !(column is GridEditCommandColumn);
                if (sortable)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, PostBackHref("Sort$" + sortField));
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.Write(text.Length == 0 ? "&nbsp;" : text);
                    writer.RenderEndTag();
                    GridSortExpression sort = masterTableView.SortExpressions.FindByFieldName(sortField);
                    if (sort != null && sort.SortOrder != GridSortOrder.None)
                    {
                        writer.Write(sort.SortOrder == GridSortOrder.Ascending ? " &#9650;" : " &#9660;");
                    }
                }
                else
                {
                    writer.Write(text.Length == 0 ? "&nbsp;" : text);
                }
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            writer.WriteLine();
        }

        private void RenderFilterRow(HtmlTextWriter writer, List<GridColumn> columns)
        {
            if (filteringItem == null)
            {
                filteringItem = new GridFilteringItem(masterTableView);
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgFilterRow");
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (GridColumn column in columns)
            {
                TableCell cell = filteringItem[column.UniqueName];
                if (!string.IsNullOrEmpty(cell.CssClass))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, cell.CssClass);
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                if (column is GridEditableColumn)
                {
                    RenderFilterControls(writer, column);
                }
                else
                {
                    writer.Write("&nbsp;");
                }
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            writer.WriteLine();
        }

        private void RenderFilterControls(HtmlTextWriter writer, GridColumn column)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, FilterValueFieldName(column));
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgFilterBox");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, column.CurrentFilterValue ?? "");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Name, FilterFunctionFieldName(column));
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgFilterFunction");
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            string current = column.CurrentFilterFunction.ToString();
            writer.WriteLine();
            foreach (RadMenuItem menuItem in filterMenu.Items)
            {
                HtmlText.WriteOption(writer, menuItem.Value, menuItem.Value, menuItem.Value == current);
            }
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgFilter");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "Filtrar");
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, PostBackScript("Filter$" + column.UniqueName));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }

        private void RenderRows(HtmlTextWriter writer, List<GridColumn> columns)
        {
            if (masterTableView.Items.Count == 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgNoRecords");
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.AddAttribute(HtmlTextWriterAttribute.Colspan, Math.Max(1, columns.Count).ToString(CultureInfo.InvariantCulture));
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.Write(HtmlText.Encode(NoRecordsText));
                writer.RenderEndTag();
                writer.RenderEndTag();
                writer.WriteLine();
                return;
            }
            foreach (GridDataItem item in masterTableView.Items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                string rowClass = item.ItemIndex % 2 == 0 ? "rgRow" : "rgAltRow";
                writer.AddAttribute(HtmlTextWriterAttribute.Class, rowClass);
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                foreach (GridColumn column in columns)
                {
                    RenderCell(writer, item, column);
                }
                writer.RenderEndTag();
                writer.WriteLine();
            }
        }

        private void RenderCell(HtmlTextWriter writer, GridDataItem item, GridColumn column)
        {
            TableCell cell = item[column.UniqueName];
            if (!string.IsNullOrEmpty(cell.CssClass))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, cell.CssClass);
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            GridButtonColumn button = column as GridButtonColumn;
            if (button != null)
            {
                string text = string.IsNullOrEmpty(button.Text) ? button.CommandName : button.Text;
                writer.AddAttribute(HtmlTextWriterAttribute.Href, PostBackHref("Cmd$" + button.CommandName + "$" + item.ItemIndex.ToString(CultureInfo.InvariantCulture)));
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(HtmlText.Encode(text));
                writer.RenderEndTag();
            }
            else
            {
                writer.Write(string.IsNullOrEmpty(cell.Text) ? "&nbsp;" : cell.Text);
            }
            writer.RenderEndTag();
        }

        private void RenderPager(HtmlTextWriter writer, int columnCount)
        {
            int pageCount = PageCount;
            if (!AllowPaging || pageCount <= 1)
            {
                return;
            }
            int current = Math.Min(CurrentPageIndex, pageCount - 1);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgPager");
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.AddAttribute(HtmlTextWriterAttribute.Colspan, Math.Max(1, columnCount).ToString(CultureInfo.InvariantCulture));
            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            RenderPageLink(writer, 0, "&laquo;", "rgPageFirst", current > 0);
            RenderPageLink(writer, current - 1, "&lsaquo;", "rgPagePrev", current > 0);
            int first = Math.Max(0, Math.Min(current - 4, pageCount - 10));
            int last = Math.Min(pageCount - 1, first + 9);
            for (int page = first; page <= last; page++)
            {
                string number = (page + 1).ToString(CultureInfo.InvariantCulture);
                if (page == current)
                {
                    writer.Write(" <span class=\"rgCurrentPage\">" + number + "</span>");
                }
                else
                {
                    RenderPageLink(writer, page, number, "rgPageNumber", true);
                }
            }
            RenderPageLink(writer, current + 1, "&rsaquo;", "rgPageNext", current < pageCount - 1);
            RenderPageLink(writer, pageCount - 1, "&raquo;", "rgPageLast", current < pageCount - 1);
            writer.Write(" <span class=\"rgInfoPart\">");
            writer.Write(string.Format(CultureInfo.InvariantCulture, "Página {0} de {1}", current + 1, pageCount));
            writer.Write("</span>");

            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.WriteLine();
        }

        private void RenderPageLink(HtmlTextWriter writer, int page, string html, string cssClass, bool enabled)
        {
            writer.Write(" ");
            if (!enabled)
            {
                writer.Write("<span class=\"" + cssClass + " rgDisabled\">" + html + "</span>");
                return;
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
            writer.AddAttribute(HtmlTextWriterAttribute.Href, PostBackHref("Page$" + page.ToString(CultureInfo.InvariantCulture)));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.Write(html);
            writer.RenderEndTag();
        }
    }
}
