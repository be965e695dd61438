/*
 * Turns the process parameters held in AliasVariables into monthly instalment rows. It checks the
 * count and the first due date, builds one TB_LANCAMENTO item per instalment with its own due date
 * and reference month, and only then inserts them all through one provider. The caller must fill
 * AliasVariables before ExecutePreDefinedProcess runs. Every key is read with the indexer, so a
 * missing key throws before any row is written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
    // Process "Gerar": writes ParQuantidade instalments of an entry into TB_LANCAMENTO, one a month from ParDataPrimeiroVenc.
    public class GerarProcessProvider
    {
        public GeneralDataPage Page;
        public Dictionary<string, object> AliasVariables = new Dictionary<string, object>();

        public GerarProcessProvider(GeneralDataPage Page)
        {
            this.Page = Page;
        }

        /// <summary>
        /// Maps a zero id to null so the foreign-key column is left empty. A null Value converts to
        /// 0 and so also gives null, while 7 stays 7.
        /// </summary>
        private static object IdOrNull(object Value)
        {
            return Convert.ToInt64(Value) == 0 ? null : Value;
        }

        public void ExecutePreDefinedProcess()
        {
            int quantidade;
            // Parsed with the current culture. Empty, non-numeric, zero or negative input stops
            // the process before anything is built.
            if (!int.TryParse(Convert.ToString(AliasVariables["ParQuantidade"]), NumberStyles.Integer, CultureInfo.CurrentCulture, out quantidade) || quantidade < 1)
                throw new Exception("Informe a quantidade de parcelas (um número inteiro maior que zero).");
            // The as DateTime? cast gives null for anything but a boxed DateTime, including a date
            // held as text, and that case also stops the process.
            DateTime? primeiroVencimento = AliasVariables["ParDataPrimeiroVenc"] as DateTime?;
            if (!primeiroVencimento.HasValue)
                throw new Exception("Informe a data do primeiro vencimento.");
            GeneralDataProvider parcelas = new GeneralDataProvider(Page, "TB_LANCAMENTO", "bradator_cafinpi") { Name = "GerarParcela" };
            List<GeneralDataProviderItem> items = new List<GeneralDataProviderItem>();
            DateTime inclusao = DateTime.Now;
            for (int parcela = 0; parcela < quantidade; parcela++)
            {
                // Each date is offset from the first one, not from the previous one, so AddMonths
                // day clamping does not carry over. A first due day of 31 gives 28 or 29 in
                // February and 31 again in March.
                DateTime vencimento = primeiroVencimento.Value.Date.AddMonths(parcela);
                GeneralDataProviderItem item = new bradator_cafinpi_TB_LANCAMENTOItem("bradator_cafinpi");
                item.SetFieldValue(item["LANC_DESCRICAO"], AliasVariables["ParDescricao"]);
                item.SetFieldValue(item["LANC_DATA"], vencimento);
                item.SetFieldValue(item["LANC_TIPO"], AliasVariables["ParTipo"]);
                item.SetFieldValue(item["CAT_ID"], IdOrNull(AliasVariables["ParCategoria"]));
                item.SetFieldValue(item["CAT_NOME"], AliasVariables["ParaCatNome"]);
                item.SetFieldValue(item["CT_ID"], IdOrNull(AliasVariables["ParConta"]));
                item.SetFieldValue(item["CC_ID"], IdOrNull(AliasVariables["ParCC"]));
                item.SetFieldValue(item["GC_ID"], IdOrNull(AliasVariables["ParamGC_ID"]));
                item.SetFieldValue(item["LANC_VALOR"], AliasVariables["ParValor"]);
                item.SetFieldValue(item["COR_ID"], IdOrNull(AliasVariables["ParCorrentista"]));
                item.SetFieldValue(item["id_membro"], IdOrNull(AliasVariables["ParRolMembro"]));
                item.SetFieldValue(item["tipo_ofertante"], AliasVariables["ParTipoOfertante"]);
                item.SetFieldValue(item["LANC_PAGO"], false);
                item.SetFieldValue(item["LANC_DATA_HORA_INCLUSAO"], inclusao);
                item.SetFieldValue(item["mesReferencia"], (long)vencimento.Month);
                item.SetFieldValue(item["anoReferencia"], (long)vencimento.Year);
                items.Add(item);
            }
            foreach (GeneralDataProviderItem item in items)
                parcelas.InsertItem(item);
        }
    }
}
