using System.Xml;

namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// LTSSM configuration element that can be added to a sequence.
	/// </summary>
	public interface ILtssmConfiguration
	{
		string ElementName { get; }

		/// <summary>
		/// Decides, for each sequence type, whether this element is added to the sequence at all.
		/// </summary>
		bool ShallAddLtssmConfigToSequence( M8000SequenceTypeE sequenceType );

		void SetAttributes( XmlElement configElement, M8000SequenceTypeE sequenceType );
	}
}
