/*
 * Holds a user account record as a data contract, with two separate collections of OrdenTrabajo:
 * orders where this user is the Gestor and orders where the user is the Perito. Each collection is
 * created on first read as a FixupCollection. Its change events set the matching property on each
 * added order to this user, and clear it on removed orders that still point here. Replacing a
 * collection moves the handler from the old FixupCollection to the new one, while a collection of
 * any other type is stored without fixup. Because each collection has its own handler, an order
 * can name one user as Gestor and a different user as Perito.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LORRAVO.WebServices.ModeloDatos {

    /// <summary>
    /// IsReference keeps object identity during serialization, needed because each OrdenTrabajo in
    /// either collection refers back to this user.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(OrdenTrabajo))]
    public class Usuario {
        /// <summary>
        /// Backing fields stay null until the matching property is first read or assigned.
        /// </summary>
        private ICollection<OrdenTrabajo> _ordenGestor;
        private ICollection<OrdenTrabajo> _ordenPerito;

        private int _idUsuario;

        [DataMember]
        public virtual int IdUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value;}
        }
        private string _login;

        [DataMember]
        public virtual string Login
        {
            get { return _login; }
            set { _login = value;}
        }
        private string _password;

        [DataMember]
        public virtual string Password
        {
            get { return _password; }
            set { _password = value;}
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
        private string _nombre;

        [DataMember]
        public virtual string Nombre
        {
            get { return _nombre; }
            set { _nombre = value;}
        }
        private string _apellidos;

        [DataMember]
        public virtual string Apellidos
        {
            get { return _apellidos; }
            set { _apellidos = value;}
        }
        private int _tipo;

        [DataMember]
        public virtual int Tipo
        {
            get { return _tipo; }
            set { _tipo = value;}
        }
        private string _subscriptionURI;

        [DataMember]
        public virtual string SubscriptionURI
        {
            get { return _subscriptionURI; }
            set { _subscriptionURI = value;}
        }


        [DataMember]
        public virtual ICollection<OrdenTrabajo> OrdenGestor
        {
            get
            {
                // Building the collection on first read means the FixupOrdenGestor handler is
                // always attached before the first order is added through the getter.
                if(_ordenGestor == null)
                {
                    var newCollection = new FixupCollection<OrdenTrabajo>();
                    newCollection.CollectionChanged += FixupOrdenGestor;
                    _ordenGestor = newCollection;
                }
                return _ordenGestor;
            }
            set
            {
                // Assigning the collection it already holds does nothing, so the handler is not
                // unhooked and hooked again on the same object.
                if (!ReferenceEquals(_ordenGestor, value))
                {
                    // The handler is removed from the old collection so later changes to it no
                    // longer reassign Gestor on its orders.
                    var previousValue = _ordenGestor as FixupCollection<OrdenTrabajo>;
                	if (previousValue != null)
	                {
    		            previousValue.CollectionChanged -= FixupOrdenGestor;
	                }
                    _ordenGestor = value;
                    // A plain ICollection that is not a FixupCollection gets no handler, so adding
                    // orders to it leaves their Gestor unchanged.
                    var newValue = value as FixupCollection<OrdenTrabajo>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupOrdenGestor;
                    }
                }
            }
        }

        [DataMember]
        public virtual ICollection<OrdenTrabajo> OrdenPerito
        {
            get
            {
                // Works the same way as OrdenGestor, but wires FixupOrdenPerito so only the Perito
                // side of each order is touched.
                if(_ordenPerito == null)
                {
                    var newCollection = new FixupCollection<OrdenTrabajo>();
                    newCollection.CollectionChanged += FixupOrdenPerito;
                    _ordenPerito = newCollection;
                }
                return _ordenPerito;
            }
            set
            {
                // As with OrdenGestor, reassigning the same collection is a no-op. The handler
                // moves only when a different object is given.
                if (!ReferenceEquals(_ordenPerito, value))
                {
                    var previousValue = _ordenPerito as FixupCollection<OrdenTrabajo>;
                	if (previousValue != null)
	                {
    		            previousValue.CollectionChanged -= FixupOrdenPerito;
	                }
                    _ordenPerito = value;
                    var newValue = value as FixupCollection<OrdenTrabajo>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupOrdenPerito;
                    }
                }
            }
        }
        /// <summary>
        /// Added orders get this user as Gestor. Removed orders lose their Gestor only if it is
        /// still this user.
        /// </summary>
        private void FixupOrdenGestor(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (OrdenTrabajo item in e.NewItems)
                {
                    item.Gestor = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (OrdenTrabajo item in e.OldItems)
                {
                    // The identity check keeps an order that has already been given another Gestor
                    // from being cleared when it leaves this collection.
                    if (ReferenceEquals(item.Gestor, this))
                    {
                        item.Gestor = null;
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors FixupOrdenGestor for the Perito link, so an order's two user links are
        /// maintained independently.
        /// </summary>
        private void FixupOrdenPerito(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (OrdenTrabajo item in e.NewItems)
                {
                    item.Perito = this;
                }
            }
            if (e.OldItems != null)
            {
                foreach (OrdenTrabajo item in e.OldItems)
                {
                    // Only an order whose Perito is still this user is cleared. One already moved
                    // to another user keeps that assignment.
                    if (ReferenceEquals(item.Perito, this))
                    {
                        item.Perito = null;
                    }
                }
            }
        }
    }
}
