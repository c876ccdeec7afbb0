/*
 * Maps one row of the OrdenesTrabajo table to a LINQ to SQL entity and converts it to and from the
 * phone service's OrdenTrabajoPhone type. Each mapped setter skips unchanged values, raises
 * PropertyChanging, stores the field, then raises PropertyChanged, so the DataContext's change
 * tracker sees every edit. The Perito association keeps both ends consistent by moving the order
 * between peritos' OrdenesTrabajo collections and copying the perito's key into IdPerito. The two
 * implicit operators copy only the scalar columns.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using LORRAVO.PhonePER.ProxyWSPhonePER;

namespace LORRAVO.PhonePER.ModeloDatos
{
    /// <summary>
    /// Implements both notification interfaces so LINQ to SQL can track changes through events
    /// instead of comparing snapshots of every loaded object.
    /// </summary>
    [Table(Name = "OrdenesTrabajo")]
    public class OrdenTrabajo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging
        /// call, so no allocation happens per edit.
        /// </summary>
        private static PropertyChangingEventArgs m_EmptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int m_IdOrdenTrabajo;

        private int m_IdPerito;

        private string m_NPoliza;

        private DateTime? m_FechaValoracion;

        private byte m_Aceptada;

        private bool m_Valoracion;

        private string m_Descripcion;

        private string m_TipoSiniestro;

        private string m_Cliente;

        private string m_Direccion;

        /// <summary>
        /// Holds the lazily loaded or assigned Perito entity; the Perito property reads and writes
        /// it, while IdPerito holds the raw foreign key.
        /// </summary>
        private EntityRef<Perito> m_Perito;

        /// <summary>
        /// Row-version column used by LINQ to SQL for optimistic concurrency on update and delete;
        /// neither implicit operator copies it.
        /// </summary>
        [Column(IsVersion = true)]
        private Binary _version;

        public OrdenTrabajo()
        {
            this.Initialize();
        }

        [Column(Name="IdOrdenTrabajo", Storage="m_IdOrdenTrabajo", DbType="int NOT NULL", IsPrimaryKey=true)]
        public int IdOrdenTrabajo
        {
            get
            {
                return this.m_IdOrdenTrabajo;
            }
            set
            {
                // The same pattern repeats in every mapped setter: assigning an equal value raises
                // no events and marks nothing as changed.
                if ((this.m_IdOrdenTrabajo != value))
                {
                    this.SendPropertyChanging();
                    this.m_IdOrdenTrabajo = value;
                    this.SendPropertyChanged("IdOrdenTrabajo");
                }
            }
        }

        [Column(Name="IdPerito", Storage="m_IdPerito", DbType="int NOT NULL")]
        public int IdPerito
        {
            get
            {
                return this.m_IdPerito;
            }
            set
            {
                if ((this.m_IdPerito != value))
                {
                    this.SendPropertyChanging();
                    this.m_IdPerito = value;
                    this.SendPropertyChanged("IdPerito");
                }
            }
        }

        /// <summary>
        /// No Name is given, so the column name comes from the member; CanBeNull=false means a null
        /// here fails when the row is submitted.
        /// </summary>
        [Column(Storage="m_NPoliza", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
        public string NPoliza
        {
            get
            {
                return this.m_NPoliza;
            }
            set
            {
                if ((this.m_NPoliza != value))
                {
                    this.SendPropertyChanging();
                    this.m_NPoliza = value;
                    this.SendPropertyChanged("NPoliza");
                }
            }
        }

        [Column(Storage="m_FechaValoracion", DbType="DateTime NULL")]
        public DateTime? FechaValoracion
        {
            get
            {
                return this.m_FechaValoracion;
            }
            set
            {
                if ((this.m_FechaValoracion != value))
                {
                    this.SendPropertyChanging();
                    this.m_FechaValoracion = value;
                    this.SendPropertyChanged("FechaValoracion");
                }
            }
        }

        [Column(Storage="m_Aceptada", DbType="int NOT NULL", CanBeNull=false)]
        public byte Aceptada
        {
            get
            {
                return this.m_Aceptada;
            }
            set
            {
                if ((this.m_Aceptada != value))
                {
                    this.SendPropertyChanging();
                    this.m_Aceptada = value;
                    this.SendPropertyChanged("Aceptada");
                }
            }
        }

        /// <summary>
        /// Not mapped to any column and raises no notifications, so changes here are never tracked
        /// or saved, and neither implicit operator carries it.
        /// </summary>
        public bool Valoracion
        {
            get { return m_Valoracion; }
            set
            {
                if (m_Valoracion != value)
                {
                    m_Valoracion = value;
                }
            }
        }

        [Column(Storage="m_Descripcion", DbType="NVarChar(255) NULL", CanBeNull=true)]
        public string Descripcion
        {
            get
            {
                return this.m_Descripcion;
            }
            set
            {
            	if ((this.m_Descripcion != value))
                {
                    this.SendPropertyChanging();
                    this.m_Descripcion = value;
                    this.SendPropertyChanged("Descripcion");
                }
            }
        }

        [Column(Storage="m_TipoSiniestro", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string TipoSiniestro
        {
            get
            {
                return this.m_TipoSiniestro;
            }
            set
            {
                if ((this.m_TipoSiniestro != value))
                {
                    this.SendPropertyChanging();
                    this.m_TipoSiniestro = value;
                    this.SendPropertyChanged("TipoSiniestro");
                }
            }
        }

        [Column(Storage="m_Cliente", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string Cliente
        {
            get
            {
                return this.m_Cliente;
            }
            set
            {
                if ((this.m_Cliente != value))
                {
                    this.SendPropertyChanging();
                    this.m_Cliente = value;
                    this.SendPropertyChanged("Cliente");
                }
            }
        }

        [Column(Storage="m_Direccion", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string Direccion
        {
            get
            {
                return this.m_Direccion;
            }
            set
            {
                if ((this.m_Direccion != value))
                {
                    this.SendPropertyChanging();
                    this.m_Direccion = value;
                    this.SendPropertyChanged("Direccion");
                }
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as owning the IdPerito key; the setter below keeps the key
        /// and the perito's collection in step.
        /// </summary>
        [Association(Name="Perito_OrdenTrabajo", Storage="m_Perito", ThisKey="IdPerito", OtherKey="IdPerito", IsForeignKey=true)]
        public Perito Perito
        {
            get
            {
                return this.m_Perito.Entity;
            }
            set
            {
                Perito previousValue = this.m_Perito.Entity;
                // The HasLoadedOrAssignedValue check lets a first assignment run even when the
                // value equals the current one, for example setting null on a fresh order, so the
                // reference counts as assigned.
                if (((previousValue != value) 
                            || (this.m_Perito.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The reference is cleared before removing from the old collection so that any
                    // code reacting to that removal sees this order as already detached.
                    if ((previousValue != null))
                    {
                        this.m_Perito.Entity = null;
                        previousValue.OrdenesTrabajo.Remove(this);
                    }
                    this.m_Perito.Entity = value;
                    if ((value != null))
                    {
                        value.OrdenesTrabajo.Add(this);
                        // The key field is written directly, so no IdPerito change notification is
                        // raised, only the Perito one below.
                        this.m_IdPerito = value.IdPerito;
                    }
                    else
                    {
                        // Assigning null resets the key to 0 rather than leaving the old perito's
                        // id behind.
                        this.m_IdPerito = default(int);
                    }
                    this.SendPropertyChanged("Perito");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each field is overwritten, letting the change tracker record the entity as
        /// modified while the old values are still in place.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, m_EmptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds a new event argument carrying the changed property's name for each notification.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by the constructor and deserialization so the association always starts unloaded.
        /// </summary>
        private void Initialize()
        {
            this.m_Perito = default(EntityRef<Perito>);
        }

        /// <summary>
        /// Data contract deserialization does not run the constructor, so this hook resets the
        /// EntityRef that the constructor would otherwise set up.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        /// <summary>
        /// Returns null for a null order; Perito, Valoracion and the row version are dropped, so
        /// the result carries only column values.
        /// </summary>
        public static implicit operator OrdenTrabajoPhone(OrdenTrabajo orden)
        {
            if (orden == null)
                return null;
            return new OrdenTrabajoPhone { Cliente = orden.Cliente, Aceptada = orden.Aceptada, Descripcion = orden.Descripcion, Direccion = orden.Direccion, FechaValoracion = orden.FechaValoracion,
                                     IdOrdenTrabajo = orden.IdOrdenTrabajo, IdPerito = orden.IdPerito, NPoliza = orden.NPoliza, TipoSiniestro = orden.TipoSiniestro
            };
        }

        /// <summary>
        /// Each assignment goes through the property setters; on a new object a default value such
        /// as an empty id is skipped, and only non-default values fire notifications, which have no
        /// listeners at this point.
        /// </summary>
        public static implicit operator OrdenTrabajo(OrdenTrabajoPhone orden)
        {
            if (orden == null)
                return null;
            // IdPerito is read through .Value, so a phone order whose IdPerito has no value throws
            // InvalidOperationException instead of converting.
            return new OrdenTrabajo
                       {
                           Cliente = orden.Cliente,
                           Aceptada = orden.Aceptada,
                           Descripcion = orden.Descripcion,
                           Direccion = orden.Direccion,
                           FechaValoracion = orden.FechaValoracion,
                           IdOrdenTrabajo = orden.IdOrdenTrabajo,
                           IdPerito = orden.IdPerito.Value,
                           NPoliza = orden.NPoliza,
                           TipoSiniestro = orden.TipoSiniestro
                       };
        }
    }
}
