/*
 * LINQ to SQL entity for the Peritos table. It holds five scalar columns, a row-version column and
 * a one-to-many association to OrdenTrabajo. Each scalar setter raises PropertyChanging before the
 * write and PropertyChanged after it, so a change-tracking context sees the old state first.
 * Initialize builds the order set, wiring attach and detach callbacks. Both the constructor and
 * OnDeserializing call it. Serialization callbacks toggle a flag that the OrdenesTrabajo getter
 * reads. Two implicit operators copy the scalar fields to and from the web-service proxy type.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace LORRAVO.PhonePER.ModeloDatos
{
	[Table(Name="Peritos")]
	public class Perito : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int m_IdPerito;
		private string m_Nombre;
		private string m_Apellidos;
		private string m_Login;
		private string m_Password;
		private EntitySet<OrdenTrabajo> m_OrdenesTrabajo;
		/// <summary>
		/// True only between OnSerializing and OnSerialized.
		/// </summary>
		private bool m_Serializing;
		/// <summary>
		/// IsVersion makes LINQ to SQL use this column in update conflict checks.
		/// </summary>
		[Column(IsVersion = true)]
		private Binary _version;
		public Perito()
		{
			this.Initialize();
		}
		
		[Column(Name = "IdPerito", Storage = "m_IdPerito", DbType = "int NOT NULL", IsPrimaryKey = true)]
		public int IdPerito
		{
			get
			{
				return this.m_IdPerito;
			}
			set
			{
				// Equal values raise no events, so assigning the same value leaves the entity
				// unmodified.
				if ((this.m_IdPerito != value))
				{
					// Must come before the assignment so the tracker can snapshot the original
					// value.
					SendPropertyChanging();
					m_IdPerito = value;
					SendPropertyChanged("IdPerito");
				}
			}
		}
		
		[Column(Storage = "m_Nombre", DbType = "NVarChar(25) NOT NULL", CanBeNull = false)]
		public string Nombre
		{
			get
			{
				return this.m_Nombre;
			}
			set
			{
				if ((this.m_Nombre != value))
				{
					this.SendPropertyChanging();
					this.m_Nombre = value;
					this.SendPropertyChanged("Nombre");
				}
			}
		}
		
		[Column(Storage = "m_Apellidos", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string Apellidos
		{
			get
			{
				return this.m_Apellidos;
			}
			set
			{
				if ((this.m_Apellidos != value))
				{
					this.SendPropertyChanging();
					this.m_Apellidos = value;
					this.SendPropertyChanged("Apellidos");
				}
			}
		}
		
		[Column(Storage = "m_Login", DbType = "NVarChar(8) NOT NULL", CanBeNull = false)]
		public string Login
		{
			get
			{
				return this.m_Login;
			}
			set
			{
				if ((this.m_Login != value))
				{
					this.SendPropertyChanging();
					this.m_Login = value;
					this.SendPropertyChanged("Login");
				}
			}
		}
		
		[Column(Storage = "m_Password", DbType = "NVarChar(10) NOT NULL", CanBeNull = false)]
		public string Password
		{
			get
			{
				return this.m_Password;
			}
			set
			{
				if ((this.m_Password != value))
				{
					this.SendPropertyChanging();
					this.m_Password = value;
					this.SendPropertyChanged("Password");
				}
			}
		}
		
		[Association(Name="Perito_OrdenTrabajo", Storage="m_OrdenesTrabajo", ThisKey="IdPerito", OtherKey="IdPerito")]
		public EntitySet<OrdenTrabajo> OrdenesTrabajo
		{
			get
			{
				// While serializing, an order set with nothing loaded or assigned is returned as
				// null, so the serializer gets no set to walk.
				if (m_Serializing && !m_OrdenesTrabajo.HasLoadedOrAssignedValues)
				{
						return null;
				}
				return this.m_OrdenesTrabajo;
			}
			set
			{
				// Assign replaces the contents, and the attach and detach callbacks run for the
				// entities that move.
				this.m_OrdenesTrabajo.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// One shared args instance with an empty name is reused for every property.
				this.PropertyChanging(this, m_EmptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void AttachOrdenTrabajo(OrdenTrabajo entity)
		{
			// Raised here so the tracker records this entity before the child's back-reference
			// changes.
			this.SendPropertyChanging();
			entity.Perito = this;
		}
		
		private void DetachOrdenTrabajo(OrdenTrabajo entity)
		{
			this.SendPropertyChanging();
			entity.Perito = null;
		}
		
		private void Initialize()
		{
			// The callbacks fire when orders are added to or removed from the set.
			this.m_OrdenesTrabajo = new EntitySet<OrdenTrabajo>(new Action<OrdenTrabajo>(this.AttachOrdenTrabajo), new Action<OrdenTrabajo>(this.DetachOrdenTrabajo));
		}

		[OnDeserializing]
		public void OnDeserializing(StreamingContext context)
		{
			// Rebuilds the set before fields are filled, so deserialization does not leave it null
			// when no constructor runs.
			Initialize();
		}
		
		[OnSerializing]
		public void OnSerializing(StreamingContext context)
		{
			m_Serializing = true;
		}
		
		[OnSerialized]
		public void OnSerialized(StreamingContext context)
		{
			m_Serializing = false;
		}
		
		/// <summary>
		/// Conversión implicita entre usuarios bidireccional
		/// </summary>
		public static implicit operator Perito(LORRAVO.PhonePER.ProxyWSPhonePER.PeritoPhone usuario)
		{
			// A null proxy maps to null rather than to an empty entity.
			if (usuario == null)
			{
				return null;
			}
			// Only the five scalar fields are copied; orders and version are not.
			return new Perito() { 
				IdPerito = usuario.IdPerito, 
				Nombre = usuario.Nombre, 
				Apellidos = usuario.Apellidos, 
				Login = usuario.Login, 
				Password = usuario.Password 
			};
		}
		public static implicit operator LORRAVO.PhonePER.ProxyWSPhonePER.PeritoPhone(Perito usuario)
		{
			if (usuario == null)
			{
				return null; 
			}
			return new LORRAVO.PhonePER.ProxyWSPhonePER.PeritoPhone() {
				IdPerito = usuario.IdPerito, 
				Nombre = usuario.Nombre, 
				Apellidos = usuario.Apellidos, 
				Login = usuario.Login, 
				Password = usuario.Password 
			};
		}
		/// <summary>
		/// Static, so it is created once and shared by all instances.
		/// </summary>
		private static PropertyChangingEventArgs m_EmptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
