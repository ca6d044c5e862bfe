/*
 * A named catalogue node in a tree of sub-catalogues and parameters, linked upward through Parent
 * and serialized with object references preserved. As a clipboard item it returns null for its
 * value and for both its ids, so Clipboard's id lookups never find it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.ConfigurationClasses {
	[DataContract(IsReference = true)]
	public class ParameterCatalogue : ICloneable, IDeviceLocales, IClipboardItem {
		public ParameterCatalogue(string name, string noName, IEnumerable<int> locales,
			IList<ParameterCatalogue> subCatalogues, IList<Parameter> parameters, ParameterCatalogue parent,
			IEnumerable<IOption> options, AccessRights accessRights, object id = null) {
			// Null child lists become empty lists, but options must not be null, since the List
			// constructor throws on null.
			SubCatalogues = subCatalogues ?? new List<ParameterCatalogue>();
			Parameters = parameters ?? new List<Parameter>();
			Locales = locales;
			Options = new List<IOption>(options);
			Name = name;
			NoName = noName;
			Parent = parent;
			AccessRights = accessRights;
			// Without an id, each catalogue gets a fresh Guid.
			Id = id ?? Guid.NewGuid();
		}

		[DataMember]
		public object Id { get; private set; }

		[DataMember]
		public string Name { get; private set; }

		[DataMember]
		public AccessRights AccessRights { get; private set; }

		[DataMember]
		public IList<ParameterCatalogue> SubCatalogues { get; private set; }

		[DataMember]
		public IList<Parameter> Parameters { get; private set; }

		[DataMember]
		public IEnumerable<IOption> Options { get; private set; }

		[DataMember]
		public ParameterCatalogue Parent { get; private set; }

		[DataMember]
		public IEnumerable<int> Locales { get; private set; }

		[DataMember]
		public string NoName { get; private set; }

		/// <summary>
		/// The root contributes an empty string instead of its name. For root R, child A and
		/// grandchild B, B's FullName is ".A.B".
		/// </summary>
		public string FullName {
			get { return Parent != null ? Parent.FullName + "." + Name : string.Empty; }
		}

		/// <summary>
		/// Builds a new placeholder on every call, with an int 0 as its id instead of a Guid.
		/// </summary>
		public static ParameterCatalogue Empty {
			get {
				return new ParameterCatalogue("__empty", "-1", new int[0], new List<ParameterCatalogue>(), new List<Parameter>(), null, new List<IOption>(), AccessRights.None, 0);
			}
		}

		public override string ToString() {
			return Name + " -> " + base.ToString();
		}

		public void UpdateName(string newName) {
			Name = newName;
		}

		/// <summary>
		/// The copy shares the sub-catalogue and parameter lists, locales and parent. It gets a new
		/// options list, keeps the same id and trims trailing null characters from the name.
		/// </summary>
		public object Clone() {
			return new ParameterCatalogue(Name.TrimEnd('\0'), NoName, Locales, SubCatalogues, Parameters, Parent, Options, AccessRights, Id);
		}

		public object GetValue() {
			return null;
		}

		public ParameterCatalogue GetParent() {
			return Parent;
		}

		public object GetId() {
			return Id;
		}

		public object GetCommunicationId() {
			return null;
		}

		public object GetAdditionalId() {
			return null;
		}
	}
}
