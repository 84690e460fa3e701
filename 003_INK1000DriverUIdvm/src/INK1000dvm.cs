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

}
