namespace INK1000.DriverUI.dvm
{
    // Ribbon name, index = int
    public enum RipRibbonName : int
    {
        None = 0,               // None

        /// <summary>
        /// Values after None are implicit, so KStandard is 1 and each later name is one more;
        /// inserting or reordering a name renumbers every name after it.
        /// </summary>
        KStandard,              // Standard K
        KPremium,               // Premium K
        MonoColor,              // Monochrome color
        Metalic,                // Shinny Metalic
        KO,                     // K with overcoat
        YMCKK,                  // YMCK, 2-Black
        YMCKO,                  // YMCK + overcoat
        YMCKOK,                 // YMCK + overcoat + Black.

        BO,                     // Black overcoat ribbon
        YMC,                    // YMC color = no K panel.

        YMCKH,                  // YMC + H(K) + double Black.
        YMCBO,                  // YMC + operating overcoat
        YMCKO_Half,             // YMC + K + O half panel.

        YMCI,                   // YMC + AR(i) coat
        YMCKI,                  // YMC + K + AR(i)
        YMCKIKI,                // YMC + K + AR(i) + K + AR(i)

        YMCK,                   // YMC + K
        YMCFKO,                 // YMC + K + Flexible O
        YMCFKOK,                // YMC + K + Flexible O + K

        YMCFK,                  // YMC + K fleible
        YMCFKK,                 // YMC + K fleible + K
        YMCK_Half,              // YMC + K + flexible half
        YMCKK_Half,             // YMC + K + flexible half + K


        YMCIKH,                 // YMC + ARI + K + double_Black

        DURABLE_YMCKI,          // YMC + K + durable AR(i)
        YMCKOK_Half,            // YMC + K + O/K half
        YMCKOKO_Half,           // YMC + K + O/K -- O half.

        KI,                     // K Style + AR(i) cota
        /// <summary>
        /// Equals the number of values before it (29), so new ribbon types go above this marker,
        /// never after it.
        /// </summary>
        LAST_RIBBONNAME,        // end marker

    };

    // TransferFilmName. index = int
    public enum RipXferFilmName : int
    {
        None = 0,               // None

        /// <summary>
        /// Clear is 1, counting on from None.
        /// </summary>
        Clear,                  // clear xfer film
        Holographic,            // Holographic xfer film
        DurableClear,           // Durrable clear
        DurableHolographic,     // Durable holographic

        /// <summary>
        /// Equals the count of film values before it (5); keep it last so that count stays true.
        /// </summary>
        LAST_XFERFILMNAME,      // end marker

    };

    // Settings of the print processor; each one is a category and property of RIP.xml (see
    // RipXmlSchema). A name after "=" is the same setting under the name other files use.
    public enum RipProps : int
    {
        CardInputHopper = 0,    // Card
        CardThickness,
        CardType,
        CardSize,
        CardLength,
        CardWidth,
        CardMarginLeft,
        CardMarginTop,
        CardMarginRight,
        CardMarginBottom,
        CardMetric,
        DevOptCopies,           // DeviceOptions
        DevOptNoEject,
        DevOptDpiX,
        DevOptDpiY,
        DevOptEjectSide1Up,
        DevOptResinScramble,
        DevOptFlipCard,
        DevOptDualSided,
        DevOptEncryptJob,
        DevOptPrintMode,
        DevOptWriteOnly,
        DevOptLayerCount,
        DevOptLayerDelay,
        DevOptGamma,
        DevOptGrayBackground,
        DevOptDarkBackground,
        DevCapPlRightOverhang,  // DeviceCapabilities
        DevCapPlWidthStandard,
        DevCapCompression,
        DevCapResolution,
        DevCapTechnology,
        DevCapThermalHistory,
        DevCapThermalHistoryVersion,
        DevCapWhiteLevel,
        DevCapWrinkleComp,
        FltnEnabled,            // Flattener
        FltnDwellTime,
        FltnTemperature,
        FltnDelay,
        FltnUseDefaults,
        FltnOffset,
        ImgClrRibbonType,       // ImageColor
        ImgClrBlackLevel,
        ImgClrColorMatch,
        ImgClrPanelsSide1,
        ImgClrPanelsSide2,
        ImgClrResinDither,
        ImgClrHeatDyesub,
        ImgClrHeatResin,
        ImgClrHeatOverlay,
        ImgClrHeatErase,
        ImgClrInvertFPanel,
        ImgClrUseKResin,
        ImgClrYMCUnderK,
        ImgPosHorizontalSide1,  // ImagePosition
        ImgPosHorizontalSide2,
        ImgPosVerticalSide1,
        ImgPosVerticalSide2,
        XferFilmType,           // ImageTransfer
        XferTemperature,
        XferDwellTime,
        XferDwellTime2,
        XferDualPass,
        XferDualPassFPanel,
        XferUseDefaults,
        XferMode,
        XferOffset,
        MagCoercivity,          // MagneticEncoding
        MagShiftLeft,
        MagStartOfData,
        MagEndOfData,
        MagTrack1Mode,          // MagneticEncodingTrack1..3
        MagTrack1LRC,
        MagTrack1Size,
        MagTrack1Parity,
        MagTrack1Offset,
        MagTrack1Density,
        MagTrack1BitOrder,
        MagTrack1AddZeros,
        MagTrack1ReverseBits,
        MagTrack2Mode,
        MagTrack2LRC,
        MagTrack2Size,
        MagTrack2Parity,
        MagTrack2Offset,
        MagTrack2Density,
        MagTrack2BitOrder,
        MagTrack2AddZeros,
        MagTrack2ReverseBits,
        MagTrack3Mode,
        MagTrack3LRC,
        MagTrack3Size,
        MagTrack3Parity,
        MagTrack3Offset,
        MagTrack3Density,
        MagTrack3BitOrder,
        MagTrack3AddZeros,
        MagTrack3ReverseBits,

        DuplexPrinting2,        // no RIP.xml property
        DuplexPrintingMono,     // no RIP.xml property

        PageWidth = CardWidth,
        PageHeight = CardLength,
        PRINT_DUPLEX = DevOptDualSided,
        DuplexPrinting = DevOptDualSided,
        LayerCount = DevOptLayerCount,
        LayerDelay = DevOptLayerDelay,
        GammaTable = DevOptGamma,
        GrayBackground = DevOptGrayBackground,
        BlackBackground = DevOptDarkBackground,
        Phot_Control_Flattener = FltnEnabled,
    };

    // Card forms
    public enum RipForms : int
    {
        CR80 = 0,               // CR-80
    };

    // Input hoppers
    public enum RipInputHopper : int
    {
        FirstAvailable = 0,
        Hopper1,
        Hopper2,
    };

    // Lamination modules
    public enum RipLamination : int
    {
        None = 0,
        FirstAvailable,
        Lam1,
        Lam2,
    };

    // Magnetic encoding options: modes, coercivities, parities, sizes, offsets, densities and
    // check-box states.
    public enum RipMagOption : int
    {
        ModeCustom = 0,
        ModeISO,
        ModeJIS,
        ModeRaw,
        Coercivity2750,
        Coercivity300,
        Coercivity4000,
        Coercivity600,
        ParityEven,
        ParityNone,
        ParityOdd,
        Size4,
        Size5,
        Size7,
        Size8,
        OffsetNull,
        OffsetSpace,
        OffsetZero,
        Density128,
        Density210,
        Density75,
        CheckBoxFalse,
        CheckBoxTrue,
    };

    // Panel colours
    public enum RipPanelColor : int
    {
        None = 0,
        Yellow,
        Magenta,
        Cyan,
        Black,
        Fluorescent,
        Scramble,
        Icc,

        YELLOW = Yellow,
        MAGENTA = Magenta,
        CYAN = Cyan,
    };

    // Panel options
    public enum RipPanelOption : int
    {
        Split = 0,
        Half,
    };

    // Resin dithering
    public enum RipResinDither : int
    {
        Graphics = 0,
        Photos,
    };

    // Panel compositions
    public enum RipPanelComposition : int
    {
        DyeSub = 0,
        Resin,
        HeatSeal,
        Inhibit,
        ExclusionArea,
        Overlay,
        ReWritable,
    };

    // Laminate names
    public enum RipLaminateName : int
    {
        None = 0,
        Default,
        Disabled,
        ClearFull,
        ClearFullUV,
        HoloOrbitFull,
        HoloCustomFull,
        ClearHalf,
        ClearHalfUV,
        HoloCustomHalf,
        ClearIC,
        ClearICUV,
        HoloCustomIC,
    };

    // Card types. The names after "=" are the same card types under the names the setup pages
    // use; the values below zero are in no table.
    public enum RipCardType : int
    {
        AtoE = -3,              // not read yet
        Int_Data_Ini = -2,      // not read yet
        Error = -1,             // not read

        HIDUltraCardPremium = 0,
        HIDUltraCard,
        HIDTechCardPVC,
        OtherTechCardPVC,
        PrePrintedCardPVC,

        HID_UltraCardPremium = HIDUltraCardPremium,
        HID_UltraCard = HIDUltraCard,
        HID_TechCardPVC = HIDTechCardPVC,
        Other_CardPVC = OtherTechCardPVC,
        PrePrinted_CardPVC = PrePrintedCardPVC,

        Premium = HIDUltraCardPremium,
        UltraCard = HIDUltraCard,
        PVC = HIDTechCardPVC,
        Other = OtherTechCardPVC,
        PrePrinted = PrePrintedCardPVC,
    };

    // Card sizes. The names after "=" are the same sizes under the names of the basic setup page
    // (Form...) and of the configuration page; the values below zero are in no table.
    public enum RipCardSize : int
    {
        PrePrinted_Unknown = -2, // not read
        None = -1,              // not read

        CR80 = 0,
        CR80NearToEdge,
        CR80SmartISO,
        CR80SmartISOPortrait,
        CR80SmartAFNOR,
        CR80SmartAFNORPortrait,
        CR80Magnetic,
        CR80Magnetic180,
        CR80Perforated,
        CR80Perforated180,
        CR80PerforatedPortrait,
        CR80PerforatedPortrait180,

        FormCR80 = CR80,
        FormCR80_Sipped = CR80NearToEdge,
        FormCR80SC_ISO = CR80SmartISO,
        FormCR80SC_ISO_Transparent = CR80SmartISOPortrait,
        FormCR80SC_AFNOR = CR80SmartAFNOR,
        FormCR80SC_AFNOR_Transparent = CR80SmartAFNORPortrait,
        FormCR80_Magnetic = CR80Magnetic,
        FormCR80_Blocker = CR80Magnetic180,
        FormCR80_Perforated = CR80Perforated,
        FormCR80_PerforatedATM = CR80Perforated180,
        FormCR80_PerforatedCheck = CR80PerforatedPortrait,
        FormCR80_PerforatedNAFNOR = CR80PerforatedPortrait180,

        CR8030MilMax = CR80NearToEdge,
        CR80SmartISOOversized = CR80SmartISOPortrait,
        CR80AFNOR = CR80Magnetic,
        CR80ISO = CR80Magnetic180,
        CR80SmartAFNOROversized = CR80SmartAFNORPortrait,
        CR8030MilMaxAFNOR = CR80Perforated,
        CR8030MilMaxISO = CR80Perforated180,
        CR8030MilMaxPerforatedAFNOR = CR80PerforatedPortrait,
        CR8030MilMaxPerforatedISO = CR80PerforatedPortrait180,
    };

    // Print modes; Fast and Premium are Draft and High under the setup pages' names.
    public enum RipPrintMode : int
    {
        PaintImage = -2,        // not read
        Error = -1,             // not read

        Draft = 0,
        Normal,
        High,

        Fast = Draft,
        Premium = High,
    };

    // Colour matching
    public enum RipColorMatch : int
    {
        None = 0,
        ICC1,
        ICC2,
    };

    // Media defaults of the flattener and the image transfer
    public enum RipMediaDefault : int
    {
        Dwell = 0,
        Dwell2,
        Temp,
        Delay,
    };

}
