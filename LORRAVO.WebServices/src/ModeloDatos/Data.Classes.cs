/*
 * Defines the data model for the LORRAVO web services. It includes the work-order entity, the
 * order-state and claim-type lookups, and two flat view rows, all exposed through an Entity
 * Framework ObjectContext. OrdenTrabajo keeps each foreign-key integer and its matching navigation
 * object in step. Setting either side runs a Fixup method that also updates the inverse collection
 * on the related entity. FixupCollection raises one add or remove event per item, so those
 * collection handlers see every change. EstadoOrden and TipoSiniestro hold the other end of the
 * links and push changes back into OrdenTrabajo. Every data contract uses IsReference, so the
 * object cycles these links create can be serialized.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
namespace LORRAVO.WebServices.ModeloDatos
{
    #region Vista

        /// <summary>
        /// Flat row for a work order that carries the display names of its client, expert, state
        /// and claim type next to the raw ids. It has no navigation properties or fixup logic, so
        /// nothing here keeps it in step with OrdenTrabajo.
        /// </summary>
        [DataContract(IsReference=true)]
        public class vOrdenTrabajo
        {
            #region Primitive Properties
            [DataMember]
            public virtual int IdOrdenTrabajo
                { get; set; }
            [DataMember]
            public virtual System.DateTime FechaSiniestro
                { get; set; }
            [DataMember]
            public virtual Nullable<System.DateTime> FechaValoracion
                { get; set; }
            [DataMember]
            public virtual byte Aceptada
                { get; set; }
            [DataMember]
            public virtual string Descripcion
                { get; set; }
            [DataMember]
            public virtual int IdEstado
                { get; set; }
            [DataMember]
            public virtual int IdGestor
                { get; set; }
            [DataMember]
            public virtual Nullable<int> IdPerito
                { get; set; }
            [DataMember]
            public virtual int IdPoliza
                { get; set; }
            [DataMember]
            public virtual int IdTipoSiniestro
                { get; set; }
            [DataMember]
            public virtual string NombreCliente
                { get; set; }
            [DataMember]
            public virtual string DescPropiedad
                { get; set; }
            [DataMember]
            public virtual string NPoliza
                { get; set; }
            [DataMember]
            public virtual int IdCliente
                { get; set; }
            [DataMember]
            public virtual string NombrePerito
                { get; set; }
            [DataMember]
            public virtual string NombreEstado
                { get; set; }
            [DataMember]
            public virtual string TipoSiniestro
                { get; set; }
            /// <summary>
            /// Nullable, so a row with no photo count reads as null rather than zero.
            /// </summary>
            [DataMember]
            public virtual Nullable<int> NumFotos
                { get; set; }
            #endregion
        }

#endregion

    /// <summary>
    /// The KnownType list lets the data contract serializer accept these related entity types when
    /// they appear in navigation properties.
    /// </summary>
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(EstadoOrden))]
    [KnownType(typeof(Foto))]
    [KnownType(typeof(TipoSiniestro))]
    [KnownType(typeof(Poliza))]
    [DataContract(IsReference=true)]
    public class OrdenTrabajo
    {
        #region Primitive Properties
        [DataMember]
        public virtual int IdOrdenTrabajo
            { get; set; }
    
        /// <summary>
        /// Each foreign-key setter sets _settingFK for its whole body, and the finally block clears
        /// it even if a fixup throws.
        /// </summary>
        [DataMember]
        public virtual int IdPoliza
        {
            get { return _idPoliza; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_idPoliza != value)
                    {
                        // Drops a loaded Poliza only when it disagrees with the new id. When
                        // FixupPoliza copies Poliza.IdPoliza back in, the ids match, so the
                        // navigation object survives that round trip.
                        if (Poliza != null && Poliza.IdPoliza != value)
                        {
                            Poliza = null;
                        }
                        _idPoliza = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private int _idPoliza;

        /// <summary>
        /// Same pattern as IdPoliza, matched against Gestor.IdUsuario.
        /// </summary>
        [DataMember]
        public virtual int IdGestor
        {
            get { return _idGestor; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_idGestor != value)
                    {
                        if (Gestor != null && Gestor.IdUsuario != value)
                        {
                            Gestor = null;
                        }
                        _idGestor = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private int _idGestor;

        /// <summary>
        /// Nullable key. Assigning null while Perito is loaded compares null with the loaded
        /// IdUsuario, finds them different, and detaches Perito.
        /// </summary>
        [DataMember]
        public virtual Nullable<int> IdPerito
        {
            get { return _idPerito; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_idPerito != value)
                    {
                        // Setting Perito to null here runs FixupPerito with _settingFK true. That
                        // stops FixupPerito from writing null over the id this setter is about to
                        // store.
                        if (Perito != null && Perito.IdUsuario != value)
                        {
                            Perito = null;
                        }
                        _idPerito = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private Nullable<int> _idPerito;

        /// <summary>
        /// Same pattern, matched against EstadoOrden.IdEstado.
        /// </summary>
        [DataMember]
        public virtual int IdEstado
        {
            get { return _idEstado; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_idEstado != value)
                    {
                        if (EstadoOrden != null && EstadoOrden.IdEstado != value)
                        {
                            EstadoOrden = null;
                        }
                        _idEstado = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private int _idEstado;

        /// <summary>
        /// Same pattern, matched against TipoSiniestro.IdTipoSiniestro.
        /// </summary>
        [DataMember]
        public virtual int IdTipoSiniestro
        {
            get { return _idTipoSiniestro; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_idTipoSiniestro != value)
                    {
                        if (TipoSiniestro != null && TipoSiniestro.IdTipoSiniestro != value)
                        {
                            TipoSiniestro = null;
                        }
                        _idTipoSiniestro = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private int _idTipoSiniestro;
    
        [DataMember]
        public virtual System.DateTime FechaSiniestro 
            { get; set; }
    
        [DataMember]
        public virtual Nullable<System.DateTime> FechaValoracion 
            { get; set; }
    
        [DataMember]
        public virtual byte Aceptada 
            { get; set; }
    
        [DataMember]
        public virtual string Descripcion 
            { get; set; }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Photos of this order. The collection is created on first read, so the getter never
        /// returns null unless the setter was given null.
        /// </summary>
        [DataMember]
        public virtual ICollection<Foto> Foto
        {
            get
            {
                if (_foto == null)
                {
                    var newCollection = new FixupCollection<Foto>();
                    // Hooking FixupFoto here means a photo added to this collection gets its
                    // back-reference set to this order.
                    newCollection.CollectionChanged += FixupFoto;
                    _foto = newCollection;
                }
                return _foto;
            }
            set
            {
                if (!ReferenceEquals(_foto, value))
                {
                    // Unhooks the old collection so that later edits to it no longer reach this
                    // order.
                    var previousValue = _foto as FixupCollection<Foto>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupFoto;
                    }
                    _foto = value;
                    // Only a FixupCollection is hooked. Any other ICollection assigned here is
                    // stored as is, and its changes bypass FixupFoto.
                    var newValue = value as FixupCollection<Foto>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupFoto;
                    }
                }
            }
        }
        private ICollection<Foto> _foto;
    
        [DataMember]
        public virtual TipoSiniestro TipoSiniestro
        {
            get { return _tipoSiniestro; }
            set
            {
                // Re-assigning the same instance is a no-op. This check is what stops the loop
                // between this setter and TipoSiniestro's collection handler.
                if (!ReferenceEquals(_tipoSiniestro, value))
                {
                    var previousValue = _tipoSiniestro;
                    _tipoSiniestro = value;
                    // The field is already updated before the fixup runs, so the fixup reads the
                    // new value through the property and gets the old one as an argument.
                    FixupTipoSiniestro(previousValue);
                }
            }
        }
        private TipoSiniestro _tipoSiniestro;
    
        [DataMember]
        public virtual Poliza Poliza
        {
            get { return _poliza; }
            set
            {
                if (!ReferenceEquals(_poliza, value))
                {
                    var previousValue = _poliza;
                    _poliza = value;
                    FixupPoliza(previousValue);
                }
            }
        }
        private Poliza _poliza;
    
        [DataMember]
        public virtual Usuario Gestor
        {
            get { return _gestor; }
            set
            {
                if (!ReferenceEquals(_gestor, value))
                {
                    var previousValue = _gestor;
                    _gestor = value;
                    FixupGestor(previousValue);
                }
            }
        }
        private Usuario _gestor;
    
        [DataMember]
        public virtual Usuario Perito
        {
            get { return _perito; }
            set
            {
                if (!ReferenceEquals(_perito, value))
                {
                    var previousValue = _perito;
                    _perito = value;
                    FixupPerito(previousValue);
                }
            }
        }
        private Usuario _perito;
    
        [DataMember]
        public virtual EstadoOrden EstadoOrden
        {
            get { return _estadoOrden; }
            set
            {
                if (!ReferenceEquals(_estadoOrden, value))
                {
                    var previousValue = _estadoOrden;
                    _estadoOrden = value;
                    FixupEstadoOrden(previousValue);
                }
            }
        }
        private EstadoOrden _estadoOrden;

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Moves this order from the previous claim type's list to the new one's, then copies the
        /// new key. Because TipoSiniestro's handler sets item.TipoSiniestro = this, the Add
        /// triggers a call back into the TipoSiniestro setter, which returns at once because the
        /// reference is unchanged.
        /// </summary>
        private void FixupTipoSiniestro(TipoSiniestro previousValue)
        {
            // The Contains guard skips removal when the old collection no longer holds this order,
            // for example when the removal started from that collection.
            if (previousValue != null && previousValue.OrdenTrabajo.Contains(this))
            {
                previousValue.OrdenTrabajo.Remove(this);
            }
    
            // When the new value is null, IdTipoSiniestro is left as it was. Only FixupPerito
            // clears its key on null.
            if (TipoSiniestro != null)
            {
                if (!TipoSiniestro.OrdenTrabajo.Contains(this))
                {
                    TipoSiniestro.OrdenTrabajo.Add(this);
                }
                // Example: assigning a claim type with id 4 to an order holding id 2 calls the
                // IdTipoSiniestro setter with 4. That setter keeps the object because its id
                // already equals 4.
                if (IdTipoSiniestro != TipoSiniestro.IdTipoSiniestro)
                {
                    IdTipoSiniestro = TipoSiniestro.IdTipoSiniestro;
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupTipoSiniestro, against the Poliza's OrdenTrabajo collection and
        /// IdPoliza.
        /// </summary>
        private void FixupPoliza(Poliza previousValue)
        {
            if (previousValue != null && previousValue.OrdenTrabajo.Contains(this))
            {
                previousValue.OrdenTrabajo.Remove(this);
            }
    
            if (Poliza != null)
            {
                if (!Poliza.OrdenTrabajo.Contains(this))
                {
                    Poliza.OrdenTrabajo.Add(this);
                }
                if (IdPoliza != Poliza.IdPoliza)
                {
                    IdPoliza = Poliza.IdPoliza;
                }
            }
        }
    
        /// <summary>
        /// A Usuario can be linked as Gestor, so this works against its OrdenGestor collection,
        /// separate from OrdenPerito.
        /// </summary>
        private void FixupGestor(Usuario previousValue)
        {
            if (previousValue != null && previousValue.OrdenGestor.Contains(this))
            {
                previousValue.OrdenGestor.Remove(this);
            }
    
            if (Gestor != null)
            {
                if (!Gestor.OrdenGestor.Contains(this))
                {
                    Gestor.OrdenGestor.Add(this);
                }
                if (IdGestor != Gestor.IdUsuario)
                {
                    IdGestor = Gestor.IdUsuario;
                }
            }
        }
    
        /// <summary>
        /// Like FixupGestor, but the key is nullable, so removing the expert can also clear the id.
        /// </summary>
        private void FixupPerito(Usuario previousValue)
        {
            if (previousValue != null && previousValue.OrdenPerito.Contains(this))
            {
                previousValue.OrdenPerito.Remove(this);
            }
    
            if (Perito != null)
            {
                if (!Perito.OrdenPerito.Contains(this))
                {
                    Perito.OrdenPerito.Add(this);
                }
                // Copies the expert's IdUsuario into the nullable key whenever they differ,
                // including when the key was null.
                if (IdPerito != Perito.IdUsuario)
                {
                    IdPerito = Perito.IdUsuario;
                }
            }
            else if (!_settingFK)
            {
                // This branch runs only when Perito was cleared directly. Example: Perito = null
                // with IdPerito 5 gives IdPerito null. If the clear came from the IdPerito setter,
                // _settingFK is true, so the new id is kept.
                IdPerito = null;
            }
        }
    
        /// <summary>
        /// Same steps as FixupTipoSiniestro, against EstadoOrden.OrdenTrabajo and IdEstado.
        /// </summary>
        private void FixupEstadoOrden(EstadoOrden previousValue)
        {
            if (previousValue != null && previousValue.OrdenTrabajo.Contains(this))
            {
                previousValue.OrdenTrabajo.Remove(this);
            }
    
            if (EstadoOrden != null)
            {
                if (!EstadoOrden.OrdenTrabajo.Contains(this))
                {
                    EstadoOrden.OrdenTrabajo.Add(this);
                }
                if (IdEstado != EstadoOrden.IdEstado)
                {
                    IdEstado = EstadoOrden.IdEstado;
                }
            }
        }
    
        /// <summary>
        /// Handles add and remove events from the Foto collection. Because
        /// FixupCollection.ClearItems removes items one by one, a clear also arrives here as
        /// removals with OldItems filled in.
        /// </summary>
        private void FixupFoto(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Foto item in e.NewItems)
                {
                    // Points each added photo at this order.
                    item.OrdenTrabajo = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Foto item in e.OldItems)
                {
                    // A removed photo is detached only if it still points here. A photo that was
                    // already moved to another order keeps its new owner.
                    if (ReferenceEquals(item.OrdenTrabajo, this))
                    {
                        item.OrdenTrabajo = null;
                    }
                }
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// True only while a foreign-key setter is running. It tells FixupPerito whether a null
        /// Perito came from a key change or from a direct clear.
        /// </summary>
        private bool _settingFK = false;

        #endregion
    }
    /// <summary>
    /// Flat row of a ratio per client, with the year and the ratio both nullable.
    /// </summary>
    [DataContract(IsReference=true)]
    public class vRatioSiniestralidad
    {
        #region Primitive Properties
        [DataMember]
        public virtual Nullable<int> Anno
            { get; set; }
        [DataMember]
        public virtual int IdCliente
            { get; set; }
        [DataMember]
        public virtual string NombreCliente
            { get; set; }
        [DataMember]
        public virtual Nullable<int> Ratio
            { get; set; }
        #endregion
    }

    /// <summary>
    /// Collection used for every navigation list in this model. It changes the base
    /// ObservableCollection so the fixup handlers see each item individually.
    /// </summary>
    public class FixupCollection<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            // Removes items one at a time from a copy of the list. Each removal raises a Remove
            // event carrying that item, whereas the base Clear raises a single Reset with no
            // items. The copy avoids changing the list while it is being enumerated.
            new List<T>(this).ForEach(t => Remove(t));
        }

        protected override void InsertItem(int index, T item)
        {
            // Inserting an item that is already present does nothing and raises no event. This
            // keeps both ends of a link from adding each other twice.
            if (!Contains(item))
            {
                base.InsertItem(index, item);
            }
        }
    }

    /// <summary>
    /// Entity Framework context for the LORRAVO container. Each instance tracks its own entities
    /// and caches one ObjectSet per entity set.
    /// </summary>
    public class LORRAVOEntities : ObjectContext
    {
        /// <summary>
        /// The "name=" form tells Entity Framework to read the real connection string from the
        /// configuration entry with this name.
        /// </summary>
        public const string ConnectionString = "name=LORRAVOEntities";
        public const string ContainerName = "LORRAVOEntities";
    
        #region Constructors
    
        /// <summary>
        /// Initializes a new LORRAVOEntities object using the connection string found in the 'LORRAVOEntities'section of the application configuration file.
        /// </summary>
        public LORRAVOEntities() : base(ConnectionString, ContainerName)
        {
            // Lazy loading is turned on in every constructor, so navigation properties on entities
            // from this context can load when first read.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new LORRAVOEntities object.
        /// </summary>
        public LORRAVOEntities(string connectionString) : base(connectionString, ContainerName)
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new LORRAVOEntities object.
        /// </summary>
        public LORRAVOEntities(EntityConnection connection) : base(connection, ContainerName)
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        #endregion
    
        #region ObjectSet Properties
    
        public ObjectSet<Cliente> Cliente
        {
            // Creates the set on first use and reuses it afterwards. The string must match the
            // entity set name in the LORRAVOEntities container. The other ObjectSet properties
            // follow the same pattern.
            get { return _cliente  ?? (_cliente = CreateObjectSet<Cliente>("Cliente")); }
        }
        private ObjectSet<Cliente> _cliente;
    
        public ObjectSet<Foto> Foto
        {
            get { return _foto  ?? (_foto = CreateObjectSet<Foto>("Foto")); }
        }
        private ObjectSet<Foto> _foto;
    
        public ObjectSet<OrdenTrabajo> OrdenTrabajo
        {
            get { return _ordenTrabajo  ?? (_ordenTrabajo = CreateObjectSet<OrdenTrabajo>("OrdenTrabajo")); }
        }
        private ObjectSet<OrdenTrabajo> _ordenTrabajo;
    
        public ObjectSet<Propiedad> Propiedad
        {
            get { return _propiedad  ?? (_propiedad = CreateObjectSet<Propiedad>("Propiedad")); }
        }
        private ObjectSet<Propiedad> _propiedad;
    
        public ObjectSet<TipoSiniestro> TipoSiniestro
        {
            get { return _tipoSiniestro  ?? (_tipoSiniestro = CreateObjectSet<TipoSiniestro>("TipoSiniestro")); }
        }
        private ObjectSet<TipoSiniestro> _tipoSiniestro;
    
        public ObjectSet<Provincia> Provincia
        {
            get { return _provincia  ?? (_provincia = CreateObjectSet<Provincia>("Provincia")); }
        }
        private ObjectSet<Provincia> _provincia;
    
        public ObjectSet<Poliza> Poliza
        {
            get { return _poliza  ?? (_poliza = CreateObjectSet<Poliza>("Poliza")); }
        }
        private ObjectSet<Poliza> _poliza;
    
        public ObjectSet<vPropiedadPoliza> vPropiedadPoliza
        {
            get { return _vPropiedadPoliza  ?? (_vPropiedadPoliza = CreateObjectSet<vPropiedadPoliza>("vPropiedadPoliza")); }
        }
        private ObjectSet<vPropiedadPoliza> _vPropiedadPoliza;
    
        public ObjectSet<Usuario> Usuario
        {
            get { return _usuario  ?? (_usuario = CreateObjectSet<Usuario>("Usuario")); }
        }
        private ObjectSet<Usuario> _usuario;
    
        public ObjectSet<vOrdenTrabajo> vOrdenTrabajo
        {
            get { return _vOrdenTrabajo  ?? (_vOrdenTrabajo = CreateObjectSet<vOrdenTrabajo>("vOrdenTrabajo")); }
        }
        private ObjectSet<vOrdenTrabajo> _vOrdenTrabajo;
    
        public ObjectSet<EstadoOrden> EstadoOrden
        {
            get { return _estadoOrden  ?? (_estadoOrden = CreateObjectSet<EstadoOrden>("EstadoOrden")); }
        }
        private ObjectSet<EstadoOrden> _estadoOrden;
    
        public ObjectSet<OrdenTrabajoPhone> OrdenTrabajoPhone
        {
            get { return _ordenTrabajoPhone  ?? (_ordenTrabajoPhone = CreateObjectSet<OrdenTrabajoPhone>("OrdenTrabajoPhone")); }
        }
        private ObjectSet<OrdenTrabajoPhone> _ordenTrabajoPhone;
    
        public ObjectSet<PeritoPhone> PeritoPhone
        {
            get { return _peritoPhone  ?? (_peritoPhone = CreateObjectSet<PeritoPhone>("PeritoPhone")); }
        }
        private ObjectSet<PeritoPhone> _peritoPhone;
    
        public ObjectSet<vRatioSiniestralidad> vRatioSiniestralidad
        {
            get { return _vRatioSiniestralidad  ?? (_vRatioSiniestralidad = CreateObjectSet<vRatioSiniestralidad>("vRatioSiniestralidad")); }
        }
        private ObjectSet<vRatioSiniestralidad> _vRatioSiniestralidad;
    
        public ObjectSet<vRatioProductividad> vRatioProductividad
        {
            get { return _vRatioProductividad  ?? (_vRatioProductividad = CreateObjectSet<vRatioProductividad>("vRatioProductividad")); }
        }
        private ObjectSet<vRatioProductividad> _vRatioProductividad;

        #endregion
    }

    /// <summary>
    /// Lookup for an order state. It holds the inverse end of OrdenTrabajo.EstadoOrden.
    /// </summary>
    [KnownType(typeof(OrdenTrabajo))]
    [DataContract(IsReference=true)]
    public class EstadoOrden
    {
        #region Primitive Properties
        [DataMember]
        public virtual int IdEstado
        {
            get;
            set;
        }
        [DataMember]
        public virtual string Nombre
        {
            get;
            set;
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Orders in this state, created lazily as a FixupCollection so additions and removals
        /// update each order's EstadoOrden.
        /// </summary>
        [DataMember]
        public virtual ICollection<OrdenTrabajo> OrdenTrabajo
        {
            get
            {
                if (_ordenTrabajo == null)
                {
                    var newCollection = new FixupCollection<OrdenTrabajo>();
                    newCollection.CollectionChanged += FixupOrdenTrabajo;
                    _ordenTrabajo = newCollection;
                }
                return _ordenTrabajo;
            }
            set
            {
                if (!ReferenceEquals(_ordenTrabajo, value))
                {
                    var previousValue = _ordenTrabajo as FixupCollection<OrdenTrabajo>;
                    if (previousValue != null)
                    {
                        // Detaches the handler from the collection being replaced, so edits to
                        // that old collection no longer reassign orders.
                        previousValue.CollectionChanged -= FixupOrdenTrabajo;
                    }
                    _ordenTrabajo = value;
                    var newValue = value as FixupCollection<OrdenTrabajo>;
                    if (newValue != null)
                    {
                        // As in OrdenTrabajo.Foto, only a FixupCollection gets the handler.
                        newValue.CollectionChanged += FixupOrdenTrabajo;
                    }
                }
            }
        }



        private ICollection<OrdenTrabajo> _ordenTrabajo;

        #endregion

        /// <summary>
        /// Adding an order here sets its EstadoOrden to this state. That runs FixupEstadoOrden,
        /// whose Add is ignored because the order is already in the list, and whose IdEstado copy
        /// sets the order's key to this IdEstado.
        /// </summary>
        private void FixupOrdenTrabajo(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (OrdenTrabajo item in e.NewItems)
                {
                    item.EstadoOrden = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (OrdenTrabajo item in e.OldItems)
                {
                    // Only an order still pointing at this state is cleared. Clearing EstadoOrden
                    // leaves the order's IdEstado unchanged, because FixupEstadoOrden does not
                    // reset the key on null.
                    if (ReferenceEquals(item.EstadoOrden, this))
                    {
                        item.EstadoOrden = null;
                    }
                }
            }
        }
    
    }

    /// <summary>
    /// Lookup for a claim type. It holds the inverse end of OrdenTrabajo.TipoSiniestro and keeps it
    /// in step the same way EstadoOrden does.
    /// </summary>
    [KnownType(typeof(OrdenTrabajo))]
    [DataContract(IsReference=true)]
    public class TipoSiniestro
    {
        #region Primitive Properties
        [DataMember]
        public virtual int IdTipoSiniestro
        {
            get;
            set;
        }
        [DataMember]
        public virtual string Nombre
        {
            get;
            set;
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Created lazily as a FixupCollection, so additions and removals update each order's
        /// TipoSiniestro.
        /// </summary>
        [DataMember]
        public virtual ICollection<OrdenTrabajo> OrdenTrabajo
        {
            get
            {
                if (_ordenTrabajo == null)
                {
                    var newCollection = new FixupCollection<OrdenTrabajo>();
                    newCollection.CollectionChanged += FixupOrdenTrabajo;
                    _ordenTrabajo = newCollection;
                }
                return _ordenTrabajo;
            }
            set
            {
                if (!ReferenceEquals(_ordenTrabajo, value))
                {
                    var previousValue = _ordenTrabajo as FixupCollection<OrdenTrabajo>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupOrdenTrabajo;
                    }
                    _ordenTrabajo = value;
                    var newValue = value as FixupCollection<OrdenTrabajo>;
                    if (newValue != null)
                    {
                        // As with EstadoOrden, only a FixupCollection is hooked. A plain
                        // collection assigned here does not update its orders.
                        newValue.CollectionChanged += FixupOrdenTrabajo;
                    }
                }
            }
        }



        private ICollection<OrdenTrabajo> _ordenTrabajo;

        #endregion

        /// <summary>
        /// Added orders get TipoSiniestro set to this claim type, which also copies IdTipoSiniestro
        /// through FixupTipoSiniestro. Removed orders are detached only if they still point here.
        /// </summary>
        private void FixupOrdenTrabajo(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (OrdenTrabajo item in e.NewItems)
                {
                    item.TipoSiniestro = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (OrdenTrabajo item in e.OldItems)
                {
                    if (ReferenceEquals(item.TipoSiniestro, this))
                    {
                        item.TipoSiniestro = null;
                    }
                }
            }
        }
    
    }
}
