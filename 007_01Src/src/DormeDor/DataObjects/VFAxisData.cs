using System;
using System.Data;
using System.Collections.Generic;
using System.Collections; 
using System.Runtime.Serialization;
using System.Drawing;
using System.IO;
using System.Text;
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.Data
{
    #region VFAxis

    /// <summary>
    /// Defines a general class that contains basic information that determines how an axis is displayed.
    /// </summary>
    public class VFAxisData: VFPropertyOwner, IVFAxisData
    {
        /// <summary>
        /// The exponent that must be applied to the axis end points in order to display the axis using easily understandable numbers.
        /// </summary>
        /// <remarks>
        /// The real (multiplicative) exponent is given by 10^(-Exponent).
        /// </remarks>
        private VFInteger m_exponent = new VFInteger("Exponent", 0);
        /// <summary>
        /// Cleared by the first assignment to Exponent, even one that leaves the value unchanged.
        /// After that, any change is refused and only logged.
        /// </summary>
        private  bool     m_firstSetExponentAccess = true;

        UnitType m_unit = UnitType.Number;
        VFValue  m_start = new VFValue(0.0, UnitType.Number), m_minStart = new VFValue(0.0, UnitType.Number);
        VFValue  m_end   = new VFValue(1.0, UnitType.Number), m_maxEnd = new VFValue(1.0, UnitType.Number);
        VFScale  m_scale = new VFScale(ScaleType.Linear);


        public VFAxisData(string name, UnitType unit): base(name)
        {
            m_unit = unit;
            // All four end-point values share the axis unit, so the Unit getter reads the same
            // type whichever one it picks.
            m_start.Unit = m_end.Unit = m_minStart.Unit = m_maxEnd.Unit = unit;
            m_start.Name = "Axis Start";
            m_end.Name = "Axis End";
            m_minStart.Name = "Axis Min Start";
            m_maxEnd.Name = "Axis Max End";
            // The order of these additions fixes the Properties indices the setters overwrite: 0
            // start, 1 end, 2 exponent, 3 scale, 4 min start, 5 max end. Reordering them breaks
            // those setters.
            Properties.Add(m_start);
            Properties.Add(m_end);
            Properties.Add(m_exponent);
            Properties.Add(m_scale);
            Properties.Add(m_minStart);
            Properties.Add(m_maxEnd);
        }


        /// <summary>
        /// The label of the axis.
        /// </summary>
        /// <value>The axis label.</value>
        /// <remarks>
        /// Equal to the name, or "name [unit]" if an axis unit is defined.
        /// </remarks>
        virtual public string Label  
        {
            get 
            {
                if (Unit.Value == UnitType.Number)
                    return Name;
                return String.Format("{0} [{1}]", Name,  AxisUnitText); 
            }
            // Only the name is stored; the unit suffix is rebuilt on every read.
            set { Name = value;}
        }
        /// <summary>
        /// The exponent to apply to the axis end points.
        /// </summary>
        /// <remarks>
        /// This exponent should take multiples of 3 and is usually computed
        /// automatically when the axis end points  are set, so that
        /// numbers on the axis can be easily understood.  The exponent can
        /// only be set once. Trying to set it a second time
        /// will result in an error.
        /// </remarks>
        public int Exponent
        {
            get {return m_exponent.Value;}
            set 
            {
                if (m_exponent.Value != value)
                {
                    if (m_firstSetExponentAccess)
                        m_exponent.Value = value;
                    else
                        Log.Critical("Programmatic error: The axis exponent property can be set only once!");
                }
                // Reached even when the new value equals the current one, so assigning the same
                // value still uses up the single allowed set.
                m_firstSetExponentAccess = false;
            }
        }

        /// <summary>
        /// A multiplicative factor to be applied to the axis end points.
        /// </summary>
        /// <remarks>
        /// It is equal to 10^(-Exponent)
        /// </remarks>
        public double Multiplier
        {
            // Exponent 3 gives 0.001 and exponent -6 gives 1e6. Large positive exponents underflow
            // to 0.0.
            get { return Math.Pow(10.0, -(double) Exponent); }
        }

        protected string AxisUnitText
        {
            get
            {
                // Guards the division below. With a zero multiplier, 1.0/Multiplier would give
                // infinity.
                if (Multiplier == 0.0)
                    return "";
        
                // Need to calculate the scale factor,
                string UnitPrefix;
                double multiplier;
                // 1.0/Multiplier equals 10^Exponent, for example 1000 for exponent 3. Whatever
                // factor the prefix does not absorb comes back in multiplier.
                VFValue.FindSuitableUnitPrefix(1.0/(Multiplier), out UnitPrefix, out multiplier);
                if (multiplier == 0.0)
                    return "";
            
                // Create the scale string
                string scale = "";
                // A remaining factor outside roughly 1..1000 is printed as is. Inside that range
                // it is rounded to an integer, and 0.01 absorbs floating error (9.9999999 becomes
                // 10). A factor of 1 adds no text.
                if ((multiplier < 0.999)||(multiplier > 1001.0))
                {
                    scale = String.Format("{0}", multiplier);
                }
                else
                {
                    // We know this is an integer
                    int NumberScale = (int) (multiplier + 0.01);
                    if (NumberScale > 1)
                        scale = string.Format("{0}", NumberScale);
                }
                return String.Format("{0}{1}{2}", scale, UnitPrefix, VFValue.UnitText(Unit)); 
            }
        }
      

        /// <summary>
        /// The unit type of the axis.
        /// </summary>
        public UnitType Unit
        {
            get
            {
                // The unit follows Start, then End. Assigning a Start of another unit changes
                // Unit, and m_unit is used only when both are null.
                if ( Start != null)
                    return Start.Unit;
                else if (End != null)
                    return End.Unit;
                else
                    return m_unit;
            }
        }

        public long AxisID => UniqueRuntimeID;

        /// <summary>
        /// The start point of the axis.
        /// </summary>
        public VFValue Start
        {
            get {return m_start;}
            set
            {
                // The setter stores a new VFValue and not the one passed in, so the Properties
                // entry must be replaced too. Index 0 matches the constructor's add order, and the
                // name is reset to keep the property label stable.
                m_start = new VFValue(value);
                m_start.Name = "Axis Start";
                Properties[0] = m_start;
            }
        }
        /// <summary>
        /// The minimum start point of the axis.
        /// </summary>
        public VFValue MinStart
        {
            get { return m_minStart; }
            set
            {
                // Index 4 is the min start slot from the constructor.
                m_minStart = new VFValue(value);
                m_minStart.Name = "Axis Min Start";
                Properties[4] = m_minStart;
            }
        }
        /// <summary>
        /// The end point of the axis.
        /// </summary>
        public VFValue End
        {
            get {return m_end;}
            set
            {
                // Index 1 is the end slot from the constructor.
                m_end = new VFValue(value);
                m_end.Name = "Axis End";
                Properties[1] = m_end;
            }
        }
        /// <summary>
        /// The maximum end point of the axis.
        /// </summary>
        public VFValue MaxEnd
        {
            get { return m_maxEnd; }
            set
            {
                // Index 5 is the max end slot from the constructor.
                m_maxEnd = new VFValue(value);
                m_maxEnd.Name = "Axis Max End";
                Properties[5] = m_maxEnd;
            }
        }
        /// <summary>
        /// The axis scale type: linear, logarithmic, time, etc.
        /// </summary>
        public ScaleType Scale
        {
            get { return m_scale.Value; }
            set { m_scale.Value = value; }
        }
    }
        #endregion

    #region VFArrayList
    [Serializable]
    public class VFArrayList : ArrayList
    {
        public override int Add(object obj)
        {
            // Only boxed doubles are checked. A float NaN or any other type is added unchecked.
            if ( (obj is double) && Double.IsNaN((double) obj))
                throw new ApplicationException(string.Format("Tried to add invalid number '{0}' to the column data", obj));
            return base.Add(obj);
        }
    }
    #endregion
    #region VFColumnData
    /// <summary>
    /// Base class for storing table columns.
    /// </summary>
    public class VFColumnData: VFObject
    {

        /// <summary>
        /// Used by FromString to find the last digit of a numeric factor inside a unit string.
        /// </summary>
        private static char[] m_digits = {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9'};

        private    ColumnEntryType  m_entryType;
        private    UnitType         m_unit = UnitType.Number;
        private    int              m_exponent = 0;
        private    int              m_displayedPrecision = 6; // by default display 6 digits
        private    int              m_displayedCharactersLimit = -1; // by default we do not limit the number of chars to display
        private    StringAlignment  m_entryAlignment;
        private    ArrayList        m_entryList = new ArrayList();
        private    bool             m_firstSetExponentAccess = true;


        /// <summary>
        /// Constructor that creates an empty column with the given name
        /// </summary>
        /// <param name="name">Column name to use.</param>
        public VFColumnData(string name): base()
        {
            Name   = name;
        }
        /// <summary>
        /// Constructor that creates an empty column of type Number with the given name and unit
        /// </summary>
        /// <param name="name">Column name to use.</param>
        /// <param name="unit">Column unit to use.</param>
        public VFColumnData(string name, UnitType unit): base()
        {
            Name   = name;
            m_entryType = ColumnEntryType.Number;
            m_unit = unit;
        }

        /// <summary>
        /// Constructor that creates an empty column of type String or Link with the given name
        /// </summary>
        /// <param name="name">Column name.</param>
        /// <param name="isLinkColumn">Should column of type Link be created.</param>
        public VFColumnData(string name, bool isLinkColumn): base()
        {
            Name   = name;
            if (isLinkColumn)
                m_entryType = ColumnEntryType.Link;
        }

        public override void CopyTo(VFObject obj)
        {
            base.CopyTo(obj);
            // The copy holds exactly what ToString writes and FromString reads back. Doubles
            // survive because ToString writes them with "R".
            obj.FromString(ToString()); // Copy by converting to string and back
        }

        /// <summary>
        /// The column ID that is used in the 
        /// datafilters
        /// </summary>
        public long ColumnID
        {
            get {return UniqueRuntimeID;}
        }

        /// <summary>
        /// The column entry type
        /// </summary>
        public ColumnEntryType EntryType => m_entryType;

        /// <summary>
        /// The column unit
        /// </summary>
        public UnitType Unit => m_unit;

        /// <summary>
        /// Number of digits displayed after the decimal point
        /// </summary>
        public int DisplayedPrecision
        {
            get { return m_displayedPrecision; }
            set { m_displayedPrecision = value; }
        }

        /// <summary>
        /// Maximum number of characters a displayed string may have. -1 means no limit.
        /// </summary>
        public int DisplayedCharactersLimit
        {
            get { return m_displayedCharactersLimit; }
            set { m_displayedCharactersLimit = value; }
        }

        /// <summary>
        /// Column entry alignment
        /// </summary>
        public StringAlignment EntryAlignment
        {
            get { return m_entryAlignment; }
            set { m_entryAlignment = value; }
        }


        /// <summary>
        /// The column label
        /// </summary>
        /// <remarks>
        /// Equals the column name, or 'name [unit]' if a unit is defined
        /// </remarks>
        virtual public string Label  
        {
            get 
            { 
                switch (EntryType)
                {
                    case ColumnEntryType.String :
                    case ColumnEntryType.Link :
                        return Name;
                    case ColumnEntryType.Number :
                        // Number columns always get brackets, even without a unit, unlike the axis
                        // label.
                        return String.Format("{0} [{1}]", Name,  ColumnUnitText); 
                    default:
                        return "Not yet implemented";
                 }
            }
            set { Name = value;}
        }
        /// <summary>
        /// The exponent to apply to column numbers.
        /// </summary>
        /// <remarks>
        /// This exponent should be a power of three, and is usually computed
        /// automatically when the column data is set, so that the numbers in 
        /// the column can be easily understood.  The exponent can only be 
        /// set once, Trying to set it a second time
        /// will result in an error.
        /// </remarks>
        public int Exponent
        {
            get {return m_exponent;}
            set 
            {
                if (m_exponent != value)
                {
                    if (m_firstSetExponentAccess)
                        m_exponent = value;
                    else
                        Log.Critical("Programmatic error: The column exponent property can be set only once!");
                }
                // As for the axis, equal values also use up the single set. FromBinary goes
                // through this setter, but FromString writes the field directly.
                m_firstSetExponentAccess = false;
            }
        }
        /// <summary>
        /// A multiplicative factor that should be applied to column numbers.
        /// </summary>
        /// <remarks>
        /// It is equal to 10^(-Exponent)
        /// </remarks>
        public double Multiplier
        {
            get { return Math.Pow(10.0, -(double) Exponent); }
        }

        protected string ColumnUnitText
        {
            // This only works for Numbers.
            get
            {
                if (Multiplier == 0.0)
                    return "";
        
                // Need to calculate the scale factor,
                string UnitPrefix;
                double multiplier;
                VFValue.FindSuitableUnitPrefix(1.0/(Multiplier), out UnitPrefix, out multiplier);
                if (multiplier == 0.0)
                    return "";
            
                // Create the scale string
                string scale = "";
                if ((multiplier < 0.999)||(multiplier > 1001.0))
                {
                    scale = String.Format("{0}", multiplier);
                }
                else
                {
                    // We know this is an integer
                    int NumberScale = (int) (multiplier + 0.01);
                    if (NumberScale > 1)
                        scale = string.Format("{0}", NumberScale);
                }
                return String.Format("{0}{1}{2}", scale, UnitPrefix, VFValue.UnitText(Unit)); 
            }
        }
        /// <summary>
        /// Returns the list of column entries.
        /// </summary>
        public ArrayList EntryList{   get { return m_entryList;   }}

        public override string ToString()
        {
            // Layout: type|alignment|limit[|precision|exponent]|name [unit]|entry|entry... For
            // example "Number|Near|-1|6|0|Time|1.5|2.25". No field or entry may contain '|', or
            // FromString splits it into extra fields.
            StringBuilder buf = new StringBuilder(EntryType.ToString());
            buf.Append( string.Format("|{0}", EntryAlignment.ToString()));

            buf.Append(string.Format("|{0}", DisplayedCharactersLimit));            
            if (EntryType == ColumnEntryType.Number)
            {
                buf.Append(string.Format("|{0}", DisplayedPrecision));
                buf.Append(string.Format("|{0}", Exponent));
            }

            string buf1 = Name;

            // Placing the unit inside square brackets after the name
            if ((EntryType == ColumnEntryType.Number) && (Unit.Value != UnitType.Number))
                buf1 += string.Format(" [{0}]", VFValue.UnitText(Unit));

            buf.Append( string.Format("|{0}", buf1));

            // Add column elements to the buffer
            foreach (object obj in EntryList)
            {
                if (obj is double)
                    buf.Append( string.Format("|{0}", ((double) obj).ToString("R")));
                else
                    buf.Append( string.Format("|{0}", obj));
             }
            return buf.ToString();
        }
        override public bool FromString(string str)
        {
            try
            {
                // arrayList with string splitting positions
                ArrayList pos = new ArrayList();

                // first delimiter is at position -1
                pos.Add(-1);

                // find all delimiter positions !
                int i = str.IndexOf('|');
                while(i > 0)
                {
                    pos.Add(i);
                    // The search resumes just after the last delimiter found.
                    i = str.IndexOf('|',(int)pos[pos.Count-1]+1);
                }

                // last delimiter is the end of the string
                pos.Add(str.Length);


                // --- entry type name -------------------------------------------
                string tmpstr = str.Substring((int)pos[0]+1,(int)pos[1]-(int)pos[0]-1);
                
                // pos holds -1, every '|' index and str.Length, so the current field always lies
                // strictly between pos[0] and pos[1]. For "A|B", pos is [-1,1,3], and the first
                // field is Substring(0,1).
                if(tmpstr == ColumnEntryType.String.ToString()){
                        m_entryType = ColumnEntryType.String;
                }else if(tmpstr == ColumnEntryType.Number.ToString()){
                       m_entryType = ColumnEntryType.Number;
                }else if(tmpstr == ColumnEntryType.Link.ToString()){
                       m_entryType = ColumnEntryType.Link;
                }else{
                        Log.Critical("No suitable column entry type found in string \""+str+"\"");
                        return false;
                }

                // Dropping the front entry makes the next field span pos[0]..pos[1]. Every later
                // step relies on this.
                pos.RemoveAt(0); // remove first position, so that the second position becomes the first one

                // --- entry alignment -------------------------------------------
                if(pos.Count == 0){
                    Log.Critical("No column entry alignment found in string \""+str+"\"");
                    return false;
                }

                tmpstr = str.Substring((int)pos[0]+1,(int)pos[1]-(int)pos[0]-1);
                       
                if(tmpstr == StringAlignment.Near.ToString()){
                        m_entryAlignment = StringAlignment.Near;
                }else if(tmpstr == StringAlignment.Center.ToString()){
                        m_entryAlignment = StringAlignment.Center;
                }else if(tmpstr == StringAlignment.Far.ToString()){
                        m_entryAlignment = StringAlignment.Far;
                }else{
                        Log.Critical("No suitable column entry alignment found in string \""+str+"\"");
                        return false;
                }

                pos.RemoveAt(0); // remove first position, so that the second position becomes the first one

                 // --- displayed length -------------------------------------------

                if(pos.Count == 0){
                    Log.Critical("No displayed characters limit value found in string \""+str+"\"");
                    return false;
                }

                // Fields parsed before any later failure keep their new values, so a false return
                // can leave the object partly updated.
                DisplayedCharactersLimit = System.Convert.ToInt32(str.Substring((int)pos[0]+1,(int)pos[1]-(int)pos[0]-1));

                pos.RemoveAt(0); // remove first position, so that the second position becomes the first one

                 // --- entry type specific stuff -------------------------------------------

                if(EntryType == ColumnEntryType.Number){

                    // --- displayed precision -------------------------------------------

                    if(pos.Count == 0){
                        Log.Critical("No displayed precision value found in string \""+str+"\"");
                        return false;
                    }

                    DisplayedPrecision = System.Convert.ToInt32(str.Substring((int)pos[0]+1,(int)pos[1]-(int)pos[0]-1));
                 
                    pos.RemoveAt(0); // remove first position, so that the second position becomes the first one

                    // --- column exponent -------------------------------------------

                    if(pos.Count == 0){
                        Log.Critical("No exponent value found in string \""+str+"\"");
                        return false;
                    }

                    // Writes the field directly and bypasses the once-only rule, so a parsed
                    // exponent does not use up the Exponent setter.
                    m_exponent = System.Convert.ToInt32(str.Substring((int)pos[0]+1,(int)pos[1]-(int)pos[0]-1));
                 
                    pos.RemoveAt(0); // remove first position, so that the second position becomes the first one
                }

                // --- column name ------------------------------------------------

                if(pos.Count == 0){
                    Log.Critical("No name or label found in string \""+str+"\"");
                    return false;
                }

                // Cleared so that parsing replaces the entries instead of appending to them.
                EntryList.Clear();

                // Only the final field is left, so it is the name, and the column has no entries.
                if(pos.Count == 1)
                {
                    // We may have a column with no elements, therefore the name 'should' be the last 'word'
                    Name = str.Substring((int)pos[0]+1,(int)pos[1]-(int)pos[0]-1);
                    return true;
                }

                if(EntryType == ColumnEntryType.String || EntryType == ColumnEntryType.Link)
                {
                    Name = str.Substring((int)pos[0]+1,(int)pos[1]-(int)pos[0]-1);

                    pos.RemoveAt(0); // remove first position, so that the second position becomes the first one

                    while(pos.Count > 1){

                        // String and Link entries are kept as strings, unchanged.
                        EntryList.Add(str.Substring((int)pos[0]+1,(int)pos[1]-(int)pos[0]-1));   // stored as string

                        pos.RemoveAt(0); // remove first position, so that the second position becomes the first one
                    }
                 }
                else
                {
                    // --- column number and unit ------------------------------------
                    
                    // Split Name and unit from the column name field
                    string tmp = str.Substring((int)pos[0]+1,(int)pos[1]-(int)pos[0]-1);
 
                    pos.RemoveAt(0); // remove first position, so that the second position becomes the first one

                    // Expects a single character, the space ToString writes, before '['. "Len
                    // [km]" gives start 4 and Name "Len".
                    int start   = tmp.IndexOf('[');
                    int end     = tmp.IndexOf(']');
                    double unitScale = 1.0;
                
                    if (start < 0)
                    {
                        // This is just a unitless column
                        Name = tmp;
                        m_unit = UnitType.Number;
                    }
                    else
                    {
                        // This column has a unit
                           
                        Name = tmp.Substring(0, start-1);
                        string UnitString = tmp.Substring(start+1, end-1-start);

                        // Find the last digit in the string
                        int pos1 = -1;
                        int lastDigitPosition = -1;

                        // Everything up to and including the last digit is taken as a numeric
                        // factor. "1000xyz" gives number 1000 and unit text "xyz". Text written by
                        // ToString never carries such a factor.
                        do
                        {
                            pos1 = UnitString.IndexOfAny (m_digits, pos1 + 1);
                            if (pos1 >=0)
                                lastDigitPosition = pos1;
                        } while (pos1 >=0);

                        
                        // Pick out a number descibing this unit type, and
                        //  remove this from the unit string
                        double number = 1.0;
                        if (lastDigitPosition >= 0)
                        {
                            number = System.Convert.ToDouble(UnitString.Substring(0, lastDigitPosition+1));
                            UnitString = UnitString.Substring(lastDigitPosition+1);
                        }
               
                        // Find what type this is
                        if (!VFValue.UnitFromString(UnitString, ref unitScale, ref m_unit))
                        {
                             Log.Critical("Could not convert unit string \"[" + UnitString + "]\" into a unit type");
                            return false;
                        }
                    
                        // Apply the 'number' to get the real unit.
                        unitScale *= number;
                    }

            
                    // Find the elements
                    while (pos.Count > 1)
                    {
                        try
                        {
                            string tmpEntry  = str.Substring((int)pos[0]+1,(int)pos[1]-(int)pos[0]-1);
                            // Each value is scaled by the unit's factor times the leading number.
                            EntryList.Add(unitScale*Double.Parse(tmpEntry)); // store as double
                        }
                         catch (Exception) // entries that cannot be parsed are stored as NaN
                        {
                            // m_entryList is a plain ArrayList, so it accepts the NaN that
                            // VFArrayList would reject.
                            EntryList.Add(double.NaN); // store as double
                        }

                        pos.RemoveAt(0); // remove first position, so that the second position becomes the first one
                    }
                }
            }
            catch(Exception e)
            {
                Log.Critical(e);
                Log.Critical("Could not convert string \"" + str + "\" into a column data object");
                return false;
            }
            return true;
        }


        public override void ToBinary(BinaryWriter binaryWriter)
        {
            binaryWriter.Write((short)EntryType);
            // Alignment is written as Int32 and the other header fields as Int16. FromBinary must
            // read them in this exact order and width.
            binaryWriter.Write((Int32) EntryAlignment);
            // The limit, precision and exponent are narrowed to Int16, so they must fit in
            // -32768..32767. Larger values wrap.
            binaryWriter.Write((short) DisplayedCharactersLimit);

            if (EntryType == ColumnEntryType.Number)
            {
                binaryWriter.Write((short) DisplayedPrecision);
                binaryWriter.Write((short) Exponent);
            }

            string buf1 = Name;

            // Placing the unit inside square brackets after the name
            if ((EntryType == ColumnEntryType.Number) && (Unit.Value != UnitType.Number))
                buf1 += string.Format(" [{0}]", VFValue.UnitText(Unit));

            binaryWriter.Write(buf1);


            // Add column elements to the buffer
            Int32 NumberOfElements = EntryList.Count;
            binaryWriter.Write(NumberOfElements);
            foreach (object obj in EntryList)
            {
                // Number columns must hold only doubles and other columns only strings. Any other
                // element makes the cast throw.
                if (EntryType == ColumnEntryType.Number)
                    binaryWriter.Write((double) obj);
                else
                    binaryWriter.Write((string) obj);
             }
        }
        public override bool FromBinary(BinaryReader binaryReader)
        {
            try
            { 
                m_entryType = (ColumnEntryType) binaryReader.ReadInt16();
                EntryAlignment = (StringAlignment) binaryReader.ReadInt32();
                DisplayedCharactersLimit = (int) binaryReader.ReadInt16();
            
                if (EntryType == ColumnEntryType.Number)
                {
                    DisplayedPrecision = (int) binaryReader.ReadInt16();
                    // Goes through the setter, so it counts as the single allowed exponent set. If
                    // a different exponent was already set, the old one stays and the change is
                    // logged.
                    Exponent = (int) binaryReader.ReadInt16();
                }
        
                string tmpname = binaryReader.ReadString();
                Int32 NumberOfElements = binaryReader.ReadInt32();

                if (EntryType == ColumnEntryType.Number)
                {
                    // --- column number and unit ------------------------------------
                    
                    // Split Name and unit from the column name field
                    int start   = tmpname.IndexOf('[');
                    int end     = tmpname.IndexOf(']');
                
                    if (start < 0)
                    {
                        // This is just a unitless column
                        Name = tmpname;
                        m_unit = UnitType.Number;
                    }
                    else
                    {
                        // This column has a unit
                        Name = tmpname.Substring(0, start-1);
                        string UnitString = tmpname.Substring(start+1, end-1-start);
               
                        double unitScale = 1.0;
                        // Find what type this is
                        if (!VFValue.UnitFromString(UnitString, ref unitScale, ref m_unit))
                        {
                            Log.Critical("Could not convert unit string \"[" + UnitString + "]\" into a unit type");
                            return false;
                        }
                    }
            
                    // Find the elements
                    for (int i = 0; i < NumberOfElements; i++)
                        EntryList.Add(binaryReader.ReadDouble());
                }
                else
                {
                    Name = tmpname;

                    // Find the elements
                    for (int i = 0; i < NumberOfElements; i++)
                    {
                        string element = binaryReader.ReadString();
                        EntryList.Add(element);
                    }

                }
            }
            catch(Exception e)
            {
                Log.Critical(e);
                Log.Critical("Could not initialize column data from binary reader");
                return false;
            }
            return true;
        }
    }
    #endregion VFColumn

    #region VFColumnsBunch
    /// <summary>
    /// Class that holds a collection of column names.
    /// </summary>
    public class VFColumnsBunchData : VFObjectList
    {
        public VFColumnsBunchData(string name)
            : base(name)
        {
            // Restricts the list to VFString items, which hold the column names.
            AllowedObjectTypes.Add(typeof(VFString));
        }

        public VFColumnsBunchData(SerializationInfo info, StreamingContext context) : base ("Deserialized Object")
        {}

        public void AddColumn(string columnName)
        {
            // Item names come from Count before the add: "Column 0", "Column 1" and so on. After a
            // removal, a later name can repeat an existing one.
            Add(new VFString(String.Format("Column {0}", Count), columnName));
        }

        public override bool FromDataTable(DataTable dataTable, ref int index)
        {
            // Cleared first so the table replaces the current contents. If the base load fails,
            // the list may stay empty or partly filled.
            Clear();
            if (base.FromDataTable(dataTable, ref index) == false)
            {
                return false;
            }
            return true;
        }
    }
    #endregion VFColumnsBunch

}
