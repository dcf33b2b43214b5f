/*
 * The factoring variant of a client: Fullservice or Inhouse. A struct rather than an enum, because
 * the program converts it to and from its display text (combo box, window title) and from the
 * number in the start argument. ToString gives the member name.
 */
using System;

namespace TORDEREL.Factoring.Interfaces
{
	/// <summary>
	/// Factoring-Variante eines Mandanten.
	/// </summary>
	public struct Factors : IEquatable<Factors>
	{
		/// <summary>
		/// Fullservice: the factoring company also keeps the open items (start argument factor 1).
		/// </summary>
		public static readonly Factors ObleZoFullservice = new Factors(1);

		/// <summary>
		/// Inhouse: the client keeps its open items itself (start argument factor 2).
		/// </summary>
		public static readonly Factors ObleZoInhouse = new Factors(2);

		private const string TextFullservice = "ObleZo Fullservice";
		private const string TextInhouse = "ObleZo Inhouse";

		private readonly int value;

		private Factors(int value)
		{
			this.value = value;
		}

		/// <summary>
		/// Any number is accepted; a number that names no variant (0 when the start argument has no
		/// factor) gives a value that equals neither member.
		/// </summary>
		public static explicit operator Factors(int value)
		{
			return new Factors(value);
		}

		public static explicit operator int(Factors factor)
		{
			return factor.value;
		}

		/// <summary>
		/// The display text; empty for a value that names no variant.
		/// </summary>
		public static explicit operator string(Factors factor)
		{
			switch (factor.value)
			{
				case 1:
					return TextFullservice;
				case 2:
					return TextInhouse;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of the string conversion; null or an unknown text gives the value 0.
		/// </summary>
		public static explicit operator Factors(string text)
		{
			switch (text)
			{
				case TextFullservice:
					return ObleZoFullservice;
				case TextInhouse:
					return ObleZoInhouse;
				default:
					return new Factors(0);
			}
		}

		public static bool operator ==(Factors left, Factors right)
		{
			return left.value == right.value;
		}

		public static bool operator !=(Factors left, Factors right)
		{
			return left.value != right.value;
		}

		public bool Equals(Factors other)
		{
			return value == other.value;
		}

		public override bool Equals(object obj)
		{
			return obj is Factors && Equals((Factors)obj);
		}

		public override int GetHashCode()
		{
			return value;
		}

		/// <summary>
		/// The member name ("ObleZoFullservice", "ObleZoInhouse"), or the number for any other value.
		/// </summary>
		public override string ToString()
		{
			switch (value)
			{
				case 1:
					return "ObleZoFullservice";
				case 2:
					return "ObleZoInhouse";
				default:
					return value.ToString();
			}
		}
	}
}
