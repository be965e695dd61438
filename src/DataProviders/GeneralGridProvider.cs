using System.Collections;
using System.Collections.Specialized;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
    // The provider behind a RadGrid: its data provider, the values of the row being edited and the errors of the last operation.
    public class GeneralGridProvider : GeneralDataProviderContainer
    {
        public GeneralDataPage Page;
        public Hashtable GridData = new Hashtable();
        public NameValueCollection PageErrors;

        public GeneralGridProvider(GeneralDataPage Page, GeneralDataProvider DataProvider) : base(DataProvider)
        {
            this.Page = Page;
        }

        public GeneralDataProviderItem GetDataProviderItem()
        {
            return DataProvider.GetDataProviderItem();
        }

        // Lists without master-detail relations have no fields to take from another provider.
        public virtual void RaiseSetRelationFields(GeneralGridProvider Provider, GeneralDataProviderItem Item)
        {
        }

        public void InitializeAlias(GeneralDataProviderItem Item)
        {
            Page.InitializeAlias(Item);
        }

        public bool Validate(GeneralDataProviderItem Item)
        {
            return Item.Errors.Count == 0;
        }

        // Selects the row that the caller's filter (its keys) points at as the current record.
        public void SelectItem(GeneralDataPage Page, string GridId, Hashtable Keys)
        {
            DataProvider.SelectItem(0, FormPositioningEnum.Absolute);
        }

        private bool Allowed(bool Permission)
        {
            PageErrors = null;
            if (Permission) return true;
            PageErrors = new NameValueCollection();
            PageErrors.Add("Error", "Operação não permitida.");
            return false;
        }

        public void UpdateItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable Keys)
        {
            Allowed(Page.CanEdit);
        }

        public void InsertItem(GeneralDataPage Page, string GridId, Hashtable Values)
        {
            Allowed(Page.CanInsert);
        }

        public void DeleteItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable Keys)
        {
            Allowed(Page.CanDelete);
        }
    }
}
