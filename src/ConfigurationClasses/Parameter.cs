using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Configurer.CommonObjects.CommunicationClasses;
using Configurer.CommonObjects.Interfaces;
using Configurer.CommonObjects.Options;

namespace Configurer.CommonObjects.ConfigurationClasses {
	/// <summary>
	/// One configurable value of a device. IsReference keeps the link to its Parent catalogue,
	/// which lists it in turn.
	/// </summary>
	[DataContract(IsReference = true)]
	public class Parameter : IClipboardItem, ICloneable {
		[DataMember]
		private object _value;

		public Parameter(object id, string name, object value, IValidator validator, IParametersCommunication communication, IEnumerable<IOption> options) {
			Id = id;
			Name = name;
			_value = value;
			Validator = validator;
			Communication = communication;
			Options = new List<IOption>(options ?? new IOption[0]);
		}

		[DataMember]
		public object Id { get; private set; }

		[DataMember]
		public string Name { get; private set; }

		/// <summary>
		/// Setting a different value raises ValueChanged; the value is not validated here.
		/// </summary>
		public object Value {
			get { return _value; }
			set {
				if (Equals(_value, value)) {
					return;
				}

				_value = value;
				ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		[DataMember]
		public IValidator Validator { get; private set; }

		[DataMember]
		public IParametersCommunication Communication { get; private set; }

		[DataMember]
		public IEnumerable<IOption> Options { get; private set; }

		[DataMember]
		public ParameterCatalogue Parent { get; set; }

		/// <summary>
		/// Marker shown beside the parameter, such as ConflictStatus; not saved with the project.
		/// </summary>
		public IStatus Status { get; set; }

		[field: NonSerialized]
		public event EventHandler ValueChanged;

		/// <summary>
		/// The copy keeps the value, links and status, but none of the ValueChanged subscribers.
		/// </summary>
		public object Clone() {
			return new Parameter(Id, Name, Value, Validator, Communication, Options) { Parent = Parent, Status = Status };
		}

		public object GetValue() {
			return Value;
		}

		public ParameterCatalogue GetParent() {
			return Parent;
		}

		public object GetId() {
			return Id;
		}

		public object GetCommunicationId() {
			return Communication?.Id;
		}

		public object GetAdditionalId() {
			return Options.OfType<AdditionalIdOption>().FirstOrDefault()?.Id;
		}
	}
}
