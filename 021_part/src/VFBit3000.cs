using System;
using System.Globalization;
using System.Text;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// The Bit3000 box (the DSGA): clock module with PLL, generators, analyzers, relays, solid-state switches,
	/// trigger inputs and outputs, an event system and a pattern sequencer, all driven by SCPI. Its devices are
	/// numbered from 0 in the headers (:GEN0, :ANA0, ...).
	/// </summary>
	public class VFBit3000 : VFVisaInstrument
	{
		public VFBit3000()
		{
			Name = "Bit3000";
		}

		public VFBit3000Generator GetGenerator(int index)
		{
			return new VFBit3000Generator(this, index);
		}

		public VFBit3000Analyzer GetAnalyzer(int index)
		{
			return new VFBit3000Analyzer(this, index);
		}

		public VFBit3000Relay GetRelay(int index)
		{
			return new VFBit3000Relay(this, index);
		}

		public VFBit3000SolidStateSwitch GetSolidStateSwitch(int index)
		{
			return new VFBit3000SolidStateSwitch(this, index);
		}

		public VFBit3000TriggerInput GetTriggerInput(int index)
		{
			return new VFBit3000TriggerInput(this, index);
		}

		public VFBit3000TriggerOutput GetTriggerOutput(int index)
		{
			return new VFBit3000TriggerOutput(this, index);
		}

		/// <summary>
		/// Sets the system clock frequency, in Hz.
		/// </summary>
		public void SetFrequency(double frequencyHz)
		{
			SendCommand(":CLOC:FREQ " + frequencyHz.ToString("R", CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Starts the sequencer.
		/// </summary>
		public void Start()
		{
			SendCommand(":SEQ:STAR");
		}

		/// <summary>
		/// Defines a pattern event: it is asserted when the source (an analyzer's Identifier) sees the bit pattern.
		/// </summary>
		public void SetPatternTriggerCondition(string name, string sourceIdentifier, string bitPattern)
		{
			SendCommand(":EVEN:TYPE \"" + name + "\",PATT");
			SendCommand(":EVEN:SOUR \"" + name + "\",\"" + sourceIdentifier + "\"");
			SendCommand(":EVEN:PATT \"" + name + "\",\"" + bitPattern + "\"");
		}

		/// <summary>
		/// The event's bit in the sequencer's event word, as a mask for BRAN.
		/// </summary>
		public UInt32 GetTriggerConditionEventMask(string name)
		{
			return 1u << QueryInt("Event bit", ":EVEN:BIT? \"" + name + "\"");
		}

		/// <summary>
		/// True when the event was asserted since the last query; the query clears the latch.
		/// </summary>
		public bool WasTriggerConditionAssertedSinceLastQuery(string name)
		{
			return QueryBool("Event latch", ":EVEN:LATC? \"" + name + "\"");
		}

		/// <summary>
		/// Defines the named sequencer pattern (a string of '0' and '1') for the sequencer channel.
		/// </summary>
		public void SetDsgaPattern(string name, int sequencerChannel, string bits)
		{
			SendCommand(":SEQ:PATT:DEF \"" + name + "\"," + sequencerChannel + ",\"" + bits + "\"");
		}

		/// <summary>
		/// Loads the sequencer program (lines of labels and PLAY, LOOP, BRAN, GOTO, CLTR), sent as a block.
		/// </summary>
		public void SetDsgaSequence(string program)
		{
			SendBlock(":SEQ:PROG ", Encoding.ASCII.GetBytes(program));
		}

		/// <summary>
		/// Queries a SCPI string ("..." with "" for a quote, line breaks allowed) and returns its text.
		/// </summary>
		public string QueryQuotedString(string command)
		{
			string reply = QueryStringWithoutErrorQuery(command);
			while (reply.StartsWith("\"") && reply.Split('"').Length % 2 == 0)
			{
				reply += "\n" + m_Visa.ReadLine();
			}
			if (Connected)
			{
				CheckForError(command);
			}
			if (reply.Length >= 2 && reply.StartsWith("\"") && reply.EndsWith("\""))
			{
				reply = reply.Substring(1, reply.Length - 2).Replace("\"\"", "\"");
			}
			return reply;
		}
	}
}
