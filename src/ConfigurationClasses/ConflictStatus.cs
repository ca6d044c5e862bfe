/*
 * Fixed warning status with priority 150, between ErrorStatus (100) and UpdateStatus (175).
 * Equality compares Name only, so any IStatus named "Warning Status" counts as equal.
 */
using System;
using System.Drawing;
using Configurer.CommonObjects.Interfaces;
using UIThemes;

namespace Configurer.CommonObjects.ConfigurationClasses {
	public sealed class ConflictStatus : IStatus, IEquatable<IStatus> {
		public string Name {
			get { return "Warning Status"; }
		}

		public string Description {
			get { return "Warning"; }
		}

		public int Priority {
			get { return 150; }
		}

		public Bitmap Image {
			get { return Icons16Pixel.ConflictStatus; }
		}

		public bool Equals(IStatus other) {
			return Name == other?.Name;
		}
	}
}
