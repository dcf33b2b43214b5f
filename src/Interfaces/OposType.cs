/*
 * Document type of an open item. A class with fixed instances instead of an enum, because the
 * program converts it to and from its text ("Rechnung", "RA-Gebühr" ...); every text ToString
 * gives converts back to the same type.
 */
using System;
using System.ComponentModel;

namespace TORDEREL.Factoring.Interfaces
{
	public sealed class OposType
	{
		public static readonly OposType TypeRechnung = new OposType("Rechnung");
		public static readonly OposType TypeGutschrift = new OposType("Gutschrift");
		public static readonly OposType TypeRechtskosten = new OposType("RA-Gebühr");
		public static readonly OposType TypeRueckgabe = new OposType("Rueckgabe");
		public static readonly OposType TypeTeilrechnung = new OposType("Teilrechnung");
		public static readonly OposType TypeSonstigeSollposten = new OposType("sonstige Sollposten");

		private static readonly OposType[] alle =
		{
			TypeRechnung, TypeGutschrift, TypeRechtskosten, TypeRueckgabe, TypeTeilrechnung, TypeSonstigeSollposten
		};

		private readonly string text;

		private OposType(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// The type with this text; null gives null, any other unknown text throws
		/// InvalidEnumArgumentException.
		/// </summary>
		public static explicit operator OposType(string text)
		{
			if (text == null)
				return null;

			foreach (OposType typ in alle)
			{
				if (string.Equals(typ.text, text.Trim(), StringComparison.OrdinalIgnoreCase))
					return typ;
			}
			throw new InvalidEnumArgumentException(string.Format("Unbekannte Belegart '{0}'.", text));
		}

		public static explicit operator string(OposType typ)
		{
			return typ == null ? null : typ.text;
		}

		public static bool operator ==(OposType a, OposType b)
		{
			if (ReferenceEquals(a, b))
				return true;
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return false;
			return a.text == b.text;
		}

		public static bool operator !=(OposType a, OposType b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return this == (obj as OposType);
		}

		public override int GetHashCode()
		{
			return text.GetHashCode();
		}

		public override string ToString()
		{
			return text;
		}
	}
}
