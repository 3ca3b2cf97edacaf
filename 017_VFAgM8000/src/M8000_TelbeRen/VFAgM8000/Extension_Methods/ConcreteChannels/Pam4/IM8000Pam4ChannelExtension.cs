/*
 * Switches a channel to PAM4 line coding and writes a custom symbol mapping. SetCustomMapping
 * first reads the current symbol mapping and requires CUSTom. It then checks each symbol as
 * exactly two binary characters and all four as distinct. Only after that does it send them
 * comma-joined.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace TelbeRen.DormeDor.Instruments
{
	public static class IM8000Pam4ChannelExtension
	{
		public static void EnablePam4(this IM8000Pam4Channel channel)
		{
			channel.Pam4Channel.LineCoding.Set(M8000LineCodingE.PAM4);
		}


		/// <param name="channel"></param>
		/// <param name="symbol0"></param>
		/// <param name="symbol1"></param>
		/// <param name="symbol2"></param>
		/// <param name="symbol3">Must be in format 0b[0-1]{2} (2 bit binary). e.g. 10, 11</param>
		public static void SetCustomMapping(this IM8000Pam4Channel channel, string symbol0, string symbol1, string symbol2, string symbol3)
		{
			// This check runs before any symbol validation, so a wrong mapping mode is reported
			// even when the symbols are also invalid.
			if (channel.Pam4Channel.SymbolMapping.Get() != M8000SymbolMappingE.CUSTom)
			{
				throw new Exception("Custom mapping is not enabled but tried to set custom mapping values");
			}

			ValidateCustomMappingSymbol(symbol0);
			ValidateCustomMappingSymbol(symbol1);
			ValidateCustomMappingSymbol(symbol2);
			ValidateCustomMappingSymbol(symbol3);

			ValidateDistinctSymbols(symbol0, symbol1, symbol2, symbol3);

			// For example, "00","01","11","10" is sent as "00,01,11,10".
			var parameterEntry = string.Join(",", symbol0, symbol1, symbol2, symbol3);
			channel.Pam4Channel.CustomSymbolMapping.Set(parameterEntry);
		}


		private static void ValidateCustomMappingSymbol(string symbol)
		{
			// Anchored pattern: exactly two characters, each 0 or 1; a null symbol makes
			// Regex.Match throw ArgumentNullException.
			const string binary2BitRegex = @"^[01]{1}[01]{1}$";
			if (!Regex.Match(symbol, binary2BitRegex).Success)
			{
				throw new ArgumentException($"Invalid custom mapping symbol {symbol}. Must be two characters long and only contain 0 and 1");
			}
		}


		private static void ValidateDistinctSymbols(params string[] symbols)
		{
			// Distinct uses ordinal string equality, so "01" given twice fails.
			if (symbols.Count() != symbols.Distinct().Count())
			{
				throw new ArgumentException($"All symbols must be distinct, duplicates are not allowed ({string.Join(",", symbols)})");
			}
		}
	}
}
