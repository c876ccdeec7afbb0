/*
 * Holds one property record (address, registration and deregistration data) as a data contract,
 * and keeps its links to a Cliente, a Provincia and a set of Poliza objects matching in both
 * directions. Setting Cliente or Provincia runs a fixup that removes this object from the old
 * parent's Propiedad collection, adds it to the new parent's collection and copies the parent's id
 * into IdCliente or IdProvincia. Setting either id to a value that differs from the attached
 * object's id drops that reference. The Poliza collection is created on first read, and while it
 * is a FixupCollection its change events point added policies at this object and unlink removed
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORRAVO.WebServices.ModeloDatos {

    /// <summary>
    /// IsReference keeps object identity when serializing, which these links need because
    /// Propiedad, Cliente, Provincia and Poliza refer back to each other and form cycles.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Poliza))]
    [KnownType(typeof(Provincia))]
    [KnownType(typeof(Cliente))]
    public class Propiedad {
        private int _idCliente;
        private int _idProvincia;
        private Cliente _cliente;
        private Provincia _provincia;
        private ICollection<Poliza> _poliza;

        private int _idPropiedad;

        [DataMember]
        public virtual int IdPropiedad
        {
            get { return _idPropiedad; }
            set { _idPropiedad = value;}
        }
        [DataMember]
        public virtual int IdCliente
        {
            get { return _idCliente; }
            set
            {
                // Re-assigning the same id does nothing, so the fixup below does not run again
                // when FixupCliente writes back an id that already matches.
                if (_idCliente != value)
                {
                    // Example: with a Cliente whose IdCliente is 5 attached, setting IdCliente to
                    // 7 sets Cliente to null, which through FixupCliente removes this object from
                    // that client's Propiedad collection. Setting 5 keeps the reference.
                    if (Cliente != null && Cliente.IdCliente != value)
                    {
                        Cliente = null;
                    }
                    _idCliente = value;
                }
            }
        }
        private string _calle;

        [DataMember]
        public virtual string Calle
        {
            get { return _calle; }
            set { _calle = value;}
        }
        private Nullable<int> _numero;

        [DataMember]
        public virtual Nullable<int> Numero
        {
            get { return _numero; }
            set { _numero = value;}
        }
        private Nullable<int> _piso;

        [DataMember]
        public virtual Nullable<int> Piso
        {
            get { return _piso; }
            set { _piso = value;}
        }
        private string _letra;

        [DataMember]
        public virtual string Letra
        {
            get { return _letra; }
            set { _letra = value;}
        }
        private string _cp;

        [DataMember]
        public virtual string CP
        {
            get { return _cp; }
            set { _cp = value;}
        }
        private string _localidad;

        [DataMember]
        public virtual string Localidad
        {
            get { return _localidad; }
            set { _localidad = value;}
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
        public virtual int IdProvincia
        {
            get { return _idProvincia; }
            set
            {
                if (_idProvincia != value)
                {
                    if (Provincia != null && Provincia.IdProvincia != value)
                    {
                        Provincia = null;
                    }
                    _idProvincia = value;
                }
            }
        }

        [DataMember]
        public virtual Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                // The reference check stops the fixup from running when the same client is
                // assigned again, which also ends the back-and-forth when the client's own
                // collection handling assigns it.
                if (!ReferenceEquals(_cliente, value))
                {
                    // The old client is kept so FixupCliente can take this object out of its
                    // Propiedad collection.
                    var previousValue = _cliente;
                    _cliente = value;
                    FixupCliente(previousValue);
                }
            }
        }

        [DataMember]
        public virtual Provincia Provincia
        {
            get { return _provincia; }
            set
            {
                if (!ReferenceEquals(_provincia, value))
                {
                    var previousValue = _provincia;
                    _provincia = value;
                    FixupProvincia(previousValue);
                }
            }
        }

        [DataMember]
        public virtual ICollection<Poliza> Poliza
        {
            get
            {
                // The collection is built on first read, so callers never get null and the change
                // handler is attached before any item is added.
                if(_poliza == null)
                {
                    var newCollection = new FixupCollection<Poliza>();
                    newCollection.CollectionChanged += FixupPoliza;
                    _poliza = newCollection;
                }
                return _poliza;
            }
            set
            {
                if (!ReferenceEquals(_poliza, value))
                {
                    // Only a FixupCollection raises the events handled here. Any other ICollection
                    // is stored as given, and adding to it does not set Poliza.Propiedad.
                    var previousValue = _poliza as FixupCollection<Poliza>;
                	if (previousValue != null)
	                {
    		            previousValue.CollectionChanged -= FixupPoliza;
	                }
                    _poliza = value;
                    var newValue = value as FixupCollection<Poliza>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupPoliza;
                    }
                }
            }
        }
        /// <summary>
        /// Detaches from the previous client first, then adds this object to the new client's
        /// collection if it is not already there. The Contains checks stop duplicate entries when
        /// the client side has already added it.
        /// </summary>
        private void FixupCliente(Cliente previousValue)
        {
            if (previousValue != null && previousValue.Propiedad.Contains(this))
            {
                previousValue.Propiedad.Remove(this);
            }

            if (Cliente != null)
            {
                if (!Cliente.Propiedad.Contains(this))
                {
                    Cliente.Propiedad.Add(this);
                }
                // Re-entering the IdCliente setter is harmless here: the new value equals
                // Cliente.IdCliente, so that setter does not clear Cliente.
                if (IdCliente != Cliente.IdCliente)
                {
                    IdCliente = Cliente.IdCliente;
                }
            }
        }

        /// <summary>
        /// Follows the same steps as FixupCliente, using the Provincia link and IdProvincia.
        /// </summary>
        private void FixupProvincia(Provincia previousValue)
        {
            if (previousValue != null && previousValue.Propiedad.Contains(this))
            {
                previousValue.Propiedad.Remove(this);
            }

            if (Provincia != null)
            {
                if (!Provincia.Propiedad.Contains(this))
                {
                    Provincia.Propiedad.Add(this);
                }
                if (IdProvincia != Provincia.IdProvincia)
                {
                    IdProvincia = Provincia.IdProvincia;
                }
            }
        }
        /// <summary>
        /// Handles change events from the Poliza collection: each added policy gets this object as
        /// its Propiedad, and each removed one is unlinked.
        /// </summary>
        private void FixupPoliza(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Poliza item in e.NewItems)
                {
                    item.Propiedad = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Poliza item in e.OldItems)
                {
                    // A removed policy is cleared only if it still points here, so a policy
                    // already moved to another Propiedad keeps its new owner.
                    if (ReferenceEquals(item.Propiedad, this))
                    {
                        item.Propiedad = null;
                    }
                }
            }
        }
    }
}
