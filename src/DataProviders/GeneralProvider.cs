/*
 * Serves as the base of the page providers. Its constructor creates the page's main provider from
 * the page's table and database and assigns it to the page's DataProvider. Helpers create further
 * providers in the same database. FillCombo narrows a provider's InitialFilter for one select, by
 * a text prefix and by client field values, then restores it and adds each row as a combo item.
 * GetComboItem and the GetItem methods find a combo row by its value and read its text and value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PROJETO.DataPages;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
    // Base of the page providers: the page's main provider, its alias variables and the combo sources.
    public class GeneralProvider
    {
        public GeneralDataPage Page;
        public GeneralDataProviderContainer MainProvider;
        public Dictionary<string, object> AliasVariables = new Dictionary<string, object>();

        public GeneralProvider(GeneralDataPage Page)
        {
            this.Page = Page;
            MainProvider = new GeneralDataProviderContainer(new GeneralDataProvider(Page, Page.TableName, Page.DatabaseName));
            // This assignment is what gives GeneralDataPage its DataProvider before OnLoad uses
            // it.
            Page.DataProvider = MainProvider.DataProvider;
        }

        protected GeneralDataProvider Provider(string TableName)
        {
            // Every provider made here uses the page's database.
            return new GeneralDataProvider(Page, TableName, Page.DatabaseName);
        }

        protected GeneralDataProvider ComboProvider(string TableName, string ValueField, string TextField)
        {
            return new GeneralDataProvider(Page, TableName, Page.DatabaseName, ValueField, TextField);
        }

        public GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return Page.GetDataProviderItem(Provider);
        }

        public bool Validate(GeneralDataProviderItem Item)
        {
            // A null item counts as valid.
            return Item == null || Item.Errors.Count == 0;
        }

        public bool FillCombo(GeneralDataProvider Provider, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter)
        {
            return FillCombo(Provider, Combo, NumberOfItems, Text, AllowFilter, null);
        }

        // Adds the provider's rows (those whose text starts with Text, when filtering) to the combo; true when all are in.
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter, Dictionary<string, object> ClientFields)
        {
            // The saved filter is put back after the select, so the narrowing affects this call
            // only.
            string saved = Provider.InitialFilter;
            if (AllowFilter && !string.IsNullOrEmpty(Text))
                Provider.InitialFilter = Provider.Dao.PoeColAspas(Provider.TextField) + " LIKE " + Provider.Dao.ToSql(Text + "%", COMPONENTS.Data.FieldType.Object);
            if (ClientFields != null)
                foreach (KeyValuePair<string, object> field in ClientFields.Where(f => f.Value != null && f.Value.ToString() != ""))
                    Provider.InitialFilter = (Provider.InitialFilter == "" ? "" : Provider.InitialFilter + " AND ")
                        + Provider.Dao.PoeColAspas(field.Key) + " = " + Provider.Dao.ToSql(field.Value.ToString(), COMPONENTS.Data.FieldType.Object);
            DataTable rows = Provider.SelectAllItems().Tables[0];
            Provider.InitialFilter = saved;
            // NumberOfItems is not read here: every selected row is added, and the method returns
            // true.
            foreach (DataRow row in rows.Rows)
                Combo.Items.Add(new RadComboBoxDataItem(Convert.ToString(row[Provider.TextField]), Convert.ToString(row[Provider.ValueField])));
            return true;
        }

        public bool FillCombo(List<RadComboBoxDataItem> Items, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter)
        {
            // Matching is a case-insensitive prefix test under the current culture.
            foreach (RadComboBoxDataItem item in Items.Where(i => !AllowFilter || string.IsNullOrEmpty(Text) || i.Text.StartsWith(Text, StringComparison.CurrentCultureIgnoreCase)))
                Combo.Items.Add(new RadComboBoxDataItem(item.Text, item.Value));
            return true;
        }

        public GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            string saved = Provider.InitialFilter;
            // Selects the first row whose ValueField equals Value, or null when none does.
            Provider.InitialFilter = Provider.Dao.PoeColAspas(Provider.ValueField) + " = " + Provider.Dao.ToSql(Value, COMPONENTS.Data.FieldType.Object);
            GeneralDataProviderItem item = Provider.SelectItem(0, FormPositioningEnum.Absolute);
            Provider.InitialFilter = saved;
            return item;
        }

        public string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            // Reads the text column of the item found, for example by GetComboItem, in its
            // formatted form.
            return Item[Provider.TextField].GetFormattedValue();
        }

        public object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return Item[Provider.ValueField].GetValue();
        }
    }
}
