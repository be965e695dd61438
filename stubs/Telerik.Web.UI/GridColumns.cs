// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), which is not available.
// Written from the callers in src/: plain HTML, ordinary full postbacks, no client framework.
// This file: RadGrid's enums, columns, column collection, sort expressions, filter menu and settings.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public enum GridKnownFunction
    {
        NoFilter = 0,
        Contains,
        DoesNotContain,
        StartsWith,
        EndsWith,
        EqualTo,
        NotEqualTo,
        GreaterThan,
        LessThan,
        GreaterThanOrEqualTo,
        LessThanOrEqualTo,
        Between,
        NotBetween,
        IsEmpty,
        NotIsEmpty,
        IsNull,
        NotIsNull
    }

    /// <summary>
    /// Holds only None in this stub, while the Telerik enum also has Top, Bottom and TopAndBottom
    /// for placing the command bar, so markup or code that uses those values will not compile
    /// against this stub.
    /// </summary>
    public enum GridCommandItemDisplay
    {
        None
    }

    public enum GridSortOrder
    {
        None,
        Ascending,
        Descending
    }

    public class GridSortExpression
    {
        public GridSortExpression(string fieldName, GridSortOrder sortOrder)
        {
            FieldName = fieldName ?? "";
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }

        public GridSortOrder SortOrder { get; set; }

        public string SortOrderAsString()
        {
            return SortOrder == GridSortOrder.Descending ? "DESC" : "ASC";
        }
    }

    public class GridSortExpressionCollection : IEnumerable
    {
        private readonly List<GridSortExpression> list = new List<GridSortExpression>();

        public int Count
        {
            get { return list.Count; }
        }

        public void Add(GridSortExpression expression)
        {
            list.Add(expression);
        }

        public void Clear()
        {
            list.Clear();
        }

        public GridSortExpression FindByFieldName(string fieldName)
        {
            return list.Find(e => string.Equals(e.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class GridExportSettings
    {
        public bool IgnorePaging { get; set; }

        public bool OpenInNewWindow { get; set; }
    }

    public class RadMenuItem
    {
        public RadMenuItem(string value)
        {
            Value = value;
        }

        public string Value { get; set; }
    }

    public class RadMenuItemCollection : List<RadMenuItem>
    {
    }

    /// <summary>The filter functions offered in the grid's filter row; starts with every GridKnownFunction.</summary>
    public class GridFilterMenu
    {
        private readonly RadMenuItemCollection items = new RadMenuItemCollection();

        public GridFilterMenu()
        {
            foreach (GridKnownFunction function in Enum.GetValues(typeof(GridKnownFunction)))
            {
                items.Add(new RadMenuItem(function.ToString()));
            }
        }

        public RadMenuItemCollection Items
        {
            get { return items; }
        }
    }

    /// <summary>Lets markup write DataType="System.Double".</summary>
    public class GridDataTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(InstanceDescriptor) || destinationType == typeof(string)
                || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string name = value as string;
            if (name == null)
            {
                return base.ConvertFrom(context, culture, value);
            }
            name = name.Trim();
            if (name.Length == 0)
            {
                return typeof(string);
            }
            Type type = Type.GetType(name, false, true) ?? Type.GetType("System." + name, false, true);
            if (type == null)
            {
                throw new FormatException("Unknown type name: " + name);
            }
            return type;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Type type = value as Type;
            if (type != null && destinationType == typeof(string))
            {
                return type.FullName;
            }
            if (type != null && destinationType == typeof(InstanceDescriptor))
            {
                MethodInfo getType = typeof(Type).GetMethod("GetType", new[] { typeof(string) });
                string name = type.Assembly == typeof(object).Assembly ? type.FullName : type.AssemblyQualifiedName;
                return new InstanceDescriptor(getType, new object[] { name });
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    public class GridColumn
    {
        private readonly TableItemStyle headerStyle = new TableItemStyle();
        private string uniqueName;

        public GridColumn()
        {
            Visible = true;
            DataType = typeof(string);
            CurrentFilterValue = "";
            HeaderText = "";
            DataField = "";
            DataFormatString = "";
        }

        public string UniqueName
        {
            get { return string.IsNullOrEmpty(uniqueName) ? DataField : uniqueName; }
            set { uniqueName = value; }
        }

        public string HeaderText { get; set; }

        public string DataField { get; set; }

        public string DataFormatString { get; set; }

        [TypeConverter(typeof(GridDataTypeConverter))]
        public Type DataType { get; set; }

        public bool Visible { get; set; }

        public GridKnownFunction CurrentFilterFunction { get; set; }

        public string CurrentFilterValue { get; set; }

        public virtual string ColumnType
        {
            get { return GetType().Name; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TableItemStyle HeaderStyle
        {
            get { return headerStyle; }
        }
    }

    public class GridEditableColumn : GridColumn
    {
        public string GetActiveDataField()
        {
            return DataField;
        }
    }

    public class GridBoundColumn : GridEditableColumn
    {
    }

    public class GridDateTimeColumn : GridBoundColumn
    {
        public GridDateTimeColumn()
        {
            DataType = typeof(DateTime);
        }
    }

    public class GridButtonColumn : GridColumn
    {
        public GridButtonColumn()
        {
            CommandName = "";
            Text = "";
        }

        public string CommandName { get; set; }

        public string Text { get; set; }
    }

    public class GridEditCommandColumn : GridColumn
    {
    }

    /// <summary>The grid's columns, in markup order. Filled by the markup parser through Add.</summary>
    public class GridColumnCollection : IList
    {
        private readonly List<GridColumn> list = new List<GridColumn>();

        public GridColumn this[int index]
        {
            get { return list[index]; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public void Add(GridColumn column)
        {
            if (column == null)
            {
                throw new ArgumentNullException("column");
            }
            list.Add(column);
        }

        /// <summary>
        /// Gives null when no column matches, trying an exact match first and then a
        /// case-insensitive one; in Telerik this method throws for an unknown unique name, and
        /// FindByUniqueNameSafe is the variant that returns null.
        /// </summary>
        public GridColumn FindByUniqueName(string uniqueName)
        {
            return list.Find(c => string.Equals(c.UniqueName, uniqueName, StringComparison.Ordinal))
                ?? list.Find(c => string.Equals(c.UniqueName, uniqueName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        object IList.this[int index]
        {
            get { return list[index]; }
            set { list[index] = (GridColumn)value; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        int IList.Add(object value)
        {
            Add((GridColumn)value);
            return list.Count - 1;
        }

        bool IList.Contains(object value)
        {
            return list.Contains(value as GridColumn);
        }

        int IList.IndexOf(object value)
        {
            return list.IndexOf(value as GridColumn);
        }

        void IList.Insert(int index, object value)
        {
            list.Insert(index, (GridColumn)value);
        }

        void IList.Remove(object value)
        {
            list.Remove(value as GridColumn);
        }

        void IList.RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        void IList.Clear()
        {
            list.Clear();
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)list).CopyTo(array, index);
        }
    }
}
