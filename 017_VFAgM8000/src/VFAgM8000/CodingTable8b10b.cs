using System;
using System.Collections.Generic;

namespace TelbeRen.DormeDor.Base
{
	/// <summary>
	/// The 8b/10b code (IEEE 802.3 clause 36): decodes a 10-bit symbol, written as '0'/'1' characters in the order
	/// they are sent (abcdei fghj), into its name (D.x.y or a K code) and its 8-bit value HGFEDCBA.
	/// </summary>
	public static class CodingTable8b10b
	{
		/// <summary>
		/// The names of the twelve control symbols (K28.0 to K28.7, K23.7, K27.7, K29.7, K30.7).
		/// </summary>
		public static readonly string[] KCodeNames = { "K28.0", "K28.1", "K28.2", "K28.3", "K28.4", "K28.5", "K28.6", "K28.7", "K23.7", "K27.7", "K29.7", "K30.7" };

		// 5b/6b code of EDCBA = 0..31 with negative running disparity (the positive one is its complement where it differs)
		private static readonly string[] s_Code6b = {
			"100111", "011101", "101101", "110001", "110101", "101001", "011001", "111000",
			"111001", "100101", "010101", "110100", "001101", "101100", "011100", "010111",
			"011011", "100011", "010011", "110010", "001011", "101010", "011010", "111010",
			"110011", "100110", "010110", "110110", "001110", "101110", "011110", "101011" };

		// 3b/4b code of HGF = 0..7 for data and for control symbols, negative running disparity (fghj)
		private static readonly string[] s_Code4bData = { "1011", "1001", "0101", "1100", "1101", "1010", "0110", "1110" };
		private static readonly string[] s_Code4bControl = { "1011", "0110", "1010", "1100", "1101", "0101", "1001", "0111" };
		private const string Code6bK28 = "001111";
		private const string Code4bAlternate7 = "0111";

		private static readonly Dictionary<string, Tuple<string, int>> s_Symbols = CreateSymbols();

		/// <summary>
		/// Decodes a 10-bit symbol; false when it is not a valid symbol.
		/// </summary>
		/// <param name="data">The ten bits, first sent first.</param>
		/// <param name="name">D.x.y or the K code name.</param>
		/// <param name="code">The ten bits as a number, the first sent bit the most significant.</param>
		/// <param name="serial">The 8-bit value HGFEDCBA (y * 32 + x).</param>
		public static bool Get8bSymbol( string data, out string name, out int code, out int serial )
		{
			name = null;
			code = 0;
			serial = 0;
			Tuple<string, int> symbol;
			if (data == null || !s_Symbols.TryGetValue( data, out symbol ))
			{
				return false;
			}
			name = symbol.Item1;
			code = Convert.ToInt32( data, 2 );
			serial = symbol.Item2;
			return true;
		}

		private static Dictionary<string, Tuple<string, int>> CreateSymbols()
		{
			Dictionary<string, Tuple<string, int>> symbols = new Dictionary<string, Tuple<string, int>>();
			for (int x = 0; x < 32; x++)
			{
				for (int y = 0; y < 8; y++)
				{
					Add( symbols, s_Code6b[x], x, y, false, "D." + x + "." + y );
				}
			}
			for (int y = 0; y < 8; y++)
			{
				Add( symbols, Code6bK28, 28, y, true, KCodeNames[y] );
			}
			int[] alternateK = { 23, 27, 29, 30 };
			for (int i = 0; i < alternateK.Length; i++)
			{
				Add( symbols, s_Code6b[alternateK[i]], alternateK[i], 7, true, KCodeNames[8 + i] );
			}
			return symbols;
		}

		/// <summary>
		/// Adds the symbol as it is sent with negative and with positive running disparity. With positive disparity a
		/// block is the complement of its negative form, unless it is balanced (a data block other than 111000 and
		/// 1100). An unbalanced 6b block flips the disparity for the 4b block. D.x.A7 replaces D.x.P7 where P7 would
		/// give five equal bits in a row.
		/// </summary>
		private static void Add( Dictionary<string, Tuple<string, int>> symbols, string code6b, int x, int y, bool control, string name )
		{
			foreach (bool startNegative in new[] { true, false })
			{
				string first = startNegative ? code6b : Complement( code6b, control );
				bool negative = Ones( first ) == 3 ? startNegative : !startNegative;
				bool alternate = y == 7 && ( negative ? ( x == 17 || x == 18 || x == 20 ) : ( x == 11 || x == 13 || x == 14 ) );
				string second = control ? s_Code4bControl[y] : alternate ? Code4bAlternate7 : s_Code4bData[y];
				symbols[first + ( negative ? second : Complement( second, control ) )] = Tuple.Create( name, y * 32 + x );
			}
		}

		private static string Complement( string code, bool control )
		{
			if (!control && Ones( code ) * 2 == code.Length && code != "111000" && code != "1100")
			{
				return code;
			}
			char[] bits = code.ToCharArray();
			for (int i = 0; i < bits.Length; i++)
			{
				bits[i] = bits[i] == '0' ? '1' : '0';
			}
			return new string( bits );
		}

		private static int Ones( string code )
		{
			int ones = 0;
			foreach (char c in code)
			{
				ones += c == '1' ? 1 : 0;
			}
			return ones;
		}
	}
}
