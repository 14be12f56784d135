/*
 * Defines four S+ structure types whose fields are all CrestronStrings, each created with a fixed
 * capacity when the structure is built. The types hold no logic: each constructor passes the
 * calling SplusObject and the volatility flag to SplusStructureBase, then allocates every field
 * using the owner's inherited string encoding. The attribute on each field gives it a position
 * number, counting up from 0 in declaration order. PREVIOUSALERTDATA repeats four ALERTDATA fields
 * with the same capacities, and HOURLYDATA and DAILYDATA share several field names with matching
 * capacities.
 */
using System . Collections . Generic;
using System . Collections;
using System . Collections . Concurrent;
using System . IO;
using Crestron . Logos . SplusLibrary;
using Crestron . Logos . SplusObjects;
using Crestron . Logos;
using SplusLibrary;
using System . Drawing;
using System . Reflection;

namespace CrestronModule_CRESTRON_WEATHER_DATA_ENGINE_V1_0_3
{
    /// <summary>
    /// The class-level attribute marks the whole type with -1, while its members carry their own
    /// indices; field numbers run 0 to 18 with no gaps, so a new field needs the next free index
    /// and its own allocation in the constructor.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class HOURLYDATA : SplusStructureBase
    {

        /// <summary>
        /// Index 0 matches this field's place as the first declared member; keep the index and the
        /// declaration order in step when reordering.
        /// </summary>
        [SplusStructAttribute(0, false, false)]
        public CrestronString SREPORTTIME;
        [SplusStructAttribute(1, false, false)]
        public CrestronString SVALIDDATELOCAL;
        [SplusStructAttribute(2, false, false)]
        public CrestronString STEMPF;
        [SplusStructAttribute(3, false, false)]
        public CrestronString SICONCODE;
        [SplusStructAttribute(4, false, false)]
        public CrestronString SSKYSHORT;
        [SplusStructAttribute(5, false, false)]
        public CrestronString SSKYMEDIUM;
        [SplusStructAttribute(6, false, false)]
        public CrestronString SPRECIPCHANCE;
        [SplusStructAttribute(7, false, false)]
        public CrestronString SSNOWCHANCE;
        [SplusStructAttribute(8, false, false)]
        public CrestronString SRELHUMIDITY;
        [SplusStructAttribute(9, false, false)]
        public CrestronString SWNDSPDMPH;
        [SplusStructAttribute(10, false, false)]
        public CrestronString SWNDDIRDEGR;
        [SplusStructAttribute(11, false, false)]
        public CrestronString SWNDDIRCARDINAL;
        [SplusStructAttribute(12, false, false)]
        public CrestronString SHEATIDXF;
        [SplusStructAttribute(13, false, false)]
        public CrestronString SWNDCHILLF;
        [SplusStructAttribute(14, false, false)]
        public CrestronString SVISIBILITYMI;
        [SplusStructAttribute(15, false, false)]
        public CrestronString SDEWPTF;
        [SplusStructAttribute(16, false, false)]
        public CrestronString SUVIDX;
        [SplusStructAttribute(17, false, false)]
        public CrestronString SUVDESCR;
        [SplusStructAttribute(18, false, false)]
        public CrestronString SDAYOFWEEK;
        
        /// <summary>
        /// The base constructor runs before this body, so Owner is already set when the strings are
        /// built; every field is allocated here, and a field left out would stay null.
        /// </summary>
        public HOURLYDATA( SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile )
        {
            // The second argument is the string's capacity, so this field holds up to 25
            // characters; every later allocation follows the same pattern with its own size.
            SREPORTTIME  = new CrestronString( Owner.InheritedStringEncoding, 25, Owner );
            SVALIDDATELOCAL  = new CrestronString( Owner.InheritedStringEncoding, 22, Owner );
            // A capacity of 4 holds a value such as "-12" or "105", but a five-character value
            // would not fit.
            STEMPF  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner );
            // Three characters hold a value such as "100"; several fields below share this size.
            SICONCODE  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SSKYSHORT  = new CrestronString( Owner.InheritedStringEncoding, 25, Owner );
            // This capacity of 35 matches SSKYTEXT in DAILYDATA.
            SSKYMEDIUM  = new CrestronString( Owner.InheritedStringEncoding, 35, Owner );
            SPRECIPCHANCE  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SSNOWCHANCE  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SRELHUMIDITY  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SWNDSPDMPH  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SWNDDIRDEGR  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SWNDDIRCARDINAL  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SHEATIDXF  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner );
            SWNDCHILLF  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner );
            SVISIBILITYMI  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner );
            SDEWPTF  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SUVIDX  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            // SUVDESCR and SDAYOFWEEK both get 10 characters, the same size SUVDESCR has in
            // DAILYDATA.
            SUVDESCR  = new CrestronString( Owner.InheritedStringEncoding, 10, Owner );
            SDAYOFWEEK  = new CrestronString( Owner.InheritedStringEncoding, 10, Owner );
            
        }
        
    }
    
    /// <summary>
    /// Fields are numbered 0 to 17; a new field needs index 18 and an allocation in the
    /// constructor.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class DAILYDATA : SplusStructureBase
    {

        [SplusStructAttribute(0, false, false)]
        public CrestronString SVALIDDATELOCAL;
        [SplusStructAttribute(1, false, false)]
        public CrestronString SHITEMPF;
        [SplusStructAttribute(2, false, false)]
        public CrestronString SLOTEMPF;
        [SplusStructAttribute(3, false, false)]
        public CrestronString SSHORTPHRASE;
        [SplusStructAttribute(4, false, false)]
        public CrestronString SPHRASEDAY;
        [SplusStructAttribute(5, false, false)]
        public CrestronString SPHRASENIGHT;
        [SplusStructAttribute(6, false, false)]
        public CrestronString SICONCODE;
        [SplusStructAttribute(7, false, false)]
        public CrestronString SSKYTEXT;
        [SplusStructAttribute(8, false, false)]
        public CrestronString SPRECIPCHANCE;
        [SplusStructAttribute(9, false, false)]
        public CrestronString SSNOWCHANCE;
        [SplusStructAttribute(10, false, false)]
        public CrestronString SRELHUMIDITY;
        [SplusStructAttribute(11, false, false)]
        public CrestronString SWNDSPDMPH;
        [SplusStructAttribute(12, false, false)]
        public CrestronString SWNDDIRDEGR;
        [SplusStructAttribute(13, false, false)]
        public CrestronString SWNDDIRCARDINAL;
        [SplusStructAttribute(14, false, false)]
        public CrestronString SUVIDX;
        [SplusStructAttribute(15, false, false)]
        public CrestronString SUVDESCR;
        [SplusStructAttribute(16, false, false)]
        public CrestronString SSUNRISE;
        [SplusStructAttribute(17, false, false)]
        public CrestronString SSUNSET;
        
        /// <summary>
        /// Allocation follows the HOURLYDATA pattern; where a field name appears in both types,
        /// such as SVALIDDATELOCAL at 22 or SICONCODE at 3, the capacity is the same, so a value
        /// that fits one fits the other.
        /// </summary>
        public DAILYDATA( SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile )
        {
            SVALIDDATELOCAL  = new CrestronString( Owner.InheritedStringEncoding, 22, Owner );
            SHITEMPF  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner );
            SLOTEMPF  = new CrestronString( Owner.InheritedStringEncoding, 4, Owner );
            // The three text fields here are the largest in the file: 50 characters for the short
            // phrase and 225 each for the day and night phrases.
            SSHORTPHRASE  = new CrestronString( Owner.InheritedStringEncoding, 50, Owner );
            SPHRASEDAY  = new CrestronString( Owner.InheritedStringEncoding, 225, Owner );
            SPHRASENIGHT  = new CrestronString( Owner.InheritedStringEncoding, 225, Owner );
            SICONCODE  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SSKYTEXT  = new CrestronString( Owner.InheritedStringEncoding, 35, Owner );
            SPRECIPCHANCE  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SSNOWCHANCE  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SRELHUMIDITY  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SWNDSPDMPH  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SWNDDIRDEGR  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SWNDDIRCARDINAL  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SUVIDX  = new CrestronString( Owner.InheritedStringEncoding, 3, Owner );
            SUVDESCR  = new CrestronString( Owner.InheritedStringEncoding, 10, Owner );
            // Sunrise and sunset each hold up to 12 characters.
            SSUNRISE  = new CrestronString( Owner.InheritedStringEncoding, 12, Owner );
            SSUNSET  = new CrestronString( Owner.InheritedStringEncoding, 12, Owner );
            
        }
        
    }
    
    /// <summary>
    /// Fields are numbered 0 to 9; all ten are allocated in the constructor below.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class ALERTDATA : SplusStructureBase
    {

        [SplusStructAttribute(0, false, false)]
        public CrestronString SCOUNTYFIPS;
        [SplusStructAttribute(1, false, false)]
        public CrestronString SSTATEABBR;
        [SplusStructAttribute(2, false, false)]
        public CrestronString STYPE;
        [SplusStructAttribute(3, false, false)]
        public CrestronString SSTARTTIME;
        [SplusStructAttribute(4, false, false)]
        public CrestronString SENDTIME;
        [SplusStructAttribute(5, false, false)]
        public CrestronString SURGENCY;
        [SplusStructAttribute(6, false, false)]
        public CrestronString SSEVERITY;
        [SplusStructAttribute(7, false, false)]
        public CrestronString SCERTAINTY;
        [SplusStructAttribute(8, false, false)]
        public CrestronString SGEOGRAPHICNAME;
        [SplusStructAttribute(9, false, false)]
        public CrestronString SCOUNTYNAME;
        
        /// <summary>
        /// Each of the ten fields is sized here, from 2 characters for SSTATEABBR up to 50 for the
        /// type and both name fields.
        /// </summary>
        public ALERTDATA( SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile )
        {
            SCOUNTYFIPS  = new CrestronString( Owner.InheritedStringEncoding, 10, Owner );
            SSTATEABBR  = new CrestronString( Owner.InheritedStringEncoding, 2, Owner );
            STYPE  = new CrestronString( Owner.InheritedStringEncoding, 50, Owner );
            // The start and end times share an 18-character capacity, which PREVIOUSALERTDATA
            // repeats.
            SSTARTTIME  = new CrestronString( Owner.InheritedStringEncoding, 18, Owner );
            SENDTIME  = new CrestronString( Owner.InheritedStringEncoding, 18, Owner );
            SURGENCY  = new CrestronString( Owner.InheritedStringEncoding, 15, Owner );
            SSEVERITY  = new CrestronString( Owner.InheritedStringEncoding, 15, Owner );
            SCERTAINTY  = new CrestronString( Owner.InheritedStringEncoding, 15, Owner );
            SGEOGRAPHICNAME  = new CrestronString( Owner.InheritedStringEncoding, 50, Owner );
            SCOUNTYNAME  = new CrestronString( Owner.InheritedStringEncoding, 50, Owner );
            
        }
        
    }
    
    /// <summary>
    /// Holds four of the ALERTDATA fields under the same names, numbered 0 to 3 here rather than
    /// keeping their ALERTDATA indices.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class PREVIOUSALERTDATA : SplusStructureBase
    {

        [SplusStructAttribute(0, false, false)]
        public CrestronString SCOUNTYFIPS;
        [SplusStructAttribute(1, false, false)]
        public CrestronString STYPE;
        [SplusStructAttribute(2, false, false)]
        public CrestronString SSTARTTIME;
        [SplusStructAttribute(3, false, false)]
        public CrestronString SENDTIME;
        
        /// <summary>
        /// The capacities match ALERTDATA: 10 for SCOUNTYFIPS, 50 for STYPE, and 18 for each time.
        /// A value that fits an ALERTDATA field therefore fits the field of the same name here, and
        /// changing a size in one type without the other breaks that match.
        /// </summary>
        public PREVIOUSALERTDATA( SplusObject __caller__, bool bIsStructureVolatile ) : base ( __caller__, bIsStructureVolatile )
        {
            SCOUNTYFIPS  = new CrestronString( Owner.InheritedStringEncoding, 10, Owner );
            STYPE  = new CrestronString( Owner.InheritedStringEncoding, 50, Owner );
            SSTARTTIME  = new CrestronString( Owner.InheritedStringEncoding, 18, Owner );
            SENDTIME  = new CrestronString( Owner.InheritedStringEncoding, 18, Owner );
            
        }
        
    }
    
}
