/*
 * A province that owns a collection of Propiedad and keeps each property's Provincia reference
 * pointing back to it. The collection is created on first read as a FixupCollection, with
 * FixupPropiedad subscribed to its CollectionChanged event. That handler sets Provincia to this
 * province for added items and clears it for removed items. Replacing the collection moves the
 * subscription from the old collection to the new one, so only the current collection drives the
 * fixup.
 */
namespace LORRAVO.WebServices.ModeloDatos
{
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [DataContract(IsReference=true)]
    [KnownType(typeof(Propiedad))]
    public class Provincia
    {
        private System.Collections.Generic.ICollection<Propiedad> _propiedad;

        private int _idProvincia;
        private string _nombre;

        #region Primitive Properties

        [DataMember]
        public virtual int IdProvincia
        {
            get { return _idProvincia; }
            set { _idProvincia = value; }
        }

        [DataMember]
        public virtual string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public virtual ICollection<Propiedad> Propiedad
        {
            get 
            {
                // Lazy creation means reading Propiedad never returns null when no collection has
                // been assigned.
                if (_propiedad == null)
                {
                    var newCollection = new FixupCollection<Propiedad>();
                    newCollection.CollectionChanged += FixupPropiedad;
                    _propiedad = newCollection;
                }
                return _propiedad;
            }
            set
            {
                if (!ReferenceEquals(_propiedad, value))
                {
                    // The "as" cast yields null for a collection that is not a FixupCollection.
                    // Such a collection gets no handler, so adding to it leaves each item's
                    // Provincia untouched.
                    var previousValue = _propiedad as FixupCollection<Propiedad>;
                    if (previousValue != null)
                    {
                        // Unsubscribing stops later changes to the discarded collection from
                        // rewriting items' Provincia.
                        previousValue.CollectionChanged -= FixupPropiedad;
                    }
                    _propiedad = value;
                    var newValue = value as FixupCollection<Propiedad>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupPropiedad;
                    }
                }
            }
        }

        #endregion

        #region Association Fixup

        private void FixupPropiedad(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems and OldItems can each be null, for example on a Reset action, so each is
            // checked separately.
            if (e.NewItems != null)
            {
                foreach (Propiedad item in e.NewItems)
                {
                    item.Provincia = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Propiedad item in e.OldItems)
                {
                    // An item that has already been given to another province keeps that province
                    // rather than being set to null.
                    if (ReferenceEquals(item.Provincia, this))
                    {
                        item.Provincia = null;
                    }
                }
            }
        }


        #endregion

    }
}
