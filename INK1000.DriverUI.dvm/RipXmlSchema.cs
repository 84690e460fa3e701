/*
 * Translates between the driver's enumerated settings and the strings used in a RIP XML document.
 * One static table maps each property enum to a category and property name pair, and a string
 * table exists for each option enum. The static Find methods do all the lookups: FindPropSchema
 * goes forward for properties, FindNameFromEnum goes from enum to string, and FindEnumFromName
 * goes from string back to enum. Every lookup reports success as a bool and writes its answer
 * through a ref parameter. The tables are built once, when the class is first used, and are only
 * read after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace INK1000.DriverUI.dvm
{
    /// <summary>
    /// Each instance holds just one category/property pair inside the _schema table. Its properties
    /// are private, so outside code never works with instances directly; it reaches the pairs only
    /// through the static Find methods.
    /// </summary>
    class RipXmlSchema
    {
        /// <summary>
        /// Constructor - Create schema element with the specified Category and Property
        /// </summary>
        public RipXmlSchema(string category, string property)
        {
            // The value is stored as given, with no null or empty check. FindPropSchema later
            // returns it to callers unchanged.
            Category = category;
            // Together with Category this forms the pair that FindPropSchema writes back, for
            // example "Card" and "Thickness".
            Property = property;
        }

        /// <summary>
        /// Because this constructor is private, code outside the class cannot create an entry
        /// without supplying both a category and a property.
        /// </summary>
        private RipXmlSchema() { }

        /// <summary>
        /// Category property from the XML Schema for RIP.xml
        /// </summary>
        private String Category { get; set; }

        /// <summary>
        /// Property property from the XML Schema for RIP.xml
        /// </summary>
        private String Property { get; set; }

        /// <summary>
        /// Find the category and propertyname associated with the enumerated type RipProps
        /// </summary>
        /// <param name="eProp"></param>
        /// <param name="category"></param>
        /// <param name="property"></param>
        /// <returns>True if found otherwise false</returns>
        public static bool FindPropSchema(RipProps eProp, ref string category, ref string property)
        {
            // The result starts as false. A missing key then leaves the caller's ref strings
            // exactly as they were passed in.
            bool fReturn = false;
            // Checking the key first means the indexer below can never throw KeyNotFoundException
            // for an enum member that has no table row.
            if (_schema.ContainsKey(eProp))
            {
                // For example, RipProps.DevOptPrintMode gives category "DeviceOptions" and
                // property "Printmode", with a lowercase m, because the strings are copied from
                // the table exactly as written.
                category = _schema[eProp].Category;
                // This indexes the dictionary a second time with the same key. It is the same
                // entry as above, so the category and property always come from one pair.
                property = _schema[eProp].Property;
                // The flag is set only after both ref values have been written, so a true result
                // always means both strings were updated.
                fReturn = true;
            }
            // Callers should test this flag before using category or property, because on false
            // those values are whatever the caller put in them.
            return fReturn;
        }
        /// <summary>
        /// This is a reverse lookup from a form name string to RipForms. The == comparison is
        /// ordinal and case-sensitive, so "CR-80" gives RipForms.CR80 while "cr-80" returns false
        /// and leaves eForm unchanged. The compiler picks the overload from the declared type of
        /// the ref argument.
        /// </summary>
        public static bool FindEnumFromName(ref RipForms eForm, string strFormName)
        {
            bool fReturn = false;
            if (_forms.ContainsValue(strFormName))
            {
                // First cannot throw here, because ContainsValue has already confirmed that a
                // matching value exists. Both calls scan the whole table, so the cost grows with
                // the number of entries.
                eForm = _forms.First(x => x.Value == strFormName).Key; //lookup works backwards here; there can be multiple keys associated with a given value
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This is a forward lookup. On a hit, strFormName is overwritten with the table string; on
        /// a miss, it keeps its incoming value and the method returns false.
        /// </summary>
        public static bool FindNameFromEnum(ref string strFormName, RipForms eForm)
        {
            bool fReturn = false;
            if (_forms.ContainsKey(eForm))
            {
                strFormName = _forms[eForm];
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This resolves a hopper name such as "Hopper2" to its enum member. A null or unknown name
        /// fails the ContainsValue check, so the method returns false without touching eInput.
        /// </summary>
        public static bool FindEnumFromName(ref RipInputHopper eInput, string strInputName)
        {
            bool fReturn = false;
            if (_inputHoppers.ContainsValue(strInputName))
            {
                eInput = _inputHoppers.First(x => x.Value == strInputName).Key; //lookup works backwards here; there can be multiple keys associated with a given value
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This maps a hopper enum to the string stored in _inputHoppers. An enum value with no
        /// table entry, for example an integer cast to RipInputHopper, returns false.
        /// </summary>
        public static bool FindNameFromEnum(ref string strInputName, RipInputHopper eInput)
        {
            bool fReturn = false;
            if (_inputHoppers.ContainsKey(eInput))
            {
                strInputName = _inputHoppers[eInput];
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This resolves a lamination station name. The match must be exact, so "none" returns
        /// false, because the table holds "None" with a capital N.
        /// </summary>
        public static bool FindEnumFromName(ref RipLamination eLam, string strLamName)
        {
            bool fReturn = false;
            if (_lamination.ContainsValue(strLamName))
            {
                eLam = _lamination.First(x => x.Value == strLamName).Key; //lookup works backwards here; there can be multiple keys associated with a given value
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This is a forward lookup in _lamination; it behaves like the other FindNameFromEnum
        /// overloads.
        /// </summary>
        public static bool FindNameFromEnum(ref string strLamName, RipLamination eLam)
        {
            bool fReturn = false;
            if (_lamination.ContainsKey(eLam))
            {
                strLamName = _lamination[eLam];
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// _magOptions mixes several option groups, such as mode, coercivity, parity, size, offset,
        /// density and checkbox state, in one table. A name therefore resolves to whichever member
        /// owns it: "None" gives ParityNone and "4" gives Size4. The caller must know which group
        /// the string came from.
        /// </summary>
        public static bool FindEnumFromName(ref RipMagOption eMag, string strMagName)
        {
            bool fReturn = false;
            if (_magOptions.ContainsValue(strMagName))
            {
                // The checkbox entries are stored as lowercase "true" and "false". An input of
                // "True" therefore fails the ContainsValue check above and never reaches this
                // line.
                eMag = _magOptions.First(x => x.Value == strMagName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This maps a ribbon name string to RipRibbonName. The spellings must match the table
        /// exactly, including "Metalic" and the "_Half" suffixes, so "YMCKO_half" returns false.
        /// </summary>
        public static bool FindEnumFromName(ref RipRibbonName eOption, string strName)
        {
            bool fReturn = false;
            if (_ribbonName.ContainsValue(strName))
            {
                eOption = _ribbonName.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This resolves a panel colour name such as "Cyan" to RipPanelColor by exact,
        /// case-sensitive comparison.
        /// </summary>
        public static bool FindEnumFromName(ref RipPanelColor eOption, string strName)
        {
            bool fReturn = false;
            if (_panelColor.ContainsValue(strName))
            {
                eOption = _panelColor.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// _panelOption has only two entries, so any string other than "Split" or "Half" returns
        /// false.
        /// </summary>
        public static bool FindEnumFromName(ref RipPanelOption eOption, string strName)
        {
            bool fReturn = false;
            if (_panelOption.ContainsValue(strName))
            {
                eOption = _panelOption.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This resolves "Graphics" or "Photos" to RipResinDither; any other string leaves eOption
        /// unchanged.
        /// </summary>
        public static bool FindEnumFromName(ref RipResinDither eOption, string strName)
        {
            bool fReturn = false;
            if (_ditherOption.ContainsValue(strName))
            {
                eOption = _ditherOption.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This is a forward lookup from RipResinDither to its name. Callers can round-trip with
        /// the overload above, because each of the two names is unique in _ditherOption.
        /// </summary>
        public static bool FindNameFromEnum(ref string strName, RipResinDither eOption)
        {
            bool fReturn = false;
            if (_ditherOption.ContainsKey(eOption))
            {
                strName = _ditherOption[eOption];
                fReturn = true;
            }
            return fReturn;
        }

        /// <summary>
        /// This is the forward direction for _magOptions. Because the table mixes groups, the same
        /// call serves mode, parity, density and the other options; for example,
        /// RipMagOption.Density210 gives "210".
        /// </summary>
        public static bool FindNameFromEnum(ref string strMagOption, RipMagOption eMag)
        {
            bool fReturn = false;
            if (_magOptions.ContainsKey(eMag))
            {
                strMagOption = _magOptions[eMag];
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This resolves a panel composition name such as "DyeSub" or "ReWritable" by exact,
        /// case-sensitive comparison.
        /// </summary>
        public static bool FindEnumFromName(ref RipPanelComposition eOption, string strName)
        {
            bool fReturn = false;
            if (_panelComposition.ContainsValue(strName))
            {
                eOption = _panelComposition.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This maps a transfer film name to RipXferFilmName. "None" is a real table entry here, so
        /// it returns true with RipXferFilmName.None, not false.
        /// </summary>
        public static bool FindEnumFromName(ref RipXferFilmName eOption, string strName)
        {
            bool fReturn = false;
            if (_xferFilmName.ContainsValue(strName))
            {
                eOption = _xferFilmName.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This resolves a laminate name. "None", "Default" and "Disabled" are three separate
        /// entries, each with its own enum member.
        /// </summary>
        public static bool FindEnumFromName(ref RipLaminateName eOption, string strName)
        {
            bool fReturn = false;
            if (_laminateName.ContainsValue(strName))
            {
                eOption = _laminateName.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This is a forward lookup in _laminateName; on a miss, strName keeps its incoming value.
        /// </summary>
        public static bool FindNameFromEnum(ref string strName, RipLaminateName eOption)
        {
            bool fReturn = false;
            if (_laminateName.ContainsKey(eOption))
            {
                strName = _laminateName[eOption];
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This resolves a card type string to RipCardType using the exact spellings held in
        /// _cardType.
        /// </summary>
        public static bool FindEnumFromName(ref RipCardType eOption, string strName)
        {
            bool fReturn = false;
            if (_cardType.ContainsValue(strName))
            {
                eOption = _cardType.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This is a forward lookup from RipCardType to its table string.
        /// </summary>
        public static bool FindNameFromEnum(ref string strName, RipCardType eOption)
        {
            bool fReturn = false;
            if (_cardType.ContainsKey(eOption))
            {
                strName = _cardType[eOption];
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// Card size names include spaces and parentheses, so the input must match them character
        /// for character: "CR-80 (magnetic 180)" resolves to CR80Magnetic180, but "CR-80 (Magnetic
        /// 180)" returns false.
        /// </summary>
        public static bool FindEnumFromName(ref RipCardSize eOption, string strName)
        {
            bool fReturn = false;
            if (_cardSize.ContainsValue(strName))
            {
                eOption = _cardSize.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// Returns the card size string such as "CR-80 (smart ISO)".
        /// </summary>
        public static bool FindNameFromEnum(ref string strName, RipCardSize eOption)
        {
            // As with the other forward lookups, the flag stays false and strName is left
            // untouched when eOption has no row in _cardSize.
            bool fReturn = false;
            if (_cardSize.ContainsKey(eOption))
            {
                strName = _cardSize[eOption];
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This resolves "Draft", "Normal" or "High" to RipPrintMode; any other string returns
        /// false.
        /// </summary>
        public static bool FindEnumFromName(ref RipPrintMode eOption, string strName)
        {
            bool fReturn = false;
            if (_printMode.ContainsValue(strName))
            {
                eOption = _printMode.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This is the forward direction for print mode. For example, RipPrintMode.Normal writes
        /// "Normal" into strOption.
        /// </summary>
        public static bool FindNameFromEnum(ref string strOption, RipPrintMode eOption)
        {
            bool fReturn = false;
            if (_printMode.ContainsKey(eOption))
            {
                strOption = _printMode[eOption];
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This resolves a colour matching name. "None" is a valid entry and gives
        /// RipColorMatch.None with a true result.
        /// </summary>
        public static bool FindEnumFromName(ref RipColorMatch eOption, string strName)
        {
            bool fReturn = false;
            if (_colorMatch.ContainsValue(strName))
            {
                eOption = _colorMatch.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// This is a forward lookup from RipColorMatch to "None", "ICC1" or "ICC2".
        /// </summary>
        public static bool FindNameFromEnum(ref string strName, RipColorMatch eOption)
        {
            bool fReturn = false;
            if (_colorMatch.ContainsKey(eOption))
            {
                strName = _colorMatch[eOption];
                fReturn = true;
            }
            return fReturn;
        }
        /// <summary>
        /// The strings in _mediaDefault differ from the enum member names: "DwellTime" gives
        /// RipMediaDefault.Dwell and "Temperature" gives Temp. Passing the short member name
        /// "Dwell" therefore returns false.
        /// </summary>
        public static bool FindEnumFromName(ref RipMediaDefault eOption, string strName)
        {
            bool fReturn = false;
            if (_mediaDefault.ContainsValue(strName))
            {
                eOption = _mediaDefault.First(x => x.Value == strName).Key;
                fReturn = true;
            }
            return fReturn;
        }
        #region Static Tables

        /// <summary>
        /// Constant table for mapping RipProps enums into XML Schema category and property pairs
        /// </summary>
        private static readonly Dictionary<RipProps, RipXmlSchema> _schema = new Dictionary<RipProps, RipXmlSchema>
        {
            {RipProps.CardInputHopper, new RipXmlSchema("Card", "InputHopper")},
            {RipProps.CardThickness, new RipXmlSchema("Card", "Thickness")},
            {RipProps.CardType, new RipXmlSchema("Card", "Type")},
            {RipProps.CardSize, new RipXmlSchema("Card", "Size")},
            {RipProps.CardLength, new RipXmlSchema("Card", "Length")},
            {RipProps.CardWidth, new RipXmlSchema("Card", "Width")},
            {RipProps.CardMarginLeft, new RipXmlSchema("Card", "MarginLeft")},
            {RipProps.CardMarginTop, new RipXmlSchema("Card", "MarginTop")},
            {RipProps.CardMarginRight, new RipXmlSchema("Card", "MarginRight")},
            {RipProps.CardMarginBottom, new RipXmlSchema("Card", "MarginBottom")},
            {RipProps.CardMetric, new RipXmlSchema("Card", "Metric")},
            {RipProps.DevOptCopies, new RipXmlSchema("DeviceOptions", "Copies")},
            {RipProps.DevOptNoEject, new RipXmlSchema("DeviceOptions", "DoNotEject")},
            {RipProps.DevOptDpiX, new RipXmlSchema("DeviceOptions", "DpiX")},
            {RipProps.DevOptDpiY, new RipXmlSchema("DeviceOptions", "DpiY")},
            {RipProps.DevOptEjectSide1Up, new RipXmlSchema("DeviceOptions", "EjectSide1Up")},
            {RipProps.DevOptResinScramble, new RipXmlSchema("DeviceOptions", "ResinScramble")},
            {RipProps.DevOptFlipCard, new RipXmlSchema("DeviceOptions", "FlipCard")},
            {RipProps.DevOptDualSided, new RipXmlSchema("DeviceOptions", "DualSided")},
            {RipProps.DevOptEncryptJob, new RipXmlSchema("DeviceOptions", "EncryptJobData")},
            {RipProps.DevOptPrintMode, new RipXmlSchema("DeviceOptions", "Printmode")},
            {RipProps.DevOptWriteOnly, new RipXmlSchema("DeviceOptions", "WriteOnly")},
            {RipProps.DevOptLayerCount, new RipXmlSchema("DeviceOptions", "LayerCount")},
            {RipProps.DevOptLayerDelay, new RipXmlSchema("DeviceOptions", "LayerDelay")},
            {RipProps.DevOptGamma, new RipXmlSchema("DeviceOptions", "Gamma")},
            {RipProps.DevOptGrayBackground, new RipXmlSchema("DeviceOptions", "GrayBackground")},
            {RipProps.DevOptDarkBackground, new RipXmlSchema("DeviceOptions", "DarkBackground")},
            {RipProps.DevCapPlRightOverhang, new RipXmlSchema("DeviceCapabilities", "PrintLineRightOverhang")},
            {RipProps.DevCapPlWidthStandard, new RipXmlSchema("DeviceCapabilities", "PrintLineWidthStandard")},
            {RipProps.DevCapCompression, new RipXmlSchema("DeviceCapabilities", "Compression")},
            {RipProps.DevCapResolution, new RipXmlSchema("DeviceCapabilities", "Resolution")},
            {RipProps.DevCapTechnology, new RipXmlSchema("DeviceCapabilities", "Technology")},
            {RipProps.DevCapThermalHistory, new RipXmlSchema("DeviceCapabilities", "ThermalHistory")},
            {RipProps.DevCapThermalHistoryVersion, new RipXmlSchema("DeviceCapabilities", "ThermalHistoryVersion")},
            {RipProps.DevCapWhiteLevel, new RipXmlSchema("DeviceCapabilities", "WhiteLevel")},
            {RipProps.DevCapWrinkleComp, new RipXmlSchema("DeviceCapabilities", "WrinkleComp")},
            {RipProps.FltnEnabled, new RipXmlSchema("Flattener", "Enabled")},
            {RipProps.FltnDwellTime, new RipXmlSchema("Flattener", "DwellTime")},
            {RipProps.FltnTemperature, new RipXmlSchema("Flattener", "Temperature")},
            {RipProps.FltnDelay, new RipXmlSchema("Flattener", "Delay")},
            {RipProps.FltnUseDefaults, new RipXmlSchema("Flattener", "UseDefaults")},
            {RipProps.FltnOffset, new RipXmlSchema("Flattener", "Offset")},
            {RipProps.ImgClrRibbonType, new RipXmlSchema("ImageColor", "RibbonType")},
            {RipProps.ImgClrBlackLevel, new RipXmlSchema("ImageColor", "BlackLevel")},
            {RipProps.ImgClrColorMatch, new RipXmlSchema("ImageColor", "ColorMatching")},
            {RipProps.ImgClrPanelsSide1, new RipXmlSchema("ImageColor", "PanelsSide1")},
            {RipProps.ImgClrPanelsSide2, new RipXmlSchema("ImageColor", "PanelsSide2")},
            {RipProps.ImgClrResinDither, new RipXmlSchema("ImageColor", "ResinDither")},
            {RipProps.ImgClrHeatDyesub, new RipXmlSchema("ImageColor", "HeatDyeSub")},
            {RipProps.ImgClrHeatResin, new RipXmlSchema("ImageColor", "HeatResin")},
            {RipProps.ImgClrHeatOverlay, new RipXmlSchema("ImageColor", "HeatOverlay")},
            {RipProps.ImgClrHeatErase, new RipXmlSchema("ImageColor", "HeatErase")},
            {RipProps.ImgClrInvertFPanel, new RipXmlSchema("ImageColor", "InvertFPanel")},
            {RipProps.ImgClrUseKResin, new RipXmlSchema("ImageColor", "UseKResin")},
            {RipProps.ImgClrYMCUnderK, new RipXmlSchema("ImageColor", "YMCunderK")},
            {RipProps.ImgPosHorizontalSide1, new RipXmlSchema("ImagePosition", "HorizontalSide1")},
            {RipProps.ImgPosHorizontalSide2, new RipXmlSchema("ImagePosition", "HorizontalSide2")},
            {RipProps.ImgPosVerticalSide1, new RipXmlSchema("ImagePosition", "VerticalSide1")},
            {RipProps.ImgPosVerticalSide2, new RipXmlSchema("ImagePosition", "VerticalSide2")},
            {RipProps.XferFilmType, new RipXmlSchema("ImageTransfer", "FilmType")},
            {RipProps.XferTemperature, new RipXmlSchema("ImageTransfer", "Temperature")},
            {RipProps.XferDwellTime, new RipXmlSchema("ImageTransfer", "DwellTime")},
            {RipProps.XferDwellTime2, new RipXmlSchema("ImageTransfer", "DwellTime2")},
            {RipProps.XferDualPass, new RipXmlSchema("ImageTransfer", "DualPass")},
            {RipProps.XferDualPassFPanel, new RipXmlSchema("ImageTransfer", "DualPassFPanel")},
            {RipProps.XferUseDefaults, new RipXmlSchema("ImageTransfer", "UseDefaults")},
            {RipProps.XferMode, new RipXmlSchema("ImageTransfer", "Mode")},
            {RipProps.XferOffset, new RipXmlSchema("ImageTransfer", "Offset")},
            {RipProps.MagCoercivity, new RipXmlSchema("MagneticEncoding", "Coercivity")},
            {RipProps.MagShiftLeft, new RipXmlSchema("MagneticEncoding", "ShiftDataLeft")},
            {RipProps.MagStartOfData, new RipXmlSchema("MagneticEncoding", "StartOfData")},
            {RipProps.MagEndOfData, new RipXmlSchema("MagneticEncoding", "EndOfData")},
            {RipProps.MagTrack1Mode, new RipXmlSchema("MagneticEncodingTrack1", "Mode")},
            {RipProps.MagTrack1LRC, new RipXmlSchema("MagneticEncodingTrack1", "LRCGeneration")},
            {RipProps.MagTrack1Size, new RipXmlSchema("MagneticEncodingTrack1", "Size")},
            {RipProps.MagTrack1Parity, new RipXmlSchema("MagneticEncodingTrack1", "Parity")},
            {RipProps.MagTrack1Offset, new RipXmlSchema("MagneticEncodingTrack1", "Offset")},
            {RipProps.MagTrack1Density, new RipXmlSchema("MagneticEncodingTrack1", "Density")},
            {RipProps.MagTrack1BitOrder, new RipXmlSchema("MagneticEncodingTrack1", "ReverseBitOrder")},
            {RipProps.MagTrack1AddZeros, new RipXmlSchema("MagneticEncodingTrack1", "AddLeadingZeros")},
            {RipProps.MagTrack1ReverseBits, new RipXmlSchema("MagneticEncodingTrack1", "ReverseAllBits")},
            {RipProps.MagTrack2Mode, new RipXmlSchema("MagneticEncodingTrack2", "Mode")},
            {RipProps.MagTrack2LRC, new RipXmlSchema("MagneticEncodingTrack2", "LRCGeneration")},
            {RipProps.MagTrack2Size, new RipXmlSchema("MagneticEncodingTrack2", "Size")},
            {RipProps.MagTrack2Parity, new RipXmlSchema("MagneticEncodingTrack2", "Parity")},
            {RipProps.MagTrack2Offset, new RipXmlSchema("MagneticEncodingTrack2", "Offset")},
            {RipProps.MagTrack2Density, new RipXmlSchema("MagneticEncodingTrack2", "Density")},
            {RipProps.MagTrack2BitOrder, new RipXmlSchema("MagneticEncodingTrack2", "ReverseBitOrder")},
            {RipProps.MagTrack2AddZeros, new RipXmlSchema("MagneticEncodingTrack2", "AddLeadingZeros")},
            {RipProps.MagTrack2ReverseBits, new RipXmlSchema("MagneticEncodingTrack2", "ReverseAllBits")},
            {RipProps.MagTrack3Mode, new RipXmlSchema("MagneticEncodingTrack3", "Mode")},
            {RipProps.MagTrack3LRC, new RipXmlSchema("MagneticEncodingTrack3", "LRCGeneration")},
            {RipProps.MagTrack3Size, new RipXmlSchema("MagneticEncodingTrack3", "Size")},
            {RipProps.MagTrack3Parity, new RipXmlSchema("MagneticEncodingTrack3", "Parity")},
            {RipProps.MagTrack3Offset, new RipXmlSchema("MagneticEncodingTrack3", "Offset")},
            {RipProps.MagTrack3Density, new RipXmlSchema("MagneticEncodingTrack3", "Density")},
            {RipProps.MagTrack3BitOrder, new RipXmlSchema("MagneticEncodingTrack3", "ReverseBitOrder")},
            {RipProps.MagTrack3AddZeros, new RipXmlSchema("MagneticEncodingTrack3", "AddLeadingZeros")},
            {RipProps.MagTrack3ReverseBits, new RipXmlSchema("MagneticEncodingTrack3", "ReverseAllBits")}
        };

        /// <summary>
        /// Only one form is listed. Its string "CR-80" also appears in _cardSize, but the two
        /// tables are kept apart because the overloads differ by enum type.
        /// </summary>
        private static readonly Dictionary<RipForms, string> _forms = new Dictionary<RipForms, string> {
            {RipForms.CR80, "CR-80"}
        };
        /// <summary>
        /// FirstAvailable is stored as a separate name, so a caller can tell it apart from a
        /// specific hopper.
        /// </summary>
        private static readonly Dictionary<RipInputHopper, string> _inputHoppers = new Dictionary<RipInputHopper, string> {
            {RipInputHopper.FirstAvailable, "FirstAvailable"},
            {RipInputHopper.Hopper1, "Hopper1"},
            {RipInputHopper.Hopper2, "Hopper2"}
        };
        /// <summary>
        /// The string values within this table are all different, so a reverse lookup always
        /// returns the single member that owns a name.
        /// </summary>
        private static readonly Dictionary<RipLamination, string> _lamination = new Dictionary<RipLamination, string> {
            {RipLamination.FirstAvailable, "FirstAvailable"},
            {RipLamination.Lam1, "Lam1"},
            {RipLamination.Lam2, "Lam2"},
            {RipLamination.None, "None"}
        };
        /// <summary>
        /// This table holds the magnetic encoding option values for several groups at once. Its
        /// value strings must stay unique across all the groups, or the reverse lookup would return
        /// only the first match. Adding, for example, another "None" would make the parity entry
        /// unreachable by name.
        /// </summary>
        private static readonly Dictionary<RipMagOption, string> _magOptions = new Dictionary<RipMagOption, string>
        {
            {RipMagOption.ModeCustom, "Custom"},
            {RipMagOption.ModeISO, "ISO"},
            {RipMagOption.ModeJIS, "JIS"},
            {RipMagOption.ModeRaw, "Raw"},
            {RipMagOption.Coercivity2750, "2750"},
            {RipMagOption.Coercivity300, "300"},
            {RipMagOption.Coercivity4000, "4000"},
            {RipMagOption.Coercivity600, "600"},
            {RipMagOption.ParityEven, "Even"},
            {RipMagOption.ParityNone, "None"},
            {RipMagOption.ParityOdd, "Odd"},
            {RipMagOption.Size4, "4"},
            {RipMagOption.Size5, "5"},
            {RipMagOption.Size7, "7"},
            {RipMagOption.Size8, "8"},
            {RipMagOption.OffsetNull, "Null"},
            {RipMagOption.OffsetSpace, "Space"},
            {RipMagOption.OffsetZero, "Zero"},
            {RipMagOption.Density128, "128"},
            {RipMagOption.Density210, "210"},
            {RipMagOption.Density75, "75"},
            {RipMagOption.CheckBoxFalse, "false"},
            {RipMagOption.CheckBoxTrue, "true"}
        };
        /// <summary>
        /// These are ribbon names used in the RIP document. The enum member names and the strings
        /// are spelled identically, so the reverse lookup amounts to an exact name match.
        /// </summary>
        private static readonly Dictionary<RipRibbonName, string> _ribbonName = new Dictionary<RipRibbonName, string>
        {
            {RipRibbonName.BO, "BO"},
            {RipRibbonName.DURABLE_YMCKI, "DURABLE_YMCKI"},
            {RipRibbonName.KI, "KI"},
            {RipRibbonName.KO, "KO"},
            {RipRibbonName.KPremium, "KPremium"},
            {RipRibbonName.KStandard, "KStandard"},
            {RipRibbonName.Metalic, "Metalic"},
            {RipRibbonName.MonoColor, "MonoColor"},
            {RipRibbonName.None, "None"},
            {RipRibbonName.YMC, "YMC"},
            {RipRibbonName.YMCBO, "YMCBO"},
            {RipRibbonName.YMCFK, "YMCFK"},
            {RipRibbonName.YMCFKK, "YMCFKK"},
            {RipRibbonName.YMCFKO, "YMCFKO"},
            {RipRibbonName.YMCFKOK, "YMCFKOK"},
            {RipRibbonName.YMCI, "YMCI"},
            {RipRibbonName.YMCIKH, "YMCIKH"},
            {RipRibbonName.YMCK, "YMCK"},
            {RipRibbonName.YMCK_Half, "YMCK_Half"},
            {RipRibbonName.YMCKH, "YMCKH"},
            {RipRibbonName.YMCKI, "YMCKI"},
            {RipRibbonName.YMCKIKI, "YMCKIKI"},
            {RipRibbonName.YMCKK, "YMCKK"},
            {RipRibbonName.YMCKK_Half, "YMCKK_Half"},
            {RipRibbonName.YMCKO, "YMCKO"},
            {RipRibbonName.YMCKO_Half, "YMCKO_Half"},
            {RipRibbonName.YMCKOK, "YMCKOK"},
            {RipRibbonName.YMCKOK_Half, "YMCKOK_Half"},
            {RipRibbonName.YMCKOKO_Half, "YMCKOKO_Half"}
        };
        /// <summary>
        /// These are panel colour names, including non-colour entries such as "None", "Scramble"
        /// and "Icc" that are still valid lookups.
        /// </summary>
        private static readonly Dictionary<RipPanelColor, string> _panelColor = new Dictionary<RipPanelColor, string>
        {
            {RipPanelColor.None, "None"},
            {RipPanelColor.Yellow, "Yellow"},
            {RipPanelColor.Magenta, "Magenta"},
            {RipPanelColor.Cyan, "Cyan"},
            {RipPanelColor.Black, "Black"},
            {RipPanelColor.Fluorescent, "Fluorescent"},
            {RipPanelColor.Scramble, "Scramble"},
            {RipPanelColor.Icc, "Icc"}
        };
        /// <summary>
        /// These are panel composition names, searched only by the string-to-enum overload.
        /// </summary>
        private static readonly Dictionary<RipPanelComposition, string> _panelComposition = new Dictionary<RipPanelComposition, string>
        {
            {RipPanelComposition.DyeSub, "DyeSub"},
            {RipPanelComposition.Resin, "Resin"},
            {RipPanelComposition.HeatSeal, "HeatSeal"},
            {RipPanelComposition.Inhibit, "Inhibit"},
            {RipPanelComposition.ExclusionArea, "ExclusionArea"},
            {RipPanelComposition.Overlay, "Overlay"},
            {RipPanelComposition.ReWritable, "ReWritable"}
        };
        /// <summary>
        /// This is the smallest option table; it has two entries.
        /// </summary>
        private static readonly Dictionary<RipPanelOption, string> _panelOption = new Dictionary<RipPanelOption, string>
        {
            {RipPanelOption.Split, "Split"},
            {RipPanelOption.Half, "Half"}
        };
        /// <summary>
        /// These are the resin dither modes, used in both lookup directions.
        /// </summary>
        private static readonly Dictionary<RipResinDither, string> _ditherOption = new Dictionary<RipResinDither, string>
        {
            {RipResinDither.Graphics, "Graphics"},
            {RipResinDither.Photos, "Photos"}
        };
        /// <summary>
        /// These are the transfer film names, searched only by the string-to-enum overload.
        /// </summary>
        private static readonly Dictionary<RipXferFilmName, string> _xferFilmName = new Dictionary<RipXferFilmName, string>
        {
            {RipXferFilmName.None, "None"},
            {RipXferFilmName.Clear, "Clear"},
            {RipXferFilmName.Holographic, "Holographic"},
            {RipXferFilmName.DurableClear, "DurableClear"},
            {RipXferFilmName.DurableHolographic, "DurableHolographic"}
        };
        /// <summary>
        /// These are the laminate names; full, half and IC variants are separate entries with
        /// distinct strings.
        /// </summary>
        private static readonly Dictionary<RipLaminateName, string> _laminateName = new Dictionary<RipLaminateName, string>
        {
            {RipLaminateName.None, "None"},
            {RipLaminateName.Default, "Default"},
            {RipLaminateName.Disabled, "Disabled"},
            {RipLaminateName.ClearFull, "ClearFull"},
            {RipLaminateName.ClearFullUV, "ClearFullUV"},
            {RipLaminateName.HoloOrbitFull, "HoloOrbitFull"},
            {RipLaminateName.HoloCustomFull, "HoloCustomFull"},
            {RipLaminateName.ClearHalf, "ClearHalf"},
            {RipLaminateName.ClearHalfUV, "ClearHalfUV"},
            {RipLaminateName.HoloCustomHalf, "HoloCustomHalf"},
            {RipLaminateName.ClearIC, "ClearIC"},
            {RipLaminateName.ClearICUV, "ClearICUV"},
            {RipLaminateName.HoloCustomIC, "HoloCustomIC"}
        };
        /// <summary>
        /// These are the card type strings. Each string matches its enum member name.
        /// </summary>
        private static readonly Dictionary<RipCardType, string> _cardType = new Dictionary<RipCardType, string>
        {
            {RipCardType.HIDUltraCardPremium, "HIDUltraCardPremium"},
            {RipCardType.HIDUltraCard, "HIDUltraCard"},
            {RipCardType.HIDTechCardPVC, "HIDTechCardPVC"},
            {RipCardType.OtherTechCardPVC, "OtherTechCardPVC"},
            {RipCardType.PrePrintedCardPVC, "PrePrintedCardPVC"}
        };
        /// <summary>
        /// These card size strings differ from the enum member names. The enum names drop the
        /// spaces and parentheses, so callers must use these exact strings for reverse lookups.
        /// </summary>
        private static readonly Dictionary<RipCardSize, string> _cardSize = new Dictionary<RipCardSize, string>
        {
            {RipCardSize.CR80, "CR-80"},
            {RipCardSize.CR80NearToEdge, "CR-80 (near to edge)"},
            {RipCardSize.CR80SmartISO, "CR-80 (smart ISO)"},
            {RipCardSize.CR80SmartISOPortrait, "CR-80 (smart ISO portrait)"},
            {RipCardSize.CR80SmartAFNOR, "CR-80 (smart AFNOR)"},
            {RipCardSize.CR80SmartAFNORPortrait, "CR-80 (smart AFNOR portrait)"},
            {RipCardSize.CR80Magnetic, "CR-80 (magnetic)"},
            {RipCardSize.CR80Magnetic180, "CR-80 (magnetic 180)"},
            {RipCardSize.CR80Perforated, "CR-80 (perforated)"},
            {RipCardSize.CR80Perforated180, "CR-80 (perforated 180)"},
            {RipCardSize.CR80PerforatedPortrait, "CR-80 (perforated portrait)"},
            {RipCardSize.CR80PerforatedPortrait180, "CR-80 (perforated portrait 180)"}
        };
        /// <summary>
        /// These are the three print modes, used in both lookup directions.
        /// </summary>
        private static readonly Dictionary<RipPrintMode, string> _printMode = new Dictionary<RipPrintMode, string>
        {
            {RipPrintMode.Draft, "Draft"},
            {RipPrintMode.Normal, "Normal"},
            {RipPrintMode.High, "High"}
        };
        /// <summary>
        /// These strings match property names used in the _schema table, such as "DwellTime",
        /// "DwellTime2", "Temperature" and "Delay", rather than the enum member names.
        /// </summary>
        private static readonly Dictionary<RipMediaDefault, string> _mediaDefault = new Dictionary<RipMediaDefault, string>
        {
            {RipMediaDefault.Dwell, "DwellTime"},
            {RipMediaDefault.Dwell2, "DwellTime2"},
            {RipMediaDefault.Temp, "Temperature"},
            {RipMediaDefault.Delay, "Delay"},
        };
        /// <summary>
        /// These are the colour matching options, used in both lookup directions.
        /// </summary>
        private static readonly Dictionary<RipColorMatch, string> _colorMatch = new Dictionary<RipColorMatch, string>
        {
            {RipColorMatch.None, "None"},
            {RipColorMatch.ICC1, "ICC1"},
            {RipColorMatch.ICC2, "ICC2"}
        };
        #endregion
    }
}
