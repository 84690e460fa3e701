namespace INK1000.DriverUI.frm.Dialogs
{
    /// <summary>Page sizes, given in thousandths of a millimetre, in the units the user reads.</summary>
    public static class PageSetup
    {
        public static double MicronsToMillimeters(int microns)
        {
            return microns / 1000.0;
        }

        public static double MicronsToInches(int microns)
        {
            return microns / 25400.0;
        }
    }
}
