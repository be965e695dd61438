/*
 * Page providers that build, in their constructors, the data sources each page's controls bind to.
 * These are combo lists from ComboProvider, grids, repeaters and graphs from Provider over views,
 * and fixed RadComboBoxDataItem lists given as text and value. ListaLancamentosGridProvider pairs
 * the entries view behind a grid with the TB_LANCAMENTO provider, so the table row matching the
 * grid's current row can be selected by LANC_ID.
 */
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Adds nothing to GeneralProvider, and the same holds for prvpaginarelatoriosPageProvider.
    /// </summary>
    public class PrvVisualizarArquivosPageProvider : GeneralProvider
    {
        public PrvVisualizarArquivosPageProvider(GeneralDataPage Page) : base(Page)
        {
        }
    }

    public class prvpaginarelatoriosPageProvider : GeneralProvider
    {
        public prvpaginarelatoriosPageProvider(GeneralDataPage Page) : base(Page)
        {
        }
    }

    public class PrvLanContasPagRecPageProvider : GeneralProvider
    {
        /// <summary>
        /// Text and value are the same, so the posted value is the label itself, Receita or
        /// Despesa.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox1Items = new List<RadComboBoxDataItem> { new RadComboBoxDataItem("Receita", "Receita"), new RadComboBoxDataItem("Despesa", "Despesa") };
        public GeneralDataProvider ComboBox2Provider;
        public GeneralDataProvider ComboBox3Provider;
        public GeneralDataProvider ComboBox4Provider;
        public GeneralDataProvider ComboBox5Provider;
        public GeneralDataProvider ComboBox7Provider;
        public GeneralDataProvider CBCorrentistaProvider;
        public GeneralDataProvider AUX_TB_CATEGORIAProvider;

        public PrvLanContasPagRecPageProvider(GeneralDataPage Page) : base(Page)
        {
            ComboBox2Provider = ComboProvider("TB_CENTROCUSTO", "CC_ID", "CC_NOME");
            ComboBox3Provider = ComboProvider("TB_CONTA", "CT_ID", "CT_NOME");
            ComboBox4Provider = ComboProvider("TB_CATEGORIA", "CAT_ID", "CAT_NOME");
            ComboBox5Provider = ComboProvider("TB_GRUPOCONTA", "GC_ID", "GC_NOME");
            ComboBox7Provider = ComboProvider("TB_MEMBRO", "id_membro", "Nome");
            CBCorrentistaProvider = ComboProvider("TB_CORRENTISTA", "COR_ID", "COR_NOME");
            AUX_TB_CATEGORIAProvider = Provider("TB_CATEGORIA").WithIndex("PK_TB_CATEGORIA", "CAT_ID");
        }
    }

    public class ProvPainelPageProvider : GeneralProvider
    {
        public GeneralDataProviderContainer Repeater1RepeaterProvider;
        public GeneralDataProviderContainer Repeater2RepeaterProvider;
        public GeneralDataProviderContainer Repeater3RepeaterProvider;
        public GeneralGridProvider SaldoGridProvider;
        public GeneralGridProvider PainelPage_Grid2Provider;
        public GeneralGridProvider PainelPage_Grid1Provider;
        public GeneralDataProvider Graph1GraphProvider;
        public GeneralDataProvider Graph2GraphProvider;
        public GeneralDataProvider Graph3GraphProvider;
        public GeneralDataProvider AUX_VV_MESABERTOProvider;
        public GeneralDataProvider AUX_CONS_CONTASAPAGARProvider;
        public List<RadComboBoxDataItem> CBMesItems = new List<RadComboBoxDataItem>();
        /// <summary>
        /// Same pattern as the entry form's list, with Transferência as a third choice.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox3Items = new List<RadComboBoxDataItem> { new RadComboBoxDataItem("Receita", "Receita"), new RadComboBoxDataItem("Despesa", "Despesa"), new RadComboBoxDataItem("Transferência", "Transferência") };
        /// <summary>
        /// The labels Sim and Não carry the values "True" and "False" as strings.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox5Items = new List<RadComboBoxDataItem> { new RadComboBoxDataItem("Sim", "True"), new RadComboBoxDataItem("Não", "False") };
        public GeneralDataProvider ComboBox11Provider;
        public GeneralDataProvider ComboBox2Provider;
        public GeneralDataProvider ComboBox6Provider;
        public GeneralDataProvider ComboBox4Provider;

        public ProvPainelPageProvider(GeneralDataPage Page) : base(Page)
        {
            Repeater1RepeaterProvider = new GeneralDataProviderContainer(Provider("CONS_CONTASAPAGAR"));
            Repeater2RepeaterProvider = new GeneralDataProviderContainer(Provider("VV_RESUMO_MES"));
            Repeater3RepeaterProvider = new GeneralDataProviderContainer(Provider("VV_TOTAIS"));
            SaldoGridProvider = new GeneralGridProvider(Page, Provider("VV_SALDO_CONTA_MES"));
            PainelPage_Grid2Provider = new GeneralGridProvider(Page, Provider("VV_SALDO_CONTA"));
            PainelPage_Grid1Provider = new GeneralGridProvider(Page, Provider("VV_LANCAMENTOS"));
            Graph1GraphProvider = Provider("VV_GRAFICO_TIPO");
            Graph2GraphProvider = Provider("VV_GRAFICO_CONTA");
            Graph3GraphProvider = Provider("VV_GRAFICO_GRUPO");
            AUX_VV_MESABERTOProvider = Provider("VV_MESABERTO");
            AUX_CONS_CONTASAPAGARProvider = Provider("CONS_CONTASAPAGAR");
            // One entry per month, labelled with the current culture's month name and valued by
            // the month number without a leading zero, so March has the value "3".
            for (int month = 1; month <= 12; month++)
                CBMesItems.Add(new RadComboBoxDataItem(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month), month.ToString()));
            ComboBox11Provider = ComboProvider("TB_CATEGORIA", "CAT_ID", "CAT_NOME");
            ComboBox2Provider = ComboProvider("TB_CORRENTISTA", "COR_ID", "COR_NOME");
            ComboBox6Provider = ComboProvider("TB_CENTROCUSTO", "CC_ID", "CC_NOME");
            ComboBox4Provider = ComboProvider("TB_CONTA", "CT_ID", "CT_NOME");
        }
    }

    public class ProvListaLancamentosPageProvider : GeneralProvider
    {
        public ListaLancamentosGridProvider listaLancamentosProvider;
        public GeneralDataProvider AUX_VV_MESABERTOProvider;

        public ProvListaLancamentosPageProvider(GeneralDataPage Page) : base(Page)
        {
            // The grid reads VV_LANCAMENTOS, while TB_LANCAMENTO is kept for the per-row lookup in
            // ListaLancamentosGridProvider.
            listaLancamentosProvider = new ListaLancamentosGridProvider(Page, Provider("VV_LANCAMENTOS"), Provider("TB_LANCAMENTO"));
            AUX_VV_MESABERTOProvider = Provider("VV_MESABERTO");
        }
    }

    // The entries list, and the entry (TB_LANCAMENTO) of its current row.
    public class ListaLancamentosGridProvider : GeneralGridProvider
    {
        /// <summary>
        /// One instance for all rows: each read of GridListaLancamentos_TB_LANCAMENTOProvider
        /// re-filters this same object.
        /// </summary>
        private GeneralDataProvider lancamento;

        public ListaLancamentosGridProvider(GeneralDataPage Page, GeneralDataProvider DataProvider, GeneralDataProvider Lancamento) : base(Page, DataProvider)
        {
            lancamento = Lancamento;
        }

        /// <summary>
        /// A getter with side effects. Each read replaces InitialFilter with an equality on LANC_ID
        /// taken from DataProvider's current item, then prepares the count commands, so it must be
        /// read while the grid is on the wanted row. A row with LANC_ID 42 gives the quoted LANC_ID
        /// column, " = " and 42 in the form ToSql gives for a long.
        /// </summary>
        public GeneralDataProvider GridListaLancamentos_TB_LANCAMENTOProvider
        {
            get
            {
                lancamento.InitialFilter = lancamento.Dao.PoeColAspas("LANC_ID") + " = " + lancamento.Dao.ToSql(DataProvider.Item["LANC_ID"].GetValue(), FieldType.Long);
                lancamento.PrepareSelectCountCommands();
                return lancamento;
            }
        }
    }
}
