/*
 * Gives data-transfer objects change notification. Derived setters call SetProperty or
 * OnPropertyChanged, which store a value only when it differs and then raise PropertyChanged.
 * Notify and NotifyAll let outside code raise the event directly. Entity_PropertyChanged can be
 * subscribed to another object's PropertyChanged so that its Id and TimeStamp are copied into this
 * object by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Reflection;
using System.Runtime.CompilerServices;
using PropertyChanged;

namespace DataTransfer.DTO {

	[DataContract]
	public class DTOBase: INotifyPropertyChanged
	{
		protected bool observing;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void notify(string propertyName) {
			if (this.PropertyChanged == null) {
				return;
			}

			this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Reads the member name from a lambda: () =&gt; Valor gives "Valor". Any body that is not
		/// a member access makes the cast throw InvalidCastException.
		/// </summary>
		protected string getPropertyName<T>(Expression<Func<T>> expression) {
			return ((MemberExpression) expression.Body).Member.Name;
		}
		/// <summary>
		/// Copies a changed Id or TimeStamp from the sender into this object's property of the same
		/// name, looking each up by reflection on both runtime types; other property names do
		/// nothing.
		/// </summary>
		public void Entity_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			try {
				switch (e.PropertyName) {
				case "Id":
					var idProperty = sender.GetType().GetProperty("Id");
					var idValue = idProperty.GetValue(sender, null);
					this.GetType().GetProperty("Id").SetValue(this, idValue, null);
					break;
				case "TimeStamp":
					var timestampProperty = sender.GetType().GetProperty("TimeStamp");
					var timestampValue = timestampProperty.GetValue(sender, null);
					this.GetType().GetProperty("TimeStamp").SetValue(this, timestampValue, null);
					break;
				}
			}
			catch  {
			}

		}

		public void Notify(string propertyName) {
			this.notify(propertyName);
		}

		/// <summary>
		/// Raises one event per public property found by reflection on the runtime type, so
		/// properties of derived classes are included.
		/// </summary>
		public void NotifyAll() {
			foreach (PropertyInfo pi in this.GetType().GetProperties()) {
				this.notify(pi.Name);
			}
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler == null) {
				return;
			}

			handler(this, eventArgs);
		}

		protected void OnPropertyChanged(string propertyName) {
			this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		protected void OnPropertyChanged<T>(Expression<Func<T>> expression) {
			this.OnPropertyChanged(this.getPropertyName(expression));
		}

		/// <summary>
		/// Returns without raising anything when the default equality comparer finds the values
		/// equal. The compiler fills propertyName with the calling property's name.
		/// </summary>
		protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null) {
			if (EqualityComparer<T>.Default.Equals(field, value)) {
				return;
			}

			field = value;
			this.OnPropertyChanged(propertyName);
		}

		protected void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null) => this.SetProperty(ref field, value, propertyName);
	}
}
