/*
 * Typed items that tie GeneralDataProviderItem to one table each, passing the given database name
 * with a fixed table, TB_PARAMETRO or TB_LANCAMENTO.
 */
namespace PROJETO.DataProviders
{
    public class bradator_cafinpi_TB_PARAMETROItem : GeneralDataProviderItem
    {
        public bradator_cafinpi_TB_PARAMETROItem(string DatabaseName) : base(DatabaseName, "TB_PARAMETRO")
        {
        }
    }

    public class bradator_cafinpi_TB_LANCAMENTOItem : GeneralDataProviderItem
    {
        public bradator_cafinpi_TB_LANCAMENTOItem(string DatabaseName) : base(DatabaseName, "TB_LANCAMENTO")
        {
        }
    }
}
