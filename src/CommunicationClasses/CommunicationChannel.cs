/*
 * Describes a communication channel by title, an opaque id and a priority byte that defaults to
 * 255.
 */
namespace Configurer.CommonObjects.CommunicationClasses {
	public class CommunicationChannel {
		private readonly string _title;

		public CommunicationChannel(string title, object id, byte priority = byte.MaxValue) {
			_title = title;
			Priority = priority;
			Id = id;
		}

		public string Title {
			get { return _title; }
		}

		public object Id { get; private set; }

		public byte Priority { get; private set; }

		/// <summary>
		/// Only the title decides equality, so channels with equal titles but different ids or
		/// priorities compare equal and hash alike.
		/// </summary>
		public override bool Equals(object obj) {
			var channel = obj as CommunicationChannel;
			return channel != null && _title == channel.Title;
		}

		public override int GetHashCode() {
			return _title.GetHashCode();
		}
	}
}
