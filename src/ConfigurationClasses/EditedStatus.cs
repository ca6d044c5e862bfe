/*
 * Fixed "Changed" status with priority 200, the highest of the four status types here. Equality
 * compares Name only, and a null other is unequal.
 */
using System;
using System.Drawing;
using Configurer.CommonObjects.Interfaces;
using UIThemes;

namespace Configurer.CommonObjects.ConfigurationClasses {
	public sealed class EditedStatus : IStatus, IEquatable<IStatus> {
		public string Name {
			get { return "Changed"; }
		}

		public string Description {
			get { return "Changed description"; }
		}

		public int Priority {
			get { return 200; }
		}

		public Bitmap Image {
			get { return Icons16Pixel.EditedStatus; }
		}

		public bool Equals(IStatus other) {
			return Name == other?.Name;
		}
	}
}
