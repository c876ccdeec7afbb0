/*
 * A serializable data contract that carries a perito's id, name, surname, login and password. Each
 * property reads and writes its own private field directly, with no checks or conversion.
 */
using System;
using System.Runtime.Serialization;

namespace LORRAVO.WebServices.ModeloDatos
{
    /// <summary>
    /// With IsReference set, the DataContractSerializer writes object ids, so an instance
    /// referenced several times is serialized once and cycles are allowed.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PeritoPhone
    {
        #region Atributos
        //'atributos privados'

        private int _idPerito;
        private String _nombre;
        private String _apellidos;
        private String _login;
        private String _password;

        #endregion

        #region Constructores
        public PeritoPhone()
        {
            //Constructor básico
        }

        #endregion

        #region Propiedades
        /// <summary>
        /// Only members marked DataMember are serialized, not the backing fields.
        /// </summary>
        [DataMember]
        public virtual int IdPerito
        {
            get { return this._idPerito; }
            set { this._idPerito = value; }
        }

        [DataMember]
        public virtual String Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }

        [DataMember]
        public virtual String Apellidos
        {
            get { return this._apellidos; }
            set { this._apellidos = value; }
        }

        [DataMember]
        public virtual String Login
        {
            get { return this._login; }
            set { this._login = value; }
        }

        [DataMember]
        public virtual String Password
        {
            get { return this._password; }
            set { this._password = value; }
        }

        #endregion
    }
}
