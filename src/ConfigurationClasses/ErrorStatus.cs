/*
 * Fixed error status with priority 100, the lowest of the four status types here. Equality is by
 * Name alone, and a null other compares unequal.
 */
using System;
using System.Drawing;
using Configurer.CommonObjects.Interfaces;
using UIThemes;

namespace Configurer.CommonObjects.ConfigurationClasses {
	public sealed class ErrorStatus : IStatus, IEquatable<IStatus> {
		public string Name {
			get { return "Error"; }
		}

		public string Description {
			get { return "Error description"; }
		}

		public int Priority {
			get { return 100; }
		}

		public Bitmap Image {
			get { return Icons16Pixel.ErrorStatus; }
		}

		public bool Equals(IStatus other) {
			return Name == other?.Name;
		}
	}
}
