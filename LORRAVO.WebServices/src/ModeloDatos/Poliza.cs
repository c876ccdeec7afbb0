/*
 * Holds one policy as a WCF data contract and keeps its links to a Propiedad and to its
 * OrdenTrabajo items consistent in memory. Setting Propiedad runs FixupPropiedad, which moves this
 * policy from the old property's Poliza collection to the new one and copies the new property's
 * key into IdPropiedad. Setting IdPropiedad to a key that no longer matches the loaded Propiedad
 * drops that navigation, which in turn takes the policy out of that property's collection. Orders
 * added to or removed from OrdenTrabajo get their Poliza set or cleared through the collection's
 * CollectionChanged handler.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORRAVO.WebServices.ModeloDatos {

    /// <summary>
    /// Póliza de una propiedad. IsReference preserves identity, so Poliza, Propiedad and
    /// OrdenTrabajo can reference one another without duplicated objects.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Propiedad))]
    [KnownType(typeof(OrdenTrabajo))]
    public class Poliza {
        /// <summary>
        /// _idPropiedad and _propiedad are kept in step by the IdPropiedad and Propiedad setters;
        /// _ordenTrabajo stays null until OrdenTrabajo is first read or assigned.
        /// </summary>
        private int _idPropiedad;
        private Propiedad _propiedad;
        private ICollection<OrdenTrabajo> _ordenTrabajo;

        private int _idPoliza;

        [DataMember]
        public virtual int IdPoliza
        {
            get { return _idPoliza; }
            set { _idPoliza = value;}
        }
        [DataMember]
        public virtual int IdPropiedad
        {
            get { return _idPropiedad; }
            set
            {
                // Same key rule as Propiedad.IdCliente, applied to Propiedad.
                if (_idPropiedad != value)
                {
                    // The navigation is cleared only when its key differs, so when FixupPropiedad
                    // copies Propiedad.IdPropiedad here the keys match and the property stays.
                    // Example: Propiedad has IdPropiedad 7 and IdPropiedad is set to 9, so
                    // Propiedad becomes null, which removes this policy from that property's
                    // Poliza before 9 is stored.
                    if (Propiedad != null && Propiedad.IdPropiedad != value)
                    {
                        Propiedad = null;
                    }
                    _idPropiedad = value;
                }
            }
        }
        private string _nPoliza;

        [DataMember]
        public virtual string NPoliza
        {
            get { return _nPoliza; }
            set { _nPoliza = value;}
        }
        private DateTime _fechaRenovacion;

        [DataMember]
        public virtual DateTime FechaRenovacion
        {
            get { return _fechaRenovacion; }
            set { _fechaRenovacion = value;}
        }
        private DateTime _fechaAlta;

        [DataMember]
        public virtual DateTime FechaAlta
        {
            get { return _fechaAlta; }
            set { _fechaAlta = value;}
        }
        private int _uAlta;

        [DataMember]
        public virtual int UAlta
        {
            get { return _uAlta; }
            set { _uAlta = value;}
        }
        private Nullable<DateTime> _fechaBaja;

        [DataMember]
        public virtual Nullable<DateTime> FechaBaja
        {
            get { return _fechaBaja; }
            set { _fechaBaja = value;}
        }
        private Nullable<int> _uBaja;

        [DataMember]
        public virtual Nullable<int> UBaja
        {
            get { return _uBaja; }
            set { _uBaja = value;}
        }

        [DataMember]
        public virtual Propiedad Propiedad
        {
            get { return _propiedad; }
            set
            {
                // Assigning the same instance again does nothing, so FixupPropiedad runs only on a
                // real change and receives the old value to detach from.
                if (!ReferenceEquals(_propiedad, value))
                {
                    var previousValue = _propiedad;
                    _propiedad = value;
                    FixupPropiedad(previousValue);
                }
            }
        }

        /// <summary>
        /// Lazily created FixupCollection, so the getter never returns null.
        /// </summary>
        [DataMember]
        public virtual ICollection<OrdenTrabajo> OrdenTrabajo
        {
            get
            {
                if(_ordenTrabajo == null)
                {
                    var newCollection = new FixupCollection<OrdenTrabajo>();
                    newCollection.CollectionChanged += FixupOrdenTrabajo;
                    _ordenTrabajo = newCollection;
                }
                return _ordenTrabajo;
            }
            set
            {
                // Only a FixupCollection raises CollectionChanged, so any other ICollection
                // assigned here gets no order fixup. Items already in the new collection are not
                // touched; only later additions and removals set or clear their Poliza.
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
                        newValue.CollectionChanged += FixupOrdenTrabajo;
                    }
                }
            }
        }

        /// <summary>
        /// Moves this policy between the properties' Poliza collections and copies the key.
        /// </summary>
        private void FixupPropiedad(Propiedad previousValue)
        {
            if (previousValue != null && previousValue.Poliza.Contains(this))
            {
                previousValue.Poliza.Remove(this);
            }

            // With a null Propiedad the old IdPropiedad is kept, so the key can outlive the
            // navigation.
            if (Propiedad != null)
            {
                // The Contains check keeps the policy from being listed twice in the property's
                // collection.
                if (!Propiedad.Poliza.Contains(this))
                {
                    Propiedad.Poliza.Add(this);
                }
                if (IdPropiedad != Propiedad.IdPropiedad)
                {
                    // The IdPropiedad setter keeps the navigation here, because Propiedad already
                    // holds the same IdPropiedad that is being written.
                    IdPropiedad = Propiedad.IdPropiedad;
                }
            }
        }

        /// <summary>
        /// Sets each added order's Poliza to this policy. On removal it clears Poliza only if the
        /// order still points here.
        /// </summary>
        private void FixupOrdenTrabajo(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (OrdenTrabajo item in e.NewItems)
                {
                    item.Poliza = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (OrdenTrabajo item in e.OldItems)
                {
                    if (ReferenceEquals(item.Poliza, this))
                    {
                        item.Poliza = null;
                    }
                }
            }
        }
    }
}
