/*
 * Holds one photo record linked to a single OrdenTrabajo, and keeps three things in step: the
 * IdOrdenTrabajo key, the OrdenTrabajo reference and that order's Foto collection. Assigning
 * OrdenTrabajo runs FixupOrdenTrabajo, which moves the photo from the old order's Foto collection
 * to the new one and copies the new order's id into IdOrdenTrabajo. Setting IdOrdenTrabajo to an
 * id that differs from the attached order's id drops the reference. IsReference=true lets the
 * photo and its order point at each other when serialized.
 */
namespace LORRAVO.WebServices.ModeloDatos
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [DataContract(IsReference=true)]
    [KnownType(typeof(OrdenTrabajo))]
    public class Foto
    {
        private int _idOrdenTrabajo;
        private OrdenTrabajo _ordenTrabajo;

        private int _idFoto;
        private string _ruta;

        #region Primitive Properties

        [DataMember]
        public virtual int IdFoto
        {
            get { return _idFoto; }
            set { _idFoto = value; }
        }

        [DataMember]
        public virtual int IdOrdenTrabajo
        {
            get { return _idOrdenTrabajo; }
            set
            {
                // Setting the same id again changes nothing and leaves the reference in place.
                if (_idOrdenTrabajo != value)
                {
                    // Example: with an attached order whose id is 5, setting 7 first sets
                    // OrdenTrabajo to null, which takes the photo out of order 5's Foto, and then
                    // stores 7.
                    if (OrdenTrabajo != null && OrdenTrabajo.IdOrdenTrabajo != value)
                    {
                        OrdenTrabajo = null;
                    }
                    _idOrdenTrabajo = value;
                }
            }
        }

        [DataMember]
        public virtual string Ruta
        {
            get { return _ruta; }
            set { _ruta = value; }
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public virtual OrdenTrabajo OrdenTrabajo
        {
            get { return _ordenTrabajo; }
            set
            {
                // Assigning the same instance again does nothing, so the fixup runs only on a real
                // change.
                if (!ReferenceEquals(_ordenTrabajo, value))
                {
                    var previousValue = _ordenTrabajo;
                    _ordenTrabajo = value;
                    FixupOrdenTrabajo(previousValue);
                }
            }
        }

        #endregion

        #region Association Fixup

        private void FixupOrdenTrabajo(OrdenTrabajo previousValue)
        {
            // A null previous value means there was no earlier order to detach from.
            if (previousValue != null && previousValue.Foto.Contains(this))
            {
                previousValue.Foto.Remove(this);
            }

            if (OrdenTrabajo != null)
            {
                if (!OrdenTrabajo.Foto.Contains(this))
                {
                    OrdenTrabajo.Foto.Add(this);
                }
                // The guard stops the IdOrdenTrabajo setter from running when the ids already
                // match. When it does run, the new value equals the order's id, so the setter
                // keeps the reference.
                if (IdOrdenTrabajo != OrdenTrabajo.IdOrdenTrabajo)
                {
                    IdOrdenTrabajo = OrdenTrabajo.IdOrdenTrabajo;
                }
            }
        }


        #endregion

    }
}
