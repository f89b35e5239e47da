namespace Obmerio.Devices.CashDrawer.Models
{
    /// <summary>
    /// Defines the input control type required by the backoffice UI for dynamic settings configuration.
    /// </summary>
    public enum CashDrawerSettingDataType
    {
        /// <summary>
        /// The back-office form picks the input control for a setting from this value.
        /// </summary>
        String = 0,
        Integer = 1,
        Decimal = 2,
        Boolean = 3,
        Password = 4,
        Url = 5,
        /// <summary>
        /// These three values present lists of choices instead of free-text input.
        /// </summary>
        SerialPorts = 6,
        BaudRates = 7,
        ConnectionTypes = 8
    }
}
