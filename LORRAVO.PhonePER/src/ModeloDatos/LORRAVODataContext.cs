using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace LORRAVO.PhonePER.ModeloDatos
{
    /// <summary>
    /// LINQ to SQL reads Database.Name for the database name; the file location comes from the
    /// connection string.
    /// </summary>
    [Database(Name = "LORRAVO")]
    public class LORRAVODataContext : DataContext
    {
        /// <summary>
        /// Shared static so the attribute mapping is built once for all contexts instead of on each
        /// new LORRAVODataContext.
        /// </summary>
        private static MappingSource m_MappingSource = new AttributeMappingSource();

        /// <summary>
        /// isostore: points SQL Server CE at the application's isolated storage; every context
        /// opens the same LORRAVO.sdf file.
        /// </summary>
        public LORRAVODataContext()
            : base("Data Source=isostore:/LORRAVO.sdf",
          m_MappingSource)
        {
        }

        public Table<OrdenTrabajo> OrdenesTrabajo
        {
            get
            {
                return this.GetTable<OrdenTrabajo>();
            }
        }
        public Table<Perito> Peritos
        {
            get
            {
                return this.GetTable<Perito>();
            }
        }
    }
}
