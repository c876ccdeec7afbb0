/*
 * Client record exchanged over WCF, with audit fields for creation and soft deletion and a
 * Propiedad collection. The collection keeps each property's back-reference in step: adding a
 * Propiedad sets its Cliente to this client, and removing it clears that link.
 */
namespace LORRAVO.WebServices.ModeloDatos
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference makes the serializer write each object once and refer back to it afterwards, so
    /// the cycle through Propiedad.Cliente can be serialized. KnownType registers Propiedad for the
    /// items of the collection.
    /// </summary>
    [KnownType(typeof(Propiedad))]
    [DataContract(IsReference = true)]
    public class Cliente
    {
        #region Primitive Properties

        [DataMember]
        public virtual int IdCliente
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

        [DataMember]
        public virtual string Apellidos
        {
            get;
            set;
        }

        [DataMember]
        public virtual string Telefono
        {
            get;
            set;
        }

        [DataMember]
        public virtual System.DateTime FechaAlta
        {
            get;
            set;
        }

        [DataMember]
        public virtual int UAlta
        {
            get;
            set;
        }

        /// <summary>
        /// A null FechaBaja marks an active client. GetClientesCount counts only those, and
        /// DeleteCliente sets this field.
        /// </summary>
        [DataMember]
        public virtual Nullable<System.DateTime> FechaBaja
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> UBaja
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private ICollection<Propiedad> _propiedad;

        [DataMember]
        public virtual ICollection<Propiedad> Propiedad
        {
            // Created on first read so callers never get null, and hooked to FixupPropiedad so
            // later adds and removes update Propiedad.Cliente.
            get
            {
                if (this._propiedad == null)
                {
                    var newCollection = new FixupCollection<Propiedad>();
                    newCollection.CollectionChanged += FixupPropiedad;
                    this._propiedad = newCollection;
                }
                return this._propiedad;
            }
            // Only a FixupCollection gets the handler. Any other ICollection is stored as is, and
            // changing it does not touch Propiedad.Cliente. The previous collection is unhooked so
            // it stops changing this client's items.
            set
            {
                if (!ReferenceEquals(this._propiedad, value))
                {
                    var previousValue = this._propiedad as FixupCollection<Propiedad>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupPropiedad;
                    }
                    this._propiedad = value;
                    var newValue = value as FixupCollection<Propiedad>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupPropiedad;
                    }
                }
            }
        }

        private void FixupPropiedad(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Propiedad item in e.NewItems)
                {
                    item.Cliente = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Propiedad item in e.OldItems)
                {
                    // Cleared only while the item still points here, so an item already moved to
                    // another client keeps its new owner.
                    if (ReferenceEquals(item.Cliente, this))
                    {
                    	item.Cliente = null;
                    }
                }
            }
        }

        #endregion
    }
}
