// Stand-in for the generator's runtime library COMPONENTS: the field types of a record.
using System;
using System.Globalization;

namespace COMPONENTS.Data
{
    public enum FieldType
    {
        Object,
        Int32,
        Long,
        Boolean,
        Numeric,
        DateTime,
        Binary,
        Memo
    }

    // One field of a record: its column name, type and value, read and written in the current culture.
    public class FieldBase
    {
        public string Name;
        public FieldType FieldType;
        public object Value { get; private set; }

        public FieldBase(string name, FieldType type)
        {
            Name = name;
            FieldType = type;
        }

        public static FieldType TypeOf(Type type)
        {
            if (type == typeof(int) || type == typeof(short)) return FieldType.Int32;
            if (type == typeof(long)) return FieldType.Long;
            if (type == typeof(bool)) return FieldType.Boolean;
            if (type == typeof(double) || type == typeof(decimal) || type == typeof(float)) return FieldType.Numeric;
            if (type == typeof(System.DateTime)) return FieldType.DateTime;
            if (type == typeof(byte[])) return FieldType.Binary;
            return FieldType.Object;
        }

        public object GetValue()
        {
            return Value;
        }

        // Stores a value; text is parsed by the field's type in the current culture, empty text is null.
        public void SetValue(object value)
        {
            if (value is DBNull) value = null;
            string text = value as string;
            if (text != null && FieldType != FieldType.Object && FieldType != FieldType.Memo)
                value = text.Trim() == "" ? null : Parse(text.Trim());
            Value = value;
        }

        private object Parse(string text)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            switch (FieldType)
            {
                case FieldType.Int32:
                case FieldType.Long:
                    return long.Parse(text, NumberStyles.Integer, culture);
                case FieldType.Numeric:
                    return double.Parse(text, NumberStyles.Number, culture);
                case FieldType.Boolean:
                    return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase) || text.Equals("on", StringComparison.OrdinalIgnoreCase);
                case FieldType.DateTime:
                    return System.DateTime.Parse(text, culture);
                default:
                    return text;
            }
        }

        public virtual string GetFormattedValue()
        {
            if (Value == null) return "";
            if (Value is System.DateTime)
            {
                System.DateTime date = (System.DateTime)Value;
                return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm:ss", CultureInfo.CurrentCulture);
            }
            return Convert.ToString(Value, CultureInfo.CurrentCulture);
        }

        public virtual string GetFormattedValue(string format)
        {
            IFormattable value = Value as IFormattable;
            return value == null ? GetFormattedValue() : value.ToString(format, CultureInfo.CurrentCulture);
        }
    }

    public class DateField : FieldBase
    {
        public DateField(string name, string value) : base(name, FieldType.DateTime)
        {
            SetValue(value);
        }
    }
}
