/*
 * A serializable record that pairs an IdPerito and NombrePerito with nullable Anno and Ratio
 * values. Each property only stores and returns its field, with no validation and no linked
 * objects.
 */
namespace LORRAVO.WebServices.ModeloDatos
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [DataContract(IsReference=true)]
    public class vRatioProductividad
    {
        private System.Nullable<int> _anno;
        private int _idPerito;
        private string _nombrePerito;
        private System.Nullable<int> _ratio;

        #region Primitive Properties

        /// <summary>
        /// Anno and Ratio are nullable, so a record may lack them. IdPerito is a plain int and
        /// defaults to 0 when it is not set.
        /// </summary>
        [DataMember]
        public virtual System.Nullable<int> Anno
        {
            get { return _anno; }
            set { _anno = value; }
        }

        [DataMember]
        public virtual int IdPerito
        {
            get { return _idPerito; }
            set { _idPerito = value; }
        }

        [DataMember]
        public virtual string NombrePerito
        {
            get { return _nombrePerito; }
            set { _nombrePerito = value; }
        }

        [DataMember]
        public virtual System.Nullable<int> Ratio
        {
            get { return _ratio; }
            set { _ratio = value; }
        }

        #endregion

    }
}
