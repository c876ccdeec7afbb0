/*
 * A flat, serializable snapshot of a work order that holds only scalar values: there are no
 * navigation properties and no fixup logic, so each setter just stores its field. IdPerito and
 * FechaValoracion are nullable and may be absent. FechaSiniestro is a plain DateTime and keeps the
 * default DateTime value if it is never set. Related records are carried only as ids such as
 * IdPerito and IdEstado. Nothing here checks that those ids match any other object, unlike Foto,
 * which keeps its reference and key in step.
 */
namespace LORRAVO.WebServices.ModeloDatos
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [DataContract(IsReference=true)]
    public class OrdenTrabajoPhone
    {
        private int _idOrdenTrabajo;
        private System.Nullable<int> _idPerito;
        private string _nPoliza;
        private System.DateTime _fechaSiniestro;
        private System.Nullable<System.DateTime> _fechaValoracion;
        /// <summary>
        /// Held as a byte, not a bool. No values are checked or given meaning here.
        /// </summary>
        private byte _aceptada;
        private string _descripcion;
        private string _tipoSiniestro;
        private string _cliente;
        private string _direccion;
        /// <summary>
        /// Only the id is kept, and it defaults to 0 when it is not assigned.
        /// </summary>
        private int _idEstado;

        #region Primitive Properties

        [DataMember]
        public virtual int IdOrdenTrabajo
        {
            get { return _idOrdenTrabajo; }
            set { _idOrdenTrabajo = value; }
        }

        [DataMember]
        public virtual System.Nullable<int> IdPerito
        {
            get { return _idPerito; }
            set { _idPerito = value; }
        }

        [DataMember]
        public virtual string NPoliza
        {
            get { return _nPoliza; }
            set { _nPoliza = value; }
        }

        [DataMember]
        public virtual System.DateTime FechaSiniestro
        {
            get { return _fechaSiniestro; }
            set { _fechaSiniestro = value; }
        }

        [DataMember]
        public virtual System.Nullable<System.DateTime> FechaValoracion
        {
            get { return _fechaValoracion; }
            set { _fechaValoracion = value; }
        }

        [DataMember]
        public virtual byte Aceptada
        {
            get { return _aceptada; }
            set { _aceptada = value; }
        }

        [DataMember]
        public virtual string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        [DataMember]
        public virtual string TipoSiniestro
        {
            get { return _tipoSiniestro; }
            set { _tipoSiniestro = value; }
        }

        [DataMember]
        public virtual string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        [DataMember]
        public virtual string Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }

        [DataMember]
        public virtual int IdEstado
        {
            get { return _idEstado; }
            set { _idEstado = value; }
        }

        #endregion

    }
}
