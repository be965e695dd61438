// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), which is not available.
// Written from the callers in src/: plain HTML, ordinary full postbacks, no client framework.
// This file: RadGrid's items (rows), their collection, the table view, editors and event arguments.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>One row of the grid. Items are not placed in the page's control tree; the grid renders them.</summary>
    public class GridItem : Control, INamingContainer
    {
        /// <summary>
        /// This stub's GridItem derives from Control, whereas Telerik's GridItem is a TableRow, so
        /// row-level table properties such as cells and styles are not present on the item itself.
        /// </summary>
        public GridItem(GridTableView ownerTableView, int itemIndex)
        {
            OwnerTableView = ownerTableView;
            ItemIndex = itemIndex;
        }

        public GridTableView OwnerTableView { get; private set; }

        public int ItemIndex { get; private set; }

        public bool IsInEditMode { get; set; }

        public bool Expanded { get; set; }
    }

    /// <summary>Cells keyed by column UniqueName, created on first use.</summary>
    internal sealed class GridCellTable
    {
        private readonly Dictionary<string, TableCell> cells = new Dictionary<string, TableCell>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Creates and keeps an empty cell the first time a name is asked for, so an unknown column
        /// name still yields a blank TableCell; Telerik's item indexers throw when no cell is bound
        /// to that column name. Names match case-insensitively, and a null name shares the key of
        /// an empty one.
        /// </summary>
        public TableCell Get(string uniqueName)
        {
            string key = uniqueName ?? "";
            TableCell cell;
            if (!cells.TryGetValue(key, out cell))
            {
                cell = new TableCell();
                cells[key] = cell;
            }
            return cell;
        }
    }

    /// <summary>The filter row: one cell per column.</summary>
    public class GridFilteringItem : GridItem
    {
        private readonly GridCellTable cells = new GridCellTable();

        public GridFilteringItem(GridTableView ownerTableView)
            : base(ownerTableView, -1)
        {
            if (ownerTableView != null)
            {
                foreach (GridColumn column in ownerTableView.Columns)
                {
                    cells.Get(column.UniqueName);
                }
            }
        }

        public TableCell this[string columnUniqueName]
        {
            get { return cells.Get(columnUniqueName); }
        }
    }

    /// <summary>The pager row. Holds the page-size combo and label that page code hides.</summary>
    public class GridPagerItem : GridItem
    {
        public GridPagerItem(GridTableView ownerTableView)
            : base(ownerTableView, -1)
        {
            Label label = new Label();
            label.ID = "ChangePageSizeLabel";
            label.Text = "Tamanho da página:";
            Controls.Add(label);
            RadComboBox combo = new RadComboBox();
            combo.ID = "PageSizeComboBox";
            Controls.Add(combo);
        }
    }

    public class GridEditableItem : GridItem
    {
        private readonly Dictionary<string, object> keyValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> fieldValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private GridEditManager editManager;

        public GridEditableItem(GridTableView ownerTableView, int itemIndex)
            : base(ownerTableView, itemIndex)
        {
        }

        public GridEditManager EditManager
        {
            get
            {
                if (editManager == null)
                {
                    editManager = new GridEditManager(this);
                }
                return editManager;
            }
        }

        public object GetDataKeyValue(string keyName)
        {
            object value;
            return keyName != null && keyValues.TryGetValue(keyName, out value) ? value : null;
        }

        /// <summary>Fills DataField → value for the editable (bound) columns.</summary>
        public void ExtractValues(Hashtable newValues)
        {
            if (newValues == null || OwnerTableView == null)
            {
                return;
            }
            foreach (GridColumn column in OwnerTableView.Columns)
            {
                if (column is GridEditableColumn && !string.IsNullOrEmpty(column.DataField))
                {
                    newValues[column.DataField] = GetEditedValue(column);
                }
            }
        }

        internal object GetFieldValue(string dataField)
        {
            object value;
            return dataField != null && fieldValues.TryGetValue(dataField, out value) ? value : null;
        }

        internal void SetFieldValue(string dataField, object value)
        {
            fieldValues[dataField] = value;
        }

        internal void SetKeyValue(string keyName, object value)
        {
            keyValues[keyName] = value;
        }

        private object GetEditedValue(GridColumn column)
        {
            IGridColumnEditor editor = editManager == null ? null : editManager.GetExistingEditor(column.UniqueName);
            GridTextBoxColumnEditor textEditor = editor as GridTextBoxColumnEditor;
            if (textEditor != null)
            {
                return textEditor.TextBoxControl.Text;
            }
            GridDateTimeColumnEditor dateEditor = editor as GridDateTimeColumnEditor;
            if (dateEditor != null)
            {
                return dateEditor.PickerControl.SelectedDate;
            }
            return GetFieldValue(column.DataField);
        }
    }

    /// <summary>A data row: cells by column UniqueName, data key values and field values.</summary>
    public class GridDataItem : GridEditableItem
    {
        private readonly GridCellTable cells = new GridCellTable();

        public GridDataItem(GridTableView ownerTableView, int itemIndex)
            : base(ownerTableView, itemIndex)
        {
        }

        public TableCell this[string columnUniqueName]
        {
            get { return cells.Get(columnUniqueName); }
        }
    }

    public class GridDataInsertItem : GridDataItem
    {
        public GridDataInsertItem(GridTableView ownerTableView)
            : base(ownerTableView, -1)
        {
        }
    }

    public class GridEditFormInsertItem : GridEditableItem
    {
        public GridEditFormInsertItem(GridTableView ownerTableView)
            : base(ownerTableView, -1)
        {
        }
    }

    public class GridDataItemCollection : IEnumerable
    {
        private readonly List<GridDataItem> list = new List<GridDataItem>();

        public int Count
        {
            get { return list.Count; }
        }

        public GridDataItem this[int index]
        {
            get { return list[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        internal void Add(GridDataItem item)
        {
            list.Add(item);
        }

        internal void Clear()
        {
            list.Clear();
        }
    }

    public interface IGridColumnEditor
    {
    }

    public class GridTextBoxColumnEditor : IGridColumnEditor
    {
        private readonly TextBox textBox = new TextBox();

        public GridTextBoxColumnEditor(GridColumn column)
        {
            textBox.ID = "TB_" + (column == null ? "" : column.UniqueName);
        }

        public TextBox TextBoxControl
        {
            get { return textBox; }
        }
    }

    public class GridDateTimeColumnEditor : IGridColumnEditor
    {
        private readonly RadDatePicker picker = new RadDatePicker();

        public GridDateTimeColumnEditor(GridColumn column)
        {
            picker.ID = "RDP_" + (column == null ? "" : column.UniqueName);
        }

        public RadDatePicker PickerControl
        {
            get { return picker; }
        }
    }

    /// <summary>Hands out one editor per column for an item (text box, or date picker for date columns).</summary>
    public class GridEditManager
    {
        private readonly GridEditableItem item;
        private readonly Dictionary<string, IGridColumnEditor> editors = new Dictionary<string, IGridColumnEditor>(StringComparer.OrdinalIgnoreCase);

        public GridEditManager(GridEditableItem item)
        {
            this.item = item;
        }

        public IGridColumnEditor GetColumnEditor(string columnUniqueName)
        {
            IGridColumnEditor editor = GetExistingEditor(columnUniqueName);
            if (editor != null)
            {
                return editor;
            }
            GridColumn column = item.OwnerTableView == null ? null : item.OwnerTableView.Columns.FindByUniqueName(columnUniqueName);
            object value = column == null ? null : item.GetFieldValue(column.DataField);
            if (column is GridDateTimeColumn || (column != null && column.DataType == typeof(DateTime)))
            {
                GridDateTimeColumnEditor dateEditor = new GridDateTimeColumnEditor(column);
                if (value is DateTime)
                {
                    dateEditor.PickerControl.SelectedDate = (DateTime)value;
                }
                editor = dateEditor;
            }
            else
            {
                GridTextBoxColumnEditor textEditor = new GridTextBoxColumnEditor(column);
                textEditor.TextBoxControl.Text = value == null ? "" : Convert.ToString(value);
                editor = textEditor;
            }
            editors[columnUniqueName ?? ""] = editor;
            return editor;
        }

        internal IGridColumnEditor GetExistingEditor(string columnUniqueName)
        {
            IGridColumnEditor editor;
            return editors.TryGetValue(columnUniqueName ?? "", out editor) ? editor : null;
        }
    }

    /// <summary>The grid's table: columns, items, data keys, sort expressions. Set in markup as &lt;MasterTableView&gt;.</summary>
    [ParseChildren(true)]
    public class GridTableView
    {
        private readonly GridColumnCollection columns;
        private readonly GridDataItemCollection items = new GridDataItemCollection();
        private readonly GridSortExpressionCollection sortExpressions = new GridSortExpressionCollection();
        private string[] dataKeyNames = new string[0];

        public GridTableView()
        {
            columns = new GridColumnCollection();
            ShowHeader = true;
            FilterExpression = "";
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns
        {
            get { return columns; }
        }

        public GridDataItemCollection Items
        {
            get { return items; }
        }

        public GridSortExpressionCollection SortExpressions
        {
            get { return sortExpressions; }
        }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames
        {
            get { return dataKeyNames; }
            set { dataKeyNames = value ?? new string[0]; }
        }

        public GridCommandItemDisplay CommandItemDisplay { get; set; }

        public bool IsItemInserted { get; set; }

        public bool ShowHeader { get; set; }

        public bool AllowFilteringByColumn { get; set; }

        public string FilterExpression { get; set; }

        public void ClearEditItems()
        {
            foreach (GridDataItem item in items)
            {
                item.IsInEditMode = false;
            }
        }

        public void ExtractValuesFromItem(Hashtable newValues, GridEditableItem editedItem)
        {
            if (editedItem != null)
            {
                editedItem.ExtractValues(newValues);
            }
        }
    }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item)
        {
            Item = item;
        }

        public GridItem Item { get; private set; }
    }

    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(GridItem item, string commandName, object commandArgument)
            : base(commandName, commandArgument)
        {
            Item = item;
        }

        public GridItem Item { get; private set; }

        public bool Canceled { get; set; }
    }

    /// <summary>
    /// Empty in this stub; Telerik's version carries a RebindReason that tells why the grid is
    /// asking for data.
    /// </summary>
    public class GridNeedDataSourceEventArgs : EventArgs
    {
    }

    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);

    public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);

    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);
}
