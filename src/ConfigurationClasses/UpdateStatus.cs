/*
 * Fixed update status with priority 175, between the warning (150) and changed (200) statuses.
 * Equality is by Name only, and a null other counts as unequal.
 */
using System;
using System.Drawing;
using Configurer.CommonObjects.Interfaces;
using UIThemes;

namespace Configurer.CommonObjects.ConfigurationClasses {
	public sealed class UpdateStatus : IStatus, IEquatable<IStatus> {
		public string Name {
			get { return "Update"; }
		}

		public string Description {
			get { return "Update description"; }
		}

		public int Priority {
			get { return 175; }
		}

		public Bitmap Image {
			get { return Icons16Pixel.UpdateStatus; }
		}

		public bool Equals(IStatus other) {
			return Name == other?.Name;
		}
	}
}
