/*
 * Carries one flat row per policy for listings, with no navigation properties and no fixup, so the
 * policy, its property and the client are known only by their keys and DescPropiedad.
 */
namespace LORRAVO.WebServices.ModeloDatos
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Read-only row of the policy listing view: a policy with its property's description and
    /// the property's client.
    /// </summary>
    [DataContract(IsReference=true)]
    public class vPropiedadPoliza
    {
        #region Primitive Properties

        [DataMember]
        public virtual int IdPoliza { get; set; }

        [DataMember]
        public virtual int IdPropiedad { get; set; }

        /// <summary>
        /// IdCliente is the client of the policy's property; Poliza itself carries no client key.
        /// </summary>
        [DataMember]
        public virtual int IdCliente { get; set; }

        [DataMember]
        public virtual string NPoliza { get; set; }

        [DataMember]
        public virtual string DescPropiedad { get; set; }

        [DataMember]
        public virtual System.DateTime FechaRenovacion { get; set; }

        [DataMember]
        public virtual System.DateTime FechaAlta { get; set; }

        [DataMember]
        public virtual int UAlta { get; set; }

        [DataMember]
        public virtual Nullable<System.DateTime> FechaBaja { get; set; }

        [DataMember]
        public virtual Nullable<int> UBaja { get; set; }

        #endregion
    }
}
