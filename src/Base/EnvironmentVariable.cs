/*
 * Supplies today's date and month from the server clock, and reads single settings from the
 * bradator_cafinpi database each time one of its properties is read. Each database property
 * queries one column of one table, takes the first row returned, converts the value to a long and
 * throws when there is no value. Nothing is cached.
 */
using System;
using COMPONENTS.Data;

namespace PROJETO
{
    // Values of the environment that the pages read: today, and the open reference month and parameters of the finance database.
    public static class EnvironmentVariable
    {
        public static int ActualMonth
        {
            get { return DateTime.Today.Month; }
        }

        public static DateTime ActualDate
        {
            get { return DateTime.Today; }
        }

        public static class bradator_cafinpi
        {
            private static object Read(string Column, string Table)
            {
                // With no ORDER BY, LIMIT 1 takes whichever row the database returns first.
                object value = new DataAccessObject("bradator_cafinpi").ExecuteScalar("SELECT [" + Column + "] FROM [" + Table + "] LIMIT 1");
                // A null result and a DBNull column both throw, so a missing setting never turns
                // into zero.
                if (value == null || value is DBNull) throw new InvalidOperationException(Table + "." + Column + " não está definido.");
                return value;
            }

            public static class TB_MES_REFERENCIA
            {
                /// <summary>
                /// Each property runs its own query, so reading the month and the year costs two
                /// queries.
                /// </summary>
                public static long mesReferencia { get { return Convert.ToInt64(Read("mesReferencia", "TB_MES_REFERENCIA")); } }
                public static long anoReferencia { get { return Convert.ToInt64(Read("anoReferencia", "TB_MES_REFERENCIA")); } }
            }

            public static class TB_PARAMETRO
            {
                public static long PAR_CENTROCUSTO { get { return Convert.ToInt64(Read("PAR_CENTROCUSTO", "TB_PARAMETRO")); } }
            }
        }
    }
}
