/*
 * Turns a pattern sequence into an M8000 sequence XML document and into the data for the pattern
 * blocks it references. GenerateSequenceData builds the header and coding configuration, then
 * walks the steps through EmitSequence, EmitSubSequence, EmitSequenceLoop and the block emitters,
 * collecting each multiblock container it references. GenerateBlockData encodes one such block's
 * raw bits, using the control flags set by SetM8000Param macros. GenerateBlockFilename names the
 * data files with the same scheme the sequence uses for its pattern sources.
 * UpdateSequenceCodingConfiguration rewrites only the coding configuration of an existing sequence
 * text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Text.RegularExpressions;
using System.Text;
using TelbeRen.DormeDor.Base;


namespace TelbeRen.DormeDor.Instruments
{
  /// <summary>
  /// M8000 sequence generator. Refer to the M8000 sequence file documentation.
  /// </summary>
  public class M8000SequenceGenerator
  {
    const int m_BitsPerByte = 8;  //!< Number of bits per byte.

    /// <summary>
    /// Placeholders $N (block name), $C (channel identifier), $I (1-based block index) and $E
    /// (encoding name) are replaced by ProcessFilenameFormatString; $$ yields a literal $.
    /// </summary>
    string m_FilenameFormatString;  //!< Format string for calculating data filenames.
    /// <summary>
    /// Pattern filename format string. The string may contain format specifications that are replaced in the filenames.
    /// </summary>
    public string FilenameFormatString
    {
      get { return m_FilenameFormatString; }
      set { m_FilenameFormatString = value; }
    }

    /// <summary>
    /// Added to the channel argument in GetRawdataLength, so it selects which channel of a
    /// multiblock description supplies the block length written into the sequence.
    /// </summary>
    int m_SourceChannelNumber;  //!< Channel number in the multiblock description to produce sequences from.
    /// <summary>
    /// Channel number in the multiblock description to produce sequences from.
    /// </summary>
    public int SourceChannelNumber
    {
      get { return m_SourceChannelNumber; }
      set { m_SourceChannelNumber = value; }
    }

    /// <summary>
    /// One pattern element is emitted per identifier for every multiblock block. With more than one
    /// identifier, each pattern is wrapped in a target element whose location is the identifier.
    /// GenerateBlockData also requires at least this many channels in the block.
    /// </summary>
    IList<string> m_ChannelIdentifiers;  //!< Channel identifiers for the generator or analyzer.
    /// <summary>
    /// Channel identifiers for the generator or analyzer.
    /// </summary>
    public IList<string> ChannelIdentifiers
    {
      get { return m_ChannelIdentifiers; }
      set { m_ChannelIdentifiers = value; }
    }

    /// <summary>
    /// Written as the source of the if element for block steps that loop until an external trigger.
    /// </summary>
    string m_TriggerInputChannelIdentifier;  //!< Trigger input channel identifier.
    /// <summary>
    /// Trigger input channel identifier.
    /// </summary>
    public string TriggerInputChannelIdentifier
    {
      get { return m_TriggerInputChannelIdentifier; }
      set { m_TriggerInputChannelIdentifier = value; }
    }

    /// <summary>
    /// Selects the symbolWidth written by GenerateSequenceData. Only 64, 512, 66, 80, 130 and 132
    /// are accepted; any other value makes that method throw.
    /// </summary>
    int m_BlockLengthGranularity;  //!< Block length granularity.
    /// <summary>
    /// Block length granularity.
    /// </summary>
    public int BlockLengthGranularity
    {
      get { return m_BlockLengthGranularity; }
      set { m_BlockLengthGranularity = value; }
    }

    /// <summary>
    /// Chooses the event attribute of external-trigger conditions: Rising gives positiveEdge,
    /// Falling gives negativeEdge, High gives high and any other value gives low.
    /// </summary>
    TriggerTypeE m_TriggerType;
    public TriggerTypeE TriggerType
    {
      get { return m_TriggerType; }
      set { m_TriggerType = value; }
    }
    

    /// <summary>
    /// Constructor.
    /// </summary>
    public M8000SequenceGenerator()
    {
      string productGroup = ProgramInformation.ProductGroup.ToString();
      // With this default, a block named Idle on channel M1.DataOut1 without encoding gives
      // current:<product group>/Idle_M1.DataOut1_NoEncoding.
      m_FilenameFormatString = "current:" + productGroup + "/$N_$C_$E";  // default format string
      // 0 means GetRawdataLength measures channel 0 of each multiblock description.
      m_SourceChannelNumber = 0;  // default: connect to Port A
      m_ChannelIdentifiers = new List<string> { "M1.DataOut1" };  // default: M1.DataOut1
      m_TriggerInputChannelIdentifier = "SysInA"; // default: system input A
      m_BlockLengthGranularity = 64;  // default: 64 bit granularity for data generator sequences
      m_TriggerType = TriggerTypeE.Rising;
    }


    /// <summary>
    /// Processes a multiblock pattern sequence and returns the generated Block instances. All blocks
    /// should be written out as actual pattern files. The .m82s is written to the output
    /// </summary>
    public PatternBlock[] GenerateSequenceData(TextWriter output, PatternSequence sequence, M8000SequenceTypeE sequenceType, PatternEncodingE encoding, JBertSymbolFramePresetE symbolPreset, string xmlNamespace, M8000PhyProtocol phyProtocol, ILtssmConfiguration linkTrainingConfig = null, M8000SequenceControl sequenceControl = null)
    {
      // Filled by the block emitters with each referenced multiblock container once, in order of
      // first use. PRBS, clock and link-training blocks are not added. The document is built in
      // memory and only written to output at the end, so an exception thrown while building leaves
      // output untouched.
      List<PatternBlock> blockList = new List<PatternBlock>();  // keep track of which blocks are emitted into the sequence

      // create a new XML document with an M8000 sequence file
      XmlDocument xmlDocument = new XmlDocument();
      // Each child below is created with DocumentElement.NamespaceURI, so it is in the same
      // namespace as this root element.
      XmlElement rootElement = xmlDocument.CreateElement("sequenceDefinition");
      rootElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
      rootElement.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
      rootElement.SetAttribute("xmlns", xmlNamespace);
      xmlDocument.AppendChild(rootElement);
      // The declaration names the encoding of output, so the header matches the bytes the
      // TextWriter produces. It is inserted before the root because a declaration has to come
      // first in the document.
      xmlDocument.InsertBefore(xmlDocument.CreateXmlDeclaration("1.0", output.Encoding.BodyName, null), rootElement);

      // basic header information for the sequence
      XmlNode versionNode = xmlDocument.CreateElement("version", xmlDocument.DocumentElement.NamespaceURI);
      versionNode.InnerText = "1.0.0";
      rootElement.AppendChild(versionNode);

      XmlNode descriptionNode = xmlDocument.CreateElement("description", xmlDocument.DocumentElement.NamespaceURI);
      descriptionNode.InnerText = "Automatically Generated M8000 " + sequenceType + " Sequence";
      rootElement.AppendChild(descriptionNode);

      // phyProtocol is written only for analyzer sequences. Underscores in the enum name are
      // turned into spaces, so a member A_B becomes "A B".
      if (sequenceType == M8000SequenceTypeE.Analyzer && phyProtocol != M8000PhyProtocol.None)
      {
        XmlElement phyProtocolNode = xmlDocument.CreateElement("phyProtocol", xmlDocument.DocumentElement.NamespaceURI);
        phyProtocolNode.SetAttribute("name", String.Format("{0}", phyProtocol).Replace('_', ' '));
        rootElement.AppendChild(phyProtocolNode);
      }

      // The configuration object decides whether it applies to this sequence type. It also
      // supplies its element name and fills that element's attributes.
      if (linkTrainingConfig != null && linkTrainingConfig.ShallAddLtssmConfigToSequence(sequenceType))
      {
        var linkTrainingConfigurationsNode = xmlDocument.CreateElement(@"linkTrainingConfigurations", xmlDocument.DocumentElement.NamespaceURI);
        var linkTrainingConfigurationNode = xmlDocument.CreateElement(linkTrainingConfig.ElementName, xmlDocument.DocumentElement.NamespaceURI);
        linkTrainingConfig.SetAttributes(linkTrainingConfigurationNode, sequenceType);
        linkTrainingConfigurationsNode.AppendChild(linkTrainingConfigurationNode);
        rootElement.AppendChild(linkTrainingConfigurationsNode);
      }

      // coding configuration (Q/QA/QD sequences only)
      AddCodingConfiguration(xmlDocument, rootElement, encoding, symbolPreset, sequence.ScramblerSeed);

      // symbol width (not written when it is 1)
      XmlNode symbolWidthNode = xmlDocument.CreateElement("symbolWidth", xmlDocument.DocumentElement.NamespaceURI);
      // AddCodingConfiguration ran before symbolWidth, controls and sequence existed, so it
      // appended the coding node after the header, and these elements follow it. Granularities 64
      // and 512 both map to width 1, which is left out. 80 bits gives 10, while 66, 130 and 132
      // give the same number. An unlisted granularity throws before anything is written.
      switch (m_BlockLengthGranularity)
      {
        case 64: symbolWidthNode.InnerText = "1"; break;      // 1 byte wide symbols
        case 512: symbolWidthNode.InnerText = "1"; break;     // 1 bit wide symbols
        case 66: symbolWidthNode.InnerText = "66"; break;     // 64b66b
        case 80: symbolWidthNode.InnerText = "10"; break;     // 8b10b
        case 130: symbolWidthNode.InnerText = "130"; break;   // 128b130b
        case 132: symbolWidthNode.InnerText = "132"; break;   // 128b132b
        default: throw new ArgumentException("Invalid granularity for M8000: " + m_BlockLengthGranularity.ToString() + " bit");
      }
      if (symbolWidthNode.InnerText != "1")
        rootElement.AppendChild(symbolWidthNode);

      // The controls element is written only when a control object is given, and that object fills
      // the element's content itself.
      if (sequenceControl != null)
      {
        XmlNode controlsNode = xmlDocument.CreateElement("controls", xmlDocument.DocumentElement.NamespaceURI);
        sequenceControl.ToXml(xmlDocument, controlsNode);
        rootElement.AppendChild(controlsNode);
      }


      // sequence contents (sub)node
      XmlNode sequenceNode = xmlDocument.CreateElement("sequence", xmlDocument.DocumentElement.NamespaceURI);
      rootElement.AppendChild(sequenceNode);

      // recursively add the sequence, including loops and blocks
      if (sequenceType == M8000SequenceTypeE.Generator)
      {
        // Depth 4 is the nesting budget. EmitSequenceLoop lowers it by one for every non-infinite
        // loop and throws once it is below 1; a looped block also needs at least 1. Generator
        // sequences pass false, so only steps marked Sync get a sync.
        EmitSequence(xmlDocument, sequenceNode, sequence, sequence.Sequence, blockList, 4, sequenceType, false);
      }
      else
      {
        // if there is no sync step in the main sequence
        // a sequence with a downsampled start block is generated.
        // This is mandatory for Jitter Bert.
        SequenceStep[] analyzerSequence = sequence.GetAnalyzerSequence();
        // sync is true only when no step at any depth is marked Sync. It is then consumed by the
        // first normal block EmitSequenceBlock emits, which gets sync="true". The two special
        // analyzer layouts chosen in EmitSequence don't use it.
        bool sync = !SequenceContainsSync(analyzerSequence);

        EmitSequence(xmlDocument, sequenceNode, sequence, analyzerSequence, blockList, 4, sequenceType, sync);
      }

      // write out the sequence document
      using (XmlTextWriter writer = new XmlTextWriter(output))
      {
        // Disposing the XmlTextWriter also closes output, so the caller cannot keep writing to it
        // after this call.
        writer.Formatting = Formatting.Indented;
        writer.Indentation = 2;
        xmlDocument.WriteTo(writer);
        writer.Flush();
      }

      return blockList.ToArray();
    }

    // returns true if the sequence of a sequence contains a sync mark
    bool SequenceContainsSync(IEnumerable<SequenceStep> sequenceSteps)
    {
      // Searches depth first through loop sub-sequences and returns true if any pattern step at
      // any depth has Sync. It keeps scanning after a hit, so the whole tree is visited. An empty
      // sequence returns false.
      bool retVal = false;
      foreach (SequenceStep step in sequenceSteps)
      {
        if (step is PatternSequenceStep patternStep)
        {
          if (patternStep.Sync)  // sync found
            retVal = true;
        }

        if (step is LoopSequenceStep loopStep)
        {
          if (SequenceContainsSync(loopStep.SubSequence))
            retVal = true;
        }
        
      }

      return retVal;
    }


    /// <summary>
    /// Processes a multiblock pattern sequence and updates the coding configurations in the sequence
    /// </summary>
    public string UpdateSequenceCodingConfiguration(string sequence, JBertSymbolFramePresetE symbolPreset, string xmlNamespace)
    {
      XmlDocument document = new XmlDocument();
      // LoadXml throws on text that isn't well-formed XML. The input string itself is never
      // modified.
      document.LoadXml(sequence);

      // we need this to make selectSingleNode happy
      var nsmgr = new XmlNamespaceManager(document.NameTable);
      // The loaded document has a default namespace, so XPath needs a prefix bound to it; the
      // unprefixed paths would match nothing. xmlNamespace has to equal that namespace, otherwise
      // rootNode is null.
      nsmgr.AddNamespace("m8ds", xmlNamespace);


      XmlNode rootNode = document.SelectSingleNode("/m8ds:sequenceDefinition", nsmgr);

      // Encoding and scrambler seed are read from the old codingConfigurations before it is
      // removed, so only the symbol preset changes. Without an old node the encoding stays
      // NoEncoding, and AddCodingConfiguration then adds nothing, leaving the sequence without a
      // coding configuration.
      XmlNode oldNode = rootNode.SelectSingleNode("./m8ds:codingConfigurations", nsmgr);
      PatternEncodingE encoding = PatternEncodingE.NoEncoding;
      uint? scramblerSeed = null;
      if (oldNode != null)
      {
        encoding = GetEncodingFromCodingConfiguration(oldNode);
        scramblerSeed = GetScramblerSeedFromCodingConfiguration(oldNode);
        oldNode.ParentNode.RemoveChild(oldNode);
      }


      // AddCodingConfiguration inserts the new node before the first symbolWidth, controls or
      // sequence child, which puts it back where the removed node was.
      AddCodingConfiguration(document, rootNode, encoding, symbolPreset, scramblerSeed);

      // write out the sequence document
      StringWriter output = new StringWriter();
      using (XmlTextWriter writer = new XmlTextWriter(output))
      {
        writer.Formatting = Formatting.Indented;
        writer.Indentation = 2;
        document.WriteTo(writer);
        writer.Flush();
      }
      // The StringWriter is closed together with the XmlTextWriter, but ToString still returns the
      // collected text.
      return output.ToString();
    }


    /// <summary>
    /// Write parameterization to a .m82d file.
    /// </summary>
    public long GenerateBlockData(BinaryWriter output, PatternBlock block, PatternEncodingE encoding, int channel, int sequenceBlockCount, out PatternFormatE format)
    {
      // The returned count's unit follows the path taken. Unencoded data counts bits, 8b10b counts
      // 10-bit symbols, and the 128b encodings count 130- or 132-bit blocks. PRBS and
      // link-training blocks write nothing and return 0.
      long dataWritten = 0;
      format = PatternFormatE.Hex;
      // Multiblock containers keep their per-channel data inside this single description.
      if (block.Descriptions.Count != 1)
        throw new Exception("Invalid block definition for \"" + block.Name + "\"");

      PatternBlockDescription description = block.Descriptions[0];
      // PRBS and link-training descriptions leave output untouched. Every description type other
      // than these and a multiblock container, including a hardware clock, throws below.
      if (description is HardwarePrbsDescription)
      {
        // no data, all handled by M8000
      }
      else if (description is ILTDescription)
      {
        // no data, all handled by M8000
      }
      else if (description is MultiblockContainerDescription)  // multiblock containers
      {
        MultiblockContainerDescription multiblockDescription = (MultiblockContainerDescription)description;
        // The total length is measured on channel SourceChannelNumber. It alone decides between
        // hex and five-state output for every raw description that follows.
        int lengthInBits = GetRawdataLength(multiblockDescription, 0);
        if (lengthInBits <= 0)
          throw new Exception("Invalid block in the sequence (\"" + block.Name + "\" contains no data)");

        // Each configured channel identifier needs a channel in the description; more channels
        // than identifiers is accepted.
        if (multiblockDescription.Channels.Count < ChannelIdentifiers.Count)
          throw new Exception("Invalid block in the sequence (\"" + block.Name + "\" has too few channels defined)");

        // Carry shared by every hex-encoded raw description of this block. Bits that don't
        // complete a group of eight are held here and prepended to the next description's bits, so
        // a single description need not end on an 8-bit boundary.
        StringBuilder dataAndCtrlBits = new StringBuilder();
        // Parameters start at their defaults for each call and are changed in place by macros. A
        // SetM8000Param macro therefore only affects raw data that follows it in the channel's
        // description list.
        M8000Params parameters = new M8000Params();
        // Descriptions are read from Channels[channel] directly, while the length above comes from
        // channel SourceChannelNumber.
        foreach (PatternBlockDescription channelDescription in multiblockDescription.Channels[channel].Descriptions)
        {
          if (channelDescription is MacroDescription)
            UpdateM8000Params(ref parameters, channelDescription as MacroDescription);
          else if (channelDescription is RawdataDescription)
          {
            // emit data
            RawdataDescription rawData = channelDescription as RawdataDescription;
            if (encoding == PatternEncodingE.NoEncoding)
            {
              // Whole bytes use the hex layout of three bytes per eight data bits. Otherwise every
              // bit is written as three bytes (data, mask, squelch) and format reports
              // BinaryFiveState. Example: 64 bits give 24 bytes in hex layout, while 63 bits give
              // 189 bytes in five-state layout.
              if (lengthInBits % 8 == 0)
              {
                dataWritten = GetDataAsHexPattern(output, dataWritten, parameters, rawData, dataAndCtrlBits);
              }
              else
              {
                format = PatternFormatE.BinaryFiveState;
                dataWritten = GetDataAsBitPattern(output, dataWritten, parameters, rawData);
              }
            }
            // 8b10b encoded data
            else if (encoding == PatternEncodingE.Encoding8b10b) 
            {
              dataWritten = GetDataAs8b10bPattern(output, dataWritten, parameters, rawData);
            }
            // 128b130
            else if (encoding == PatternEncodingE.Encoding128b130b)
            {
              dataWritten = GetDataAs128b130bPattern(output, dataWritten, parameters, rawData);
            }
            // 128b132
            else if (encoding == PatternEncodingE.Encoding128b132b)
            {
              dataWritten = GetDataAs128b132bPattern(output, dataWritten, parameters, rawData);
            }
            else
            {
              // Only no encoding, 8b10b, 128b130b and 128b132b are handled; any other encoding
              // throws on the first raw description.
              throw new Exception("Encoding scheme \"" + encoding.ToString() + "\" is not supported by the M8000");
            }
          }
          else
            throw new Exception("Invalid block in M8000 data block");
        }
      }
      else
        throw new Exception("Invalid block in the sequence (\"" + block.Name + "\" doesn't contain PRBS or raw data)");

      return dataWritten;
    }

    /// <summary>
    /// Adds the data length in bits to the running count and writes three BinaryWriter booleans per
    /// bit, one byte each: the data bit, then Mask, then Squelch. Any character other than '0'
    /// counts as a 1 bit. Mask and Squelch are the same for the whole description.
    /// </summary>
    static long GetDataAsBitPattern(BinaryWriter output, long nOSymbols, M8000Params parameters, RawdataDescription rawData)
    {
      int dataSize = rawData.LengthInBits;
      nOSymbols += dataSize;

      // handle leftover bits
      string bits = rawData.GetBinData();
      for (int j = 0; j < bits.Length; ++j)
      {
        bool bit = (bits[j] != '0' ? true : false);
        output.Write(bit);
        output.Write(parameters.Mask);
        output.Write(parameters.Squelch);
      }

      return nOSymbols;
    }

    /// <summary>
    /// Each data bit is paired with the two control bits Mask and Squelch, so eight data bits
    /// become a 24-character bit string that CombineBitsToBytes writes as three bytes. carry holds
    /// such triples, three characters per bit, for bits that didn't complete a group of eight. The
    /// return value is the running bit count plus this description's length.
    /// </summary>
    static long GetDataAsHexPattern(BinaryWriter output, long nOSymbols, M8000Params parameters, RawdataDescription rawData, StringBuilder carry)
    {
      int dataSize = rawData.LengthInBits;
      nOSymbols += dataSize;
   

      string bits = rawData.GetBinData();
      // The first character is Mask and the second is Squelch. Both stay constant for this
      // description because parameters change only between descriptions.
      string ctrlBits = (parameters.Mask ? "1" : "0") + (parameters.Squelch ? "1" : "0");

      /* 
       * Step 1 - Create a byte which consists of 8 bit raw data and 16 bit ctrlword.
       *          This includes take the numbers of bits out of the carry string.
       *          This step is done, as intended by the Manufacturer with
       *          Step 1a - Create byte out of carry bits and new bits
       *          Step 1b - Create byte complette only out of new bits
       * 
       * Step 2 - write so far created bytes in ouput. bytes are created this way:
       *          for i=0 .. 7
       *          BYTE[i] = raw_data_bit_i + ctrl_data_word.
       *                 
       * Step 3 - Fill the leftover bits in carry. Why? Because the m8000 ignores the bit boundrys.
       */

      //create Stringbuilder with the length of 24 (a convertation from bit to byte and adding 16 ctrlbits)
      StringBuilder bitCtrlByte = new StringBuilder(24);

      /*
       *  Calculate leftover
       *  if exist, number of phantom bits in carry (combination of ctrl bits and carry empty bits) / 3 
       */
      // Example: carry[CTRL_A][CTRL_B] - {01} {00}

      //integer division to get number of carry bits

      int emptyCarryBits = 0;
      //Create byte out of carry bits and phantom bits if exist
      if (carry.Length / 3 > 0)
      {
        // carry holds three characters per pending bit, so carry.Length / 3 is the number of
        // pending bits and emptyCarryBits is how many new bits complete the group of eight.
        // Example: 5 pending bits (15 characters) take 3 new bits, giving 15 + 9 = 24 characters.
        emptyCarryBits = 8 - carry.Length / 3;
        bitCtrlByte.Append(carry);
        // Example: [CARRY_BIT_0][CTRL_A][CTRL_B][CARRY_BIT_1][CTRL_A][CTRL_B]...
        // Left bits are after convert
        // Example: [OLD_BIT_0][CTRL_A][CTRL_B][OLD_BIT_1][CTRL_A][CTRL_B]...[OLD_BIT_5][CTRL_A][CTRL_B] ...

        CovertToBitString(bitCtrlByte, ctrlBits, bits, 0, emptyCarryBits);

        CombineBitsToBytes(output, bitCtrlByte);

        carry.Clear(); //delete carry
        bitCtrlByte.Clear(); // make bitCtrlByte empty for next step
      }

      /*
       * Now the data has to be separate in bytes where each byte contains 8 bits and 16 controll bits
       * when the are no left bits the left bits are going to carry
       */

      //step 1b: create byte complete only out of new bits
      // Example bite stream: [DATA_BIT_0][CTRL_A][CTRL_B][DATA_BIT_1][CTRL_A][CTRL_B]...[DATA_BIT_5][CTRL_A][CTRL_B]....
      int lastIterationIndex = emptyCarryBits;
      // Full groups start after the bits used to complete the carry, and i <= dataSize - 8 stops
      // before a partial group. Example: no carry and 20 bits write the groups at 0 and 8, leaving
      // lastIterationIndex at 16.
      for (int i = emptyCarryBits; i <= dataSize - 8; i = i + 8)
      {
        CovertToBitString(bitCtrlByte, ctrlBits, bits, i, 8);
        
        //write bytes in output
        CombineBitsToBytes(output, bitCtrlByte);

        bitCtrlByte.Clear(); //make bitCtrlByte empty for next step
        lastIterationIndex = i + 8;
      }
      
      // Remaining bits (4 in the example above, 12 characters) go to carry for the next raw
      // description of the block. When nothing remains, carry is emptied so no stale bits are
      // prepended later.
      if (lastIterationIndex < dataSize)
      {
        // when we have some bits left do:

        // bits left
        CovertToBitString(bitCtrlByte, ctrlBits, bits, lastIterationIndex,
                          dataSize - lastIterationIndex);

        carry.Append(bitCtrlByte);
        bitCtrlByte.Clear(); //delete bitCtrlByte
      }
      else
      {
        carry.Clear();        
      }
      
      return (nOSymbols);
    }

    /// <summary>
    /// Cuts the 24-character string into three 8-character pieces and reads each as a base-2 byte
    /// whose first character is the most significant bit. With data bits d0 to d7 and control bits
    /// m and s, the first byte is d0 m s d1 m s d2 m.
    /// </summary>
    static void CombineBitsToBytes(BinaryWriter output, StringBuilder dataAndCtrlWord)
    {
      // data: 24 Zeichen (3 bytes);
      if (dataAndCtrlWord.Length != 24)
      {
        // Any other length means the caller didn't build exactly eight data bits with their
        // control pairs; the exception is thrown before anything is written.
        throw new ArgumentException("Expect three bytes.");
      }

      byte[] bytes = new byte[3];
      for (int dataCounter = 0; dataCounter < 3; ++dataCounter)
      {
        bytes[dataCounter] = Convert.ToByte(dataAndCtrlWord.ToString().Substring(dataCounter * 8, 8), 2);
      }
      
      // write to ouput file
      output.Write(bytes);
    }

    /// <summary>
    /// Appends numberOfBits entries, each made of the raw bit at startIndex plus offset followed by
    /// the control pair, so the result grows by three characters per bit. Example: bits "10" with
    /// control "01" give "101001".
    /// </summary>
    static void CovertToBitString(StringBuilder result, string ctrlBits, string rawBinData, int startIndex, int numberOfBits)
    {
      for (int innerCounter = 0; innerCounter < numberOfBits; innerCounter++)
      {
        result.Append(rawBinData.Substring(startIndex + innerCounter, 1)); //raw bit
        result.Append(ctrlBits); //ctrlbits
      }
    }

    /// <summary>
    /// Turns each 10-bit code group into a two-byte record. The first byte holds the decoded value;
    /// the second holds the control flags, with bit 0x80 marking a K symbol. Returns the running
    /// count plus the number of 10-bit symbols, so 40 bits add 4 and write 8 bytes.
    /// </summary>
    static long GetDataAs8b10bPattern(BinaryWriter output, long nOSymbols, M8000Params parameters, RawdataDescription rawData)
    {
      int dataSize = rawData.LengthInBits;
      // The length must be a whole number of 10-bit symbols; otherwise nothing is written.
      if (dataSize % 10 > 0)
      {
        throw new Exception("Data not given in 10b granularity (note that M8000 parameters can only be changed at 130b boundaries as well)");
      }

      string bits = rawData.GetBinData();

      nOSymbols += dataSize / 10;

      string data;
      // Flags go into the second byte once per description: Mask 0x20, Squelch 0x10, scrambler
      // enabled 0x08 (set when BypassScrambler is false), PauseScrambler 0x04, ResetScrambler 0x02
      // and StartOfFrame 0x01. Example: default parameters give 0x00, while Mask with the
      // scrambler enabled gives 0x28.
      byte[] symbol = new byte[2];

      // create invariant control bits
      if (parameters.Mask)
        symbol[1] |= 0x20;
      if (parameters.Squelch)
        symbol[1] |= 0x10;

      if (!parameters.BypassScrambler)
        symbol[1] |= 0x08;
      if (parameters.PauseScrambler)
        symbol[1] |= 0x04;
      if (parameters.ResetScrambler)
        symbol[1] |= 0x02;

      // Parity, DC-balance, byte-0 bypass and scrambler-state flags have no bit in the 8b10b
      // record, so setting any of them is rejected before data is written.
      if (parameters.BypassByte0Scrambler || parameters.DcBalancing || parameters.ResetDcBalance || parameters.SendScramblerState || parameters.ResetParity || parameters.PauseParity)
        throw new InvalidOperationException("Invalid M8000 pattern parameters for 8b10b-encoding");
      if (parameters.StartOfFrame)
        symbol[1] |= 0x01;

      for (int i = 0; i < dataSize; i += 10)
      {
        // A squelched description writes a zero value and clears the K flag for every symbol
        // without decoding its bits, so code groups are not checked in that case.
        if (parameters.Squelch)
        {
          symbol[0] = 0;
          symbol[1] &= 0x7F;
        }
        else
        {
          // Each 10-character slice is looked up by Get8bSymbol as a K or D symbol; a slice it
          // cannot find throws.
          data = bits.Substring(i, 10);
          string name;
          int code;
          int serial;
          // decode symbol as K- or D-symbol
          if (CodingTable8b10b.Get8bSymbol(data, out name, out code, out serial))
          {
            if (name.StartsWith("K"))
            { // convert serial code to full code
              // K symbols get their byte by matching the name against the KCodeNames table by
              // position. A K name that equals none of the first twelve entries throws.
              if (name == CodingTable8b10b.KCodeNames[0])
                code = 0x1C;
              else if (name == CodingTable8b10b.KCodeNames[1])
                code = 0x3C;
              else if (name == CodingTable8b10b.KCodeNames[2])
                code = 0x5C;
              else if (name == CodingTable8b10b.KCodeNames[3])
                code = 0x7C;
              else if (name == CodingTable8b10b.KCodeNames[4])
                code = 0x9C;
              else if (name == CodingTable8b10b.KCodeNames[5])
                code = 0xBC;
              else if (name == CodingTable8b10b.KCodeNames[6])
                code = 0xDC;
              else if (name == CodingTable8b10b.KCodeNames[7])
                code = 0xFC;
              else if (name == CodingTable8b10b.KCodeNames[8])
                code = 0xF7;
              else if (name == CodingTable8b10b.KCodeNames[9])
                code = 0xFB;
              else if (name == CodingTable8b10b.KCodeNames[10])
                code = 0xFD;
              else if (name == CodingTable8b10b.KCodeNames[11])
                code = 0xFE;
              else
                throw new InvalidOperationException("Invalid 10b symbol: \"" + data + "\"");
              // The K byte goes through VFMath.Revert with width 8 and bit 0x80 is set. Data
              // symbols pass the table's serial value through the same call and clear the flag, so
              // the flag always matches the current symbol.
              symbol[0] = (byte)VFMath.Revert((uint)code, 8);
              symbol[1] |= 0x80;
            }
            else
            {
              symbol[0] = (byte)VFMath.Revert((uint)serial, 8);
              symbol[1] &= 0x7F;
            }
          }
          else
          {
            throw new InvalidOperationException("Invalid 10b symbol: \"" + data + "\"");
          }
        }
        // The same two-byte array is reused for every symbol, so the flags set above carry over
        // and only byte 0 and bit 0x80 change.
        output.Write(symbol);
      }

      return nOSymbols;
    }

    /// <summary>
    /// Writes each 130-bit block as an 18-byte record. Bytes 0 to 15 hold the first 128 bits, byte
    /// 16 holds the last two bits in its top two bits and six control flags below, and byte 17
    /// holds six more flags. Returns the running count plus the block count, so 260 bits add 2 and
    /// write 36 bytes.
    /// </summary>
    static long GetDataAs128b130bPattern(BinaryWriter output, long nOSymbols, M8000Params parameters, RawdataDescription rawData)
    {
      int dataSize = rawData.LengthInBits;
      if (dataSize % 130 > 0)
      {
        throw new Exception("Data not given in 130b granularity (note that M8000 parameters can only be changed at 130b boundaries as well)");
      }

      string bits = rawData.GetBinData();

      nOSymbols += dataSize / 130;

      string data;
      byte[] symbol = new byte[18];
      // Byte 16: Mask 0x20, Squelch 0x10, ResetScrambler 0x08, PauseScrambler 0x04,
      // BypassScrambler 0x02, BypassByte0Scrambler 0x01. Byte 17: DcBalancing 0x80, ResetDcBalance
      // 0x40, SendScramblerState 0x20, ResetParity 0x10, PauseParity 0x08, StartOfFrame 0x04.
      // BypassScrambler sets its bit directly, so default parameters give 0x02 in byte 16.
      symbol[16] = 0x00;
      symbol[17] = 0x00;

      // create invariant control bits
      if (parameters.Mask)
        symbol[16] |= 0x20;
      if (parameters.Squelch)
        symbol[16] |= 0x10;

      if (parameters.ResetScrambler)
        symbol[16] |= 0x08;
      if (parameters.PauseScrambler)
        symbol[16] |= 0x04;
      if (parameters.BypassScrambler)
        symbol[16] |= 0x02;
      if (parameters.BypassByte0Scrambler)
        symbol[16] |= 0x01;

      if (parameters.DcBalancing)
        symbol[17] |= 0x80;
      if (parameters.ResetDcBalance)
        symbol[17] |= 0x40;
      if (parameters.SendScramblerState)
        symbol[17] |= 0x20;
      if (parameters.ResetParity)
        symbol[17] |= 0x10;
      if (parameters.PauseParity)
        symbol[17] |= 0x08;
      if (parameters.StartOfFrame)
        symbol[17] |= 0x04;

      for (int i = 0; i < dataSize; i += 130)
      {
        data = bits.Substring(i, 130);
        for (int s = 0; s < 16; s++)
        {
          // Each 8-character slice is read as base 2, with its first character as the most
          // significant bit.
          symbol[s] = Convert.ToByte(data.Substring(s * 8, 8), 2);
        }
        // Masking with 0x3F keeps the control flags and replaces only the top two bits, so the
        // trailing bits of the previous block don't leak into this one. Example: trailing bits
        // "10" with only BypassScrambler set give 0x80 | 0x02 = 0x82.
        symbol[16] = (byte)((symbol[16] & 0x3F) | Convert.ToByte(data.Substring(128, 2), 2) << 6);
        output.Write(symbol);
      }

      return nOSymbols;
    }

    /// <summary>
    /// Uses the same 18-byte record as the 128b130b writer, but the four bits after the 128 payload
    /// bits fill the top half of byte 16. Only four flags fit there: Mask 0x08, Squelch 0x04,
    /// ResetScrambler 0x02 and PauseScrambler 0x01. The other eight flags move to byte 17, from
    /// BypassScrambler 0x80 down to StartOfFrame 0x01.
    /// </summary>
    static long GetDataAs128b132bPattern(BinaryWriter output, long nOSymbols, M8000Params parameters, RawdataDescription rawData)
    {
      int dataSize = rawData.LengthInBits;
      if (dataSize % 132 > 0)
      {
        throw new Exception("Data not given in 132b granularity (note that M8000 parameters can only be changed at 132b boundaries as well)");
      }

      string bits = rawData.GetBinData();

      nOSymbols += dataSize / 132;

      string data;
      byte[] symbol = new byte[18];
      symbol[16] = 0x00;
      symbol[17] = 0x00;

      // create invariant control bits
      if (parameters.Mask)
        symbol[16] |= 0x08;
      if (parameters.Squelch)
        symbol[16] |= 0x04;

      if (parameters.ResetScrambler)
        symbol[16] |= 0x02;
      if (parameters.PauseScrambler)
        symbol[16] |= 0x01;
      if (parameters.BypassScrambler)
        symbol[17] |= 0x80;
      if (parameters.BypassByte0Scrambler)
        symbol[17] |= 0x40;

      if (parameters.DcBalancing)
        symbol[17] |= 0x20;
      if (parameters.ResetDcBalance)
        symbol[17] |= 0x10;
      if (parameters.SendScramblerState)
        symbol[17] |= 0x08;
      if (parameters.ResetParity)
        symbol[17] |= 0x04;
      if (parameters.PauseParity)
        symbol[17] |= 0x02;
      if (parameters.StartOfFrame)
        symbol[17] |= 0x01;

      for (int i = 0; i < dataSize; i += 132)
      {
        data = bits.Substring(i, 132);
        for (int s = 0; s < 16; s++)
        {
          symbol[s] = Convert.ToByte(data.Substring(s * 8, 8), 2);
        }
        // Example: trailing bits "1010" with default parameters give 0xA0 in byte 16, while
        // BypassScrambler sets 0x80 in byte 17.
        symbol[16] = (byte)((symbol[16] & 0x0F) | Convert.ToByte(data.Substring(128, 4), 2) << 4);
        output.Write(symbol);
      }

      return nOSymbols;
    }

    /// <summary>
    /// Write parameterization to a .m82d file.
    /// </summary>
    public long GenerateBlockData(StringBuilder output, PatternBlock block,
                                   int channel, int sequenceBlockCount,
                                   out PatternFormatE format, 
                                   PatternEncodingE encoding = PatternEncodingE.NoEncoding)
    {
      // Runs the binary overload into a memory stream and appends its bytes as text. Hex format
      // gives two uppercase hex digits per byte, so bytes 0x4A and 0x01 give "4A01".
      // BinaryFiveState gives one base-2 digit per byte, since those bytes are 0 or 1.
      long nOSymbols;

      using (var oStream = new BinaryWriter(new MemoryStream()))
      {
        nOSymbols = GenerateBlockData(oStream, block, encoding, channel, sequenceBlockCount, out format);

        // The stream is rewound before reading because writing left its position at the end.
        oStream.BaseStream.Position = 0;
        do
        {
          if (format == PatternFormatE.Hex)
          {
            output.Append(oStream.BaseStream.ReadByte().ToString("X2"));
          }
          else if (format == PatternFormatE.BinaryFiveState)
          {
            output.Append(Convert.ToString(oStream.BaseStream.ReadByte(), 2));
          }
          else
          {
            throw new NotImplementedException();
          }
        } while (oStream.BaseStream.Position < oStream.BaseStream.Length);
      }
      return nOSymbols;
    }


    /// <summary>
    /// Generates a filename according to the m_FilenameFormatString.
    /// </summary>
    /// <param name="sequence">The sequence.</param>
    /// <param name="block">The block.</param>
    /// <param name="channelIdentifier">Channel identifier.</param>
    public string GenerateBlockFilename(PatternSequence sequence, PatternBlock block, string channelIdentifier, PatternEncodingE encoding)
    {
      // Without a sequence or block, the name uses block name "empty", channel "0" and index 0.
      // Otherwise the index is the block's 1-based position found by name, or empty when the name
      // is not found.
      if (sequence == null || block == null)
        return this.ProcessFilenameFormatString(m_FilenameFormatString, "empty", "0", 0, encoding);
      else
        return this.ProcessFilenameFormatString(m_FilenameFormatString, block.Name, channelIdentifier, this.GetBlockNumber(sequence, block), encoding);
    }


    /// <summary>
    /// Returns the encoding of the first b128b130 or b8b10 child. Any other child, or none, gives
    /// NoEncoding, so such a configuration is not carried over by
    /// UpdateSequenceCodingConfiguration.
    /// </summary>
    PatternEncodingE GetEncodingFromCodingConfiguration(XmlNode codingConfigurationNode)
    {
      foreach (XmlNode childNode in codingConfigurationNode.ChildNodes)
      {
        if (childNode.Name == "b128b130")
          return PatternEncodingE.Encoding128b130b;
        if (childNode.Name == "b8b10")
          return PatternEncodingE.Encoding8b10b;
        
      }

      return PatternEncodingE.NoEncoding;
    }

    /// <summary>
    /// Only a scrambler element under b128b130 is read, so an 8b10b scrambler is never reused. The
    /// first scrambler found decides, and a resetValue that doesn't parse as an unsigned 32-bit
    /// number gives null.
    /// </summary>
    uint? GetScramblerSeedFromCodingConfiguration(XmlNode codingConfigurationNode)
    {
      foreach (XmlNode childNode in codingConfigurationNode.ChildNodes)
      {
        if (childNode.Name == "b128b130")
        {
          foreach (XmlNode grandChildren in childNode.ChildNodes)
          {
            if (grandChildren.Name == "scrambler")
            {
              if (UInt32.TryParse(grandChildren.Attributes.GetNamedItem("resetValue").Value, out uint result))
                return result;

              return null;
            }
          }            
        }
      }

      return null;
    }


    /// <summary>
    /// Builds a codingConfigurations element for 8b10b or 128b130b and leaves the document
    /// unchanged for any other encoding. The element is inserted before the first symbolWidth,
    /// controls or sequence child, so it stays ahead of them in both a new and an updated document;
    /// without such a child it is appended.
    /// </summary>
    void AddCodingConfiguration(XmlDocument xmlDocument, XmlNode rootNode, PatternEncodingE encoding, JBertSymbolFramePresetE symbolPreset, uint? scramblerSeed)
    {
      // create a coding configurations node
      XmlElement codingConfigurationsNode = xmlDocument.CreateElement("codingConfigurations", xmlDocument.DocumentElement.NamespaceURI);

      // add symbol configuration to codingConfigurationsNode
      if (encoding == PatternEncodingE.Encoding8b10b)
        Add8b10bNode(xmlDocument, codingConfigurationsNode, symbolPreset);
      // add 128b/130b encoding node
      else if (encoding == PatternEncodingE.Encoding128b130b)
        Add128b130bNode(xmlDocument, codingConfigurationsNode, symbolPreset, scramblerSeed);

      if (!codingConfigurationsNode.HasChildNodes)
        return;

      // add codingConfigurationsNode to sequence
      foreach (XmlNode childNode in rootNode.ChildNodes)
      {
        if (childNode.Name == "symbolWidth" || childNode.Name == "controls" || childNode.Name == "sequence")
        {
          rootNode.InsertBefore(codingConfigurationsNode, childNode);
          return;
        }
      }

      rootNode.AppendChild(codingConfigurationsNode);
    }


    /// <summary>
    /// Chooses align, filler and scrambler settings from the symbol preset. NoSymbols gives a bare
    /// b8b10 element. A preset without a branch here throws NotImplementedException, with
    /// underscores in its name shown as spaces, before anything is added to configNode.
    /// </summary>
    void Add8b10bNode(XmlDocument xmlDocument, XmlElement configNode, JBertSymbolFramePresetE symbolPreset)
    {
      XmlNode encodingNode;

      if (symbolPreset == JBertSymbolFramePresetE.NoSymbols)
      { // no coding configuration (but specify that pattern as bitPatternSource are being encoded)
        encodingNode = Create8b10bNode(xmlDocument, configNode);
      }
      else if (symbolPreset == JBertSymbolFramePresetE.USB) // USB
      { // align K28.5, basic idle and scrambler
        encodingNode = Create8b10bNode(xmlDocument, configNode, "K28.5", null);
        AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.1", "K28.1" });
        Add8b10bScramblerNode(xmlDocument, encodingNode,
                              polynomial: "USB/PCIe",
                              holdPrimitive: new string[] { "K28.5" });
      }
      else if (symbolPreset == JBertSymbolFramePresetE.PCIe20PCIe30_CM) // PCIe
      { // align K28.1, basic idle and scrambler
        encodingNode = Create8b10bNode(xmlDocument, configNode, "K28.1", null);
        AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.1" });
        Add8b10bScramblerNode(xmlDocument, encodingNode,
                              polynomial: "USB/PCIe",
                              holdPrimitive: new string[] { "K28.5" });

      }
      else if (symbolPreset == JBertSymbolFramePresetE.SATAG1 ||
               symbolPreset == JBertSymbolFramePresetE.SATAG3)
      { // align K28.5 primitives
        // The SATA presets add a scrambler with reset values and primitives for reset, hold and
        // pause. SATAG3 also adds two more four-symbol filler primitives before the scrambler.
        encodingNode = Create8b10bNode(xmlDocument, configNode, "K28.5", null);
        AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.5", "D10.2", "D10.2", "D27.3" });
        if (symbolPreset == JBertSymbolFramePresetE.SATAG3)
        {
          AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.3", "*", "*", "*" });
          AddFillerSymbols(xmlDocument, encodingNode, new string[] { "D12.2", "D12.2", "D12.2", "D12.2" });
        }
        Add8b10bScramblerNode(xmlDocument, encodingNode,
                              polynomial: "SATA",
                              resetValue: "61686",
                              resetValueAfterHold: "30349",
                              resetPrimitive: new string[] { "K28.3", "D21.5", "D23.1", "D23.1" },
                              holdPrimitive: new string[] { "K28.3", "*", "*", "*" },
                              pauseStartPrimitive: new string[] { "K28.3", "D10.5", "D25.4", "D25.4" },
                              pauseEndPrimitive: new string[] { "K28.3", "*", "*", "*" });
      }
      else if (symbolPreset == JBertSymbolFramePresetE.XAUI) // XAUI
      { // align K28.5 primitives
        encodingNode = Create8b10bNode(xmlDocument, configNode, "K28.5", null);
        AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.1" });
      }
      else if (symbolPreset == JBertSymbolFramePresetE.Ethernet) // Ethernet
      { // align K28.5 idle primitives
        encodingNode = Create8b10bNode(xmlDocument, configNode, "K28.5", null);
      }
      else if (symbolPreset == JBertSymbolFramePresetE.DisplayPort) // DisplayPort
      { // align, filler and substitution symbols
        // Four four-symbol filler primitives, each starting with K28.5, and no scrambler.
        encodingNode = Create8b10bNode(xmlDocument, configNode, "K28.5", null);
        AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.5", "D10.2", "D10.2", "D27.3" });
        AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.5", "D7.0", "D7.0", "D7.0" });
        AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.5", "D1.3", "D1.3", "D1.3" });
        AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.5", "D27.3", "D27.3", "D27.3" });
      }
      else if (symbolPreset == JBertSymbolFramePresetE.HiBD10G) // Hi-BD 10G
      { // align K28.5, basic idle and scrambler
        encodingNode = Create8b10bNode(xmlDocument, configNode, "K28.5", null);
        AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.5", "K28.0" });
        AddFillerSymbols(xmlDocument, encodingNode, new string[] { "K28.0" });
        Add8b10bScramblerNode(xmlDocument, encodingNode,
                              polynomial: "USB/PCIe",
                              holdPrimitive: new string[] { "K28.5" });
      }
      else
        throw new NotImplementedException("Coding configuration not yet supported by M8000: " + symbolPreset.ToString().Replace("_", " "));

      // add coding configuration to sequence
      configNode.AppendChild(encodingNode);
    }

    /// <summary>
    /// Always adds a b128b130 element. PCIe30 and PCIe40 add an eieos attribute; other presets add
    /// none. A scrambler child with resetValue is added only when a seed is known, which keeps a
    /// seed read back by UpdateSequenceCodingConfiguration.
    /// </summary>
    void Add128b130bNode(XmlDocument xmlDocument, XmlElement configNode, JBertSymbolFramePresetE symbolPreset, uint? scramblerSeed)
    {
      XmlElement encodingNode;

      encodingNode = xmlDocument.CreateElement("b128b130", xmlDocument.DocumentElement.NamespaceURI);

      // add coding configuration to main node
      configNode.AppendChild(encodingNode);

      if(symbolPreset == JBertSymbolFramePresetE.PCIe30)
        encodingNode.SetAttribute("eieos", "PCIe3");
      else if (symbolPreset == JBertSymbolFramePresetE.PCIe40)
        encodingNode.SetAttribute("eieos", "PCIe4");

      if (scramblerSeed.HasValue)
      {
        XmlElement scramblerNode = xmlDocument.CreateElement("scrambler", xmlDocument.DocumentElement.NamespaceURI);
        encodingNode.AppendChild(scramblerNode);
        scramblerNode.SetAttribute("resetValue", scramblerSeed.ToString());
      }
    }


    /// <summary>
    /// Creates the b8b10 element without attaching it; Add8b10bNode appends it after adding its
    /// children. A null symbol leaves its attribute out.
    /// </summary>
    XmlNode Create8b10bNode(XmlDocument xmlDocument, XmlNode configNode, string alignSymbol = null, string substitutionSymbol = null)
    {
      XmlElement encodingNode = xmlDocument.CreateElement("b8b10", xmlDocument.DocumentElement.NamespaceURI);
      if (alignSymbol != null)
        encodingNode.SetAttribute("align", alignSymbol);
      if (substitutionSymbol != null)
        encodingNode.SetAttribute("substitution", substitutionSymbol);

      return encodingNode;
    }



    /// <summary>
    /// Each call adds one fillerPrimitive element, so repeated calls leave several fillerPrimitive
    /// elements in call order.
    /// </summary>
    void AddFillerSymbols(XmlDocument xmlDocument, XmlNode b8b10Node, string[] symbols)
    {
      AddPrimitiveNode(xmlDocument, b8b10Node, "fillerPrimitive", symbols);
    }

    /// <summary>
    /// Null or absent arguments produce no attribute or primitive child. The scrambler element is
    /// always appended to the b8b10 node.
    /// </summary>
    void Add8b10bScramblerNode(XmlDocument xmlDocument, XmlNode b8b10Node, string polynomial = null, bool? resetAfterFillerRemove = null, string resetValue = null, string resetValueAfterHold = null, string[] resetPrimitive = null, string[] holdPrimitive = null, string[] pauseStartPrimitive = null, string[] pauseEndPrimitive = null)
    {
      XmlElement scramblerNode = xmlDocument.CreateElement("scrambler", xmlDocument.DocumentElement.NamespaceURI);
      if (polynomial != null)
        scramblerNode.SetAttribute("polynomial", polynomial);
      if (resetAfterFillerRemove.HasValue)
        scramblerNode.SetAttribute("resetAfterFillerRemove", (resetAfterFillerRemove.Value ? "true" : "false"));

      if (resetPrimitive != null)
        AddPrimitiveNode(xmlDocument, scramblerNode, "resetPrimitive", resetPrimitive);
      if (holdPrimitive != null)
        AddPrimitiveNode(xmlDocument, scramblerNode, "holdPrimitive", holdPrimitive);
      if (pauseStartPrimitive != null)
        AddPrimitiveNode(xmlDocument, scramblerNode, "pauseStartPrimitive", pauseStartPrimitive);
      if (pauseEndPrimitive != null)
        AddPrimitiveNode(xmlDocument, scramblerNode, "pauseEndPrimitive", pauseEndPrimitive);

      b8b10Node.AppendChild(scramblerNode);
    }

    /// <summary>
    /// Writes the symbols as attributes symbol1, symbol2 and so on, in order, so {"K28.5", "D10.2"}
    /// gives symbol1="K28.5" symbol2="D10.2". More than four symbols throw before anything is
    /// added.
    /// </summary>
    void AddPrimitiveNode(XmlDocument xmlDocument, XmlNode parentNode, string name, string[] symbols)
    {
      if (symbols.Length > 4)
        throw new ArgumentException();

      XmlElement primitiveNode = xmlDocument.CreateElement(name, xmlDocument.DocumentElement.NamespaceURI);
      for (int i = 0; i < symbols.Length; ++i)
        primitiveNode.SetAttribute("symbol" + (i + 1).ToString(), symbols[i]);

      parentNode.AppendChild(primitiveNode);
    }


    /// <summary>
    /// Chooses the layout of the top-level steps. A single analyzer block becomes a
    /// syncAndLoopBlock. An analyzer link-training step followed by a loop becomes a CDR-off block
    /// plus a syncAndLoopBlock. Everything else is emitted step by step, and only that path uses
    /// sync.
    /// </summary>
    void EmitSequence(XmlDocument xmlDocument, XmlNode sequenceNode, PatternSequence patternSequence,
      SequenceStep[] sequence, List<PatternBlock> blockList, int loopLevel, M8000SequenceTypeE sequenceType, bool sync)
    {
      // special handling for Analyzer when a sync and loop block is present
      if (IsSyncAndLoopBlockSequence(sequenceType, sequence))
      {
        EmitSequenceSyncAndLoopBlock(xmlDocument, sequenceNode, patternSequence, sequence[0], blockList, loopLevel, sequenceType);
      }
      // special handling for Analyzer when a CDR-off, a sync and loop block is present
      else if (IsCdrControlledSyncAndLoopBlockSequence(sequenceType, sequence))
      {
        EmitSequenceCdrOffBlock(xmlDocument, sequenceNode, patternSequence, sequence[0], blockList, loopLevel, sequenceType);
        EmitSequenceSyncAndLoopBlock(xmlDocument, sequenceNode, patternSequence, sequence[1], blockList, loopLevel, sequenceType);
      }
      else 
      {
        EmitSubSequence(xmlDocument, sequenceNode, patternSequence, sequence, blockList, loopLevel, sequenceType, ref sync);
      }
    }

    /// <summary>
    /// True for analyzer sequences of exactly one step, when that step is a pattern step or a loop
    /// whose sub-sequence is exactly one pattern step.
    /// </summary>
    bool IsSyncAndLoopBlockSequence(M8000SequenceTypeE sequenceType, SequenceStep[] sequence)
    {
      // This sequence assumes blast as start block
      //   Example:
      //     <Sequence>
      //       <SequenceStep pt="Blast" lt="Forever" />
      if (sequenceType != M8000SequenceTypeE.Analyzer) 
        return false;
      if (sequence.Length != 1) 
        return false;

      SequenceStep step = sequence[0];
      if (step is PatternSequenceStep)
        return true;

      LoopSequenceStep loopStep = (LoopSequenceStep)step;
      if (loopStep.SubSequence.Length != 1)
        return false;

      return (loopStep.SubSequence[0] is PatternSequenceStep);
    }

    /// <summary>
    /// True only for analyzer sequences of exactly two steps: a pattern step whose branch condition
    /// is exactly "until LinkTrainingDone", followed by a loop step. The loop's contents are not
    /// checked here.
    /// </summary>
    bool IsCdrControlledSyncAndLoopBlockSequence(M8000SequenceTypeE sequenceType, SequenceStep[] sequence)
    {
      // This sequence assumes CDROff followed by Blast as start block
      //Example:
      //  <Sequence> 
      //    <SequenceStep pt="InvertedPRBS7" br="until LinkTrainingDone"/>
      //    <SequenceStep pt="Blast" lt="Forever" />
      if (sequenceType != M8000SequenceTypeE.Analyzer) return false;
      if (sequence.Length != 2) return false;

      SequenceStep firstStep = sequence[0];
      SequenceStep secondStep = sequence[1];

      if (firstStep is PatternSequenceStep && secondStep is LoopSequenceStep && ((PatternSequenceStep)firstStep).BranchCondition == "until LinkTrainingDone")
        return true;

      return false;

    }

    /// <summary>
    /// Emits steps in order into sequenceNode, recursing into loops through EmitSequenceLoop. The
    /// same sync flag is passed by ref throughout, so only the first normal block emitted anywhere
    /// below can consume a forced sync.
    /// </summary>
    void EmitSubSequence(XmlDocument xmlDocument, XmlNode sequenceNode, PatternSequence patternSequence, 
                          SequenceStep[] sequence, List<PatternBlock> blockList, int loopLevel, M8000SequenceTypeE sequenceType, ref bool sync)
    {
      for (int stepIndex = 0; stepIndex < sequence.Length; stepIndex++)
      {
        // handle pattern step
        var step = sequence[stepIndex];
        if (step is PatternSequenceStep)
        {
          // This exact string selects the CDR-off layout anywhere in the sequence, not only at the
          // start.
          if (((PatternSequenceStep)step).BranchCondition == "until LinkTrainingDone")
            EmitSequenceCdrOffBlock(xmlDocument, sequenceNode, patternSequence, (PatternSequenceStep)step, blockList, loopLevel, sequenceType);
          else
            EmitSequenceBlock(xmlDocument, sequenceNode, patternSequence, (PatternSequenceStep)step, blockList, loopLevel, sequenceType, ref sync);
        }
        // handle loop step
        else if (step is LoopSequenceStep)
        {
          EmitSequenceLoop(xmlDocument, sequenceNode, patternSequence, (LoopSequenceStep)step, blockList, loopLevel, sequenceType, ref sync);
        }
        else
          throw new Exception("Internal error: invalid sequence element");
      }
    }

    /// <summary>
    /// Writes an explanatory XML comment, then a loop element that holds the sub-sequence. count is
    /// the loop count for FixedCount and "trigger" for ExternalTrigger, and it is left out for
    /// Infinite and WaitForTrigger. Conditional loops throw.
    /// </summary>
    void EmitSequenceLoop(XmlDocument xmlDocument, XmlNode sequenceNode, PatternSequence patternSequence, 
                           LoopSequenceStep loop, List<PatternBlock> blockList, int loopLevel, M8000SequenceTypeE sequenceType, ref bool sync)
    {
      // create a new loop node of the appropriate type (counted...)
      if (loopLevel < 1)
        throw new Exception("Loop nesting level too deep for M8000");

      XmlComment loopComment;
      XmlElement loopNode = xmlDocument.CreateElement("loop", xmlDocument.DocumentElement.NamespaceURI);
      string loopCount = "";
      if (loop.LoopType == SequenceStepLoopE.FixedCount)
      {
        loopComment = xmlDocument.CreateComment("counted sequence loop " + loop.LoopCount + "x");
        loopCount = loop.LoopCount.ToString();
      }
      else if (loop.LoopType == SequenceStepLoopE.Infinite)
      {
        loopComment = xmlDocument.CreateComment("infinite sequence loop");
        // "count" isn't valid for this type
      }
      else if (loop.LoopType == SequenceStepLoopE.WaitForTrigger)
      {
        loopComment = xmlDocument.CreateComment("sequence loop until software trigger");
        loopCount = "manual";
      }
      else if (loop.LoopType == SequenceStepLoopE.ExternalTrigger)
      {
        loopComment = xmlDocument.CreateComment("sequence loop until external trigger");
        loopCount = "trigger";
      }
      else if (loop.LoopType == SequenceStepLoopE.Conditional)
      {
        throw new NotSupportedException("Conditional Breaks can only be done in Blocks, not in loops.");
      }

      else
        throw new NotImplementedException();

      // infinite loops don't have a counter:
      if (!(loop.LoopType == SequenceStepLoopE.Infinite || loop.LoopType == SequenceStepLoopE.WaitForTrigger))
        loopNode.SetAttribute("count", loopCount);

      // add loop and sub-sequence
      sequenceNode.AppendChild(loopComment);
      sequenceNode.AppendChild(loopNode);
      // Infinite loops don't use up nesting depth; every other loop lowers it by one for its
      // contents. Example: starting at 4, four nested counted loops fit, and a fifth fails the
      // check above with level 0.
      int nextLoopLevel = loopLevel;
      if (loop.LoopType != SequenceStepLoopE.Infinite)
        nextLoopLevel--;
      
      EmitSubSequence(xmlDocument, loopNode, patternSequence, loop.SubSequence, blockList, nextLoopLevel, sequenceType, ref sync);
    }

    /// <summary>
    /// Emits one pattern step as a block element, preceded by an XML comment with the original step
    /// number. The block is wrapped in a loop element unless it is a FixedCount step with count 1.
    /// Its attributes and children depend on the referenced block's first description.
    /// </summary>
    void EmitSequenceBlock(XmlDocument xmlDocument, XmlNode sequenceNode, PatternSequence patternSequence, PatternSequenceStep patternStep, List<PatternBlock> blockList, int loopLevel, M8000SequenceTypeE sequenceType, ref bool sync)
    {
      // get generator/analyzer-specific definitions
      bool addBlockToBlockList = false;
      PatternEncodingE encoding = (sequenceType == M8000SequenceTypeE.Generator) ? patternSequence.GeneratorBlocksEncoding : patternSequence.AnalyzerBlocksEncoding;

      XmlElement blockNode = xmlDocument.CreateElement("block", xmlDocument.DocumentElement.NamespaceURI);

      // check if we need a surrounding loop node:
      // - loop count is not 1, or
      // - until trigger or until command used
      XmlElement loopNode = xmlDocument.CreateElement("loop", xmlDocument.DocumentElement.NamespaceURI);
      // Any step other than a single FixedCount pass is wrapped. A FixedCount of 3 gets count="3",
      // while trigger-driven, infinite or conditional steps get a loop without count and rely on
      // the if condition added below.
      var useLoopNode = patternStep.LoopType != SequenceStepLoopE.FixedCount
                        || patternStep.LoopCount != 1
                        || patternStep.LoopType == SequenceStepLoopE.WaitForTrigger
                        || patternStep.LoopType == SequenceStepLoopE.Infinite
                        || patternStep.LoopType == SequenceStepLoopE.ExternalTrigger;
      if (useLoopNode)
      {
        // A wrapped block still needs nesting depth, although it does not lower it further.
        if (loopLevel < 1)
          throw new Exception("Loop nesting level too deep for M8000");
        if (patternStep.LoopCount != 1)
        {
          XmlComment loopComment = xmlDocument.CreateComment("counted block loop " + patternStep.LoopCount + "x");
          sequenceNode.AppendChild(loopComment);
        }

        if (patternStep.LoopType == SequenceStepLoopE.FixedCount)
        {
          loopNode.SetAttribute("count", patternStep.LoopCount.ToString());
        }
      }

      // add reference to referenced block
      PatternBlock referencedBlock = patternSequence.Blocks[patternStep.BlockIndex];
      // Only the first description decides the block type. Its length comes from the hardware
      // description, or for a multiblock container from the sum of raw data on the source channel.
      // Only multiblock containers are added to the block list.
      PatternBlockDescription description = referencedBlock.Descriptions[0];
      int blockLength;
      if (description is HardwarePrbsDescription)
        blockLength = ((HardwarePrbsDescription)description).Length;
      else if (description is HardwareClockDescription)
        blockLength = ((HardwareClockDescription)description).Length;
      else if (description is ILTDescription)
        blockLength = ((ILTDescription)description).Length;
      else if (description is MultiblockContainerDescription)
      {
        blockLength = GetRawdataLength((MultiblockContainerDescription)description, 0);
        addBlockToBlockList = true;
      }
      else
        throw new Exception("Invalid block in the sequence (\"" + referencedBlock.Name + "\" doesn't contain PRBS or raw data)");

      blockNode.SetAttribute("length", blockLength.ToString());

      // add controls for sync: word alignment only when encoded
      if (patternStep.Sync || sync)
      {
        // A forced sync is consumed here through ref, so later blocks get sync only when their own
        // step asks for it. startWordAlign is added only for encoded data.
        sync = false;
        blockNode.SetAttribute("sync", "true");
        if (encoding != PatternEncodingE.NoEncoding)
          blockNode.SetAttribute("startWordAlign", "true");

      }

      // TriggerOut adds a trigger element with an empty pulse child to the block.
      if (patternStep.TriggerOut)
      {
        XmlNode triggerNode = xmlDocument.CreateElement("trigger", xmlDocument.DocumentElement.NamespaceURI);
        XmlNode pulseNode = xmlDocument.CreateElement("pulse", xmlDocument.DocumentElement.NamespaceURI);

        triggerNode.AppendChild(pulseNode);
        blockNode.AppendChild(triggerNode);
      }

      // add pattern generator configuration nodes
      if (description is HardwarePrbsDescription)
      {
        XmlElement prbsNode = xmlDocument.CreateElement("prbs", xmlDocument.DocumentElement.NamespaceURI);
        // Order N gives polynomial "2^N-1", so order 7 gives "2^7-1". invert is written as
        // lowercase true or false.
        prbsNode.SetAttribute("polynomial", "2^" + ((HardwarePrbsDescription)description).Order + "-1");
        prbsNode.SetAttribute("invert", ((HardwarePrbsDescription)description).Invert.ToString().ToLowerInvariant());

        blockNode.AppendChild(prbsNode);
      }
      else if (description is HardwareClockDescription)
      {
        XmlElement clockNode = xmlDocument.CreateElement("clock", xmlDocument.DocumentElement.NamespaceURI);
        clockNode.SetAttribute("divider", ((HardwareClockDescription)description).Divider.ToString());

        blockNode.AppendChild(clockNode);
      }
      else if (description is ILTDescription)
      {
        string direction = ((ILTDescription)description).Direction.ToString().ToLower();

        // The block is named "Link " plus the lower-cased direction. The up block's break
        // condition below jumps to a block by that name with goto "Link down".
        blockNode.SetAttribute("name", "Link " + direction);

        var linkTrainingNode = xmlDocument.CreateElement("linkTraining", xmlDocument.DocumentElement.NamespaceURI);
        linkTrainingNode.SetAttribute("direction", direction);
        blockNode.AppendChild(linkTrainingNode);

        // add conditional on when to send training sequence        
        var ltAckNode = xmlDocument.CreateElement("if", xmlDocument.DocumentElement.NamespaceURI);
        // This first if fires when the LinkTraining source named by the description's Source goes
        // high.
        string condition = "LinkTraining" + ((ILTDescription)description).Source;
        ltAckNode.SetAttribute("source", condition);
        ltAckNode.SetAttribute("event", "high");
        blockNode.AppendChild(ltAckNode);

        // add conditional on when to end training sequence (we don't have this information within Qx, so we always add this :-/ )
        if (direction == "up")
        {
          var breakFlagNode = xmlDocument.CreateElement("if", xmlDocument.DocumentElement.NamespaceURI);
          condition = "LinkTraining" + ILTDescription.LinkTrainingBranchSourceE.BreakIn;
          breakFlagNode.SetAttribute("source", condition);
          breakFlagNode.SetAttribute("event", "high");
          breakFlagNode.SetAttribute("goto", "Link down");
          blockNode.AppendChild(breakFlagNode);
        }

      }
      else if (description is MultiblockContainerDescription)
      {
        // check sequence branching
        // M8000 branches only to some destination block index
        // so if we have a step break then goto to another step should be inserted
        if (patternStep.BranchCondition != null && patternStep.LoopType != SequenceStepLoopE.Conditional)
          throw new Exception("Sequence branching without Conditional Loop is not supported on M8000");

        // One pattern source per channel identifier, named by GenerateBlockFilename with the block
        // encoding of this sequence type in $E.
        foreach (string blockChannelIdentifier in m_ChannelIdentifiers)
        {
          string sourceFileName = GenerateBlockFilename(patternSequence, referencedBlock, blockChannelIdentifier, encoding);
          XmlElement patternNode = xmlDocument.CreateElement("pattern", xmlDocument.DocumentElement.NamespaceURI);
          patternNode.SetAttribute("source", sourceFileName);

          if (m_ChannelIdentifiers.Count == 1) // just one channel
            blockNode.AppendChild(patternNode);
          else  // more channels, use a target node
          {
            XmlElement targetNode = xmlDocument.CreateElement("target", xmlDocument.DocumentElement.NamespaceURI);
            targetNode.SetAttribute("location", blockChannelIdentifier);
            blockNode.AppendChild(targetNode);
            targetNode.AppendChild(patternNode);
          }
        }

        // add block loop trigger: done for SequenceStepLoopE.ExternalTrigger
        if (patternStep.LoopType == SequenceStepLoopE.WaitForTrigger)
        {
          // A software-trigger loop ends on the Break source; no event attribute is written for
          // it.
          XmlElement triggerNode = xmlDocument.CreateElement("if", xmlDocument.DocumentElement.NamespaceURI);
          triggerNode.SetAttribute("source", "Break");
          blockNode.AppendChild(triggerNode);
        }
        if (patternStep.LoopType == SequenceStepLoopE.ExternalTrigger)
        {
          var triggerNode = xmlDocument.CreateElement("if", xmlDocument.DocumentElement.NamespaceURI);
          string triggerEvent;
          if (m_TriggerType == TriggerTypeE.Rising)
            triggerEvent = "positiveEdge";
          else if (m_TriggerType == TriggerTypeE.Falling)
            triggerEvent = "negativeEdge";
          else if (m_TriggerType == TriggerTypeE.High)
            triggerEvent = "high";
          else
            triggerEvent = "low";
          triggerNode.SetAttribute("source", m_TriggerInputChannelIdentifier);
          triggerNode.SetAttribute("event", triggerEvent);
          blockNode.AppendChild(triggerNode);
        }

        if (patternStep.LoopType == SequenceStepLoopE.Conditional)
        {
          var triggerNode = xmlDocument.CreateElement("if", xmlDocument.DocumentElement.NamespaceURI);

          // read event from xml-file
          var branchEventName = patternStep.BranchCondition.Replace("until", "").Replace("while", "").TrimStart();
          // The branch condition names an event after "until" or "while", so "until
          // LinkTrainingDone" becomes "LinkTrainingDone". That name must match one of the
          // sequence's events, or the method throws. The event's first two arguments become the if
          // element's source and event.
          var branchEvent = patternSequence.Events.Where(ev => ev.Name == branchEventName).FirstOrDefault();
          if (branchEvent == null)
            throw new ArgumentException("Did not specify event " + branchEventName );

          triggerNode.SetAttribute("source", branchEvent.EventDetail.Arguments[0].ArgumentValue);
          triggerNode.SetAttribute("event", branchEvent.EventDetail.Arguments[1].ArgumentValue);

          blockNode.AppendChild(triggerNode);
        }

        if (patternStep.BlockControlTarget != SequenceBlockControlTargetE.NoControl)
        {
          var triggerNode = xmlDocument.CreateElement("control", xmlDocument.DocumentElement.NamespaceURI);
          // Each of the three targets maps to one sink output. Any other value still adds a
          // control element, but one without a sink.
          switch (patternStep.BlockControlTarget)
          {
            case SequenceBlockControlTargetE.UserPatternGenOut: triggerNode.SetAttribute("sink", "CtrlOutA"); break;
            case SequenceBlockControlTargetE.UserPatternAnalOut: triggerNode.SetAttribute("sink", "SysOutA"); break;
            case SequenceBlockControlTargetE.UserPatternAnalOut1: triggerNode.SetAttribute("sink", "SysOutB"); break;
          }
          blockNode.AppendChild(triggerNode);
        }
      }

      // add a comment with the step number
      XmlComment stepNumberComment = xmlDocument.CreateComment("sequence step " + patternStep.OriginalStepNumber);
      // The step-number comment is appended before the loop or block, so it precedes the element
      // it describes.
      sequenceNode.AppendChild(stepNumberComment);
      // Contains keeps a block that several steps reference from being returned more than once.
      if (addBlockToBlockList && !blockList.Contains(referencedBlock))
        blockList.Add(referencedBlock);  // add the block to the output list (if not already done)

      if (useLoopNode)
      {
        loopNode.AppendChild(blockNode);
        sequenceNode.AppendChild(loopNode);
      }
      else
      {
        sequenceNode.AppendChild(blockNode);
      }
    }

    /// <summary>
    /// Emits the analyzer start step as a single syncAndLoopBlock with no loop wrapper, whatever
    /// the step's loop type. For a loop step only its first sub-step is used. Only PRBS and
    /// multiblock blocks are accepted, and a multiblock step may not branch.
    /// </summary>
    void EmitSequenceSyncAndLoopBlock(XmlDocument xmlDocument, XmlNode sequenceNode, PatternSequence patternSequence,
                                      SequenceStep step, List<PatternBlock> blockList, int loopLevel, M8000SequenceTypeE sequenceType)
    {
      // get generator/analyzer-specific definitions
      PatternEncodingE encoding = (sequenceType == M8000SequenceTypeE.Generator) ? patternSequence.GeneratorBlocksEncoding : patternSequence.AnalyzerBlocksEncoding;
      bool addBlockToBlockList = false;

      PatternSequenceStep patternStep;
      if (step is PatternSequenceStep)
      {
        patternStep = (PatternSequenceStep)step;
      }
      else if (step is LoopSequenceStep)
      {
        patternStep = (PatternSequenceStep)((LoopSequenceStep)step).SubSequence[0];
      }
      else
        throw new Exception("Internal error: invalid sequence element");

      XmlElement blockNode = xmlDocument.CreateElement("syncAndLoopBlock", xmlDocument.DocumentElement.NamespaceURI);


      // add reference to referenced pattern block
      PatternBlock referencedBlock = patternSequence.Blocks[patternStep.BlockIndex];
      PatternBlockDescription description = referencedBlock.Descriptions[0];
      int blockLength;
      if (description is HardwarePrbsDescription)
        blockLength = ((HardwarePrbsDescription)description).Length;
      else if (description is MultiblockContainerDescription)
      {
        blockLength = GetRawdataLength((MultiblockContainerDescription)description, 0);
        addBlockToBlockList = true;
      }
      else
        throw new Exception("Invalid block in the sequence (\"" + referencedBlock.Name + "\" doesn't contain PRBS or raw data)");

      blockNode.SetAttribute("length", blockLength.ToString());

      // Encoded data always requests word alignment here; the block itself gets no sync attribute.
      if (encoding != PatternEncodingE.NoEncoding)
      {
        blockNode.SetAttribute("startWordAlign", "true");
      }

      // add pattern generator configuration nodes
      if (description is HardwarePrbsDescription)
      {
        XmlElement prbsNode = xmlDocument.CreateElement("prbs", xmlDocument.DocumentElement.NamespaceURI);
        prbsNode.SetAttribute("polynomial", "2^" + ((HardwarePrbsDescription)description).Order + "-1");
        prbsNode.SetAttribute("invert", ((HardwarePrbsDescription)description).Invert.ToString().ToLowerInvariant());

        blockNode.AppendChild(prbsNode);
      }
      else if (description is MultiblockContainerDescription)
      {
        // check sequence branching
        // M8000 branches only to some destination block index
        // only branch condition (not done) or no branching can be set
        if (patternStep.BranchCondition != null)
          throw new Exception("Sequence branching is not implemented for M8000");

        foreach (string blockChannelIdentifier in m_ChannelIdentifiers)
        {
          string sourceFileName = GenerateBlockFilename(patternSequence, referencedBlock, blockChannelIdentifier, encoding);
          XmlElement patternNode = xmlDocument.CreateElement("pattern", xmlDocument.DocumentElement.NamespaceURI);
          patternNode.SetAttribute("source", sourceFileName);

          if (m_ChannelIdentifiers.Count == 1) // just one channel
            blockNode.AppendChild(patternNode);
          else  // more channels, use a target node
          {
            XmlElement targetNode = xmlDocument.CreateElement("target", xmlDocument.DocumentElement.NamespaceURI);
            targetNode.SetAttribute("location", blockChannelIdentifier);
            blockNode.AppendChild(targetNode);
            targetNode.AppendChild(patternNode);
          }

          // Sync is set on each pattern element rather than on the block, and only when the step
          // itself asks for it.
          if (patternStep.Sync)
          {
            patternNode.SetAttribute("sync", "true");
          }
          
        }
      }

      // add a comment with the step number
      XmlComment stepNumberComment = xmlDocument.CreateComment("sequence step " + patternStep.OriginalStepNumber);
      sequenceNode.AppendChild(stepNumberComment);
      if (addBlockToBlockList && !blockList.Contains(referencedBlock))
        blockList.Add(referencedBlock);  // add the block to the output list (if not already done)

      sequenceNode.AppendChild(blockNode);
    }

    /// <summary>
    /// Emits a step as a block with cdr="false" inside a loop element without count, preceded by
    /// its step-number comment. A multiblock step with a Conditional loop type gets an if element
    /// from its named event, as in EmitSequenceBlock. Clock and link-training blocks throw.
    /// </summary>
    void EmitSequenceCdrOffBlock(XmlDocument xmlDocument, XmlNode sequenceNode, PatternSequence patternSequence, SequenceStep step, List<PatternBlock> blockList, int loopLevel, M8000SequenceTypeE sequenceType)
    {
      // get generator/analyzer-specific definitions
      PatternEncodingE encoding = (sequenceType == M8000SequenceTypeE.Generator) ? patternSequence.GeneratorBlocksEncoding : patternSequence.AnalyzerBlocksEncoding;
      bool addBlockToBlockList = false;

      PatternSequenceStep patternStep;
      if (step is PatternSequenceStep)
      {
        patternStep = (PatternSequenceStep)step;
      }
      else if (step is LoopSequenceStep)
      {
        patternStep = (PatternSequenceStep)((LoopSequenceStep)step).SubSequence[0];
      }
      else
        throw new Exception("Internal error: invalid sequence element");

      XmlElement blockNode = xmlDocument.CreateElement("block", xmlDocument.DocumentElement.NamespaceURI);
      XmlElement loopNode = xmlDocument.CreateElement("loop", xmlDocument.DocumentElement.NamespaceURI);


      // add reference to referenced pattern block
      PatternBlock referencedBlock = patternSequence.Blocks[patternStep.BlockIndex];
      PatternBlockDescription description = referencedBlock.Descriptions[0];
      int blockLength;
      if (description is HardwarePrbsDescription)
        blockLength = ((HardwarePrbsDescription)description).Length;
      else if (description is MultiblockContainerDescription)
      {
        blockLength = GetRawdataLength((MultiblockContainerDescription)description, 0);
        addBlockToBlockList = true;
      }
      else
        throw new Exception("Invalid block in the sequence (\"" + referencedBlock.Name + "\" doesn't contain PRBS or raw data)");

      blockNode.SetAttribute("length", blockLength.ToString());

      blockNode.SetAttribute("cdr", "false");

      // add pattern generator configuration nodes
      if (description is HardwarePrbsDescription)
      {
        XmlElement prbsNode = xmlDocument.CreateElement("prbs", xmlDocument.DocumentElement.NamespaceURI);
        prbsNode.SetAttribute("polynomial", "2^" + ((HardwarePrbsDescription)description).Order + "-1");
        prbsNode.SetAttribute("invert", ((HardwarePrbsDescription)description).Invert.ToString().ToLowerInvariant());

        blockNode.AppendChild(prbsNode);
      }

      else if (description is MultiblockContainerDescription)
      {
        // check sequence branching
        // M8000 branches only to some destination block index
        // so if we have a step break then goto to another step should be inserted
        if (patternStep.BranchCondition != null && patternStep.LoopType != SequenceStepLoopE.Conditional)
          throw new Exception("Sequence branching without Conditional Loop is not supported on M8000");

        foreach (string blockChannelIdentifier in m_ChannelIdentifiers)
        {
          string sourceFileName = GenerateBlockFilename(patternSequence, referencedBlock, blockChannelIdentifier, encoding);
          XmlElement patternNode = xmlDocument.CreateElement("pattern", xmlDocument.DocumentElement.NamespaceURI);
          patternNode.SetAttribute("source", sourceFileName);

          if (m_ChannelIdentifiers.Count == 1) // just one channel
            blockNode.AppendChild(patternNode);
          else  // more channels, use a target node
          {
            XmlElement targetNode = xmlDocument.CreateElement("target", xmlDocument.DocumentElement.NamespaceURI);
            targetNode.SetAttribute("location", blockChannelIdentifier);
            blockNode.AppendChild(targetNode);
            targetNode.AppendChild(patternNode);
          }
        }


        if (patternStep.LoopType == SequenceStepLoopE.Conditional)
        {
          var triggerNode = xmlDocument.CreateElement("if", xmlDocument.DocumentElement.NamespaceURI);

          // read event from xml-file
          var branchEventName = patternStep.BranchCondition.Replace("until", "").Replace("while", "").TrimStart();
          var branchEvent = patternSequence.Events.Where(ev => ev.Name == branchEventName).FirstOrDefault();
          if (branchEvent == null)
            throw new ArgumentException("Did not specify event " + branchEventName);

          triggerNode.SetAttribute("source", branchEvent.EventDetail.Arguments[0].ArgumentValue);
          triggerNode.SetAttribute("event", branchEvent.EventDetail.Arguments[1].ArgumentValue);
          blockNode.AppendChild(triggerNode);
        }
      }

      // add a comment with the step number
      XmlComment stepNumberComment = xmlDocument.CreateComment("sequence step " + patternStep.OriginalStepNumber);
      sequenceNode.AppendChild(stepNumberComment);
      if (addBlockToBlockList && !blockList.Contains(referencedBlock))
        blockList.Add(referencedBlock);  // add the block to the output list (if not already done)

      loopNode.AppendChild(blockNode);
      sequenceNode.AppendChild(loopNode);
    }

    /// <summary>
    /// Returns "Step" plus the original step number of the first pattern step found depth first
    /// from startIndex, or "" when there is none. Loop sub-sequences are always searched from their
    /// start, so steps [loop[step 3], step 5] give "Step3".
    /// </summary>
    string GetNextStepName(SequenceStep[] sequence, int startIndex = 0)
    {
      // iterate over all steps to find the first *PatternSequenceStep*
      for (int stepIndex = startIndex; stepIndex < sequence.Length; stepIndex++)
      {
        SequenceStep step = sequence[stepIndex];
        if (step is PatternSequenceStep)
          return "Step" + ((PatternSequenceStep)step).OriginalStepNumber.ToString();
        if (step is LoopSequenceStep)
        {
          string stepName = GetNextStepName(((LoopSequenceStep)step).SubSequence);
          if (stepName != "")
            return stepName;
        }
      }
      return "";
    }

    /// <summary>
    /// Sums the lengths of the raw data descriptions on channel SourceChannelNumber plus channel;
    /// macros add nothing. Example: raw 64 bits, a SetM8000Param macro and raw 16 bits give 80.
    /// Throws when that channel doesn't exist.
    /// </summary>
    int GetRawdataLength(MultiblockContainerDescription multiblockDescr, int channel)
    {
      int lengthInBits = 0;
      if (multiblockDescr.Channels.Count <= m_SourceChannelNumber + channel)
        throw new Exception("No data defined for channel " + (m_SourceChannelNumber + channel));
      for (int i = 0; i < multiblockDescr.Channels[m_SourceChannelNumber + channel].Descriptions.Count; ++i)
      {
        // add all RawdataDescriptions
        if (multiblockDescr.Channels[m_SourceChannelNumber + channel].Descriptions[i] is RawdataDescription)
          lengthInBits += (multiblockDescr.Channels[m_SourceChannelNumber + channel].Descriptions[i] as RawdataDescription).LengthInBits;
      }
      return lengthInBits;
    }

    /// <summary>
    /// Applies the arguments of a SetM8000Param macro; any other macro name, or any unknown
    /// argument name, throws.
    /// </summary>
    void UpdateM8000Params(ref M8000Params m8000Params, MacroDescription macroDescription)
    {
      if (macroDescription.MacroName == "SetM8000Param")
      {
        foreach (MacroArgumentDescription argument in macroDescription.Arguments)
        {
          // A flag is set only when its value is exactly "true", so "True" clears it. Arguments
          // are applied in order, so a later Default or Default0 wipes flags set earlier in the
          // same macro.
          bool argumentValue = (argument.ArgumentValue == "true");
          if (argument.ArgumentName == "Mask")
            m8000Params.Mask = argumentValue;
          else if (argument.ArgumentName == "Squelch")
            m8000Params.Squelch = argumentValue;
          else if (argument.ArgumentName == "ResetScrambler")
            m8000Params.ResetScrambler = argumentValue;
          else if (argument.ArgumentName == "PauseScrambler")
            m8000Params.PauseScrambler = argumentValue;
          else if (argument.ArgumentName == "BypassScrambler")
            m8000Params.BypassScrambler = argumentValue;
          else if (argument.ArgumentName == "BypassByte0Scrambler")
            m8000Params.BypassByte0Scrambler = argumentValue;
          else if (argument.ArgumentName == "DcBalancing")
            m8000Params.DcBalancing = argumentValue;
          else if (argument.ArgumentName == "ResetDcBalance")
            m8000Params.ResetDcBalance = argumentValue;
          else if (argument.ArgumentName == "SendScramblerState")
            m8000Params.SendScramblerState = argumentValue;
          else if (argument.ArgumentName == "ResetParity")
            m8000Params.ResetParity = argumentValue;
          else if (argument.ArgumentName == "PauseParity")
            m8000Params.PauseParity = argumentValue;
          else if (argument.ArgumentName == "StartOfFrame")
            m8000Params.StartOfFrame = argumentValue;
          else if (argument.ArgumentName == "Default")
            m8000Params = new M8000Params();
          else if (argument.ArgumentName == "Default0")
          {
            // Default and Default0 replace the whole object, which is why the parameter is passed
            // by ref. Default0 differs from Default only in leaving the scrambler enabled.
            m8000Params = new M8000Params();
            m8000Params.BypassScrambler = false;
          }
          else
            throw new ArgumentException("Invalid argument for SetM8000Param(): \"" + argument.ArgumentName + "\"");
        }
      }
      else
        throw new Exception("Invalid macro in M8000 data block: \"" + macroDescription.MacroName + "\"");
    }

    /// <summary>
    /// Processes m_FilenameFormatString
    /// </summary>
    string ProcessFilenameFormatString(string formatString, string blockName, string channelIdentifier, int? index, PatternEncodingE encoding)
    {
      string indexString = "";
      if (index != null)
        indexString = index.ToString();

      string encodingString = encoding.ToString();

      //replace single $ in $N, $C, $I and $E and leave $$, which finally becomes $
      formatString = Regex.Replace(formatString, "(?<!\\$)\\$N", blockName);
      formatString = Regex.Replace(formatString, "(?<!\\$)\\$C", channelIdentifier);
      formatString = Regex.Replace(formatString, "(?<!\\$)\\$I", indexString);
      formatString = Regex.Replace(formatString, "(?<!\\$)\\$E", encodingString);
      // $$ becomes $ only after the placeholders are replaced, and the lookbehinds skip a $
      // preceded by $, so "$$N" ends as the literal text "$N". Example: "$N_$I" with block "Idle"
      // and index 2 gives "Idle_2".
      formatString = Regex.Replace(formatString, "\\$\\$", "$");

      return formatString;
    }

    /// <summary>
    /// Returns the 1-based number of the block within the referenced sequence, or null if
    /// the block doesn't exist in the sequence.
    /// </summary>
    int? GetBlockNumber(PatternSequence sequence, PatternBlock block)
    {
      // Blocks are compared by name, so the first block with an equal name gives the number.
      for (int i = 0; i < sequence.Blocks.Length; i++)
      {
        if (sequence.Blocks[i].Name == block.Name)
        {
          return i+1;
        }
      }
      return null;
    }

    /// <summary>
    /// Returns the first top-level pattern step as a one-element array. Loop steps are skipped
    /// without looking inside, and a sequence without a top-level pattern step throws.
    /// </summary>
    SequenceStep[] GetSyncSequenceBlock(SequenceStep[] sequence)
    {
      for (int stepIndex = 0; stepIndex < sequence.Length; stepIndex++)
      {
        // handle pattern step
        var step = sequence[stepIndex];
        if (step is PatternSequenceStep)
        {
          return new SequenceStep[] {step};
        }
      }

      throw new Exception("Sequence does not contain any block.");
    }

    /// <summary>
    /// Appends four bits per hex digit, most significant first, for the first length characters of
    /// hexData, so "A3" gives "10100011". Upper and lower case digits are treated the same. The
    /// characters ':' to '@', and any other unlisted character, add nothing.
    /// </summary>
    static void HexToBin(string hexData, int length, StringBuilder sb)
    {
      for (int i = 0; i < length; i++)
      {
        switch (hexData[i])
        {
          case '0': sb.Append("0000"); break;
          case '1': sb.Append("0001"); break;
          case '2': sb.Append("0010"); break;
          case '3': sb.Append("0011"); break;
          case '4': sb.Append("0100"); break;
          case '5': sb.Append("0101"); break;
          case '6': sb.Append("0110"); break;
          case '7': sb.Append("0111"); break;
          case '8': sb.Append("1000"); break;
          case '9': sb.Append("1001"); break;
          case 'a':
          case 'A': sb.Append("1010"); break;
          case 'b':
          case 'B': sb.Append("1011"); break;
          case 'c':
          case 'C': sb.Append("1100"); break;
          case 'd':
          case 'D': sb.Append("1101"); break;
          case 'e':
          case 'E': sb.Append("1110"); break;
          case 'f':
          case 'F': sb.Append("1111"); break;
          // these characters will just be skipped
          case ':':
          case ';':
          case '<':
          case '=':
          case '>':
          case '?':
          case '@':
            break;
        }
      }
    }

    /// <summary>
    /// Control flags read by the encoders. Every flag defaults to false except BypassScrambler,
    /// which is true. Instances are changed in place by UpdateM8000Params.
    /// </summary>
    public class M8000Params
    {
      public bool Mask = false;
      public bool Squelch = false;
      public bool ResetScrambler = false;
      public bool PauseScrambler = false;
      public bool BypassScrambler = true;
      public bool BypassByte0Scrambler = false;
      public bool DcBalancing = false;
      public bool ResetDcBalance = false;
      public bool SendScramblerState = false;
      public bool ResetParity = false;
      public bool PauseParity = false;
      public bool StartOfFrame = false;

      public M8000Params()
      {
      }
      /// <summary>
      /// Copies all twelve flags from source into the new instance.
      /// </summary>
      public M8000Params(M8000Params source)
      {
        Mask = source.Mask;
        Squelch = source.Squelch;
        ResetScrambler = source.ResetScrambler;
        PauseScrambler = source.PauseScrambler;
        BypassScrambler = source.BypassScrambler;
        BypassByte0Scrambler = source.BypassByte0Scrambler;
        DcBalancing = source.DcBalancing;
        ResetDcBalance = source.ResetDcBalance;
        SendScramblerState = source.SendScramblerState;
        ResetParity = source.ResetParity;
        PauseParity = source.PauseParity;
        StartOfFrame = source.StartOfFrame;
      }
    }
  }
}
