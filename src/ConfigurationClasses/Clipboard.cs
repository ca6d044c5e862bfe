/*
 * Keeps an ordered list of clipboard items and finds them by position or by id. Add stores the
 * result of ICloneable.Clone rather than the item itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Configurer.CommonObjects.Interfaces;

namespace Configurer.CommonObjects.ConfigurationClasses {
	public class Clipboard {
		public Clipboard() {
			ClipboardItems = new List<IClipboardItem>();
		}

		private List<IClipboardItem> ClipboardItems { get; set; }

		public int Length {
			get { return ClipboardItems.Count; }
		}

		/// <summary>
		/// Null when the list is empty, and also when the first stored entry is itself null.
		/// </summary>
		public IClipboardItem Head {
			get { return ClipboardItems?.FirstOrDefault(); }
		}

		public void Clear() {
			ClipboardItems.Clear();
		}

		public void Add(IClipboardItem item) {
			// An item that isn't ICloneable, or whose clone isn't an IClipboardItem, ends up
			// stored as a null entry.
			var clone = (item as ICloneable)?.Clone();
			ClipboardItems.Add(clone as IClipboardItem);
		}

		public IClipboardItem GetClipboardItemById(object id) {
			// Null entries and items whose communication id is null never match, so a null id never
			// finds anything.
			return ClipboardItems.FirstOrDefault(clipboardItem => clipboardItem?.GetCommunicationId()?.Equals(id) ?? false);
		}

		/// <summary>
		/// Matches the same way as the communication-id lookup, but on the additional id.
		/// </summary>
		public IClipboardItem GetClipboardItemByAdditionalId(object id) {
			return ClipboardItems.FirstOrDefault(clipboardItem => clipboardItem?.GetAdditionalId()?.Equals(id) ?? false);
		}
	}
}
